/*
 * Hosts the preview tabs and picks them by the item's type: a Mail fills the mail page, an
 * AppointmentItem fills the calendar and properties pages, and an Attachment is shown as a hex
 * dump. Presenters turn the item into what each view shows, and the constructor wires their
 * callbacks and the views' events to this control's events, so every request for tokens, items,
 * tag descriptions or preview files reaches the host. Errors in the constructor and in PreviewItem
 * are logged through one static logger shared by all instances instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Logger;
using SelriVel.UI.MailPreview;
using SysFramework.Widgets.SysMessagingPreviewList.TabControls.Presenter;
using SysFramework.Widgets.SysMessagingPreviewList.TabPages;
using SysFramework.Widgets.SysMessagingPreviewList.TabPages.Presenter;
using SysPreviewControls.UserControls.Task;
using TORTEZA.SysMessagingItems;

namespace SysFramework.Widgets.SysMessagingPreviewList
{
    /// <summary>
    /// The preview widget: shows a mail, an appointment or an attachment in tab pages,
    /// through the presenters that turn the item into what each view shows.
    /// </summary>
    public class MainUserControl : UserControl
    {
        #region VAR

        private const string CLASS_NAME = "MainUserControl";
        /// <summary>
        /// Static, so every instance and the static LogError write to the same MainUserControl log.
        /// </summary>
        private static ExceptionLogger m_objLogFile = new ExceptionLogger("MainUserControl");

        private TabControl m_tabControl = new TabControl { Dock = DockStyle.Fill };
        private TabPage m_mailPage = new TabPage("Mail");
        private TabPage m_calendarPage = new TabPage("Calendar");
        private TabPage m_propertiesPage = new TabPage("Properties");
        private TabPage m_hexPage = new TabPage("Hex");
        private MailControl m_mailControl = new MailControl { Dock = DockStyle.Fill };
        private DetailCalendarView m_calendarView = new DetailCalendarView { Dock = DockStyle.Fill };
        private PropertyGrid m_propertyGrid = new PropertyGrid { Dock = DockStyle.Fill };
        /// <summary>
        /// A monospaced font keeps the columns of HexDump aligned.
        /// </summary>
        private TextBox m_hexView = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Font = new Font(FontFamily.GenericMonospace, 9F) };

        /// <summary>
        /// One presenter per view; the mail presenter also answers the views' attachment and tag
        /// requests.
        /// </summary>
        private NormalMailViewPresenter m_mailPresenter = new NormalMailViewPresenter();
        private CalendarPropertiesPresenter m_calendarPropertiesPresenter = new CalendarPropertiesPresenter();
        private AttachmentHexViewPresenter m_hexPresenter = new AttachmentHexViewPresenter();
        private SysCalendarPreviewTabControlPresenter m_calendarTabPresenter = new SysCalendarPreviewTabControlPresenter();

        #endregion VAR

        #region EVENTS

        public delegate Dictionary<string, HighlightTokens[]> GetHighlightTokensDelegate();
        public delegate object RequestItemDelegate(object p_itemID);
        public delegate Dictionary<string, string> RequestTagDescriptionDelegate(string p_tagName, object p_mailID);
        public delegate void PreviewFileCreatedDelegate(string p_filePath);

        /// <summary>
        /// Asks the host for the search hits to paint, by field ("" for all fields).
        /// </summary>
        public event GetHighlightTokensDelegate OnGetHighlightTokens;

        /// <summary>
        /// Asks the host for the item of an ID, such as an attachment.
        /// </summary>
        public event RequestItemDelegate OnRequestItem;

        /// <summary>
        /// Asks the host for the description of a tag.
        /// </summary>
        public event RequestTagDescriptionDelegate OnRequestTagDescription;

        /// <summary>
        /// Tells the host of each preview file made.
        /// </summary>
        public event PreviewFileCreatedDelegate OnPreviewFileCreated;

        #endregion EVENTS

        #region NEW

        public MainUserControl()
        {
            try
            {
                m_mailPage.Controls.Add(m_mailControl);
                m_calendarPage.Controls.Add(m_calendarView);
                m_propertiesPage.Controls.Add(m_propertyGrid);
                m_hexPage.Controls.Add(m_hexView);
                Controls.Add(m_tabControl);

                // The lambdas read the events when they are called, not when wired, so handlers
                // attached to this control later are still reached.
                m_mailPresenter.m_OnGetHighlightTokens = GetHighlightTokens;
                // Each call fetches the whole token set anew and lets GetToken pick the field's
                // share; the second lambda argument is not used.
                m_mailPresenter.m_onGetHighlightingTokesForField = (p_field, p_data) => m_mailPresenter.GetToken(GetHighlightTokens(), p_field);
                m_mailPresenter.m_OnRequestItem = p_itemID => OnRequestItem == null ? null : OnRequestItem(p_itemID);
                m_mailPresenter.m_OnRequestTagDescription = (p_tagName, p_mailID) => OnRequestTagDescription == null ? null : OnRequestTagDescription(p_tagName, p_mailID);
                // Preview files are reported only when the host listens.
                m_hexPresenter.m_FileCreated = p_filePath => { if (OnPreviewFileCreated != null) OnPreviewFileCreated(p_filePath); };

                // Both views send their attachment byte requests to the mail presenter.
                m_mailControl.EventGetSelectedAttachmentData += new MailControl.GetSelectedAttachmentData(m_mailPresenter.MailControl_EventGetSelectedAttachmentData);
                m_mailControl.EventGetTagDescription += new MailControl.GetTagDescription(m_mailPresenter.MailControl_EventGetTagDescription);
                m_calendarView.EventGetSelectedAttachmentData += new DetailCalendarView.GetSelectedAttachmentData(m_mailPresenter.MailControl_EventGetSelectedAttachmentData);
                m_calendarView.ChangeLanguage();
            }
            catch (Exception objExp)
            {
                // A failure here is logged, and the control keeps only the parts built before it.
                LogError(CLASS_NAME, "Constructor", objExp);
            }
        }

        #endregion NEW

        #region PROPERTIES

        /// <summary>
        /// Whether the previews show the tag list of an item.
        /// </summary>
        public bool ShowTagList
        {
            // The flag is a static of MessageClass, so it is shared with every other control that
            // reads it; setting it also updates the calendar view.
            get { return MessageClass.ShowTagListInContrl; }
            set
            {
                MessageClass.ShowTagListInContrl = value;
                m_calendarView.IsTagListShow = value;
            }
        }

        #endregion PROPERTIES

        #region METHOD

        /// <summary>
        /// Previews the item: a Mail, an AppointmentItem or an Attachment.
        /// </summary>
        public void PreviewItem(object p_item)
        {
            try
            {
                // The checks run in this order; an item of any other type changes nothing, not
                // even the visible pages.
                if (p_item is Mail)
                {
                    // ShowPages clears the tabs first, so only this item's pages remain.
                    ShowPages(m_mailPage);
                    ShowMail((NormalMailViewDetails)m_mailPresenter.InitViewDetails(p_item));
                }
                else if (p_item is AppointmentItem)
                {
                    ShowPages(m_calendarPage, m_propertiesPage);
                    // The calendar and properties views are refilled only when the presenter
                    // reports a new object; otherwise they keep what they showed.
                    if (m_calendarTabPresenter.IsNewObject(p_item))
                    {
                        m_calendarView.AssignValues(p_item, GetHighlightTokens());
                        m_propertyGrid.SelectedObject = m_calendarPropertiesPresenter.InitViewDetails(p_item);
                    }
                }
                else if (p_item is Attachment)
                {
                    ShowPages(m_hexPage);
                    // The presenter's result is taken as a file path; when no file exists there
                    // the hex page is left empty.
                    string l_filePath = (string)m_hexPresenter.InitViewDetails(p_item);
                    // The whole file is read into memory before it is dumped.
                    m_hexView.Text = File.Exists(l_filePath) ? HexDump(File.ReadAllBytes(l_filePath)) : string.Empty;
                }
            }
            catch (Exception objExp)
            {
                LogError(CLASS_NAME, "PreviewItem", objExp);
            }
        }

        /// <summary>
        /// Logs an error of the widget's classes.
        /// </summary>
        public static void LogError(string p_strClassName, string p_strMethodName, Exception p_objException)
        {
            m_objLogFile.LogError(p_strClassName, p_strMethodName, p_objException);
        }

        private Dictionary<string, HighlightTokens[]> GetHighlightTokens()
        {
            // Never returns null: with no handler, or a handler that returns null, an empty
            // dictionary is used.
            return (OnGetHighlightTokens == null ? null : OnGetHighlightTokens()) ?? new Dictionary<string, HighlightTokens[]>();
        }

        private void ShowPages(params TabPage[] p_pages)
        {
            m_tabControl.TabPages.Clear();
            m_tabControl.TabPages.AddRange(p_pages);
        }

        private void ShowMail(NormalMailViewDetails p_details)
        {
            // Emptied first so nothing of the previous mail remains.
            m_mailControl.ClearValues();
            foreach (KeyValuePair<MailControl.AttributeName, NormalMailViewDetails.FieldDetails> l_header in p_details.m_headers)
                m_mailControl.AddHeader(l_header.Key, l_header.Value.m_value, l_header.Value.m_tokens);
            // A mail without a body or without a tag list skips that part.
            if (p_details.m_body != null)
                m_mailControl.AddBody(p_details.m_body.m_value, p_details.m_bodyType, p_details.m_body.m_tokens);
            foreach (NormalMailViewDetails.AttachmentDetails l_attachment in p_details.m_attachments)
                m_mailControl.AddAttachment(l_attachment.m_name, l_attachment.m_id, l_attachment.m_highlight, l_attachment.m_color);
            if (p_details.m_List != null)
                m_mailControl.AddTags(p_details.m_List, p_details.m_objMailID);
        }

        /// <summary>
        /// Lines of 16 bytes: offset, bytes in hex, and bytes as text.
        /// </summary>
        private static string HexDump(byte[] p_bytes)
        {
            // For 20 bytes two lines are written, at offsets 00000000 and 00000010; the second
            // holds 4 hex pairs and then 12 blanks of three spaces, so its text column starts
            // where the first one's does. Bytes 0x48 0x69 0x0A print as "48 69 0A " and as text
            // "Hi.", since only bytes 32 to 126 are shown as characters. An empty array yields an
            // empty string.
            StringBuilder l_dump = new StringBuilder();
            for (int l_offset = 0; l_offset < p_bytes.Length; l_offset += 16)
            {
                int l_count = Math.Min(16, p_bytes.Length - l_offset);
                // The offset is written as eight upper-case hex digits followed by two spaces.
                l_dump.Append(l_offset.ToString("X8")).Append("  ");
                for (int i = 0; i < 16; i++)
                    l_dump.Append(i < l_count ? p_bytes[l_offset + i].ToString("X2") + " " : "   ");
                l_dump.Append(' ');
                for (int i = 0; i < l_count; i++)
                    l_dump.Append(p_bytes[l_offset + i] >= 32 && p_bytes[l_offset + i] < 127 ? (char)p_bytes[l_offset + i] : '.');
                l_dump.Append(Environment.NewLine);
            }
            return l_dump.ToString();
        }

        #endregion METHOD
    }
}

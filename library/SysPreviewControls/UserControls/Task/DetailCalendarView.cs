/*
 * Shows a calendar appointment as a read-only preview. AssignValues first empties every field
 * through ClearValues, checks that the object's runtime type name matches
 * MessageClass.CalendarItemNameSpace, then copies subject, location, start, end, all-day flag,
 * recurrence, body and attachments into read-only rich text boxes. Start and end pass through
 * disabled DateTimePickers and time combo boxes, and the text those controls display is copied
 * into the visible boxes. The overload that takes highlight tokens routes text fields through
 * AddValue and HighLightRichTextBox, which collect match ranges with GetSelectionIndex or
 * GetSelectionIndexes and colour them in one pass. Failures are logged and never rethrown, and the
 * Paint handler re-syncs date text and shows or collapses the tag row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TORTEZA.SysMessagingItems;
using SysPreviewControls.Classes;
using System.Drawing;
using SelriVel.UI.MailPreview;
using System.Text.RegularExpressions;
using CG.Controls.Grid;
using SysFramework.Tools.SysMVPCommon;
using Tarro.Windows.Forms;
using Logger;

namespace SysPreviewControls.UserControls.Task
{
    public partial class DetailCalendarView : MVPUserControlView
    {
        #region Member Variables

        /// <summary>
        /// HighLightRichTextBox reads only this array's Length, to wrap colorIndex; the colours
        /// actually painted come from each token's objColor.
        /// </summary>
        public Color[] colorHighlightSequence ={ Color.Yellow, Color.LightGreen, Color.Orange, Color.LightCyan };
        /// <summary>
        /// Created in the constructor and used by most handlers; AddValue, HighLightRichTextBox,
        /// the selection helpers and AddTags log through MessageClass.m_objLogFile instead.
        /// </summary>
        ExceptionLogger m_objLogFile;
        /// <summary>
        /// Supplies GetToken, which picks out the highlight tokens for one field name ("Subject",
        /// "Location", "Recurrence" or "Body") from the dictionary passed to AssignValues.
        /// </summary>
        CommonMethods m_commonMethods;
        ToolTip m_ToolTip;
        /// <summary>
        /// Fills toolStrip_Attachments from an appointment's attachments and asks this control for
        /// attachment bytes through its EventGetSelectedAttachmentData event.
        /// </summary>
        AttachmentPresenter m_objAttachmentPresenter;
        /// <summary>
        /// Backing field for IsTagListShow; it decides whether the tag-aware AssignValues loads
        /// tags and whether Paint gives grid row 7 any height.
        /// </summary>
        bool m_IsTagListVisible = false;
        /// <summary>
        /// One font instance shared by every tag label that AddTags creates.
        /// </summary>
        System.Drawing.Font m_objTagFont = new System.Drawing.Font("Verdana", 10, FontStyle.Regular);

        #endregion

        #region Delegates

        /// <summary>
        /// Lets the host return the raw bytes of an attachment from its id; the request starts in
        /// the attachment presenter and is forwarded by the handler below.
        /// </summary>
        public delegate byte[] GetSelectedAttachmentData(object SelectedAttachmentID);
        public event GetSelectedAttachmentData EventGetSelectedAttachmentData;

        #endregion

        #region public methods

        public DetailCalendarView()
        {
            // Must run first, because every control used in the following lines is created inside
            // InitializeComponent.
            InitializeComponent();
            m_objLogFile = new ExceptionLogger("DetailCalendarView");
            m_ToolTip = new ToolTip();
            // Both time combos are filled here, before SetTimeToComboBox can first set their Text
            // during AssignValues.
            FillTimeComboBox(comboBox_StartTime);
            FillTimeComboBox(comboBox_EndTime);
            m_objAttachmentPresenter = new AttachmentPresenter();
            // Connects the presenter's request for attachment bytes to this control's own event,
            // so the host answers it.
            m_objAttachmentPresenter.EventGetSelectedAttachmentData +=new AttachmentPresenter.GetAttachmentData(m_objAttachmentPresenter_EventGetSelectedAttachmentData);
            // The designer gives this strip no background colour, so it is set here to the same
            // ARGB value the surrounding panels use.
            this.toolStrip_Attachments.BackColor = Color.FromArgb(227, 239, 255);

            m_commonMethods = new CommonMethods();
        }

        /// <summary>
        /// Returns null when no host has subscribed or when the host's handler throws; the
        /// exception is logged and never reaches the presenter.
        /// </summary>
        byte[] m_objAttachmentPresenter_EventGetSelectedAttachmentData(object SelectedAttachmentID)
        {
            byte[] attachmentData = null;
                 try
                {
                    if (EventGetSelectedAttachmentData != null)
                    {
                        attachmentData = EventGetSelectedAttachmentData(SelectedAttachmentID);
                    }
                }
                catch (Exception objException)
                {
                    m_objLogFile.LogError("DetailCalendarView", "m_objAttachmentPresenter_EventGetSelectedAttachmentData", objException);
                }
 
            return attachmentData;
        }


        private void DetailCalendarView_Load(object sender, EventArgs e)
        {
            try
            {
                // Both separator lines are sized from pnlSeperator2, because both separator panels
                // span all four grid columns and so share one width; at the designer width of 675
                // each line becomes 663 pixels.
                lblSeperator1.Width = pnlSeperator2.Width - 12;
                lblSeperator2.Width = pnlSeperator2.Width - 12;
            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("DetailCalendarView", "DetailCalendarView_Load", objException);
            }
        }

        /// <summary>
        /// Assigns values corresponding to the respective labels.
        /// </summary>
        /// <param name="p_objAppointmentItem" type="AppointmentItem"></param>
        public void AssignValues(object p_objAppointmentItem)
        {
            AppointmentItem appt = null;
            try
            {
                // Clearing first means a field the new item lacks shows empty rather than the
                // previous appointment's value, and a null or wrong-typed argument leaves a blank
                // preview.
                ClearValues();
                if (p_objAppointmentItem == null)
                {
                    m_objLogFile.LogError("DetailCalendarView", "AssignValues", "Appointment Item object is null.");
                    return;
                }
                // Compares full type names case-insensitively; because GetType returns the runtime
                // type, an object of a class derived from the expected one fails this test and is
                // only logged.
                if (p_objAppointmentItem.GetType().ToString().ToLower() == MessageClass.CalendarItemNameSpace.ToLower())
                {
                    appt = (AppointmentItem)p_objAppointmentItem;
                    if (!string.IsNullOrEmpty(appt.Subject))
                    { 
                        textBox_Subject.Text = appt.Subject.Trim(); 
                    }
                    else { textBox_Subject.Text = string.Empty; }
                    if (!string.IsNullOrEmpty(appt.Location))
                    {
                        // Selecting index 0 raises SelectedIndexChanged on the hidden combo, which
                        // already copies the location into txtBox_Location before the next line
                        // sets it again.
                        comboBox_Location.Items.Add(appt.Location);
                        comboBox_Location.SelectedIndex = 0;
                        txtBox_Location.Text = appt.Location;
                    }
                    else { txtBox_Location.Text = string.Empty; }
                    // DateTime.MinValue marks an appointment with no start; the pickers are
                    // cleared to MinDate, and that MinDate value keeps Paint from writing their
                    // text back.
                    if (appt.Start != DateTime.MinValue)
                    {
                        // If the value lies outside the picker's MinDate and MaxDate range,
                        // DateTimePicker throws; the outer catch logs it and the remaining fields
                        // stay as ClearValues left them.
                        dateTimePicker_StartDate.Value = appt.Start;
                        // The picker's custom format (short weekday, then month, day and year)
                        // produces the date text shown in the read-only box.
                        txtBox_StartTime.Text = this.dateTimePicker_StartDate.Text;
                        SetTimeToComboBox(appt.Start, comboBox_StartTime);
                        txtBox_StrtTime.Text = comboBox_StartTime.Text;
                    }
                    else { txtBox_StartTime.Text = string.Empty; }
                    if (appt.End != DateTime.MinValue)
                    {
                        this.dateTimePicker_EndDate.Value = appt.End;
                        txtBox_EndDate.Text = this.dateTimePicker_EndDate.Text;
                        SetTimeToComboBox(appt.End, comboBox_EndTime);
                        txtBox_EndTime.Text = comboBox_EndTime.Text;
                    }
                    else { txtBox_EndDate.Text = string.Empty; }
                    // The all-day checkbox is disabled in the designer, so it only displays this
                    // value.
                    checkBox_AllDayEvent.Checked = appt.AllDayEvent;
                    if (!string.IsNullOrEmpty(appt.RecurrenceString))
                    {
                        textBox_Recurrence.Text = appt.RecurrenceString;
                    }
                    else { textBox_Recurrence.Text = string.Empty; }
                    // A non-empty plain Body wins over RTFBody; this overload never reads HTMLBody
                    // and never changes which body control is visible.
                    if (!string.IsNullOrEmpty(appt.Body))
                    {
                        richTextBox_msg.Text = appt.Body;
                    }
                    else if (!string.IsNullOrEmpty(appt.RTFBody))
                    {
                        richTextBox_msg.Rtf = appt.RTFBody;
                    }
                    // The strip is passed by ref so the presenter can add one item for each
                    // attachment.
                    m_objAttachmentPresenter.AddAttachments(appt.Attachments, ref this.toolStrip_Attachments);
                }
                else
                {
                    m_objLogFile.LogError("DetailCalendarView", "AssignValues", "Parameter is of different type. It should be of type AppointmentItem");
                    return;
                }
            }
            catch (Exception objExcep)
            {
                m_objLogFile.LogError("DetailCalendarView", "AssignValues", objExcep);
            }
            finally
            {
                p_objAppointmentItem = null;
                appt = null;
            }
        }

        /// <summary>
        /// Assigns values corresponding to the respective labels.
        /// </summary>
        /// <param name="p_objAppointmentItem" type="AppointmentItem"></param>
        public void AssignValues(object p_objAppointmentItem, Dictionary<string, SelriVel.UI.MailPreview.HighlightTokens[]> p_HighlightTokens)
        {
            // Follows the same steps as the overload above, but subject, location, recurrence and
            // body are written through AddValue with their highlight tokens, the body format
            // decides between the rich text box and the browser, and tags are loaded when
            // IsTagListShow is set.
            AppointmentItem appt = null;
            try
            {
                this.ClearValues();
                if (p_objAppointmentItem == null)
                {
                    m_objLogFile.LogError("DetailCalendarView", "AssignValues", "Appointment Item object is null.");
                    return;
                }
                if (p_objAppointmentItem.GetType().ToString().ToLower() == MessageClass.CalendarItemNameSpace.ToLower())
                {
                    appt = (AppointmentItem)p_objAppointmentItem;

                    if (!string.IsNullOrEmpty(appt.Subject))
                    {
                        // Only the tokens stored under the "Subject" key apply to the subject; the
                        // other fields use their own keys in the same way.
                        SelriVel.UI.MailPreview.HighlightTokens[] tokens = m_commonMethods.GetToken(p_HighlightTokens, "Subject");
                        this.AddValue(CalendarAttributeName.SUBJECT, appt.Subject, tokens);
                    }
                    else { textBox_Subject.Text = string.Empty; }

                    if (!string.IsNullOrEmpty(appt.Location))
                    {
                        comboBox_Location.Items.Add(appt.Location);
                        // The hidden combo copies the location into txtBox_Location first, and
                        // AddValue then rewrites that box with the highlighted text.
                        comboBox_Location.SelectedIndex = 0;
                        SelriVel.UI.MailPreview.HighlightTokens[] tokens = m_commonMethods.GetToken(p_HighlightTokens, "Location");
                        this.AddValue(CalendarAttributeName.LOCATION, appt.Location, tokens);
                    }
                    else { txtBox_Location.Text = string.Empty; }

                    if (appt.Start != DateTime.MinValue)
                    {
                        dateTimePicker_StartDate.Value = appt.Start;
                        txtBox_StartTime.Text = this.dateTimePicker_StartDate.Text;
                        SetTimeToComboBox(appt.Start, comboBox_StartTime);
                        txtBox_StrtTime.Text = comboBox_StartTime.Text;
                    }
                    else { txtBox_StartTime.Text = string.Empty; }

                    if (appt.End != DateTime.MinValue)
                    {
                        this.dateTimePicker_EndDate.Value = appt.End;
                        txtBox_EndDate.Text = this.dateTimePicker_EndDate.Text;
                        SetTimeToComboBox(appt.End, comboBox_EndTime);
                        txtBox_EndTime.Text = comboBox_EndTime.Text;
                    }
                    else { txtBox_EndDate.Text = string.Empty; }

                    checkBox_AllDayEvent.Checked = appt.AllDayEvent;

                    if (!string.IsNullOrEmpty(appt.RecurrenceString))
                    {
                        SelriVel.UI.MailPreview.HighlightTokens[] tokens = m_commonMethods.GetToken(p_HighlightTokens, "Recurrence");
                        this.AddValue(CalendarAttributeName.RECURRENCE, appt.RecurrenceString, tokens);
                    }
                    else { textBox_Recurrence.Text = string.Empty; }

                    // A BodyFormat of 0 is inferred from whichever body is present, checking plain
                    // text, then RTF, then HTML; for example, an empty Body with a non-empty
                    // RTFBody gives 2. The inferred value is written back onto the appointment
                    // object.
                    if (appt.BodyFormat == 0)
                    {
                        if (!string.IsNullOrEmpty(appt.Body))
                        {
                            appt.BodyFormat = 1;
                        }
                        else if (!string.IsNullOrEmpty(appt.RTFBody))
                        {
                            appt.BodyFormat = 2;
                        }
                        else if (!string.IsNullOrEmpty(appt.HTMLBody))
                        {
                            appt.BodyFormat = 3;
                        }
                    }
                    // Format 1 is plain text, 2 is RTF and 3 is HTML; any other value, including a
                    // 0 left when all three bodies are empty, goes to the default branch and is
                    // treated as plain text.
                    switch (appt.BodyFormat)
                    {
                        case 1:
                            {
                                richTextBox_msg.Visible = true;
                                this.webBrowser_Body.Visible = false;
                                SelriVel.UI.MailPreview.HighlightTokens[] tokens = m_commonMethods.GetToken(p_HighlightTokens, "Body");
                                this.AddValue(CalendarAttributeName.BODY, appt.Body, tokens);
                                break;
                            }
                        case 2:
                            {
                                richTextBox_msg.Visible = true;
                                this.webBrowser_Body.Visible = false;
                                // The RTF is loaded first only so that richTextBox_msg.Text
                                // returns its plain text. AddValue then writes that text back as
                                // plain Text, so the highlighted body replaces the RTF formatting.
                                this.richTextBox_msg.Rtf = appt.RTFBody;
                                SelriVel.UI.MailPreview.HighlightTokens[] tokens = m_commonMethods.GetToken(p_HighlightTokens, "Body");
                                this.AddValue(CalendarAttributeName.BODY, richTextBox_msg.Text, tokens);
                                break;
                            }
                        case 3:
                            {
                                // HTML bodies get no highlighting: the rich text box is hidden and
                                // the browser shows the markup after RemoveActiveContent has
                                // processed it.
                                richTextBox_msg.Visible = false;
                                this.webBrowser_Body.Visible = true;
                                this.webBrowser_Body.DocumentText = SelriVel.UI.MailPreview.MailControl.RemoveActiveContent(appt.HTMLBody);
                                break;
                            }
                        default:
                            {
                                richTextBox_msg.Visible = true;
                                webBrowser_Body.Visible = false;
                                SelriVel.UI.MailPreview.HighlightTokens[] tokens = m_commonMethods.GetToken(p_HighlightTokens, "Body");
                                this.AddValue(CalendarAttributeName.BODY, appt.Body, tokens);
                                break;

                            }
                    }
                    // Runs for every body format, so attachments appear even for HTML bodies.
                    m_objAttachmentPresenter.AddAttachments(appt.Attachments, ref this.toolStrip_Attachments);
                }
                else
                {
                    m_objLogFile.LogError("DetailCalendarView", "AssignValues", "Parameter is of different type. It should be of type AppointmentItem");
                    return;
                }
                // Tags load only if IsTagListShow was set before this call, and a null tag list is
                // skipped; either way ClearValues has already emptied the tag strip.
                if (m_IsTagListVisible)
                {
                    if (null != appt.m_TagList)
                    {
                        AddTags(appt.m_TagList);
                    }
                }
            }
            catch (Exception objExcep)
            {
                m_objLogFile.LogError("DetailCalendarView", "AssignValues", objExcep);
            }
            finally
            {
                p_objAppointmentItem = null;
                appt = null;
            }
        }

        /// <summary>
        /// Sets time to the corresponding combo box.
        /// </summary>
        /// <param name="objDateTime" type="DateTime"></param>
        /// <param name="objComboBox" type="ComboBox"></param>
        private void SetTimeToComboBox(DateTime objDateTime, ComboBox objComboBox)
        {
            // Builds a 12-hour time string and sets it as the combo's Text; the value need not
            // match one of the filled half-hour items. Traces: 0:05 gives hour 0, which becomes
            // 12, and minute "5" padded to "05", so "12:05 AM"; 13:30 gives "1:30 PM"; 12:00 gives
            // "12:00 PM".
            try
            {
                int hour;
                string min;
                if (objDateTime.Hour < 12)
                {
                    hour = objDateTime.Hour;
                    if (hour == 0)
                    {
                        hour = 12;
                    }
                    if (hour > 12)
                    {
                        hour = hour - 12;
                    }
                    // Minutes are padded to two digits by hand, so 7 becomes "07".
                    min = objDateTime.Minute.ToString();
                    if (min.Length == 1)
                    {
                        min = "0" + min;
                    }
                    objComboBox.Text = hour.ToString() + ":" + min + " AM";
                }
                else
                {
                    hour = objDateTime.Hour;
                    if (hour > 12)
                    {
                        hour = hour - 12;
                    }
                    min = objDateTime.Minute.ToString();
                    if (min.Length == 1)
                    {
                        min = "0" + min;
                    }
                    objComboBox.Text = hour.ToString() + ":" + min + " PM";
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("DetailCalendarView", "SetTimeToComboBox", objException);
            }

        }

        /// <summary>
        /// fills a combobox with timings.
        /// </summary>
        /// <param name="objComboBox" type="ComboBox"></param>
        private void FillTimeComboBox(ComboBox objComboBox)
        {
            // Produces 48 half-hour items in this order: 1:00 PM to 11:30 PM (22 items), then
            // 12:00 AM and 12:30 AM, then 1:00 AM to 11:30 AM (22 items), then 12:00 PM and 12:30
            // PM. Any earlier items are removed first, so calling it twice does not duplicate
            // them.
            try
            {
                if (objComboBox.Items.Count > 0)
                {
                    objComboBox.Items.Clear();
                }
                for (int intTime = 1; intTime <= 12; intTime++)
                {
                    if (intTime != 12)
                    {
                        objComboBox.Items.Add(intTime.ToString() + ":00" + " PM");
                        objComboBox.Items.Add(intTime.ToString() + ":30" + " PM");
                    }
                    else
                    {
                        objComboBox.Items.Add(intTime.ToString() + ":00" + " AM");
                        objComboBox.Items.Add(intTime.ToString() + ":30" + " AM");
                    }
                }
                for (int intTime = 1; intTime <= 11; intTime++)
                {
                    objComboBox.Items.Add(intTime.ToString() + ":00" + " AM");
                    objComboBox.Items.Add(intTime.ToString() + ":30" + " AM");
                }
                objComboBox.Items.Add("12:00 PM");
                objComboBox.Items.Add("12:30 PM");
            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("DetailCalendarView", "FillTimeComboBox", objException);
            }
        }

        /// <summary>
        /// Changes the language of the labels .
        /// </summary>
        public void ChangeLanguage()
        {
            // Replaces every caption with the localized text from ResourceFetcher; the AutoSize
            // labels resize to fit the new text.
            string strProcedureName = "ChangeLanguage";
            try
            {
                lblSubject.Text = ResourceFetcher.CalendarOtherProperty.CALENDAR_HEADER_SUBJECT;
                lblLocation.Text = ResourceFetcher.CalendarOtherProperty.CALENDAR_HEADER_LOCATION;
                lblStartTime.Text = ResourceFetcher.CalendarOtherProperty.CALENDAR_HEADER_START_TIME;
                lblEndTime.Text = ResourceFetcher.CalendarOtherProperty.CALENDAR_HEADER_END_TIME;
                lblRecurrence.Text = ResourceFetcher.CalendarOtherProperty.CALENDAR_HEADER_RECURRENCE;
                lblAttachment.Text = ResourceFetcher.CalendarOtherProperty.CALENDAR_HEADER_ATTACHMENT;
                checkBox_AllDayEvent.Text = ResourceFetcher.CalendarOtherProperty.CALENDAR_HEADER_ALLDAYEVENT;
                this.lbl_Header_Tag.Text = ResourceFetcher.CalendarOtherProperty.CALENDAR_HEADER_TAG_LIST;
            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("DetailCalendarView", strProcedureName, objException);
            }
        }

        private delegate void ClearValuesDel();

        /// <summary>
        /// Clears the values of all textboxes and combo boxes.
        /// </summary>
        public void ClearValues()
        {
            // When called from a non-UI thread, the call is marshalled to the control's thread
            // with the synchronous Invoke, and the caller waits until the reset has finished.
            if (this.InvokeRequired)
            {
                this.Invoke(new ClearValuesDel(ClearValues));
                return;
            }
            string strProcedureName = "ClearValues";
            try
            {
                textBox_Subject.Text = string.Empty;
                txtBox_Location.Text = string.Empty;
                txtBox_StartTime.Text = string.Empty;
                txtBox_EndDate.Text = string.Empty;
                if (comboBox_Location.Items.Count > 0)
                {
                    comboBox_Location.Items.Clear();
                }
                comboBox_Location.SelectedText = string.Empty;
                // MinDate is the cleared state; Paint compares against it and leaves the date
                // boxes empty while the pickers hold it.
                dateTimePicker_StartDate.Value = dateTimePicker_StartDate.MinDate;
                dateTimePicker_EndDate.Value = dateTimePicker_EndDate.MinDate;

                checkBox_AllDayEvent.Checked = false;
                comboBox_StartTime.Text = string.Empty;
                txtBox_StrtTime.Text = string.Empty;
                comboBox_StartTime.SelectedText = string.Empty;
                txtBox_StrtTime.Text = string.Empty;
                comboBox_EndTime.Text = string.Empty;
                comboBox_EndTime.SelectedText = string.Empty;
                txtBox_EndTime.Text = string.Empty;
                textBox_Recurrence.Text = string.Empty;
                // Both the plain text and the RTF of the body box are emptied; the browser's
                // content and which body control is visible are not changed here.
                richTextBox_msg.Text = string.Empty;
                this.richTextBox_msg.Rtf = string.Empty;
                // Tag and attachment items are removed so the next appointment does not add to the
                // old ones.
                if (this.toolStrip_Tag.Items.Count > 0)
                {
                    toolStrip_Tag.Items.Clear();
                }
                if (this.toolStrip_Attachments.Items.Count > 0)
                {
                    toolStrip_Attachments.Items.Clear();
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("DetailCalendarView", strProcedureName, objException);
            }
        }


        /// <summary>
        /// The combo is hidden, so this fires only when code sets SelectedIndex, as AssignValues
        /// does, and it mirrors the chosen location into the visible box.
        /// </summary>
        private void comboBox_Location_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtBox_Location.Text = comboBox_Location.Text;
            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("DetailCalendarView", "comboBox_Location_SelectedIndexChanged", objException);
            }
        }

        private void DetailCalendarView_Resize_1(object sender, EventArgs e)
        {
            try
            {
                lblSeperator1.Width = pnlSeperator2.Width - 12;
                lblSeperator2.Width = pnlSeperator2.Width - 12;

                // txtBox_Location is not anchored, while the hidden combo is anchored left and
                // right and grows with its panel, so the box is sized from the combo; a 588-pixel
                // combo gives a 570-pixel box.
                txtBox_Location.Width = comboBox_Location.Width - 18;
                txtBox_StartTime.Width = dateTimePicker_StartDate.Width - 14;
                txtBox_EndDate.Width = dateTimePicker_EndDate.Width - 14;
                txtBox_StrtTime.Width = comboBox_StartTime.Width - 15;
                txtBox_EndTime.Width = comboBox_EndTime.Width - 15;

            }
            catch (Exception objException)
            {
                m_objLogFile.LogError("DetailCalendarView", "DetailCalendarView_Resize", objException);
            }
        }


        /// <summary>
        /// Delegate type for EventGetRecurrenceData; a subscriber returns the recurrence text as a
        /// string.
        /// </summary>
        public delegate string GetRecurrence();

        public event GetRecurrence EventGetRecurrenceData;

        /// <summary>
        /// To add value with tokens.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="Value"></param>
        /// <param name="tokens"></param>
        public void AddValue(CalendarAttributeName type, string Value, SelriVel.UI.MailPreview.HighlightTokens[] tokens)
        {
            string strProcedureName = "AddValue";
            try
            {
                // Each attribute maps to one rich text box; an attribute without a case is
                // ignored, and a null Value throws at its Length check, which this catch logs.
                switch (type)
                {
                    case CalendarAttributeName.SUBJECT:
                        {
                            HighLightRichTextBox(ref textBox_Subject, Value, tokens);
                            if (Value.Length > 4000)
                            {
                                Value = Value.Substring(0, 3999);
                            }
                            break;
                        }
                    case CalendarAttributeName.LOCATION:
                        {
                            HighLightRichTextBox(ref txtBox_Location, Value, tokens);
                            if (Value.Length > 4000)
                            {
                                Value = Value.Substring(0, 3999);
                            }
                            break;
                        }
                    case CalendarAttributeName.RECURRENCE:
                        {
                            HighLightRichTextBox(ref textBox_Recurrence, Value, tokens);
                            if (Value.Length > 4000)
                            {
                                Value = Value.Substring(0, 3999);
                            }
                            break;
                        }
                    case CalendarAttributeName.BODY:
                        {
                            HighLightRichTextBox(ref richTextBox_msg, Value, tokens);
                            if (Value.Length > 4000)
                            {
                                Value = Value.Substring(0, 3999);
                            }
                            break;
                        }
                }
            }
            catch (Exception objException)
            {
                MessageClass.m_objLogFile.LogError("DetailCalendarView", strProcedureName, objException);
            }
        }

        /// <summary>
        /// Highlights the text in richTextBox.
        /// </summary>
        /// <param name="p_objRichTextBox" type="Tarro.Windows.Forms.RichTextBox"></param>
        /// <param name="Value" type="string"></param>
        /// <param name="tokens" type="HighlightTokens[]"></param>
        private void HighLightRichTextBox(ref Tarro.Windows.Forms.RichTextBox p_objRichTextBox, string Value, HighlightTokens[] tokens)
        {
            // Plain-text form: the value is loaded as Text, not as RTF.
            HighLightRichTextBox(ref p_objRichTextBox, Value, tokens, false);
        }

        /// <summary>
        /// Highlights the text in richTextBox.
        /// </summary>
        /// <param name="p_objRichTextBox" type="Tarro.Windows.Forms.RichTextBox"></param>
        /// <param name="p_Value" type="string"></param>
        /// <param name="tokens" type="HighlightTokens[]"></param>
        /// <param name="blIsRTFScript" type="bool"></param>
        private void HighLightRichTextBox(ref Tarro.Windows.Forms.RichTextBox p_objRichTextBox, string p_Value, HighlightTokens[] tokens, bool blIsRTFScript)
        {
            try
            {
                // The box stays hidden while its text and colours are rebuilt and is shown again
                // at the end; if an exception escapes to the outer catch, the box stays hidden.
                p_objRichTextBox.Visible = false;
                if (blIsRTFScript)
                {
                    p_objRichTextBox.Rtf = p_Value;
                }
                else
                {
                    p_objRichTextBox.Text = p_Value;
                }
                int colorIndex = 0;
                // Clears the selection, scroll position and every background colour, so highlights
                // from the previous item do not survive.
                p_objRichTextBox.DeselectAll();
                p_objRichTextBox.ScrollToStart();
                p_objRichTextBox.SelectionBackColor = Color.White;
                p_objRichTextBox.ClearBackColor(true);
                // With no tokens the box just shows the text, without highlighting.
                if (tokens != null && tokens.Length > 0)
                {
                    if (blIsRTFScript)
                    {
                        p_objRichTextBox.Rtf = p_Value;
                    }
                    else
                    {
                        p_objRichTextBox.Text = p_Value;
                    }
                    // Collects the ranges found for all tokens, so they can be coloured together
                    // in one pass after the loop.
                    List<SelectionIndex> selectionIndexList = new List<SelectionIndex>();
                    for (int intCounter = 0; intCounter < tokens.Length; intCounter++)
                    {
                        string value = tokens[intCounter].value;
                        // Only double quotes at the ends are removed, so a quoted phrase token is
                        // searched as the bare phrase.
                        string filter = value.Trim(new char[] { '\"' });
                        // The phrase-like modes highlight by literal text search; Keyword and
                        // Everwords below use regular-expression positions; any other mode adds no
                        // ranges.
                        if (tokens[intCounter].objSearchMode == SearchMode.Advance || tokens[intCounter].objSearchMode == SearchMode.Exact || tokens[intCounter].objSearchMode == SearchMode.All || tokens[intCounter].objSearchMode == SearchMode.Phrase)
                        {
                            if (tokens[intCounter].objRegexTemplate == RegularExpressionTemplate.ContainingToken || tokens[intCounter].objRegexTemplate == RegularExpressionTemplate.ExactMatch)
                            {
                                // The presence test ignores case and leading or trailing spaces; a
                                // filter " Room " matches the text "Meeting room 4".
                                string sourceTempString = p_objRichTextBox.Text.ToLower().Trim(new char[] { ' ' });
                                string filterTempString = filter.ToLower().Trim(new char[]{' '});
                                if(sourceTempString.Contains(filterTempString))
                                {
                                    if (colorIndex >= colorHighlightSequence.Length)
                                    {
                                        colorIndex = 0;
                                    }
                                    // Highlights the filter text with the token's own colour and
                                    // passes the shared range list by ref.
                                    p_objRichTextBox.Highlight(filter, tokens[intCounter].objColor, false,false,ref selectionIndexList, true);
                                }
                            }
                        }
                        else
                        {
                            // Keeps one failing token from stopping the tokens after it.
                            try
                            {
                                int indexStart = -1;
                                int selectionLength = -1;
                                // Keyword tokens with a word-edge template add at most the first
                                // match; Keyword tokens with ContainingToken or ExactMatch, and
                                // every Everwords token, add all matches.
                                if (tokens[intCounter].objSearchMode == SearchMode.Keyword)
                                {
                                    if (tokens[intCounter].objRegexTemplate != RegularExpressionTemplate.ContainingToken && tokens[intCounter].objRegexTemplate != RegularExpressionTemplate.ExactMatch)
                                    {
                                        // The filter is used as a regular-expression pattern
                                        // without escaping, so characters like "." or "(" keep
                                        // their regex meaning.
                                        GetSelectionIndex(p_objRichTextBox.Text, filter, tokens[intCounter].objRegexTemplate, out indexStart, out selectionLength);
                                        if (indexStart != -1)
                                        {
                                            selectionIndexList.Add(new SelectionIndex(indexStart, selectionLength, tokens[intCounter].objColor));
                                        }
                                    }
                                    else
                                    {
                                        List<SelectionIndex> indexes = null;
                                        GetSelectionIndexes(p_objRichTextBox.Text, filter, tokens[intCounter].objColor, out indexes);
                                        if (indexes != null && indexes.Count > 0)
                                        {
                                            selectionIndexList.AddRange(indexes);
                                        }
                                    }

                                }
                                else if (tokens[intCounter].objSearchMode == SearchMode.Everwords)
                                {
                                    List<SelectionIndex> indexes = null;
                                    GetSelectionIndexes(p_objRichTextBox.Text, filter, tokens[intCounter].objColor, out indexes);
                                    if (indexes != null && indexes.Count > 0)
                                    {
                                        selectionIndexList.AddRange(indexes);
                                    }
                                }
                            }
                            catch (Exception objException)
                            {
                                MessageClass.m_objLogFile.LogError("DetailCalendarView", "HighLightRichTextBox", objException);
                            }
                        }
                    }
                    // Backgrounds are cleared again and all collected ranges are applied together;
                    // a failure here is ignored and the box is still made visible.
                    try
                    {
                        p_objRichTextBox.SelectionBackColor = Color.White;
                        p_objRichTextBox.ClearBackColor(true);
                        p_objRichTextBox.Highlight(selectionIndexList);

                    }
                    catch (Exception p_Exception)
                    {
 

                    }
                }
                p_objRichTextBox.Visible = true;
            }
            catch (Exception objException)
            {
                MessageClass.m_objLogFile.LogError("DetailCalendarView", "HighLightRichTextBox", objException);
            }
        }

        /// <summary>
        /// Get starting index and length of selection.
        /// </summary>
        /// <param name="Text" type="string"></param>
        /// <param name="Token" type="string"></param>
        /// <param name="objTemplate" type="RegularExpressionTemplate"></param>
        /// <param name="StartIndex" type="out int"></param>
        /// <param name="Length" type="out int"></param>
        private void GetSelectionIndex(string Text, string Token, RegularExpressionTemplate objTemplate, out int StartIndex, out int Length)
        {
            // Returns the first case-insensitive match of a pattern built from the template; both
            // outputs stay -1 when the token is empty or nothing matches.
            string strProcedureName = "GetSelectionIndex";
            string strFinalToken = null;
            StartIndex = -1;
            Length = -1;
            string default_pattern = "[^\\w]";
            try
            {
                if (!string.IsNullOrEmpty(Token))
                {
                    if (objTemplate == RegularExpressionTemplate.EndOfWord)
                    {
                        // Matches only at the very start of the text, allowing leading non-word
                        // characters, which count in the length: token "plan" in "  plan review"
                        // gives start 0 and length 6.
                        strFinalToken = "^" + default_pattern + "*" + Token;
                    }
                    else if (objTemplate == RegularExpressionTemplate.StartOfWord)
                    {
                        // Matches only at the end of the text, allowing trailing non-word
                        // characters: token "plan" in "review plan." gives start 7 and length 5.
                        strFinalToken = Token + default_pattern + "*$";
                    }
                    else if (objTemplate == RegularExpressionTemplate.ContainingToken || objTemplate == RegularExpressionTemplate.ExactMatch)
                    {
                        strFinalToken = Token;
                    }
                    // For a template not covered above the pattern is still null, so Regex.Match
                    // throws; the catch logs it and both outputs stay -1.
                    Match match = Regex.Match(Text, strFinalToken, RegexOptions.IgnoreCase);
                    if (match != null && match.Success)
                    {
                        string value = match.Value;
                        StartIndex = match.Index;
                        Length = value.Length;
                    }
                }
            }
            catch (Exception objException)
            {
                MessageClass.m_objLogFile.LogError("DetailCalendarView", strProcedureName, objException);
            }
            finally
            {
                Text = null;
                Token = null;
                strProcedureName = null;
            }
        }

        /// <summary>
        /// Get starting and ending index of selection.
        /// </summary>
        /// <param name="Text" type"string"></param>
        /// <param name="Token" type="string"></param>
        /// <param name="color" type="Color"></param>
        /// <param name="selectionIndexes" type="out List<SelectionIndex>"></param>
        private void GetSelectionIndexes(string Text, string Token, Color color, out List<SelectionIndex> selectionIndexes)
        {
            // Returns every case-insensitive match, each with the given colour. The list is never
            // null; it is empty for an empty token or no match, and an invalid pattern is logged.
            // Token "on" in "Online session" gives ranges at 0 and 12, each of length 2.
            string strProcedureName = "GetSelectionIndexes";
            string strFinalToken = null;
            selectionIndexes = new List<SelectionIndex>();
            try
            {
                if (!string.IsNullOrEmpty(Token))
                {
                    strFinalToken = Token;
                    MatchCollection matches = Regex.Matches(Text, strFinalToken, RegexOptions.IgnoreCase);
                    foreach (Match match in matches)
                    {
                        string value = match.Value;

                        SelectionIndex index = new SelectionIndex(match.Index, value.Length, color);
                        selectionIndexes.Add(index);
                    }
                }
            }
            catch (Exception objException)
            {
                MessageClass.m_objLogFile.LogError("DetailCalendarView", strProcedureName, objException);
            }
            finally
            {
                Text = null;
                Token = null;
                strProcedureName = null;
            }
        }


        #endregion

        #region Tags

        /// <summary>
        /// Runs on every repaint: it re-copies each picker's text into its date box unless the
        /// picker holds MinDate, which is the cleared state, and sets the height of grid row 7 to 0
        /// or 25 to hide or show the tag row. Exceptions are swallowed without logging.
        /// </summary>
        private void DetailCalendarView_Paint(object sender, PaintEventArgs e)
        {
            try
            {

                if (dateTimePicker_StartDate.Value != DateTime.MinValue)
                {
                    DateTime chkValue = dateTimePicker_StartDate.Value;
                    if (chkValue != dateTimePicker_StartDate.MinDate)
                        txtBox_StartTime.Text = this.dateTimePicker_StartDate.Text;
                }
                if (dateTimePicker_EndDate.Value != DateTime.MinValue)
                {
                    if (dateTimePicker_EndDate.Value != dateTimePicker_EndDate.MinDate)
                        txtBox_EndDate.Text = this.dateTimePicker_EndDate.Text;
                }
                if (!this.IsTagListShow)
                {
                    this.tableLayoutPanel_Main.RowStyles[7].Height = 0;
                }
                else
                {
                    this.tableLayoutPanel_Main.RowStyles[7].Height = 25;
                }
            }
            catch (Exception p_Exception)
            {
            }
        }

        /// <summary>
        /// Must be set before calling the tag-aware AssignValues for tags to load; Paint also reads
        /// it to size the tag row.
        /// </summary>
        public bool IsTagListShow
        {
            get { return m_IsTagListVisible; }

            set
            {
                m_IsTagListVisible = value;
            }
        }

        /// <summary>
        /// Rebuilds the tag strip. Each tag becomes a coloured label whose Tag holds the tag text,
        /// followed by a one-space spacer label, so three tags give six items. A null list throws
        /// inside the loop and is logged.
        /// </summary>
        public void AddTags(List<string> P_TagList)
        {
            try
            {
                toolStrip_Tag.Items.Clear();
                flowLayout_TagList.Dock = DockStyle.Fill;
                ToolStripLabel tagLabel = null;
                ToolStripLabel lbl_MarginLabel = null;

                foreach (string l_sTag in P_TagList)
                {
                    tagLabel = new ToolStripLabel();
                    tagLabel.BackColor = System.Drawing.Color.Coral;
                    tagLabel.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                    tagLabel.Font = m_objTagFont;
                    tagLabel.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                    tagLabel.Text = l_sTag;
                    tagLabel.AutoSize = true;
                    tagLabel.Tag = l_sTag;
                    toolStrip_Tag.Items.Add(tagLabel);

                    lbl_MarginLabel = new ToolStripLabel();
                    lbl_MarginLabel.BackColor = System.Drawing.ColorTranslator.FromHtml("#E3EFFF");
                    lbl_MarginLabel.ForeColor = System.Drawing.ColorTranslator.FromHtml("#BEDAFF");
                    lbl_MarginLabel.Visible = true;
                    lbl_MarginLabel.Text = " ";
                    toolStrip_Tag.Items.Add(lbl_MarginLabel);
                }
            }
            catch (Exception objException)
            {
                MessageClass.m_objLogFile.LogError("DetailCalendarView", "AddTags", objException);
            }
        }


        #endregion


    }
}

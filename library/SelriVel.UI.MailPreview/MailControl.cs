/*
 * A read-only view of one mail, built as a two-column table: a caption column 80 pixels wide and a
 * value column, one header row per AttributeName in declaration order, then the attachment and tag
 * strips, then a body panel that fills the rest. A caller empties it with ClearValues and fills it
 * through AddHeader, AddBody, AddAttachment and AddTags. HTML bodies go to a WebBrowser after
 * RemoveActiveContent; RTF and text go to a RichTextBox where ShowWithHits paints search hits.
 * Attachment bytes and tag descriptions are asked of the host through the two events, which yield
 * null when no handler is attached.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ganss.Xss;
using SysPreviewControls.Classes;
using Tarro.Windows.Forms;

namespace SelriVel.UI.MailPreview
{
    /// <summary>
    /// View of a mail's details: header rows, attachments, tags and body, search hits painted.
    /// </summary>
    public class MailControl : UserControl
    {
        #region Enums

        /// <summary>
        /// Chooses in AddBody between the browser (HTML) and the rich text box (RTF, Text).
        /// </summary>
        public enum BodyType
        {
            HTML,
            RTF,
            Text
        }

        /// <summary>
        /// Each value gets its own header row, in this order, captioned with its name and " :",
        /// e.g. "SentOn :".
        /// </summary>
        public enum AttributeName
        {
            From,
            To,
            Cc,
            Bcc,
            Subject,
            SentOn
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// Holds one box per AttributeName, all made in the constructor, so the lookup in AddHeader
        /// always finds its key.
        /// </summary>
        private Dictionary<AttributeName, Tarro.Windows.Forms.RichTextBox> m_headerBoxes = new Dictionary<AttributeName, Tarro.Windows.Forms.RichTextBox>();
        private ToolStrip m_attachmentStrip = new ToolStrip();
        private ToolStrip m_tagStrip = new ToolStrip();
        private Tarro.Windows.Forms.RichTextBox m_bodyBox = new Tarro.Windows.Forms.RichTextBox();
        /// <summary>
        /// Shares the body panel with m_bodyBox; only one of the two is visible at a time.
        /// </summary>
        private WebBrowser m_bodyBrowser = new WebBrowser();
        /// <summary>
        /// Adds attachment items to the strip and asks for an attachment's bytes through its own
        /// event, which the constructor chains to EventGetSelectedAttachmentData.
        /// </summary>
        private AttachmentPresenter m_attachmentPresenter = new AttachmentPresenter();

        #endregion

        #region Delegates

        public delegate byte[] GetSelectedAttachmentData(object SelectedAttachmentID);
        public event GetSelectedAttachmentData EventGetSelectedAttachmentData;

        public delegate Dictionary<string, string> GetTagDescription(string TagName, object MailID);
        public event GetTagDescription EventGetTagDescription;

        #endregion

        #region public methods

        public MailControl()
        {
            TableLayoutPanel l_table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, BackColor = Color.FromArgb(227, 239, 255) };
            l_table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            l_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            foreach (AttributeName l_attribute in Enum.GetValues(typeof(AttributeName)))
            {
                Tarro.Windows.Forms.RichTextBox l_box = new Tarro.Windows.Forms.RichTextBox { ReadOnly = true, BorderStyle = BorderStyle.None, Multiline = false, Height = 18, Dock = DockStyle.Fill };
                m_headerBoxes[l_attribute] = l_box;
                // AddRow places the caption and the box in the row it has just added.
                AddRow(l_table, l_attribute + " :", l_box, SizeType.Absolute, 22F);
            }
            AddRow(l_table, "Attachments :", m_attachmentStrip, SizeType.Absolute, 25F);
            AddRow(l_table, "Tag List :", m_tagStrip, SizeType.Absolute, 25F);
            Panel l_bodyPanel = new Panel { Dock = DockStyle.Fill };
            m_bodyBox.ReadOnly = true;
            m_bodyBox.Dock = DockStyle.Fill;
            m_bodyBrowser.Dock = DockStyle.Fill;
            // Hidden until an HTML body is shown.
            m_bodyBrowser.Visible = false;
            l_bodyPanel.Controls.Add(m_bodyBox);
            l_bodyPanel.Controls.Add(m_bodyBrowser);
            l_table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // The body row is added last, so its index is RowStyles.Count - 1, and it spans both
            // columns.
            l_table.Controls.Add(l_bodyPanel, 0, l_table.RowStyles.Count - 1);
            l_table.SetColumnSpan(l_bodyPanel, 2);
            Controls.Add(l_table);

            foreach (ToolStrip l_strip in new ToolStrip[] { m_attachmentStrip, m_tagStrip })
            {
                l_strip.Renderer = new MySystemRenderer();
                l_strip.GripStyle = ToolStripGripStyle.Hidden;
                l_strip.Dock = DockStyle.Fill;
            }
            m_attachmentPresenter.EventGetSelectedAttachmentData += new AttachmentPresenter.GetAttachmentData(m_attachmentPresenter_EventGetSelectedAttachmentData);
        }

        /// <summary>
        /// Empties every row and the body.
        /// </summary>
        public void ClearValues()
        {
            foreach (Tarro.Windows.Forms.RichTextBox l_box in m_headerBoxes.Values)
                l_box.Text = string.Empty;
            m_attachmentStrip.Items.Clear();
            m_tagStrip.Items.Clear();
            m_bodyBox.Text = string.Empty;
            m_bodyBrowser.Visible = false;
            // Switches back to the text body, the state a new control starts in.
            m_bodyBox.Visible = true;
        }

        /// <summary>
        /// Shows the header value with its search hits painted.
        /// </summary>
        public void AddHeader(AttributeName p_attribute, string p_value, HighlightTokens[] p_tokens)
        {
            // The header value is always shown as plain text, never as RTF.
            ShowWithHits(m_headerBoxes[p_attribute], p_value, false, p_tokens);
        }

        /// <summary>
        /// Shows the body: HTML in the browser without its active content, RTF or text with its search hits painted.
        /// </summary>
        public void AddBody(string p_body, BodyType p_bodyType, HighlightTokens[] p_tokens)
        {
            // Exactly one of the two body controls is visible; for HTML the tokens are not used.
            m_bodyBrowser.Visible = p_bodyType == BodyType.HTML;
            m_bodyBox.Visible = !m_bodyBrowser.Visible;
            if (p_bodyType == BodyType.HTML)
                m_bodyBrowser.DocumentText = RemoveActiveContent(p_body);
            else
                ShowWithHits(m_bodyBox, p_body, p_bodyType == BodyType.RTF, p_tokens);
        }

        /// <summary>
        /// Shows an attachment's name; choosing it asks for its bytes and lets the user save them.
        /// </summary>
        public void AddAttachment(string p_name, object p_attachmentID, bool p_highlight, Color p_color)
        {
            // The presenter returns the item it added, so its background can be coloured when the
            // attachment matches a search.
            ToolStripItem l_item = m_attachmentPresenter.AddAttachment(p_name, p_attachmentID, m_attachmentStrip);
            if (p_highlight)
                l_item.BackColor = p_color;
        }

        /// <summary>
        /// Shows the tags, each with its description.
        /// </summary>
        public void AddTags(List<string> p_tags, object p_mailID)
        {
            foreach (string l_tag in p_tags)
            {
                ToolStripLabel l_label = new ToolStripLabel(l_tag) { BackColor = Color.Coral, ForeColor = Color.White };
                // With no handler, or a null result, the tag shows without a tooltip; each entry
                // adds a line such as "Owner: Legal".
                Dictionary<string, string> l_description = EventGetTagDescription == null ? null : EventGetTagDescription(l_tag, p_mailID);
                if (l_description != null)
                {
                    foreach (KeyValuePair<string, string> l_entry in l_description)
                        l_label.ToolTipText += l_entry.Key + ": " + l_entry.Value + Environment.NewLine;
                }
                m_tagStrip.Items.Add(l_label);
            }
        }

        /// <summary>
        /// The HTML without scripts, active content and references that load content from outside the mail
        /// (relative ones are read against file:///, a scheme not allowed); the style sheets, classes and fonts of mails stay.
        /// </summary>
        internal static string RemoveActiveContent(string p_html)
        {
            HtmlSanitizer l_sanitizer = new HtmlSanitizer();
            // Style elements are kept so a mail's own CSS still applies.
            l_sanitizer.AllowedTags.Add("style");
            l_sanitizer.AllowedAttributes.UnionWith(new string[] { "class", "face", "link", "vlink" });
            // The default schemes are dropped and only cid, data and mailto remain, so http and
            // https sources and links are removed while images referenced by cid or data stay.
            l_sanitizer.AllowedSchemes.Clear();
            l_sanitizer.AllowedSchemes.UnionWith(new string[] { "cid", "data", "mailto" });
            return l_sanitizer.SanitizeDocument(p_html ?? string.Empty, "file:///");
        }

        #endregion

        #region private methods

        private static void AddRow(TableLayoutPanel p_table, string p_caption, Control p_value, SizeType p_sizeType, float p_height)
        {
            // The style is added first so that RowStyles.Count - 1 is the index of the new row:
            // caption in column 0, value in column 1.
            p_table.RowStyles.Add(new RowStyle(p_sizeType, p_height));
            p_table.Controls.Add(new Label { Text = p_caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, p_table.RowStyles.Count - 1);
            p_table.Controls.Add(p_value, 1, p_table.RowStyles.Count - 1);
        }

        /// <summary>
        /// Shows the value and paints each place of each token's text, case ignored, in the token's colour.
        /// </summary>
        private static void ShowWithHits(Tarro.Windows.Forms.RichTextBox p_box, string p_value, bool p_isRtf, HighlightTokens[] p_tokens)
        {
            try
            {
                // An RTF value is parsed as RTF; any other value is shown as text, null as empty.
                if (p_isRtf)
                    p_box.Rtf = p_value;
                else
                    p_box.Text = p_value ?? string.Empty;
                p_box.ClearBackColor(true);
                // The places of all tokens are gathered into this one list through the ref
                // argument, and the last call is given the whole list.
                List<SelectionIndex> l_places = new List<SelectionIndex>();
                if (p_tokens != null)
                {
                    foreach (HighlightTokens l_token in p_tokens)
                    {
                        // Null tokens and tokens without text are skipped; surrounding quotes are
                        // trimmed, so "\"annual report\"" is looked for as annual report.
                        if (l_token != null && l_token.value != null)
                            p_box.Highlight(l_token.value.Trim('"'), l_token.objColor, false, false, ref l_places, true);
                    }
                }
                p_box.Highlight(l_places);
            }
            catch (Exception l_exception)
            {
                // A failure is logged and not rethrown; the box keeps whatever was set before it.
                MessageClass.m_objLogFile.LogError("MailControl", "ShowWithHits", l_exception);
            }
        }

        private byte[] m_attachmentPresenter_EventGetSelectedAttachmentData(object p_attachmentID)
        {
            // Null when the host has attached no handler.
            return EventGetSelectedAttachmentData == null ? null : EventGetSelectedAttachmentData(p_attachmentID);
        }

        #endregion
    }
}

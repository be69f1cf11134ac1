/*
 * Puts one button per attachment on a tool strip. When a button is clicked, it asks the handler of
 * EventGetSelectedAttachmentData for the bytes, using the ID kept in the button's Tag. It then
 * opens a save dialog preset to the button's text and writes the bytes to the chosen file. Errors
 * in adding or saving are logged through MessageClass.m_objLogFile and not passed on.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using SelriVel.UI.MailPreview;
using TORTEZA.SysMessagingItems;

namespace SysPreviewControls.Classes
{
    /// <summary>
    /// Shows attachment names on a tool strip; choosing one asks for its bytes and saves them to a file.
    /// </summary>
    internal class AttachmentPresenter
    {
        public delegate byte[] GetAttachmentData(object attachmentID);
        public event GetAttachmentData EventGetSelectedAttachmentData;

        /// <summary>
        /// Adds one item per attachment, showing its name and holding its ID.
        /// </summary>
        public void AddAttachments(ArrayList p_attachments, ref ToolStrip p_toolStrip)
        {
            // An exception, such as a list entry that is not an Attachment, stops the loop;
            // buttons added before it stay on the strip.
            try
            {
                // A null list adds nothing, and null entries are skipped; the file name is shown
                // when set, otherwise the display name.
                if (p_attachments == null)
                    return;
                foreach (Attachment l_attachment in p_attachments)
                {
                    if (l_attachment != null)
                        AddAttachment(string.IsNullOrEmpty(l_attachment.FileName) ? l_attachment.DisplayName : l_attachment.FileName, l_attachment.Attachment_ID, p_toolStrip);
                }
            }
            catch (Exception l_exception)
            {
                MessageClass.m_objLogFile.LogError("AttachmentPresenter", "AddAttachments", l_exception);
            }
        }

        /// <summary>
        /// Adds one item showing the name and holding the ID.
        /// </summary>
        internal ToolStripItem AddAttachment(string p_name, object p_attachmentID, ToolStrip p_toolStrip)
        {
            ToolStripButton l_item = new ToolStripButton(p_name);
            // The ID travels in Tag, so the click handler needs no other lookup to find the
            // attachment.
            l_item.Tag = p_attachmentID;
            l_item.Click += new EventHandler(AttachmentItem_Click);
            p_toolStrip.Items.Add(l_item);
            return l_item;
        }

        private void AttachmentItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripItem l_item = (ToolStripItem)sender;
                // With no handler, or a null result, the click does nothing and no dialog opens.
                byte[] l_data = EventGetSelectedAttachmentData == null ? null : EventGetSelectedAttachmentData(l_item.Tag);
                if (l_data == null)
                    return;
                using (SaveFileDialog l_dialog = new SaveFileDialog())
                {
                    l_dialog.FileName = l_item.Text;
                    if (l_dialog.ShowDialog() == DialogResult.OK)
                        File.WriteAllBytes(l_dialog.FileName, l_data);
                }
            }
            catch (Exception l_exception)
            {
                MessageClass.m_objLogFile.LogError("AttachmentPresenter", "AttachmentItem_Click", l_exception);
            }
        }
    }
}

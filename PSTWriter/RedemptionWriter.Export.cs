/*
 * Writes items into a PST file through a Redemption session: OpenPST logs on to the store and
 * keeps its file name, ExportMail and the mappers copy an item's fields onto Redemption items, and
 * ClosePST logs off and releases the session. The mappers set their own kind's fields and then all
 * end in ItemToRDOItem, which copies the subject, bodies, read flag and attachments. The session,
 * store and file name fields are shared state: OpenPST must succeed before ExportMail or
 * CreateFolderIfNotPresent use them, and ClosePST clears the session and the store.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using TORTEZA.SysMessagingItems;

namespace PSTWriter
{
    /// <summary>
    /// Opening and closing the PST, exporting a mail into it, and the mappers of the seven item kinds.
    /// </summary>
    public partial class RedemptionWriter
    {
        #region Session

        /// <summary>
        /// Set by OpenPST and reset to null by ClosePST; the store is the logged-on PST that
        /// folders are looked up in.
        /// </summary>
        private Redemption.RDOSession m_RDOSessionForDest;
        private Redemption.RDOPstStore m_RDOStoreForDest;
        private string m_strPstFileName;

        /// <summary>
        /// Logs on to the PST file of the export.
        /// </summary>
        public bool OpenPST(string p_pstFileName)
        {
            try
            {
                m_RDOSessionForDest = new Redemption.RDOSession();
                m_RDOStoreForDest = m_RDOSessionForDest.LogonPstStore(p_pstFileName);
                // The file name is kept only once the logon has succeeded; ExportMail passes it
                // on.
                m_strPstFileName = p_pstFileName;
                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("RedemptionWriter", "OpenPST", ex);
                // Logs off and releases whatever part of the session was made before the failure,
                // so a failed open leaves the session and store fields null.
                ClosePST();
            }
            return false;
        }

        /// <summary>
        /// Exports the mail into the folder of that name of the open PST; the folder is made when missing.
        /// </summary>
        public bool ExportMail(Mail p_sysEmail, string p_folderName)
        {
            string l_newPstFileName;
            // The new file name given back through the out parameter is dropped, so the return
            // value is the only result the caller sees.
            return saveSysEmailToPST(p_sysEmail, null, p_folderName, m_strPstFileName, out l_newPstFileName, false);
        }

        /// <summary>
        /// Logs off the PST.
        /// </summary>
        public void ClosePST()
        {
            try
            {
                if (m_RDOSessionForDest != null)
                {
                    m_RDOSessionForDest.Logoff();
                    // Releases the runtime's reference to the COM session once it has logged off.
                    Marshal.ReleaseComObject(m_RDOSessionForDest);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("RedemptionWriter", "ClosePST", ex);
            }
            finally
            {
                // Runs even when Logoff throws, so both fields are null afterwards and a second
                // call does nothing.
                m_RDOSessionForDest = null;
                m_RDOStoreForDest = null;
            }
        }

        #endregion

        #region Helpers

        private Redemption.RDOFolder CreateFolderIfNotPresent(string p_folderName)
        {
            // Only the folders directly under the store's IPM root are searched and added to; a
            // null store throws here, so OpenPST must have succeeded.
            Redemption.RDOFolders l_folders = m_RDOStoreForDest.IPMRootFolder.Folders;
            // When Item yields null for the name, a folder of that name is added and returned.
            return l_folders.Item(p_folderName) ?? l_folders.Add(p_folderName);
        }

        /// <summary>
        /// MD5 of the item's entry ID, subject and body, as hex.
        /// </summary>
        private string GetNoteMD5Hash(Redemption.RDOMail p_item)
        {
            using (MD5 l_md5 = MD5.Create())
            {
                // The three strings are joined without a separator, so "ab"+"c" and "a"+"bc" hash
                // the same; the 16 hash bytes come out of BitConverter as "AB-CD-..." and, with
                // the dashes removed, form a 32-character upper-case hex string.
                return BitConverter.ToString(l_md5.ComputeHash(Encoding.UTF8.GetBytes(p_item.EntryID + p_item.Subject + p_item.Body))).Replace("-", "");
            }
        }

        private string removeInvalidChar(string p_fileName)
        {
            // Splitting on the invalid characters and joining the pieces drops each of them, e.g.
            // on Windows "a:b?.txt" becomes "ab.txt".
            return string.Concat(p_fileName.Split(Path.GetInvalidFileNameChars()));
        }

        #endregion

        #region Mappers

        protected void EmailItemToRDOMail(Mail p_sysEmail, ref Redemption.RDOMail p_rdoMail, bool p_isDraft)
        {
            p_rdoMail.SenderName = p_sysEmail.SenderName;
            p_rdoMail.SenderEmailAddress = p_sysEmail.SenderEmailAddress;
            p_rdoMail.To = p_sysEmail.To;
            p_rdoMail.CC = p_sysEmail.CC;
            p_rdoMail.BCC = p_sysEmail.BCC;
            p_rdoMail.SentOn = p_sysEmail.SentOn;
            p_rdoMail.ReceivedTime = p_sysEmail.ReceivedDateTime;
            // A draft is stored as not sent, every other mail as sent.
            p_rdoMail.Sent = !p_isDraft;
            // When IsOLEObjectPresent is true, ItemToRDOItem copies the RTF body instead of the
            // HTML one.
            ItemToRDOItem(p_sysEmail, p_rdoMail, IsOLEObjectPresent(p_sysEmail));
        }

        protected void AppointmentItemToRDOAppt(AppointmentItem p_sysAppt, ref Redemption.RDOAppointmentItem p_rdoAppt)
        {
            p_rdoAppt.Location = p_sysAppt.Location;
            p_rdoAppt.Start = p_sysAppt.Start;
            p_rdoAppt.End = p_sysAppt.End;
            p_rdoAppt.AllDayEvent = p_sysAppt.AllDayEvent;
            p_rdoAppt.Duration = p_sysAppt.Duration;
            p_rdoAppt.BusyStatus = p_sysAppt.BusyStatus;
            p_rdoAppt.Importance = p_sysAppt.Importance;
            p_rdoAppt.Categories = p_sysAppt.Categories;
            ItemToRDOItem(p_sysAppt, p_rdoAppt, false);
        }

        protected void ContactItemToRDOCont(ContactItem p_sysContact, ref Redemption.RDOContactItem p_rdoContact)
        {
            ItemToRDOItem(p_sysContact, p_rdoContact, false);
        }

        protected void NoteItemToRDONote(NoteItem p_sysNote, ref Redemption.RDONoteItem p_rdoNote)
        {
            ItemToRDOItem(p_sysNote, p_rdoNote, false);
        }

        protected void TaskItemToRDOTask(TaskItem p_sysTask, ref Redemption.RDOTaskItem p_rdoTask)
        {
            ItemToRDOItem(p_sysTask, p_rdoTask, false);
        }

        protected void JournalItemToRDOJrnl(JournalItem p_sysJournal, ref Redemption.RDOJournalItem p_rdoJournal)
        {
            ItemToRDOItem(p_sysJournal, p_rdoJournal, false);
        }

        protected void DistListItemToRDODistLst(DistListItem p_sysDistList, ref Redemption.RDODistListItem p_rdoDistList)
        {
            // Members are added before the common fields are copied.
            foreach (DistListEntry l_entry in p_sysDistList.Members)
            {
                p_rdoDistList.AddMember(l_entry.Name, l_entry.EmailID);
            }
            ItemToRDOItem(p_sysDistList, p_rdoDistList, false);
        }

        /// <summary>
        /// Copies what every item holds: subject, bodies (the RTF body before the HTML one when asked), read flag
        /// and attachments, a plain one with its bytes, an embedded item as an MSG.
        /// </summary>
        private void ItemToRDOItem(GenericItem p_sysItem, Redemption.RDOMail p_rdoItem, bool p_keepRTFBody)
        {
            p_rdoItem.Subject = p_sysItem.Subject;
            // The plain body is always set; the HTML or RTF body below is set on top of it.
            p_rdoItem.Body = p_sysItem.Body;
            p_rdoItem.UnRead = p_sysItem.UnRead;
            // E.g. with HTML "<p>x</p>" and p_keepRTFBody false, HTMLBody is set; with
            // p_keepRTFBody true and a non-empty RTF body, RTFBody is set instead; with both
            // bodies empty only Body is set.
            if (!string.IsNullOrEmpty(p_sysItem.HTMLBody) && !p_keepRTFBody)
                p_rdoItem.HTMLBody = p_sysItem.HTMLBody;
            else if (!string.IsNullOrEmpty(p_sysItem.RTFBody))
                p_rdoItem.RTFBody = p_sysItem.RTFBody;

            // Declared outside the loop and passed by ref, so whatever the mapping call stores in
            // it is what the next embedded attachment receives.
            object l_parent = p_rdoItem;
            foreach (Attachment l_attach in p_sysItem.Attachments)
            {
                Redemption.RDOAttachment l_rdoAttach = null;
                string l_filePath = null;
                try
                {
                    // An attachment that is neither embedded with a message nor carries bytes is
                    // skipped.
                    if (l_attach.IsEmbeded && l_attach.EmbeddedMessage != null)
                    {
                        // Passes the lower-cased full type name of the source item.
                        MapToRDOEmbeddedAttachmentObject(p_sysItem.GetType().ToString().ToLower(), ref l_parent, ref l_rdoAttach, l_attach);
                    }
                    else if (l_attach.AsArray != null)
                    {
                        // The bytes go to a temp file named after the cleaned file name, or
                        // "Untitled" when the name is empty, since Attachments.Add is handed a
                        // path.
                        l_filePath = Path.Combine(Path.GetTempPath(), removeInvalidChar(string.IsNullOrEmpty(l_attach.FileName) ? "Untitled" : l_attach.FileName));
                        File.WriteAllBytes(l_filePath, l_attach.AsArray);
                        // The display name stays the original, uncleaned file name; Position is
                        // passed through as given.
                        l_rdoAttach = p_rdoItem.Attachments.Add(l_filePath, null, l_attach.Position, l_attach.FileName);
                        l_rdoAttach.Save();
                    }
                }
                catch (Exception ex)
                {
                    // A failing attachment is logged and the loop goes on, so one bad attachment
                    // does not stop the others.
                    m_objLogFile.LogError("RedemptionWriter", "ItemToRDOItem", ex);
                }
                finally
                {
                    // The temp file is deleted after every attachment, even on failure, so two
                    // attachments of the same name never meet on disk.
                    if (l_filePath != null && File.Exists(l_filePath))
                        File.Delete(l_filePath);
                }
            }
        }

        #endregion
    }
}

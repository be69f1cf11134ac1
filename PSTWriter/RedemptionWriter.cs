/*
 * Writes messaging items into a PST through Redemption, as members of the RedemptionWriter partial
 * class. MapToRDOEmbeddedAttachmentObject takes an item that is attached inside another item and
 * builds a matching Outlook item in the parent's folder. It saves that item to a temporary .msg
 * file, attaches the file to the parent, then deletes the file and releases the COM objects it
 * created. saveSysEmailToPST adds a new mail to a named folder, tags it with a hash user property,
 * fills it and sets its sender, then saves it and retries when the disk is full.
 * IsOLEObjectPresent reports whether any attachment of a mail is an OLE object. All of them share
 * the log file, the destination Redemption session and the base class's DiskFullContinue flag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.IO.Compression;
using System.Threading.Tasks;
using Utilities = Extension.Utilities_DataTypes;
using System.Runtime.InteropServices;

namespace PSTWriter
{
    using TaskData = System.Collections.Generic.Dictionary<string, object>;
    using System.Timers;
    using System.Security.Cryptography;

    /// <summary>
    /// Exports the SysMessaging objects into PST/MSG format with the help of Redemption
    /// </summary>
    public partial class RedemptionWriter
        : PSTWriter.PSTWriter
    {
        #region Email Specific

        /// <summary>
        /// Exports the Email, Calender Item, Contact Item, Task Item, Note Item and sets them up appropriately using the Destination OutlookItem
        /// </summary>
        /// <param name="iCallerType">Sys.NET Email Type</param>
        /// <param name="p_ParentObject">Destination Outlook Item</param>
        protected void MapToRDOEmbeddedAttachmentObject(string iCallerType, ref object p_ParentObject, 
            ref Redemption.RDOAttachment p_rdoAttach, TORTEZA.SysMessagingItems.Attachment attach)
        {
            // Converts one embedded message attachment into a real attachment on the parent item,
            // returning it through p_rdoAttach; p_sFilePath is declared outside the try so the
            // finally block can delete the temporary file.
            string p_sFilePath = null;
            // With no parent item there is no folder to create the embedded item in and nothing to
            // attach to, so the method returns early and p_rdoAttach is left as the caller passed
            // it.
            if (p_ParentObject == null)
            {
                return;
            }


            // An empty or null FileName falls back to "Untitled", so a nameless attachment still
            // gets a usable file name.
            if (!string.IsNullOrEmpty(attach.FileName))
            {
                p_sFilePath = attach.FileName;
            }
            else 
            {
                p_sFilePath = "Untitled"; 
            }
            // The name goes through removeInvalidChar before it becomes a path segment, because it
            // comes straight from the attachment metadata.
            p_sFilePath = removeInvalidChar(p_sFilePath);
            // The temporary folder is relative, so it is created under the process's current
            // working directory the first time it is needed.
            if (!System.IO.Directory.Exists("Attachments"))
            {
                System.IO.Directory.CreateDirectory("Attachments");
            }
            // For example, FileName "Report" gives "Attachments\Report.msg" and an empty name
            // gives "Attachments\Untitled.msg"; because the finally block deletes the file, later
            // attachments with the same name can reuse the path.
            p_sFilePath = "Attachments\\" + p_sFilePath + ".msg";

            #region Variables
            // Typed views of the parent item; the first switch sets at most one of them, and the
            // if/else chains below pick whichever one is non-null.
            Redemption.RDOMail p_objEmail = null;
            Redemption.RDOContactItem p_objContact = null;
            Redemption.RDOAppointmentItem p_objAppt = null;
            Redemption.RDONoteItem p_objNote = null;
            Redemption.RDOTaskItem p_objTask = null;
            Redemption.RDOJournalItem p_objJournal = null;
            Redemption.RDODistListItem p_objDistList = null;

            // The folder that holds the parent item; the embedded item is created in this same
            // folder so it lives in the same store before being saved out as .msg.
            Redemption.RDOFolder p_rFolder = null;

            // if there are embedded attachments, which are particular Outlook items
            // create RDO embedded attachment objects
            // set the embedded attachment RDO object properties

            Redemption.RDOMail RDOEmbeddedMail = null;
            // The Redemption items built for the embedded message; each one that gets set is
            // released with ReleaseComObject in the finally block.
            Redemption.RDOContactItem RDOEmbeddedContact = null;
            Redemption.RDOAppointmentItem RDOEmbeddedAppt = null;
            Redemption.RDONoteItem RDOEmbeddedNote = null;
            Redemption.RDOTaskItem RDOEmbeddedTask = null;
            Redemption.RDOJournalItem RDOEmbeddedJrnl = null;
            Redemption.RDODistListItem RDOEmbeddedDistList = null;

            // Typed views of the source embedded message, cast from attach.EmbeddedMessage
            // according to its runtime type.
            TORTEZA.SysMessagingItems.Mail SysEmbeddedMail = null;
            TORTEZA.SysMessagingItems.ContactItem SysEmbeddedContact = null;
            TORTEZA.SysMessagingItems.AppointmentItem SysEmbeddedAppt = null;
            TORTEZA.SysMessagingItems.TaskItem SysEmbeddedTask = null;
            TORTEZA.SysMessagingItems.JournalItem SysEmbeddedJrnl = null;
            TORTEZA.SysMessagingItems.NoteItem SysEmbeddedNote = null;
            TORTEZA.SysMessagingItems.DistListItem SysEmbededDistList = null;
            #endregion
            // Any failure while building or attaching is logged and swallowed, so the caller sees
            // no exception and p_rdoAttach may stay unset.
            try
            {

                #region Parent Item
                // iCallerType is compared against lower-cased full type names; an unrecognised
                // value leaves every parent reference and the folder null.
                switch (iCallerType)
                {
                    // Each case casts the parent to its Redemption type and reads its Parent,
                    // which is cast to an RDOFolder.
                    case "torteza.sysmessagingitems.mail":
                        p_objEmail = (Redemption.RDOMail)p_ParentObject;
                        p_rFolder = (Redemption.RDOFolder)p_objEmail.Parent;
                        break;
                    case "torteza.sysmessagingitems.contactitem":
                        p_objContact = (Redemption.RDOContactItem)p_ParentObject;
                        p_rFolder = (Redemption.RDOFolder)p_objContact.Parent;
                        break;
                    case "torteza.sysmessagingitems.appointmentitem":
                        p_objAppt = (Redemption.RDOAppointmentItem)p_ParentObject;
                        p_rFolder = (Redemption.RDOFolder)p_objAppt.Parent;
                        break;
                    case "torteza.sysmessagingitems.noteitem":
                        p_objNote = (Redemption.RDONoteItem)p_ParentObject;
                        p_rFolder = (Redemption.RDOFolder)p_objNote.Parent;
                        break;
                    case "torteza.sysmessagingitems.taskitem":
                        p_objTask = (Redemption.RDOTaskItem)p_ParentObject;
                        p_rFolder = (Redemption.RDOFolder)p_objTask.Parent;
                        break;
                    case "torteza.sysmessagingitems.journalitem":
                        p_objJournal = (Redemption.RDOJournalItem)p_ParentObject;
                        p_rFolder = (Redemption.RDOFolder)p_objJournal.Parent;
                        break;
                    case "torteza.sysmessagingitems.distlistitem":
                        p_objDistList = (Redemption.RDODistListItem)p_ParentObject;
                        p_rFolder = (Redemption.RDOFolder)p_objDistList.Parent;
                        break;
                }
                #endregion

                // The runtime type's full name is lower-cased to match the case labels; for
                // example, an embedded TORTEZA.SysMessagingItems.Mail gives
                // "torteza.sysmessagingitems.mail".
                string type = attach.EmbeddedMessage.GetType().ToString().ToLower();
                #region Attachment Item
                // Each case follows the same steps: add an item of that kind to the parent's
                // folder, cast the source message, clear its UnRead flag, map it with the matching
                // converter, save it as .msg and attach that file to whichever parent reference is
                // set.
                switch (type)
                {
                    // Mail branch: the third argument false tells EmailItemToRDOMail not to treat
                    // the item as a draft, the role bIsDraft plays in saveSysEmailToPST.
                    case "torteza.sysmessagingitems.mail":
                        RDOEmbeddedMail = p_rFolder.Items.Add(Redemption.rdoItemType.olMailItem);
                        SysEmbeddedMail = (TORTEZA.SysMessagingItems.Mail)attach.EmbeddedMessage;
                        // UnRead is cleared on the source object before mapping, so this change to
                        // the in-memory item is made before its fields are copied.
                        SysEmbeddedMail.UnRead = false;
                        EmailItemToRDOMail(SysEmbeddedMail, ref RDOEmbeddedMail,false);
                        // The .msg file must exist on disk before Attachments.Add, because the
                        // attachment is built from the file path.
                        RDOEmbeddedMail.SaveAs(p_sFilePath, Redemption.rdoSaveAsType.olMSG);
                        // Attachments.Add gets the temporary path as the source, no attachment
                        // type, the original attachment Position and FileName as the display name;
                        // a distribution-list parent is given attach.DisplayName instead.
                        if (p_objEmail != null)
                            p_rdoAttach = p_objEmail.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objContact != null)
                            p_rdoAttach = p_objContact.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objAppt != null)
                            p_rdoAttach = p_objAppt.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objNote != null)
                            p_rdoAttach = p_objNote.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objTask != null)
                            p_rdoAttach = p_objTask.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objJournal != null)
                            p_rdoAttach = p_objJournal.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objDistList != null)
                            p_rdoAttach = p_objDistList.Attachments.Add(p_sFilePath, null, attach.Position, attach.DisplayName);
                        break;
                    // Contact branch, the same steps using ContactItemToRDOCont.
                    case "torteza.sysmessagingitems.contactitem":
                        RDOEmbeddedContact = (Redemption.RDOContactItem)p_rFolder.Items.Add(Redemption.rdoItemType.olContactItem);
                        SysEmbeddedContact = (TORTEZA.SysMessagingItems.ContactItem)attach.EmbeddedMessage;
                        SysEmbeddedContact.UnRead = false;
                        ContactItemToRDOCont(SysEmbeddedContact, ref RDOEmbeddedContact);
                        RDOEmbeddedContact.SaveAs(p_sFilePath, Redemption.rdoSaveAsType.olMSG);
                        if (p_objEmail != null)
                            p_rdoAttach = p_objEmail.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objContact != null)
                            p_rdoAttach = p_objContact.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objAppt != null)
                            p_rdoAttach = p_objAppt.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objNote != null)
                            p_rdoAttach = p_objNote.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objTask != null)
                            p_rdoAttach = p_objTask.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objJournal != null)
                            p_rdoAttach = p_objJournal.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objDistList != null)
                            p_rdoAttach = p_objDistList.Attachments.Add(p_sFilePath, null, attach.Position, attach.DisplayName);
                        break;
                    // Appointment branch, the same steps using AppointmentItemToRDOAppt.
                    case "torteza.sysmessagingitems.appointmentitem":
                        RDOEmbeddedAppt = (Redemption.RDOAppointmentItem)p_rFolder.Items.Add(Redemption.rdoItemType.olAppointmentItem);
                        SysEmbeddedAppt = (TORTEZA.SysMessagingItems.AppointmentItem)attach.EmbeddedMessage;
                        SysEmbeddedAppt.UnRead = false;
                        AppointmentItemToRDOAppt(SysEmbeddedAppt, ref RDOEmbeddedAppt);
                        RDOEmbeddedAppt.SaveAs(p_sFilePath, Redemption.rdoSaveAsType.olMSG);
                        if (p_objEmail != null)
                            p_rdoAttach = p_objEmail.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objContact != null)
                            p_rdoAttach = p_objContact.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objAppt != null)
                            p_rdoAttach = p_objAppt.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objNote != null)
                            p_rdoAttach = p_objNote.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objTask != null)
                            p_rdoAttach = p_objTask.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objJournal != null)
                            p_rdoAttach = p_objJournal.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objDistList != null)
                            p_rdoAttach = p_objDistList.Attachments.Add(p_sFilePath, null, attach.Position, attach.DisplayName);
                        break;
                    // Note branch, the same steps using NoteItemToRDONote.
                    case "torteza.sysmessagingitems.noteitem":
                        RDOEmbeddedNote = (Redemption.RDONoteItem)p_rFolder.Items.Add(Redemption.rdoItemType.olNoteItem);
                        SysEmbeddedNote = (TORTEZA.SysMessagingItems.NoteItem)attach.EmbeddedMessage;
                        SysEmbeddedNote.UnRead = false;
                        NoteItemToRDONote(SysEmbeddedNote, ref RDOEmbeddedNote);
                        RDOEmbeddedNote.SaveAs(p_sFilePath, Redemption.rdoSaveAsType.olMSG);
                        if (p_objEmail != null)
                            p_rdoAttach = p_objEmail.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objContact != null)
                            p_rdoAttach = p_objContact.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objAppt != null)
                            p_rdoAttach = p_objAppt.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objNote != null)
                            p_rdoAttach = p_objNote.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objTask != null)
                            p_rdoAttach = p_objTask.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objJournal != null)
                            p_rdoAttach = p_objJournal.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objDistList != null)
                            p_rdoAttach = p_objDistList.Attachments.Add(p_sFilePath, null, attach.Position, attach.DisplayName);
                        break;
                    // Task branch, the same steps using TaskItemToRDOTask.
                    case "torteza.sysmessagingitems.taskitem":
                        RDOEmbeddedTask = (Redemption.RDOTaskItem)p_rFolder.Items.Add(Redemption.rdoItemType.olTaskItem);
                        SysEmbeddedTask = (TORTEZA.SysMessagingItems.TaskItem)attach.EmbeddedMessage;
                        SysEmbeddedTask.UnRead = false;
                        TaskItemToRDOTask(SysEmbeddedTask, ref RDOEmbeddedTask);
                        RDOEmbeddedTask.SaveAs(p_sFilePath, Redemption.rdoSaveAsType.olMSG);
                        if (p_objEmail != null)
                            p_rdoAttach = p_objEmail.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objContact != null)
                            p_rdoAttach = p_objContact.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objAppt != null)
                            p_rdoAttach = p_objAppt.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objNote != null)
                            p_rdoAttach = p_objNote.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objTask != null)
                            p_rdoAttach = p_objTask.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objJournal != null)
                            p_rdoAttach = p_objJournal.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objDistList != null)
                            p_rdoAttach = p_objDistList.Attachments.Add(p_sFilePath, null, attach.Position, attach.DisplayName);
                        break;
                    // Journal branch, the same steps using JournalItemToRDOJrnl.
                    case "torteza.sysmessagingitems.journalitem":
                        RDOEmbeddedJrnl = (Redemption.RDOJournalItem)p_rFolder.Items.Add(Redemption.rdoItemType.olJournalItem);
                        SysEmbeddedJrnl = (TORTEZA.SysMessagingItems.JournalItem)attach.EmbeddedMessage;
                        SysEmbeddedJrnl.UnRead = false;
                        JournalItemToRDOJrnl(SysEmbeddedJrnl, ref RDOEmbeddedJrnl);
                        RDOEmbeddedJrnl.SaveAs(p_sFilePath, Redemption.rdoSaveAsType.olMSG);
                        if (p_objEmail != null)
                            p_rdoAttach = p_objEmail.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objContact != null)
                            p_rdoAttach = p_objContact.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objAppt != null)
                            p_rdoAttach = p_objAppt.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objNote != null)
                            p_rdoAttach = p_objNote.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objTask != null)
                            p_rdoAttach = p_objTask.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objJournal != null)
                            p_rdoAttach = p_objJournal.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objDistList != null)
                            p_rdoAttach = p_objDistList.Attachments.Add(p_sFilePath, null, attach.Position, attach.DisplayName);
                        break;
                    // Distribution-list branch, the same steps using DistListItemToRDODistLst; the
                    // Redemption item type here is olDistributionListItem.
                    case "torteza.sysmessagingitems.distlistitem":
                        RDOEmbeddedDistList = (Redemption.RDODistListItem)p_rFolder.Items.Add(Redemption.rdoItemType.olDistributionListItem);
                        SysEmbededDistList = (TORTEZA.SysMessagingItems.DistListItem)attach.EmbeddedMessage;
                        SysEmbededDistList.UnRead = false;
                        DistListItemToRDODistLst(SysEmbededDistList, ref RDOEmbeddedDistList);
                        RDOEmbeddedDistList.SaveAs(p_sFilePath, Redemption.rdoSaveAsType.olMSG);
                        if (p_objEmail != null)
                            p_rdoAttach = p_objEmail.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objContact != null)
                            p_rdoAttach = p_objContact.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objAppt != null)
                            p_rdoAttach = p_objAppt.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objNote != null)
                            p_rdoAttach = p_objNote.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objTask != null)
                            p_rdoAttach = p_objTask.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objJournal != null)
                            p_rdoAttach = p_objJournal.Attachments.Add(p_sFilePath, null, attach.Position, attach.FileName);
                        else if (p_objDistList != null)
                            p_rdoAttach = p_objDistList.Attachments.Add(p_sFilePath, null, attach.Position, attach.DisplayName);
                        break;
                }

                #endregion

                // The new attachment is saved explicitly; if no case above matched, p_rdoAttach
                // may still be null here and the resulting exception goes to the catch below.
                p_rdoAttach.Save();

            }
            catch (Exception ex)
            {
                // Only the message and stack trace are logged; the exception does not reach the
                // caller.
                m_objLogFile.LogInformation(ex.Message);
                m_objLogFile.LogInformation(ex.StackTrace);
            }
            finally
            {
                // The temporary .msg is deleted whether or not the attach succeeded, so files do
                // not build up in the Attachments folder.
                if (File.Exists(p_sFilePath))
                {
                    File.Delete(p_sFilePath);
                }
                #region Cleanup


                // Only the embedded items created here are released; the parent item belongs to
                // the caller and is left alone, and the folder reference is only cleared.
                if (RDOEmbeddedMail != null)
                {
                    Marshal.ReleaseComObject(RDOEmbeddedMail);
                }
                RDOEmbeddedMail = null;
                if (RDOEmbeddedContact != null)
                {
                    Marshal.ReleaseComObject(RDOEmbeddedContact);
                }
                RDOEmbeddedContact = null;
                if (RDOEmbeddedAppt != null)
                {
                    Marshal.ReleaseComObject(RDOEmbeddedAppt);
                }
                RDOEmbeddedAppt = null;
                if (RDOEmbeddedNote != null)
                {
                    Marshal.ReleaseComObject(RDOEmbeddedNote);
                }
                RDOEmbeddedNote = null;
                if (RDOEmbeddedTask != null)
                {
                    Marshal.ReleaseComObject(RDOEmbeddedTask);
                }
                RDOEmbeddedTask = null;
                if (RDOEmbeddedJrnl != null)
                {
                    Marshal.ReleaseComObject(RDOEmbeddedJrnl);
                }
                RDOEmbeddedJrnl = null;
                if (RDOEmbeddedDistList != null)
                {
                    Marshal.ReleaseComObject(RDOEmbeddedDistList);
                }
                RDOEmbeddedDistList = null;
                p_rFolder = null;

                #endregion
            }
        }

       
        /// <summary>
        /// Returns true as soon as it finds an attachment flagged IsOLEObject; a null mail, null
        /// collection or empty collection gives false.
        /// </summary>
        private bool IsOLEObjectPresent(TORTEZA.SysMessagingItems.Mail p_objMail)
        {
            bool bIsAttachExist = false;
            string fn = "IsOLEObjectPresent";
            try
            {
                // Guards against null and empty input before Count is read, so the loop below
                // always has at least one attachment to check.
                if (p_objMail == null || p_objMail.Attachments == null || p_objMail.Attachments.Count == 0)
                {
                    return bIsAttachExist;
                }
                int iCount = p_objMail.Attachments.Count;

                // Attachments are read by zero-based index from 0 to Count-1.
                for (short i = 0; i < iCount; i++)
                {
                    // The inner try lets one failed cast or read be logged without ending the scan
                    // of the remaining attachments.
                    try
                    {
                        TORTEZA.SysMessagingItems.Attachment oAttm = (TORTEZA.SysMessagingItems.Attachment)p_objMail.Attachments[i];
                        // Null entries are skipped; the first OLE attachment ends the loop, since
                        // one is enough for a true result.
                        if (oAttm != null && oAttm.IsOLEObject)
                        {
                            bIsAttachExist = true;
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.LogInformation("In loop");
                        m_objLogFile.LogError("RedemptionWriter", fn, ex);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any other failure is logged and the method falls back to whatever the flag held,
                // normally false.
                m_objLogFile.LogError("RedemptionWriter", fn, ex);
            }
            return bIsAttachExist;
        }


        /// <summary>
        /// Adds a mail to the folder named p_folderName, fills it from p_sysEmail and saves it;
        /// returns true only when Save succeeded, and p_NewPstFileName is always set to
        /// p_pstFileName.
        /// </summary>
        private bool saveSysEmailToPST(TORTEZA.SysMessagingItems.Mail p_sysEmail,
            string p_tmpEmlPath, string p_folderName, string p_pstFileName,
            out string p_NewPstFileName,bool p_avoidDuplicates)
        {
            string fn = "saveSysEmailToPST";
            bool boolStatus = false;
            bool bIsDraft = false;

            Redemption.RDOMail oMail = null;
            Redemption.RDOAddressEntry rAE = null;
            p_NewPstFileName = p_pstFileName;

            try
            {
                try
                {
                    Redemption.RDOFolder fDrafts = null;

                    // CreateFolderIfNotPresent returns the destination folder, creating it when
                    // needed; the new mail is added directly into it.
                    fDrafts = CreateFolderIfNotPresent(p_folderName);
                    oMail = fDrafts.Items.Add(Redemption.rdoItemType.olMailItem);

                    try
                    {
                        // The hash from GetNoteMD5Hash is stored as a text user property named
                        // "SysUserProp" on the new mail before its other fields are mapped.
                        string md5Hash = GetNoteMD5Hash(oMail);
                        oMail.UserProperties.Add("SysUserProp", Redemption.rdoUserPropertyType.olText).Value = md5Hash;

                        if (oMail != null)
                        {
                            // The comparison upper-cases the folder name, so "Drafts", "drafts"
                            // and "DRAFTS" all make the mail be mapped as a draft.
                            bIsDraft = (fDrafts.Name.ToUpper() == "DRAFTS");
                            EmailItemToRDOMail(p_sysEmail, ref oMail, bIsDraft);
                        }
                        

                        string entryId = "";
                        // The sender is set only when both the name and the address are non-empty;
                        // otherwise it stays whatever the mapping left.
                        if (p_sysEmail.SenderName != "" && p_sysEmail.SenderEmailAddress != "")
                        {
                            // A display name containing "@" is taken to mean the two fields are
                            // swapped, so the one-off entry is built with SenderEmailAddress as
                            // the display name and SenderName as the SMTP address.
                            if (!p_sysEmail.SenderName.Contains("@"))
                            {
                                entryId =
                                    m_RDOSessionForDest.AddressBook.CreateOneOffEntryID(p_sysEmail.SenderName,
                                    "SMTP", p_sysEmail.SenderEmailAddress, false, true);
                            }
                            else
                            {
                                entryId =
                                   m_RDOSessionForDest.AddressBook.CreateOneOffEntryID(p_sysEmail.SenderEmailAddress,
                                   "SMTP", p_sysEmail.SenderName, false, true);
                            }

                            // The one-off entry ID is resolved to an address entry so the same
                            // object can be assigned to both Sender and SentOnBehalfOf.
                            rAE = m_RDOSessionForDest.AddressBook.GetAddressEntryFromID(entryId);

                            oMail.Sender = rAE;
                            oMail.SentOnBehalfOf = rAE;
                        }
                        // Save is retried while the base flag DiskFullContinue stays true; if it
                        // is false on entry, no save is tried and the result stays false.
                        while (base.DiskFullContinue)
                        {
                            try
                            {
                                oMail.Save();
                                boolStatus = true;
                                break;
                            }
                            catch (Exception ex)
                            {

                                // A disk-full MAPI error raises the drive-full event and then
                                // loops to try Save again; any other error is logged and ends the
                                // loop with false.
                                if (ex.Message.Contains("MAPI_E_NOT_ENOUGH_DISK"))
                                {
                                    RaiseOnExportDriveFull();
                                }
                                else
                                {
                                    m_objLogFile.LogError("RedemptionWriter", fn, ex);
                                    boolStatus = false;
                                    break;
                                }
                                boolStatus = false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors thrown before the save loop, such as during mapping or sender
                        // setup, still raise the drive-full event when the message names a
                        // disk-full error, and the result is false.
                        if (ex.Message.Contains("MAPI_E_NOT_ENOUGH_DISK"))
                        {
                            RaiseOnExportDriveFull();
                        }

                        boolStatus = false;
                        m_objLogFile.LogError("RedemptionWriter", fn + "::: Creating Mail Inner ->", " Exception :" + ex);
                    }
                }
                catch (Exception ex)
                {
                    // The outer catches only log; boolStatus keeps whatever value it had when the
                    // exception occurred.
                    m_objLogFile.LogError("RedemptionWriter", fn + "::: Creating Mail Outer->", " Exception :" + ex);
                }
                m_objLogFile.LogInformation("path + 3 : ");
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("RedemptionWriter", fn + "::: Outer loop ->", " Exception :" + ex);
            }
            finally
            {
                #region Cleanup

                // The mail and the address entry are COM objects created here, so they are
                // released in finally on every path, including early failures.
                if (oMail != null)
                {
                    Marshal.ReleaseComObject(oMail);
                    oMail = null;
                }
                if (rAE != null)
                {
                    Marshal.ReleaseComObject(rAE);
                    rAE = null;
                }
                #endregion
            }

            // The caller gets true only when oMail.Save completed inside the retry loop.
            return boolStatus;
        }
        #endregion

        
    }
}

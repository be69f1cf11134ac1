/*
 * Identifies an appointment by reader, mailbox and a folder marked as a calendar folder, and uses
 * the appointment's own ID as the generic item ID too.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable()]
    public class AppointmentID : GenericItemID
    {
        public string strAppointmentID;
        public AppointmentID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strAppointmentID) : base()
        {
            this.m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            this.m_objFolderID.m_FolderType = FolderTypes.CalendarFolder;
            this.m_strGenericID = this.strAppointmentID = p_strAppointmentID;
        }
    }
}

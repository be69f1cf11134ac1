/*
 * Fills one calendar-list row from an appointment; the column names it writes must be those of the
 * row's table, spelled exactly as they stand.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TORTEZA.SysMessagingItems;

namespace SysFramework.Widgets.SysMessagingPreviewList.Calendar
{
    /// <summary>
    /// Turns appointments into rows of the calendar list.
    /// </summary>
    public class CalendarPresenter
    {
        /// <summary>
        /// Fills the row from the appointment.
        /// </summary>
        public void GetCalendarRow(AppointmentItem p_objCalendar, ref DataRow p_objDataRow, ImageList p_objImageList)
        {
            // Null attachments count as none.
            bool l_hasAttachment = p_objCalendar.Attachments != null && p_objCalendar.Attachments.Count > 0;
            p_objDataRow["CheckItem"] = false;
            // The attachment icon is taken from the image list by the key "Attachment"; without
            // attachments the cell is left null.
            p_objDataRow["IsAttachment"] = l_hasAttachment ? (object)p_objImageList.Images["Attachment"] : null;
            p_objDataRow["Has Attachmnet"] = l_hasAttachment;
            p_objDataRow["Subject"] = p_objCalendar.Subject;
            p_objDataRow["Location"] = p_objCalendar.Location;
            p_objDataRow["StartDate"] = p_objCalendar.Start;
            p_objDataRow["End"] = p_objCalendar.End;
            // The row keeps the appointment's unique ID and its folder's ID as strings.
            p_objDataRow["CalendarID"] = p_objCalendar.Appointment_ID.GetUniqueID();
            p_objDataRow["FolderIDString"] = p_objCalendar.Appointment_ID.m_objFolderID.GetUniqueFolderID();
        }
    }
}

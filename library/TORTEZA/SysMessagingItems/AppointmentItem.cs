using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Calendar item.
    /// </summary>
    [Serializable()]
    public class AppointmentItem : GenericItem
    {
        /// <summary>
        /// Null until set. GetUniqueID on it always has a folder, because the AppointmentID
        /// constructor sets one.
        /// </summary>
        public AppointmentID Appointment_ID;
        public string Location;
        public string SenderName;
        public string To;
        public string CC;
        public string BCC;
        /// <summary>
        /// Duration in minutes
        /// </summary>
        public int Duration;
        /// <summary>
        /// 0 unknown, 1 text, 2 RTF, 3 HTML
        /// </summary>
        public int BodyFormat;
        public bool IsRecurring;
        public bool AllDayEvent;
        public bool Sent;
        public string MessageClass;
        public string MD5;
        /// <summary>
        /// 0 low, 1 normal, 2 high
        /// </summary>
        public int Importance;
        /// <summary>
        /// 0 free, 1 tentative, 2 busy, 3 out of office
        /// </summary>
        public int BusyStatus;
        public string RecurrenceString;
        public string Categories;
        /// <summary>
        /// Dates that are never set stay DateTime.MinValue, because the class gives no defaults.
        /// </summary>
        public DateTime ReminderTime;
        public DateTime CreationTime;
        public DateTime Start;
        public DateTime End;
        public DateTime SentOn;
        public DateTime ClipStart;
        public DateTime ClipEnd;
    }
}

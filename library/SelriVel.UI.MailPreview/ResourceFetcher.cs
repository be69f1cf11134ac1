/*
 * Groups resource strings into nested static classes by where they are shown, each property
 * reading its key from Resources.ResourceManager on every access.
 */
using SelriVel.UI.MailPreview.Properties;

namespace SelriVel.UI.MailPreview
{
    /// <summary>
    /// Strings of the project's resources, by the place they are shown.
    /// </summary>
    internal class ResourceFetcher
    {
        /// <summary>
        /// Column captions of the calendar grid.
        /// </summary>
        internal static class CalendarGridColDispNames
        {
            /// <summary>
            /// Here the property name and the key differ: SUBJECT reads
            /// CALENDARGRIDCOLDISPNAMES_SUBJECT.
            /// </summary>
            internal static string SUBJECT { get { return Resources.ResourceManager.GetString("CALENDARGRIDCOLDISPNAMES_SUBJECT"); } }
        }

        /// <summary>
        /// Captions of the calendar detail header; each property name is also its resource key, and
        /// a missing key makes GetString return null.
        /// </summary>
        internal static class CalendarOtherProperty
        {
            internal static string CALENDAR_HEADER_SUBJECT { get { return Resources.ResourceManager.GetString("CALENDAR_HEADER_SUBJECT"); } }
            internal static string CALENDAR_HEADER_LOCATION { get { return Resources.ResourceManager.GetString("CALENDAR_HEADER_LOCATION"); } }
            internal static string CALENDAR_HEADER_START_TIME { get { return Resources.ResourceManager.GetString("CALENDAR_HEADER_START_TIME"); } }
            internal static string CALENDAR_HEADER_END_TIME { get { return Resources.ResourceManager.GetString("CALENDAR_HEADER_END_TIME"); } }
            internal static string CALENDAR_HEADER_RECURRENCE { get { return Resources.ResourceManager.GetString("CALENDAR_HEADER_RECURRENCE"); } }
            internal static string CALENDAR_HEADER_ATTACHMENT { get { return Resources.ResourceManager.GetString("CALENDAR_HEADER_ATTACHMENT"); } }
            internal static string CALENDAR_HEADER_ALLDAYEVENT { get { return Resources.ResourceManager.GetString("CALENDAR_HEADER_ALLDAYEVENT"); } }
            internal static string CALENDAR_HEADER_TAG_LIST { get { return Resources.ResourceManager.GetString("CALENDAR_HEADER_TAG_LIST"); } }
        }
    }
}

namespace SysPreviewControls.Classes
{
    /// <summary>
    /// Fields of the calendar view that show search hits.
    /// </summary>
    public enum CalendarAttributeName
    {
        /// <summary>
        /// AddValue picks which control to fill and highlight from this value.
        /// </summary>
        SUBJECT,
        LOCATION,
        RECURRENCE,
        BODY
    }
}

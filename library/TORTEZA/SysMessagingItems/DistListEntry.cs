using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// DistributionList Entry object containing Distribution list name, EntryID and Flags.
    /// </summary>
    [Serializable()]
    public class DistListEntry
    {
        /// <summary>
        /// DistributionList Name
        /// </summary>
        public string Name;
        /// <summary>
        /// Distribution List flags
        /// </summary>
        public string flags = "";
        /// <summary>
        /// Distribution List Type
        /// </summary>
        public string Type;
        /// <summary>
        /// Distribution List Email Id
        /// </summary>
        public string EmailID;
        /// <summary>
        /// Distribution List Entry Id
        /// </summary>
        public string EntryID;
    }
}

/*
 * Adds a mail's ID, sender, recipients and dates to the fields all items share; sender name and
 * address start empty rather than null.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Mail item.
    /// </summary>
    [Serializable()]
    public class Mail : GenericItem
    {
        public MailID m_objMailID;
        public string BodyPrefix;
        public string SenderName = "";
        public string SenderEmailAddress = "";
        public string To;
        public string CC;
        public string BCC;
        public DateTime SentOn;
        public DateTime ReceivedDateTime;
    }
}

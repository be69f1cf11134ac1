using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// ID of a mail.
    /// </summary>
    [Serializable()]
    public class MailID : GenericItemID
    {
    }
}

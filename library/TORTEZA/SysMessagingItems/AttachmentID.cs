using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// ID of an attachment.
    /// </summary>
    [Serializable()]
    public class AttachmentID : GenericItemID
    {
    }
}

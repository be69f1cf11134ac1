using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Attachment of an item: a file, or an embedded item.
    /// </summary>
    [Serializable()]
    public class Attachment
    {
        /// <summary>
        /// Null until set. An AttachmentID made by its bare constructor has no folder, so
        /// GetUniqueID on it throws.
        /// </summary>
        public AttachmentID Attachment_ID;
        public string FileName;
        public string DisplayName;
        public string Extension;
        public bool IsEmbeded;
        public bool IsOLEObject;
        public int Position;
        /// <summary>
        /// Bytes of the attached file
        /// </summary>
        public byte[] AsArray;
        /// <summary>
        /// Embedded item: a Mail, ContactItem, AppointmentItem, TaskItem, JournalItem, NoteItem or DistListItem
        /// </summary>
        public object EmbeddedMessage;
    }
}

using System;
using System.Collections;
using System.Collections.Generic;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Fields common to all messaging items.
    /// </summary>
    [Serializable()]
    public class GenericItem
    {
        public string Subject;
        public string Body;
        public string HTMLBody;
        public string RTFBody;
        public bool UnRead;
        /// <summary>
        /// Attachments of the item (Attachment objects)
        /// </summary>
        public ArrayList Attachments = new ArrayList();
        /// <summary>
        /// Tags given to the item
        /// </summary>
        public List<string> m_TagList = new List<string>();
    }

    /// <summary>
    /// These kinds add no fields to GenericItem and carry no ID of their own.
    /// </summary>
    [Serializable()]
    public class ContactItem : GenericItem
    {
    }

    [Serializable()]
    public class TaskItem : GenericItem
    {
    }

    [Serializable()]
    public class JournalItem : GenericItem
    {
    }

    [Serializable()]
    public class NoteItem : GenericItem
    {
    }

    [Serializable()]
    public class DistListItem : GenericItem
    {
        /// <summary>
        /// Members of the distribution list
        /// </summary>
        public List<DistListEntry> Members = new List<DistListEntry>();
    }
}

// Stand-in for Outlook Redemption's RDO objects (a COM library for Windows that cannot be had here).
// A session logs on to a PST path and keeps that path's store, in memory, while the process runs; items are
// plain objects, an MSG file written by SaveAs holds the item's properties as "Name: value" lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Redemption
{
    public enum rdoItemType
    {
        olMailItem,
        olAppointmentItem,
        olContactItem,
        olTaskItem,
        olJournalItem,
        olNoteItem,
        olDistributionListItem
    }

    public enum rdoSaveAsType
    {
        olMSG
    }

    public enum rdoUserPropertyType
    {
        olText
    }

    public class RDOSession
    {
        private static readonly Dictionary<string, RDOPstStore> m_stores = new Dictionary<string, RDOPstStore>();

        public RDOAddressBook AddressBook { get; } = new RDOAddressBook();

        /// <summary>
        /// The store of that PST path: the same one for every session of the process.
        /// </summary>
        public RDOPstStore LogonPstStore(string p_path)
        {
            string l_key = Path.GetFullPath(p_path);
            lock (m_stores)
            {
                RDOPstStore l_store;
                if (!m_stores.TryGetValue(l_key, out l_store))
                    m_stores[l_key] = l_store = new RDOPstStore();
                return l_store;
            }
        }

        public void Logoff()
        {
        }
    }

    public class RDOPstStore
    {
        public RDOPstStore()
        {
            IPMRootFolder = new RDOFolder("Top of Personal Folders");
        }

        public RDOFolder IPMRootFolder { get; private set; }
    }

    public class RDOFolder
    {
        public RDOFolder(string p_name)
        {
            Name = p_name;
            Folders = new RDOFolders();
            Items = new RDOItems(this);
        }

        public string Name { get; set; }
        public RDOFolders Folders { get; private set; }
        public RDOItems Items { get; private set; }
    }

    public class RDOFolders
    {
        private readonly List<RDOFolder> m_folders = new List<RDOFolder>();

        /// <summary>
        /// The folder of that name (case ignored), or null.
        /// </summary>
        public RDOFolder Item(string p_name)
        {
            // Only a name is taken here; Redemption's Folders.Item also accepts a 1-based index.
            return m_folders.FirstOrDefault(f => string.Equals(f.Name, p_name, StringComparison.OrdinalIgnoreCase));
        }

        public RDOFolder Add(string p_name)
        {
            RDOFolder l_folder = new RDOFolder(p_name);
            m_folders.Add(l_folder);
            return l_folder;
        }
    }

    public class RDOItems
    {
        private readonly RDOFolder m_folder;
        private readonly List<RDOMail> m_items = new List<RDOMail>();

        internal RDOItems(RDOFolder p_folder)
        {
            m_folder = p_folder;
        }

        public int Count { get { return m_items.Count; } }

        /// <summary>
        /// The saved item at that 1-based index.
        /// </summary>
        public RDOMail Item(int p_index)
        {
            return m_items[p_index - 1];
        }

        /// <summary>
        /// A new item of that kind in this folder; the folder holds it once it is saved.
        /// </summary>
        public RDOMail Add(rdoItemType p_type)
        {
            RDOMail l_item;
            switch (p_type)
            {
                case rdoItemType.olAppointmentItem: l_item = new RDOAppointmentItem(); break;
                case rdoItemType.olContactItem: l_item = new RDOContactItem(); break;
                case rdoItemType.olTaskItem: l_item = new RDOTaskItem(); break;
                case rdoItemType.olJournalItem: l_item = new RDOJournalItem(); break;
                case rdoItemType.olNoteItem: l_item = new RDONoteItem(); break;
                case rdoItemType.olDistributionListItem: l_item = new RDODistListItem(); break;
                default: l_item = new RDOMail(); break;
            }
            l_item.Parent = m_folder;
            return l_item;
        }

        internal void Keep(RDOMail p_item)
        {
            if (!m_items.Contains(p_item))
                m_items.Add(p_item);
        }
    }

    public class RDOMail
    {
        public RDOMail()
        {
            EntryID = Guid.NewGuid().ToString("N").ToUpperInvariant();
            Attachments = new RDOAttachments();
            UserProperties = new RDOUserProperties();
        }

        public string EntryID { get; private set; }
        public object Parent { get; internal set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string HTMLBody { get; set; }
        public string RTFBody { get; set; }
        public bool UnRead { get; set; }
        public bool Sent { get; set; }
        public string SenderName { get; set; }
        public string SenderEmailAddress { get; set; }
        public string To { get; set; }
        public string CC { get; set; }
        public string BCC { get; set; }
        public DateTime SentOn { get; set; }
        public DateTime ReceivedTime { get; set; }
        public RDOAddressEntry Sender { get; set; }
        public RDOAddressEntry SentOnBehalfOf { get; set; }
        public RDOAttachments Attachments { get; private set; }
        public RDOUserProperties UserProperties { get; private set; }

        /// <summary>
        /// Keeps the item in its folder.
        /// </summary>
        public void Save()
        {
            ((RDOFolder)Parent).Items.Keep(this);
        }

        /// <summary>
        /// Writes the item's kind and its text, date, number and flag properties to the file.
        /// </summary>
        public void SaveAs(string p_path, rdoSaveAsType p_type)
        {
            StringBuilder l_text = new StringBuilder("Kind: " + GetType().Name + "\r\n");
            foreach (System.Reflection.PropertyInfo l_property in GetType().GetProperties())
            {
                object l_value = l_property.GetValue(this, null);
                if (l_value is string || l_value is DateTime || l_value is bool || l_value is int)
                    l_text.Append(l_property.Name + ": " + l_value + "\r\n");
            }
            File.WriteAllText(p_path, l_text.ToString());
        }
    }

    public class RDOContactItem : RDOMail
    {
    }

    public class RDOTaskItem : RDOMail
    {
    }

    public class RDOJournalItem : RDOMail
    {
    }

    public class RDONoteItem : RDOMail
    {
    }

    public class RDOAppointmentItem : RDOMail
    {
        public string Location { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool AllDayEvent { get; set; }
        public int Duration { get; set; }
        public int BusyStatus { get; set; }
        public int Importance { get; set; }
        public string Categories { get; set; }
    }

    public class RDODistListItem : RDOMail
    {
        public List<RDOAddressEntry> Members { get; } = new List<RDOAddressEntry>();

        public void AddMember(string p_name, string p_address)
        {
            Members.Add(new RDOAddressEntry { Name = p_name, Address = p_address });
        }
    }

    public class RDOAttachments
    {
        private readonly List<RDOAttachment> m_attachments = new List<RDOAttachment>();

        public int Count { get { return m_attachments.Count; } }

        /// <summary>
        /// The attachment at that 1-based index.
        /// </summary>
        public RDOAttachment Item(int p_index)
        {
            return m_attachments[p_index - 1];
        }

        /// <summary>
        /// Attaches the bytes of the file at the path p_source.
        /// </summary>
        public RDOAttachment Add(object p_source, object p_type, object p_position, object p_displayName)
        {
            // Only a file path source is read and the type argument is ignored, whereas Redemption
            // also accepts other sources, such as an item to embed.
            RDOAttachment l_attachment = new RDOAttachment
            {
                DisplayName = Convert.ToString(p_displayName),
                Position = Convert.ToInt32(p_position),
                AsArray = File.ReadAllBytes((string)p_source)
            };
            m_attachments.Add(l_attachment);
            return l_attachment;
        }
    }

    public class RDOAttachment
    {
        public string DisplayName { get; set; }
        public int Position { get; set; }
        public byte[] AsArray { get; set; }

        /// <summary>
        /// The attachment is kept by its item from Add on.
        /// </summary>
        public void Save()
        {
        }
    }

    public class RDOUserProperties
    {
        private readonly List<RDOUserProperty> m_properties = new List<RDOUserProperty>();

        /// <summary>
        /// The type is ignored here, while Redemption creates the property with that type.
        /// </summary>
        public RDOUserProperty Add(string p_name, rdoUserPropertyType p_type)
        {
            RDOUserProperty l_property = new RDOUserProperty { Name = p_name };
            m_properties.Add(l_property);
            return l_property;
        }

        /// <summary>
        /// The property of that name, or null.
        /// </summary>
        public RDOUserProperty Item(string p_name)
        {
            return m_properties.FirstOrDefault(p => p.Name == p_name);
        }
    }

    public class RDOUserProperty
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class RDOAddressBook
    {
        /// <summary>
        /// An entry ID that holds the name, address type and address.
        /// </summary>
        public string CreateOneOffEntryID(string p_name, string p_addressType, string p_address, bool p_richText, bool p_unicode)
        {
            // The rich-text and Unicode flags are ignored, and the result is this stub's own hex
            // text, not the binary one-off entry ID that Redemption builds.
            byte[] l_bytes = Encoding.UTF8.GetBytes(p_name + "\u0001" + p_addressType + "\u0001" + p_address);
            return BitConverter.ToString(l_bytes).Replace("-", "");
        }

        /// <summary>
        /// Reads only IDs made by CreateOneOffEntryID above; any other entry ID gives wrong parts
        /// or throws, whereas Redemption looks the entry up in the address book.
        /// </summary>
        public RDOAddressEntry GetAddressEntryFromID(string p_entryID)
        {
            byte[] l_bytes = new byte[p_entryID.Length / 2];
            for (int i = 0; i < l_bytes.Length; i++)
                l_bytes[i] = Convert.ToByte(p_entryID.Substring(2 * i, 2), 16);
            string[] l_parts = Encoding.UTF8.GetString(l_bytes).Split('\u0001');
            return new RDOAddressEntry { Name = l_parts[0], Address = l_parts[2] };
        }
    }

    public class RDOAddressEntry
    {
        public string Name { get; set; }
        public string Address { get; set; }
    }
}

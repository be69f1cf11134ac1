using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Base of the item IDs: the folder of the item and the item's own ID in it.
    /// </summary>
    [Serializable()]
    public class GenericItemID
    {
        /// <summary>
        /// Folder holding the item
        /// </summary>
        public FolderID m_objFolderID;
        /// <summary>
        /// Item ID inside the folder
        /// </summary>
        public string m_strGenericID;

        /// <summary>
        /// Unique ID of the item: its folder's unique ID and its own ID.
        /// </summary>
        public string GetUniqueID()
        {
            // Example: folder "r_m_f_1" and ID "a1" give "r_m_f_1_a1". Throws when m_objFolderID
            // is null.
            return m_objFolderID.GetUniqueFolderID() + "_" + this.m_strGenericID;
        }
    }
}

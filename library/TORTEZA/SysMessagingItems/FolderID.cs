using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Folder kinds of a mailbox.
    /// </summary>
    public enum FolderTypes
    {
        ContactFolder,
        CalendarFolder
    }

    /// <summary>
    /// Folder ID object containing reader, mailbox, folder and folder type.
    /// </summary>
    [Serializable()]
    public class FolderID
    {
        public string m_strReaderID;
        public string m_strMailboxID;
        public string m_strFolderID;
        public FolderTypes m_FolderType;

        public FolderID(string p_strReaderID, string p_strMailboxID, string p_strFolderID)
        {
            this.m_strReaderID = p_strReaderID;
            this.m_strMailboxID = p_strMailboxID;
            this.m_strFolderID = p_strFolderID;
        }

        /// <summary>
        /// Copies all four fields, so the copy gives the same unique folder ID as the source.
        /// </summary>
        public FolderID(FolderID p_objFolderID) : this(p_objFolderID.m_strReaderID, p_objFolderID.m_strMailboxID, p_objFolderID.m_strFolderID)
        {
            this.m_FolderType = p_objFolderID.m_FolderType;
        }

        /// <summary>
        /// Unique folder ID: reader, mailbox, folder and folder type, separated by '_'.
        /// </summary>
        public string GetUniqueFolderID()
        {
            // Example: reader "r", mailbox "m", folder "f", calendar type give "r_m_f_1". A part
            // holding '_' cannot be read back by GetFolderObject.
            return m_strReaderID + "_" + m_strMailboxID + "_" + m_strFolderID + "_" + (int)m_FolderType;
        }

        /// <summary>
        /// Rebuilds the folder ID from its unique ID; null when the ID is not of that shape.
        /// </summary>
        public static FolderID GetFolderObject(string p_strUniqueFolderID)
        {
            FolderID objFolderID = null;
            // A null argument throws here rather than giving null.
            string[] aSplits = p_strUniqueFolderID.Split('_');
            int iFolderType;

            // Needs exactly four parts. Any integer is taken as the type, even one that names no
            // FolderTypes member.
            if (aSplits.Length == 4 && int.TryParse(aSplits[3], out iFolderType))
            {
                objFolderID = new FolderID(aSplits[0], aSplits[1], aSplits[2]);
                objFolderID.m_FolderType = (FolderTypes)iFolderType;
            }
            return objFolderID;
        }
    }
}

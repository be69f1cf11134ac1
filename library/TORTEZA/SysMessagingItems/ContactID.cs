/*
 * Identifies a contact by pairing a contact-folder FolderID with a contact string, stored in both
 * strContactID and the inherited m_strGenericID. GetUniqueID joins the folder's unique ID and the
 * contact with an underscore, and GetContactIDObject splits such a string back apart.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
	[Serializable()]
	public class ContactID : GenericItemID
	{
		public string strContactID;
		public ContactID()
		{
			return;
		}
		public ContactID(ContactID p_objContactID) : base()
		{
			this.m_objFolderID = new FolderID(p_objContactID.m_objFolderID);
			// The type is forced to ContactFolder even if the source had another type.
			this.m_objFolderID.m_FolderType = FolderTypes.ContactFolder;
			this.m_strGenericID = this.strContactID = p_objContactID.strContactID;
		}
		public ContactID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strContactID) : base()
		{
			this.m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
			this.m_objFolderID.m_FolderType = FolderTypes.ContactFolder;
			this.m_strGenericID = this.strContactID = p_strContactID;
		}
		public string GetUniqueID()
		{
			string strUniqueID=string.Empty;

			strUniqueID = m_objFolderID.GetUniqueFolderID() + "_" + this.strContactID;

			return strUniqueID;
		}
		public static ContactID GetContactIDObject(string p_strUniqueID)
		{
			ContactID objContactID = null;
			char cUnderScore = '_';
			string strUniqueFolderID=string.Empty;

			if(p_strUniqueID.Contains(cUnderScore.ToString()))
			{
				string[] aSplits = p_strUniqueID.Split(new char[] {cUnderScore});

				// Anything other than exactly five parts returns null, as does input with no
				// underscore. For example, a contact string containing an underscore gives six
				// parts.
				if(aSplits.Length==5)
				{
					objContactID = new ContactID();
					// Everything before the last underscore is the folder's unique ID.
					strUniqueFolderID = p_strUniqueID.Substring(0,p_strUniqueID.LastIndexOf(cUnderScore));
					objContactID.m_objFolderID = FolderID.GetFolderObject(strUniqueFolderID);
					objContactID.m_strGenericID = objContactID.strContactID = aSplits[aSplits.Length-1];
				}
			}
			return objContactID;
		}
	}
}

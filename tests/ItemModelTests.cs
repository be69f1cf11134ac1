/*
 * Checks that a contact's unique ID string parses back into an equal ContactID with its item ID,
 * mailbox and folder type, and that strings of any other shape make the parsers return null.
 */
using TORTEZA.SysMessagingItems;
using Xunit;

namespace MailExaminer.Tests
{
    public class ItemModelTests
    {
        [Fact]
        public void ContactUniqueIdTurnsBackIntoAnEqualContactId()
        {
            ContactID l_id = new ContactID("reader", "mailbox", "contacts", "c42");

            ContactID l_back = ContactID.GetContactIDObject(l_id.GetUniqueID());

            Assert.Equal(l_id.GetUniqueID(), l_back.GetUniqueID());
            Assert.Equal("c42", l_back.strContactID);
            Assert.Equal("mailbox", l_back.m_objFolderID.m_strMailboxID);
            Assert.Equal(FolderTypes.ContactFolder, l_back.m_objFolderID.m_FolderType);
        }

        [Fact]
        public void IdOfAnotherShapeGivesNull()
        {
            // Joined parts that GetUniqueID did not produce, a lone ID, or an unknown folder type
            // are all rejected with null.
            Assert.Null(ContactID.GetContactIDObject("reader_mailbox_contacts_c42"));
            Assert.Null(ContactID.GetContactIDObject("c42"));
            Assert.Null(FolderID.GetFolderObject("reader_mailbox_contacts_notatype"));
        }
    }
}

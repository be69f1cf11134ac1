/*
 * Writes mails into a new PST file with RedemptionWriter and reads them back through an RDO
 * session to check what was stored and where. OpenPST comes before any ExportMail, and ExportMail
 * takes the target folder by name. Every test uses a temp file with a fresh GUID name, so runs
 * never reopen an older store. The first test covers headers, a user property, a plain attachment
 * and an embedded appointment; the second covers which body is kept and the Sent flag by folder.
 */
using System;
using System.IO;
using System.Text;
using PSTWriter;
using Redemption;
using TORTEZA.SysMessagingItems;
using Xunit;

namespace MailExaminer.Tests
{
    public class PSTWriterTests
    {
        [Fact]
        public void MailIsExportedIntoTheFolderOfThePst()
        {
            // The "N" format gives 32 hex digits with no dashes.
            string l_pstPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pst");
            AppointmentItem l_appointment = Sample.Appointment("calendar", "a1", "Budget review");
            l_appointment.Location = "Room 4";
            Mail l_mail = new Mail
            {
                SenderName = "Ann Lee", SenderEmailAddress = "ann@example.org", To = "bob@example.org", CC = "cy@example.org",
                Subject = "Quarterly plan", Body = "See the plan."
            };
            l_mail.Attachments.Add(new Attachment { FileName = "plan.txt", AsArray = new byte[] { 1, 2, 3 }, Position = 1 });
            // The embedded appointment is expected as a text attachment listing its kind and
            // fields, under its own display name, with no Review.msg left in an Attachments
            // folder.
            l_mail.Attachments.Add(new Attachment { FileName = "Review", IsEmbeded = true, EmbeddedMessage = l_appointment, Position = 2 });
            RedemptionWriter l_writer = new RedemptionWriter();

            Assert.True(l_writer.OpenPST(l_pstPath));
            Assert.True(l_writer.ExportMail(l_mail, "Inbox"));
            l_writer.ClosePST();

            RDOFolder l_inbox = new RDOSession().LogonPstStore(l_pstPath).IPMRootFolder.Folders.Item("Inbox");
            Assert.Equal(1, l_inbox.Items.Count);
            RDOMail l_exported = l_inbox.Items.Item(1);
            Assert.Equal("Quarterly plan", l_exported.Subject);
            Assert.Equal("See the plan.", l_exported.Body);
            Assert.Equal("bob@example.org", l_exported.To);
            Assert.Equal("cy@example.org", l_exported.CC);
            Assert.Equal("Ann Lee", l_exported.Sender.Name);
            Assert.Equal("ann@example.org", l_exported.Sender.Address);
            // The writer adds a "SysUserProp" user property holding 32 upper-case hex digits.
            Assert.Matches("^[0-9A-F]{32}$", (string)l_exported.UserProperties.Item("SysUserProp").Value);
            Assert.Equal(2, l_exported.Attachments.Count);
            // RDO collections start at 1, so Item(1) is the first attachment.
            Assert.Equal(new byte[] { 1, 2, 3 }, l_exported.Attachments.Item(1).AsArray);
            string l_embedded = Encoding.UTF8.GetString(l_exported.Attachments.Item(2).AsArray);
            Assert.Contains("Kind: RDOAppointmentItem", l_embedded);
            Assert.Contains("Subject: Budget review", l_embedded);
            Assert.Contains("Location: Room 4", l_embedded);
            Assert.Equal("Review", l_exported.Attachments.Item(2).DisplayName);
            Assert.False(File.Exists("Attachments\\Review.msg") || File.Exists(Path.Combine("Attachments", "Review.msg")));
        }
    
        /// <summary>
        /// A mail without an OLE attachment keeps its HTML body and drops RTF; a mail with an OLE
        /// object keeps RTF and drops HTML. Mail put in Inbox is marked sent, mail put in Drafts is
        /// not.
        /// </summary>
        [Fact]
        public void RtfBodyIsKeptOnlyWithOleObjectsAndDraftsStayUnsent()
        {
            string l_pstPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pst");
            Mail l_plain = new Mail { Subject = "plain", HTMLBody = "<p>html</p>", RTFBody = @"{\rtf1 rtf}" };
            Mail l_ole = new Mail { Subject = "ole", HTMLBody = "<p>html</p>", RTFBody = @"{\rtf1 rtf}" };
            l_ole.Attachments.Add(new Attachment { FileName = "picture", IsOLEObject = true, AsArray = new byte[] { 9 } });
            RedemptionWriter l_writer = new RedemptionWriter();
            l_writer.OpenPST(l_pstPath);

            l_writer.ExportMail(l_plain, "Inbox");
            l_writer.ExportMail(l_ole, "Drafts");

            RDOFolders l_folders = new RDOSession().LogonPstStore(l_pstPath).IPMRootFolder.Folders;
            RDOMail l_sent = l_folders.Item("Inbox").Items.Item(1);
            RDOMail l_draft = l_folders.Item("Drafts").Items.Item(1);
            Assert.Equal("<p>html</p>", l_sent.HTMLBody);
            Assert.Null(l_sent.RTFBody);
            Assert.True(l_sent.Sent);
            Assert.Equal(@"{\rtf1 rtf}", l_draft.RTFBody);
            Assert.Null(l_draft.HTMLBody);
            Assert.False(l_draft.Sent);
        }
    }
}

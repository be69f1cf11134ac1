/*
 * Tests the presenters that turn items into what the preview controls show: property descriptors
 * for an appointment, headers, body and attachments for a mail, a preview file for an attachment,
 * and the tab control's check whether an item is new. Presenters get their tokens and items
 * through delegate fields that each test sets. MessageClass.ShowTagListInContrl is static and
 * changed by some tests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using SelriVel.UI.MailPreview;
using SysFramework.Widgets.SysMessagingPreviewList;
using SysFramework.Widgets.SysMessagingPreviewList.TabControls.Presenter;
using SysFramework.Widgets.SysMessagingPreviewList.TabPages;
using SysFramework.Widgets.SysMessagingPreviewList.TabPages.Presenter;
using SysFramework.Widgets.SysPreviewControls;
using TORTEZA.SysMessagingItems;
using Xunit;
using MessageClass = SysFramework.Widgets.SysMessagingPreviewList.MessageClass;

namespace MailExaminer.Tests
{
    public class PresenterTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test and disposes it afterwards, so the static tag
        /// flag goes back to false before the next test runs.
        /// </summary>
        public void Dispose()
        {
            MessageClass.ShowTagListInContrl = false;
        }

        /// <summary>
        /// The grid sees spaced property names such as "Show As" and "Has Attachments", each with a
        /// category and description; codes are shown as text, Importance 2 as High and BusyStatus 3
        /// as OutOfOffice.
        /// </summary>
        [Fact]
        public void AppointmentBecomesPropertiesByNameCategoryAndDescription()
        {
            AppointmentItem l_appointment = Sample.Appointment("calendar", "a1", "Budget review");
            l_appointment.Importance = 2;
            l_appointment.BusyStatus = 3;
            l_appointment.To = "Ann Required";

            CustomPropertyGridClass l_properties = (CustomPropertyGridClass)new CalendarPropertiesPresenter().InitViewDetails(l_appointment);
            PropertyDescriptorCollection l_shown = TypeDescriptor.GetProperties(l_properties);

            Assert.Equal("Budget review", l_shown["Subject"].GetValue(l_properties));
            Assert.Equal("Subject", l_shown["Subject"].Category);
            Assert.Equal("High", l_shown["Importance"].GetValue(l_properties));
            Assert.Equal("Importance of the appointment", l_shown["Importance"].Description);
            Assert.Equal("OutOfOffice", l_shown["Show As"].GetValue(l_properties));
            // The To value keeps only its text up to and including the first space.
            Assert.Equal("Ann ", l_shown["To"].GetValue(l_properties));
            Assert.Equal("No", l_shown["Has Attachments"].GetValue(l_properties));
            // 27 descriptors in all, so adding or removing a shown property changes this count.
            Assert.Equal(27, l_shown.Count);
            // A PropertyGrid takes the object as its selection unchanged.
            Assert.Same(l_properties, new System.Windows.Forms.PropertyGrid { SelectedObject = l_properties }.SelectedObject);
        }

        /// <summary>
        /// Body tokens merge the "" list and the "Body" list without repeats, all-field tokens
        /// first; subject tokens come from the field callback instead.
        /// </summary>
        [Fact]
        public void MailBecomesViewDetails()
        {
            HighlightTokens l_all = Sample.Token("plan", Color.Yellow);
            HighlightTokens l_body = Sample.Token("figures", Color.Orange);
            HighlightTokens l_subject = Sample.Token("budget", Color.LightGreen);
            MailID l_mailID = new MailID { m_strGenericID = "m1" };
            Attachment l_file = new Attachment { FileName = "report", Extension = ".pdf", AsArray = new byte[] { 1, 2, 3 }, Attachment_ID = new AttachmentID() };
            Attachment l_embedded = new Attachment { DisplayName = "Q1/Q2 plan", IsEmbeded = true, EmbeddedMessage = new Mail(), Attachment_ID = new AttachmentID() };
            Mail l_mail = new Mail
            {
                m_objMailID = l_mailID, SenderName = "Ann", SenderEmailAddress = "ann@example.org", To = "bob@example.org",
                Subject = "Budget plan", Body = "The plan and its figures", SentOn = new DateTime(2026, 3, 2, 9, 30, 0)
            };
            l_mail.Attachments.Add(l_file);
            l_mail.Attachments.Add(l_embedded);
            l_mail.m_TagList.Add("finance");
            MessageClass.ShowTagListInContrl = true;
            NormalMailViewPresenter l_presenter = new NormalMailViewPresenter();
            l_presenter.m_OnGetHighlightTokens = () => new Dictionary<string, HighlightTokens[]> { { "", new[] { l_all } }, { "Body", new[] { l_body, l_all } } };
            l_presenter.m_onGetHighlightingTokesForField = (p_field, p_data) => p_field == "Subject" ? new[] { l_subject } : null;
            l_presenter.m_OnRequestItem = p_id => p_id == l_file.Attachment_ID ? l_file : l_embedded;

            NormalMailViewDetails l_details = (NormalMailViewDetails)l_presenter.InitViewDetails(l_mail);

            Assert.Equal(MailControl.BodyType.Text, l_details.m_bodyType);
            Assert.Equal("The plan and its figures", l_details.m_body.m_value);
            Assert.Equal(new[] { l_all, l_body }, l_details.m_body.m_tokens);
            Assert.Equal("ann@example.org", l_details.m_headers[MailControl.AttributeName.From].m_value);
            Assert.Equal("bob@example.org", l_details.m_headers[MailControl.AttributeName.To].m_value);
            Assert.Equal(new[] { l_subject }, l_details.m_headers[MailControl.AttributeName.Subject].m_tokens);
            Assert.Equal(l_mail.SentOn.ToString(), l_details.m_headers[MailControl.AttributeName.SentOn].m_value);
            // File names join name and extension; an embedded message uses its display name with
            // "/" removed plus ".eml".
            Assert.Equal(new[] { "report.pdf", "Q1Q2 plan.eml" }, l_details.m_attachments.Select(a => a.m_name));
            Assert.Equal(new[] { "finance" }, l_details.m_List);
            Assert.Same(l_mailID, l_details.m_objMailID);
            // Attachment bytes are found through m_OnRequestItem; the embedded message gives null.
            Assert.Equal(new byte[] { 1, 2, 3 }, l_presenter.MailControl_EventGetSelectedAttachmentData(l_file.Attachment_ID));
            Assert.Null(l_presenter.MailControl_EventGetSelectedAttachmentData(l_embedded.Attachment_ID));
        }

        /// <summary>
        /// The body is chosen HTML first, then RTF, then Body, then BodyPrefix; with no sender
        /// address, From falls back to the sender name.
        /// </summary>
        [Fact]
        public void MailBodyIsHtmlElseRtfElseTextElsePrefixAndFromFallsBackToName()
        {
            NormalMailViewPresenter l_presenter = new NormalMailViewPresenter();
            l_presenter.m_OnGetHighlightTokens = () => null;
            l_presenter.m_onGetHighlightingTokesForField = (p_field, p_data) => null;
            Func<Mail, NormalMailViewDetails> l_view = p_mail => (NormalMailViewDetails)l_presenter.InitViewDetails(p_mail);

            NormalMailViewDetails l_html = l_view(new Mail { HTMLBody = "<b>hi</b>", RTFBody = @"{\rtf1 rtf}", Body = "text" });
            NormalMailViewDetails l_rtf = l_view(new Mail { RTFBody = @"{\rtf1 rtf}", Body = "text", SenderName = "Ann" });
            NormalMailViewDetails l_prefix = l_view(new Mail { BodyPrefix = "prefix" });

            Assert.Equal(MailControl.BodyType.HTML, l_html.m_bodyType);
            Assert.Equal("<b>hi</b>", l_html.m_body.m_value);
            Assert.Equal(MailControl.BodyType.RTF, l_rtf.m_bodyType);
            Assert.Equal("Ann", l_rtf.m_headers[MailControl.AttributeName.From].m_value);
            Assert.Equal("prefix", l_prefix.m_body.m_value);
            // An appointment is not a mail, so InitViewDetails returns null.
            Assert.Null(l_presenter.InitViewDetails(Sample.Appointment("calendar", "a1", "not a mail")));
        }

        /// <summary>
        /// The bytes go to str_AppFilePreviewPath under the file name alone, with the "in/" part
        /// dropped, and the path is passed to m_FileCreated and returned.
        /// </summary>
        [Fact]
        public void AttachmentIsWrittenToAPreviewFile()
        {
            AttachmentHexViewPresenter l_presenter = new AttachmentHexViewPresenter();
            string l_created = null;
            l_presenter.m_FileCreated = p_path => l_created = p_path;

            string l_path = (string)l_presenter.InitViewDetails(new Attachment { FileName = "in/notes.bin", AsArray = new byte[] { 0x41, 0x00, 0xFF } });

            Assert.Equal(Path.Combine(MessageClass.str_AppFilePreviewPath, "notes.bin"), l_path);
            Assert.Equal(new byte[] { 0x41, 0x00, 0xFF }, File.ReadAllBytes(l_path));
            Assert.Equal(l_path, l_created);

            // a preview file that cannot be written gives no path
            using (new FileStream(l_path, FileMode.Open, FileAccess.Read, FileShare.None))
                Assert.Equal(string.Empty, l_presenter.InitViewDetails(new Attachment { FileName = "notes.bin", AsArray = new byte[] { 0x42 } }));
        }

        /// <summary>
        /// IsNewObject remembers the last item: the same ID is not new even with another subject,
        /// while another ID is.
        /// </summary>
        [Fact]
        public void SameAppointmentIsNotNewAnotherIs()
        {
            SysCalendarPreviewTabControlPresenter l_presenter = new SysCalendarPreviewTabControlPresenter();

            Assert.True(l_presenter.IsNewObject(Sample.Appointment("calendar", "a1", "first")));
            Assert.False(l_presenter.IsNewObject(Sample.Appointment("calendar", "a1", "first again")));
            Assert.True(l_presenter.IsNewObject(Sample.Appointment("calendar", "a2", "second")));
        }

        /// <summary>
        /// With ShowTagListInContrl on, the same ID with different tags counts as new, and
        /// repeating the same tagged item does not.
        /// </summary>
        [Fact]
        public void WithTheTagListOnOtherTagsMakeTheAppointmentNew()
        {
            SysCalendarPreviewTabControlPresenter l_presenter = new SysCalendarPreviewTabControlPresenter();
            AppointmentItem l_tagged = Sample.Appointment("calendar", "a1", "tagged");
            l_tagged.m_TagList.Add("finance");
            l_presenter.IsNewObject(Sample.Appointment("calendar", "a1", "untagged"));
            MessageClass.ShowTagListInContrl = true;

            Assert.True(l_presenter.IsNewObject(l_tagged));
            Assert.False(l_presenter.IsNewObject(l_tagged));
        }
    }
}

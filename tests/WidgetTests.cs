/*
 * Each test hosts the preview widget in a shown form, hooks the widget's events for highlight
 * tokens, requested items, tag descriptions or created preview files, and then calls PreviewItem.
 * It then reads the widget's private child controls through Sample.Field to check what was
 * rendered. xUnit builds a new instance for each test, so each test gets a fresh form and widget
 * that Dispose tears down. The tests cover mail with headers, body, attachments, tags and
 * highlighting, a repeated or changed appointment, and a raw attachment shown as hex.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelriVel.UI.MailPreview;
using SysFramework.Widgets.SysMessagingPreviewList;
using SysFramework.Widgets.SysPreviewControls;
using SysPreviewControls.UserControls.Task;
using TORTEZA.SysMessagingItems;
using Xunit;

namespace MailExaminer.Tests
{
    public class WidgetTests : IDisposable
    {
        private Form m_form = new Form();
        private MainUserControl m_widget = new MainUserControl { Dock = DockStyle.Fill };

        public WidgetTests()
        {
            m_form.Controls.Add(m_widget);
            m_form.Show();
        }

        public void Dispose()
        {
            // Turns the tag list off again before the form and its widget are disposed, because
            // the mail test switches it on.
            m_widget.ShowTagList = false;
            m_form.Dispose();
        }

        [Fact]
        public void MailIsPreviewedWithItsHeadersBodyAttachmentsAndHits()
        {
            Attachment l_attachment = new Attachment { FileName = "report.pdf", AsArray = new byte[] { 7 }, Attachment_ID = new AttachmentID() };
            Mail l_mail = new Mail { SenderName = "Ann", SenderEmailAddress = "ann@example.org", To = "bob@example.org", Subject = "Budget plan", Body = "The plan" };
            l_mail.Attachments.Add(l_attachment);
            l_mail.m_TagList.Add("finance");
            m_widget.ShowTagList = true;
            // Supplies a single token, "plan" in yellow, with exact search and the
            // containing-token template, for the widget to paint in the headers and body.
            m_widget.OnGetHighlightTokens += () => new Dictionary<string, HighlightTokens[]> { { "", new[] { Sample.Token("plan", Color.Yellow) } } };
            // Hands back the attachment only when its own ID is asked for, and null for any other
            // ID.
            m_widget.OnRequestItem += p_id => p_id == l_attachment.Attachment_ID ? l_attachment : null;
            m_widget.OnRequestTagDescription += (p_tag, p_mailID) => new Dictionary<string, string> { { "Owner", "audit" } };

            m_widget.PreviewItem(l_mail);

            MailControl l_view = Sample.Field<MailControl>(m_widget, "m_mailControl");
            Dictionary<MailControl.AttributeName, Tarro.Windows.Forms.RichTextBox> l_headers = Sample.Field<Dictionary<MailControl.AttributeName, Tarro.Windows.Forms.RichTextBox>>(l_view, "m_headerBoxes");
            RichTextBox l_body = Sample.Field<RichTextBox>(l_view, "m_bodyBox");
            ToolStrip l_tags = Sample.Field<ToolStrip>(l_view, "m_tagStrip");
            Assert.Equal("ann@example.org", l_headers[MailControl.AttributeName.From].Text);
            Assert.Equal("Budget plan", l_headers[MailControl.AttributeName.Subject].Text);
            // In "Budget plan", "plan" starts at index 7 and runs for 4 characters.
            Assert.Equal(Color.Yellow, Sample.PaintedAt(l_headers[MailControl.AttributeName.Subject], 7, 4));
            Assert.Equal("The plan", l_body.Text);
            // In "The plan", the token starts at index 4.
            Assert.Equal(Color.Yellow, Sample.PaintedAt(l_body, 4, 4));
            Assert.Equal(new[] { "report.pdf" }, Sample.Field<ToolStrip>(l_view, "m_attachmentStrip").Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Equal("finance", l_tags.Items[0].Text);
            Assert.Contains("Owner: audit", l_tags.Items[0].ToolTipText);
            // Calls the control's private attachment-data handler with the attachment's ID. Its
            // result must be the attachment's bytes, which reach it through the OnRequestItem
            // handler above.
            MethodInfo l_choose = typeof(MailControl).GetMethod("m_attachmentPresenter_EventGetSelectedAttachmentData", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.Equal(new byte[] { 7 }, l_choose.Invoke(l_view, new object[] { l_attachment.Attachment_ID }));
        }

        [Fact]
        public void AppointmentFillsTheCalendarViewAndPropertiesOnceUntilAnotherComes()
        {
            m_widget.PreviewItem(Sample.Appointment("calendar", "a1", "Budget review"));

            DetailCalendarView l_view = Sample.Field<DetailCalendarView>(m_widget, "m_calendarView");
            PropertyGrid l_grid = Sample.Field<PropertyGrid>(m_widget, "m_propertyGrid");
            RichTextBox l_subject = Sample.Field<RichTextBox>(l_view, "textBox_Subject");
            Assert.Equal("Budget review", l_subject.Text);
            Assert.Equal("Budget review", System.ComponentModel.TypeDescriptor.GetProperties(l_grid.SelectedObject)["Subject"].GetValue(l_grid.SelectedObject));

            // Same folder and ID "a1" with a new subject, so the calendar view keeps showing the
            // first subject.
            m_widget.PreviewItem(Sample.Appointment("calendar", "a1", "Same appointment"));
            Assert.Equal("Budget review", l_subject.Text);

            // A different ID, "a2", makes the view refresh.
            m_widget.PreviewItem(Sample.Appointment("calendar", "a2", "Another appointment"));
            Assert.Equal("Another appointment", l_subject.Text);
        }

        [Fact]
        public void AttachmentIsPreviewedAsAHexDump()
        {
            List<string> l_files = new List<string>();
            m_widget.OnPreviewFileCreated += l_files.Add;

            m_widget.PreviewItem(new Attachment { FileName = "data.bin", AsArray = new byte[] { 0x41, 0x42, 0x00, 0xFF } });

            string l_dump = Sample.Field<TextBox>(m_widget, "m_hexView").Text;
            // After the offset and the four bytes in hex, 37 spaces pad the line up to the text
            // column. There 0x41 and 0x42 appear as "A" and "B", and 0x00 and 0xFF appear as dots.
            Assert.StartsWith("00000000  41 42 00 FF " + new string(' ', 37) + "AB..", l_dump);
            // Previewing the attachment must report exactly one created preview file.
            Assert.Single(l_files);
        }
    }
}

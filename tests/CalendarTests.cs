/*
 * Exercises the calendar widgets through their real WinForms controls: the list view that filters
 * a table of appointment rows by folder and asks for the chosen item, the detail view that fills
 * its boxes and paints search hits, its label texts, and the helper that merges highlight tokens.
 * Each test builds appointments with Sample.Appointment and shows the control on a Form where
 * handles, selection or clicks need it. Private fields are read by name through Sample.Field and
 * protected handlers are called by reflection, so renaming those members breaks these tests.
 * Painted colours are checked through Sample.PaintedAt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SelriVel.UI.MailPreview;
using SysFramework.Widgets.SysMessagingPreviewList.Calendar;
using SysPreviewControls.Classes;
using SysPreviewControls.UserControls.Task;
using TORTEZA.SysMessagingItems;
using Xunit;

namespace MailExaminer.Tests
{
    public class CalendarTests
    {
        /// <summary>
        /// Fills a table with three appointments, filters it to one folder, then follows the first
        /// selection, a cell click, the header check box, a swapped source table and null tables;
        /// the fetch handler records each ID it is asked for.
        /// </summary>
        [Fact]
        public void ListShowsTheSelectedFolderSelectsTheFirstPassesTheChosenAndChecksAll()
        {
            // Rows must come from this table's NewRow so they carry the columns GetCalendarRow
            // writes into; the row is passed by ref and filled in place.
            DataTable l_table = DataStore.GetEmptyCalendarFieldsDT();
            // Only the two items made with "work" are expected back when the list is filtered by
            // the folder of the second one.
            AppointmentItem[] l_appointments = { Sample.Appointment("home", "a1", "Dentist"), Sample.Appointment("work", "a2", "Standup"), Sample.Appointment("work", "a3", "Review") };
            foreach (AppointmentItem l_appointment in l_appointments)
            {
                DataRow l_row = l_table.NewRow();
                new CalendarPresenter().GetCalendarRow(l_appointment, ref l_row, new ImageList());
                l_table.Rows.Add(l_row);
            }
            using (Form l_form = new Form())
            {
                CalendarListView l_list = new CalendarListView(l_table);
                l_form.Controls.Add(l_list);
                // The form is shown so the controls get handles and the grid lays out rows before
                // selection and clicks are driven.
                l_form.Show();
                List<object> l_fetched = new List<object>();
                // The handler returns null, so no item comes back; only the requested IDs are
                // kept, in order.
                l_list.OnFetchingCalendar += p_id => { l_fetched.Add(p_id); return null; };

                // The return value is the number of rows kept by the filter: two here, Standup and
                // Review, in table order.
                int l_rows = l_list.SetCalendarOfSelectedFolder(l_appointments[1].Appointment_ID.m_objFolderID.GetUniqueFolderID());

                // The grid is private and reached by field name.
                DataGridView l_grid = Sample.Field<DataGridView>(l_list, "sysDataGridCalendarView");
                Assert.Equal(2, l_rows);
                Assert.Equal(new[] { "Standup", "Review" }, l_grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Subject"].Value));
                Assert.True(l_grid.Rows[0].Selected);
                // Filtering selects the first shown row, which fetches its item exactly once, so
                // the list holds only the second appointment's unique ID.
                Assert.Equal(new object[] { l_appointments[1].Appointment_ID.GetUniqueID() }, l_fetched);
                // OnCellClick is protected, so it is invoked by reflection; column 3 of row 1 is
                // the second shown row, which must fetch the third appointment.
                typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(l_grid, new object[] { new DataGridViewCellEventArgs(3, 1) });
                Assert.Equal(l_appointments[2].Appointment_ID.GetUniqueID(), l_fetched.Last());

                // The thread of each RowChanged is kept so the checks below can show the header
                // box edits the shown table on the test's own thread.
                List<int> l_changedOn = new List<int>();
                l_list.CalendarDataTable.RowChanged += (s, e) => l_changedOn.Add(Thread.CurrentThread.ManagedThreadId);
                // Single throws unless the grid holds exactly one CheckBox child, the check-all
                // box; checking it must set every row.
                l_grid.Controls.OfType<CheckBox>().Single().Checked = true;
                // the table shown in the grid is changed at once, on the grid's own thread
                Assert.Empty(l_list.CalendarDataTable.Select("CheckItem = false"));
                // The grid cell shows the change as well, so the grid reads the same table that
                // was edited.
                Assert.Equal(true, l_grid.Rows[1].Cells["CheckItem"].Value);
                // Two rows give two RowChanged events, both raised on this thread.
                Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId, Thread.CurrentThread.ManagedThreadId }, l_changedOn);

                // A new source table with one row of the same folder replaces the old one;
                // filtering again must show only its row, so none of the first three remain.
                DataTable l_newTable = DataStore.GetEmptyCalendarFieldsDT();
                DataRow l_newRow = l_newTable.NewRow();
                new CalendarPresenter().GetCalendarRow(Sample.Appointment("work", "a4", "Planning"), ref l_newRow, new ImageList());
                l_newTable.Rows.Add(l_newRow);
                l_list.AllCalendarDataTable = l_newTable;
                l_list.SetCalendarOfSelectedFolder(l_appointments[1].Appointment_ID.m_objFolderID.GetUniqueFolderID());
                Assert.Equal(new[] { "Planning" }, l_grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Subject"].Value));

                // a table set to null is an empty one
                l_list.AllCalendarDataTable = null;
                // With the source table null, filtering gives zero rows instead of throwing.
                Assert.Equal(0, l_list.SetCalendarOfSelectedFolder(l_appointments[1].Appointment_ID.m_objFolderID.GetUniqueFolderID()));
                // With the shown table null, AddCalendar must still return a non-null result.
                l_list.CalendarDataTable = null;
                Assert.NotNull(l_list.AddCalendar(Sample.Appointment("work", "a5", "Retro")));
            }
        }

        /// <summary>
        /// Adds one appointment and sends two right clicks: one on the header, which must do
        /// nothing, and one inside a cell, which must raise e_OnMouseRightCLick and open the host's
        /// menu once.
        /// </summary>
        [Fact]
        public void RightClickOnARowRaisesTheEventAndShowsTheHostsMenu()
        {
            using (Form l_form = new Form())
            using (ContextMenuStrip l_menu = new ContextMenuStrip())
            {
                // The host's menu is handed in through Context_RightClick_Menu; opening it is left
                // to the list itself.
                CalendarListView l_list = new CalendarListView { Context_RightClick_Menu = l_menu };
                l_form.Controls.Add(l_list);
                l_form.Show();
                l_list.AddCalendar(Sample.Appointment("work", "a1", "Standup"));
                // UpdateGrid follows AddCalendar so the new row is in the grid before its cell
                // rectangle is measured.
                l_list.UpdateGrid();
                int l_raised = 0, l_shown = 0;
                l_list.e_OnMouseRightCLick += () => l_raised++;
                l_menu.Opened += (s, e) => l_shown++;
                DataGridView l_grid = Sample.Field<DataGridView>(l_list, "sysDataGridCalendarView");
                System.Reflection.BindingFlags l_flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                MouseEventArgs l_right = new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0);

                // a header click comes as row -1 (Mono's grid does not raise it for the header at all)
                typeof(CalendarListView).GetMethod("sysDataGridCalendarView_CellMouseClick", l_flags).Invoke(l_list, new object[] { l_grid, new DataGridViewCellMouseEventArgs(3, -1, 5, 5, l_right) });
                // Neither counter moved for row -1.
                Assert.Equal(new[] { 0, 0 }, new[] { l_raised, l_shown });

                // Rectangle of column 3 in row 0; a point 5 pixels inside it lands on that cell.
                Rectangle l_cell = l_grid.GetCellDisplayRectangle(3, 0, false);
                // Invoking the protected OnMouseClick through Control's MethodInfo still
                // dispatches to the grid's override, which maps the point to a cell click.
                typeof(Control).GetMethod("OnMouseClick", l_flags).Invoke(l_grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, l_cell.X + 5, l_cell.Y + 5, 0) });

                Assert.Equal(1, l_raised);
                Assert.Equal(1, l_shown);
                Assert.True(l_menu.Visible);
            }
        }

        /// <summary>
        /// Fills every field of one appointment, checks each box, strip and painted hit, then shows
        /// it again under the invariant culture, and finally shows an object that is not an
        /// appointment.
        /// </summary>
        [Fact]
        public void DetailViewShowsTheAppointmentAndPaintsSearchHits()
        {
            AppointmentItem l_appointment = Sample.Appointment("work", "a1", "Budget review");
            l_appointment.Location = "Room 4";
            l_appointment.Start = new DateTime(2026, 3, 2, 9, 30, 0);
            l_appointment.End = new DateTime(2026, 3, 2, 14, 0, 0);
            l_appointment.AllDayEvent = true;
            l_appointment.RecurrenceString = "Every Monday";
            l_appointment.Body = "Bring the budget figures";
            l_appointment.Attachments.Add(new Attachment { FileName = "plan.xlsx" });
            l_appointment.m_TagList.Add("finance");
            // The "" key holds tokens for every field and "Location" tokens for that field only,
            // so "budget" is painted in subject and body while "Room" is painted only in the
            // location box.
            Dictionary<string, HighlightTokens[]> l_tokens = new Dictionary<string, HighlightTokens[]>
            {
                { "", new[] { Sample.Token("budget", Color.Yellow) } },
                { "Location", new[] { Sample.Token("Room", Color.LightGreen) } }
            };
            using (Form l_form = new Form())
            {
            // IsTagListShow is set so the tag strip is filled.
            DetailCalendarView l_view = new DetailCalendarView { IsTagListShow = true };
            l_form.Controls.Add(l_view);
            l_form.Show();

            l_view.AssignValues(l_appointment, l_tokens);

            RichTextBox l_subject = Sample.Field<RichTextBox>(l_view, "textBox_Subject");
            RichTextBox l_location = Sample.Field<RichTextBox>(l_view, "txtBox_Location");
            RichTextBox l_body = Sample.Field<RichTextBox>(l_view, "richTextBox_msg");
            Assert.Equal("Budget review", l_subject.Text);
            Assert.Equal("Room 4", l_location.Text);
            Assert.Equal("Mon 3/2/2026", Sample.Field<RichTextBox>(l_view, "txtBox_StartTime").Text);
            Assert.Equal("9:30 AM", Sample.Field<RichTextBox>(l_view, "txtBox_StrtTime").Text);
            Assert.Equal("2:00 PM", Sample.Field<RichTextBox>(l_view, "txtBox_EndTime").Text);
            Assert.True(Sample.Field<CheckBox>(l_view, "checkBox_AllDayEvent").Checked);
            Assert.Equal("Every Monday", Sample.Field<RichTextBox>(l_view, "textBox_Recurrence").Text);
            Assert.Equal("Bring the budget figures", l_body.Text);
            Assert.Equal(new[] { "plan.xlsx" }, Sample.Field<ToolStrip>(l_view, "toolStrip_Attachments").Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Contains("finance", Sample.Field<ToolStrip>(l_view, "toolStrip_Tag").Items.Cast<ToolStripItem>().Select(i => i.Text));
            // Kept so a later AssignValues can prove the tag font object is reused, not made
            // again.
            Font l_tagFont = Sample.Field<ToolStrip>(l_view, "toolStrip_Tag").Items[0].Font;
            // the time lists hold each half hour of the day once
            Assert.Equal(48, Sample.Field<ComboBox>(l_view, "comboBox_StartTime").Items.Cast<string>().Distinct().Count());
            // "Budget" fills offsets 0 to 6 of the subject despite the lower-case token, and in
            // the body "Bring the " is 10 characters, so "budget" starts at 10.
            Assert.Equal(Color.Yellow, Sample.PaintedAt(l_subject, 0, 6));
            Assert.Equal(Color.Yellow, Sample.PaintedAt(l_body, 10, 6));
            Assert.Equal(Color.LightGreen, Sample.PaintedAt(l_location, 0, 4));
            // The first five characters, "Bring", must carry no yellow.
            Assert.NotEqual(Color.Yellow, Sample.PaintedAt(l_body, 0, 5));

            // a culture of 24 hours: morning and midnight times stay AM
            System.Globalization.CultureInfo l_culture = Thread.CurrentThread.CurrentCulture;
            // The invariant culture writes times on a 24-hour clock, yet the view must still print
            // AM/PM: 0:15 becomes 12:15 AM and 9:30 stays 9:30 AM.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            l_appointment.Start = new DateTime(2026, 3, 2, 0, 15, 0);
            l_appointment.End = new DateTime(2026, 3, 2, 9, 30, 0);
            // The finally block puts the culture back even when an assertion fails, so later tests
            // are not affected.
            try
            {
                l_view.AssignValues(l_appointment, l_tokens);
                Assert.Equal("12:15 AM", Sample.Field<RichTextBox>(l_view, "txtBox_StrtTime").Text);
                Assert.Equal("9:30 AM", Sample.Field<RichTextBox>(l_view, "txtBox_EndTime").Text);
                // the tags of every appointment shown share one font
                Assert.Same(l_tagFont, Sample.Field<ToolStrip>(l_view, "toolStrip_Tag").Items[0].Font);

                // A plain string is not an appointment; the view must clear its boxes instead of
                // throwing, and Refresh must paint the cleared state.
                l_view.AssignValues("not an appointment", l_tokens);
                l_view.Refresh();
                Assert.Equal("", Sample.Field<RichTextBox>(l_view, "txtBox_StartTime").Text);
                Assert.Equal("", Sample.Field<RichTextBox>(l_view, "txtBox_EndDate").Text);
            }
            finally { Thread.CurrentThread.CurrentCulture = l_culture; }

            // The subject box and the attachment strip were cleared as well.
            Assert.Equal("", l_subject.Text);
            Assert.Empty(Sample.Field<ToolStrip>(l_view, "toolStrip_Attachments").Items);
            }
        }

        /// <summary>
        /// Checks that the body follows BodyFormat (2 shows the RTF, 3 hides the box for the web
        /// browser, 1 shows plain Body) and that keyword tokens paint according to their template.
        /// </summary>
        [Fact]
        public void DetailViewBodyFollowsBodyFormatAndKeywordTokensPaint()
        {
            AppointmentItem l_appointment = Sample.Appointment("work", "a1", "Plan");
            l_appointment.RTFBody = @"{\rtf1\ansi rich plan text}";
            l_appointment.HTMLBody = "<p>html</p>";
            l_appointment.BodyFormat = 2;
            Dictionary<string, HighlightTokens[]> l_tokens = new Dictionary<string, HighlightTokens[]>
            {
                { "Body", new[] { Sample.Token("text", Color.Orange, SearchMode.Keyword, RegularExpressionTemplate.StartOfWord),
                                  Sample.Token("PLAN", Color.LightCyan, SearchMode.Everwords) } }
            };
            DetailCalendarView l_view = new DetailCalendarView();

            l_view.AssignValues(l_appointment, l_tokens);

            RichTextBox l_body = Sample.Field<RichTextBox>(l_view, "richTextBox_msg");
            Assert.Equal("rich plan text", l_body.Text.TrimEnd());
            // In "rich plan text" the word "plan" sits at offsets 5 to 9 and matches "PLAN"
            // regardless of case, while "text" sits at 10 to 14.
            Assert.Equal(Color.LightCyan, Sample.PaintedAt(l_body, 5, 4));
            Assert.Equal(Color.Orange, Sample.PaintedAt(l_body, 10, 4));

            l_appointment.BodyFormat = 3;
            l_view.AssignValues(l_appointment, l_tokens);

            // With format 3 the rich text box is hidden and webBrowser_Body shows the HTML body.
            Assert.False(l_body.Visible);
            Assert.True(l_view.webBrowser_Body.Visible);

            // a keyword containing the token paints every place of it
            l_appointment.BodyFormat = 1;
            // "plan A, " is 8 characters, so the two hits start at offsets 0 and 8.
            l_appointment.Body = "plan A, plan B";
            l_view.AssignValues(l_appointment, new Dictionary<string, HighlightTokens[]> { { "Body", new[] { Sample.Token("plan", Color.Pink, SearchMode.Keyword, RegularExpressionTemplate.ContainingToken) } } });
            Assert.Equal(Color.Pink, Sample.PaintedAt(l_body, 0, 4));
            Assert.Equal(Color.Pink, Sample.PaintedAt(l_body, 8, 4));
        }

        /// <summary>
        /// Blanks eight label texts, then expects ChangeLanguage to set each one from the resource
        /// strings, including the leading space of the attachments label.
        /// </summary>
        [Fact]
        public void ChangeLanguagePutsTheResourceStringsOnTheLabels()
        {
            DetailCalendarView l_view = new DetailCalendarView();
            string[] l_labels = { "lblSubject", "lblLocation", "lblStartTime", "lblEndTime", "lblRecurrence", "lblAttachment", "checkBox_AllDayEvent", "lbl_Header_Tag" };
            foreach (string l_label in l_labels)
                Sample.Field<Control>(l_view, l_label).Text = "";

            l_view.ChangeLanguage();

            Assert.Equal(new[] { "Subject :", "Location :", "Start Time :", "End Time :", "Recurrence :", " Attachments :", "All day event", "Tag List :" },
                l_labels.Select(l => Sample.Field<Control>(l_view, l).Text));
        }

        /// <summary>
        /// GetToken joins the tokens for all fields (the "" key) with those of the named field,
        /// skips any equal to one already taken, and ignores other fields.
        /// </summary>
        [Fact]
        public void TokensOfAllFieldsAndOfTheFieldComeWithoutRepeats()
        {
            HighlightTokens l_all = Sample.Token("plan", Color.Yellow);
            HighlightTokens l_subject = Sample.Token("budget", Color.Orange);
            Dictionary<string, HighlightTokens[]> l_tokens = new Dictionary<string, HighlightTokens[]>
            {
                { "", new[] { l_all } },
                { "Subject", new[] { Sample.Token("plan", Color.Yellow), l_subject } },
                { "Body", new[] { Sample.Token("other", Color.Red) } }
            };

            // The Subject list holds a separate "plan"/Yellow object, yet only l_all is kept, so
            // tokens are compared by value; with a null dictionary the result is empty.
            Assert.Equal(new[] { l_all, l_subject }, new CommonMethods().GetToken(l_tokens, "Subject"));
            Assert.Empty(new CommonMethods().GetToken(null, "Subject"));
        }
    }
}

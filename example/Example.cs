// Example: a calendar list and the preview widget side by side; a menu previews a sample mail and exports it to a PST.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PSTWriter;
using SysFramework.Tools;
using SysFramework.Tools.SysMenuStrip;
using SysFramework.Widgets.SysMessagingPreviewList;
using SysFramework.Widgets.SysMessagingPreviewList.Calendar;
using TORTEZA.SysMessagingItems;

namespace Example
{
    /// <summary>
    /// Shows a window with a calendar list on the left and a preview control on the right, fed from
    /// three appointments built in the constructor. Each appointment is kept in a list and also
    /// turned into a table row, and that table is handed to the list view. When the list asks for
    /// an item by ID, the handler finds the matching appointment and previews it. The menu either
    /// previews an in-memory mail with one attachment, or writes that mail to a PST file in the
    /// temp folder and reports how many items its Inbox holds.
    /// </summary>
    public class ExampleForm : Form
    {
        private List<AppointmentItem> m_appointments = new List<AppointmentItem>();
        private MainUserControl m_preview = new MainUserControl { Dock = DockStyle.Fill };
        private Mail m_mail = new Mail { SenderName = "Ann Lee", SenderEmailAddress = "ann@example.org", To = "bob@example.org", Subject = "Quarterly plan", Body = "The plan is attached.", SentOn = DateTime.Now };

        public ExampleForm()
        {
            Text = "Mail Examiner example";
            Size = new Size(1100, 700);
            // Each row holds a folder, a subject and a location. The folder name goes into the
            // AppointmentID, so the two "Work" rows share a folder.
            string[,] l_items = { { "Work", "Standup", "Room 1" }, { "Work", "Budget review", "Room 4" }, { "Home", "Dentist", "Main street" } };
            DataTable l_table = DataStore.GetEmptyCalendarFieldsDT();
            for (int i = 0; i < l_items.GetLength(0); i++)
            {
                // Row i runs from 9+i to 10+i o'clock, so i=2 gives 11:00 to 12:00. The suffix
                // "a"+i keeps the three IDs distinct.
                AppointmentItem l_appointment = new AppointmentItem { Appointment_ID = new AppointmentID("reader", "mailbox", l_items[i, 0], "a" + i), Subject = l_items[i, 1], Location = l_items[i, 2], Start = DateTime.Today.AddHours(9 + i), End = DateTime.Today.AddHours(10 + i), Body = "Agenda of " + l_items[i, 1] };
                m_appointments.Add(l_appointment);
                DataRow l_row = l_table.NewRow();
                // Fills the new row from the appointment, with a fresh presenter and an empty
                // ImageList for each row.
                new CalendarPresenter().GetCalendarRow(l_appointment, ref l_row, new ImageList());
                l_table.Rows.Add(l_row);
            }
            m_mail.Attachments.Add(new Attachment { FileName = "plan.txt", AsArray = System.Text.Encoding.UTF8.GetBytes("Q1: grow"), Attachment_ID = new AttachmentID() });

            CalendarListView l_list = new CalendarListView(l_table) { Dock = DockStyle.Fill };
            // Compares unique IDs against the requested ID cast to string. If nothing matches,
            // Find yields null, and that null is both previewed and returned.
            l_list.OnFetchingCalendar += p_calendarID => { AppointmentItem l_found = m_appointments.Find(a => a.Appointment_ID.GetUniqueID() == (string)p_calendarID); m_preview.PreviewItem(l_found); return l_found; };
            // Returns the mail's only attachment, whatever item ID is requested.
            m_preview.OnRequestItem += p_itemID => m_mail.Attachments[0];
            NonFlickerSplitContainer l_split = new NonFlickerSplitContainer { Dock = DockStyle.Fill };
            l_split.Panel1.Controls.Add(l_list);
            l_split.Panel2.Controls.Add(m_preview);
            SysMenuStrip l_menu = new SysMenuStrip();
            l_menu.Items.Add("Preview sample mail", null, (s, e) => m_preview.PreviewItem(m_mail));
            l_menu.Items.Add("Export sample mail to PST", null, (s, e) => ExportMail());
            Controls.Add(l_split);
            Controls.Add(l_menu);
            l_split.SplitterDistance = 450;
            // Passes the folder ID of the first appointment, which is in the "Work" folder.
            l_list.SetCalendarOfSelectedFolder(m_appointments[0].Appointment_ID.m_objFolderID.GetUniqueFolderID());
        }

        private void ExportMail()
        {
            string l_pstPath = Path.Combine(Path.GetTempPath(), "Example.pst");
            RedemptionWriter l_writer = new RedemptionWriter();
            l_writer.OpenPST(l_pstPath);
            l_writer.ExportMail(m_mail, "Inbox");
            // The writer closes the file before a separate session reopens it below.
            l_writer.ClosePST();
            int l_count = new Redemption.RDOSession().LogonPstStore(l_pstPath).IPMRootFolder.Folders.Item("Inbox").Items.Count;
            MessageBox.Show(this, "Inbox of " + l_pstPath + " now holds " + l_count + " item(s).", Text);
        }

        /// <summary>
        /// Windows Forms requires a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.Run(new ExampleForm());
        }
    }
}

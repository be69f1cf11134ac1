/*
 * Shows calendar appointments in a read-only grid with a select-all checkbox laid over the first
 * column header. Two tables are kept: a full table for all folders, and a per-folder table copied
 * out of it. SetCalendarOfSelectedFolder filters the full table, binds the copy to the grid, syncs
 * the header checkbox and raises OnFetchingCalendar with the first row's CalendarID, or with null
 * when there are no rows. Toggling the header box writes CheckItem to every shown row and mirrors
 * it into the full table by CalendarID. Grid-touching methods re-invoke themselves on the UI
 * thread, and most methods log exceptions through MainUserControl.LogError rather than throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;

using SysFramework.Tools;
using SysFramework.Widgets.SysMessagingPreviewList.Calendar;
using SysFramework.Widgets.SysMessagingPreviewList.TabPages;

using TORTEZA.SysMessagingItems;

using SelriVel.UI.MailPreview;

namespace SysFramework.Widgets.SysMessagingPreviewList.Calendar
{
    ///<summary>
    ///
    ///       Calendar ListView
    /// 	  Calendar ListView Call from here Control.
    ///
    ///</summary>

    public class CalendarListView : UserControl
    {
        #region VAR

        private const string CLASS_NAME = "CalendarListView";

        private System.ComponentModel.IContainer components = null;
        private SysFramework.Tools.SysDataGridView.SysDataGridView sysDataGridCalendarView;
        private TableLayoutPanel tblCalendarList;
        private ImageList AttachmentImageList;

        /// <summary>
        /// Set just before code changes m_chkBox.Checked, so the CheckedChanged handler treats the
        /// change as programmatic, skips the check-all pass and clears the flag again.
        /// </summary>
        private bool m_bCheckTopCkBoxIndirectly;
        /// <summary>
        /// Fixed pixel widths for the checkbox and attachment-icon columns, reapplied by
        /// ResizeGridColumn on every refresh.
        /// </summary>
        private Int32 CheckBoxColumnWidth;
        private Int32 AttachImgColumnWidth;
        /// <summary>
        /// Calendar rows for every folder; folder filtering copies from this table.
        /// </summary>
        private DataTable m_objAllCalendarDT;
        /// <summary>
        /// Rows of the selected folder only, bound to the grid. It is a copy made by ToTable, so
        /// edits here do not reach the full table by themselves.
        /// </summary>
        private DataTable m_SelectedCalendarDT;
        /// <summary>
        /// Select-all checkbox hosted inside the grid over the CheckItem column header.
        /// </summary>
        private CheckBox m_chkBox;
        private ContextMenuStrip ObjContextMenu;
        /// <summary>
        /// Fills new grid rows from appointments in AddCalendar; it is created last in Init.
        /// </summary>
        private CalendarPresenter m_objPresent;

        #endregion VAR 

        #region NEW

        /// <summary>
        /// User define Constructor which help to show all selected class properties
        /// </summary>
        public CalendarListView()
        {
            // Widths are set before InitializeComponent and Init because CreateColumnforGridView
            // calls ResizeGridColumn, which reads them.
            CheckBoxColumnWidth = 25;
            AttachImgColumnWidth = 19;
            String sLogParameters = "CalendarListView[default]";

            try
            {
                InitializeComponent();
                // An empty table with the calendar layout, so folder filtering has a table to work
                // on before real data is supplied.
                m_objAllCalendarDT = DataStore.GetEmptyCalendarFieldsDT();

                Init();
            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, sLogParameters, objExp);
            }
        }

        /// <summary>
        /// User define Constructor which help to show all calendar items
        /// And this control set all calendar items in the folder when the first time folder selected.
        /// </summary>
        /// <param name="p_objCalendarDT">The argument is the table of all calendar items.</param>
        public CalendarListView(DataTable p_objCalendarDT)
        {
            CheckBoxColumnWidth = 25;
            AttachImgColumnWidth = 19;
            String sLogParameters = "CalendarListView[Datatable]";

            try
            {
                InitializeComponent();
                // Unlike the AllCalendarDataTable setter, this constructor keeps a null argument
                // as it is.
                m_objAllCalendarDT = p_objCalendarDT;

                Init();

            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, sLogParameters, objExp);
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tblCalendarList = new System.Windows.Forms.TableLayoutPanel();
            this.sysDataGridCalendarView = new SysFramework.Tools.SysDataGridView.SysDataGridView();
            this.AttachmentImageList = new System.Windows.Forms.ImageList(this.components);
            this.tblCalendarList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridCalendarView)).BeginInit();
            this.SuspendLayout();
            // 
            // tblCalendarList
            // 
            this.tblCalendarList.ColumnCount = 1;
            this.tblCalendarList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCalendarList.Controls.Add(this.sysDataGridCalendarView, 0, 0);
            this.tblCalendarList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCalendarList.Location = new System.Drawing.Point(0, 0);
            this.tblCalendarList.Name = "tblCalendarList";
            this.tblCalendarList.RowCount = 1;
            this.tblCalendarList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCalendarList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblCalendarList.Size = new System.Drawing.Size(812, 525);
            this.tblCalendarList.TabIndex = 0;
            // 
            // sysDataGridCalendarView
            // 
            this.sysDataGridCalendarView.AllowUserToAddRows = false;
            this.sysDataGridCalendarView.AllowUserToDeleteRows = false;
            this.sysDataGridCalendarView.AllowUserToResizeRows = false;
            this.sysDataGridCalendarView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.sysDataGridCalendarView.BackgroundColor = System.Drawing.Color.White;
            this.sysDataGridCalendarView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sysDataGridCalendarView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.sysDataGridCalendarView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sysDataGridCalendarView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysDataGridCalendarView.EnableHeadersVisualStyles = false;
            this.sysDataGridCalendarView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))), ((int)(((byte)(255)))));
            this.sysDataGridCalendarView.Location = new System.Drawing.Point(3, 3);
            this.sysDataGridCalendarView.Name = "sysDataGridCalendarView";
            this.sysDataGridCalendarView.PagingSize = 0;
            this.sysDataGridCalendarView.ReadOnly = true;
            this.sysDataGridCalendarView.RowHeadersVisible = false;
            this.sysDataGridCalendarView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sysDataGridCalendarView.Size = new System.Drawing.Size(806, 519);
            this.sysDataGridCalendarView.TabIndex = 0;
            this.sysDataGridCalendarView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.sysDataGridCalendarView_CellClick);
            this.sysDataGridCalendarView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.sysDataGridCalendarView_CellMouseClick);
            // 
            // AttachmentImageList
            // 
            this.AttachmentImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.AttachmentImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.AttachmentImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // CalendarListView
            // 
            this.Controls.Add(this.tblCalendarList);
            this.Name = "CalendarListView";
            this.Size = new System.Drawing.Size(812, 525);
            this.tblCalendarList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sysDataGridCalendarView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region INIT

        /// <summary>
        /// Initialize the CalendarListView
        /// </summary>
        private void Init()
        {
            // Order matters: columns must exist before ResizeGridColumn and AddCheckBox use them,
            // and m_chkBox must exist before SetCalendarOfSelectedFolder enables or checks it. No
            // handler can be subscribed yet, so the OnFetchingCalendar calls inside raise nothing.
            String sLogParameters = "Init";

            try
            {
                CreateColumnforGridView();
                m_chkBox = new CheckBox();
                m_chkBox.CheckedChanged += new EventHandler(m_chkBox_CheckedChanged);
                AddCheckBox();

                // An empty folder ID leaves an empty selected table bound to the grid.
                SetCalendarOfSelectedFolder("");

                m_objPresent = new CalendarPresenter();

            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, sLogParameters, objExp);
            }
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// Event which pass mouse hover Highlight Tokens info
        /// </summary>
        public event OnGetHightlightTokenDelegate OnGetHightlightToken;

        /// <summary>
        /// Event which pass selected calendar object to the calendarpreview
        /// </summary>
        public event FetchCalendarObject OnFetchingCalendar;

        /// <summary>
        /// Event for mouse right click
        /// </summary>
        public event OnMouseRightCLick e_OnMouseRightCLick;

        #endregion

        #region DELEGATE
        // Define a the delegate of fetching the calendar.
        public delegate Object FetchCalendarObject(Object p_obj);

        public delegate Dictionary<String, HighlightTokens[]> OnGetHightlightTokenDelegate();

        /// <summary>
        /// Delegate function for mouse right click
        /// </summary>
        public delegate void OnMouseRightCLick();

        /// <summary>
        /// Define a the delegate for safe calling within this instance of user control.
        /// </summary>
        private delegate void SetCellStyle();

        /// <summary>
        /// Define a the delegate for safe calling within this instance of user control.
        /// </summary>
        internal delegate void UpdateUI();

        /// <summary>
        /// Define a the delegate for safe calling within this instance of user control.
        /// </summary>
        internal delegate void UpdateUIWithParam(Object p_obj);

        /// <summary>
        /// Delegate function to Enable or Disable the DataGridView control
        /// </summary>
        public delegate void EnableOrDisableGridDelegate(bool Enable);

        #endregion DELEGATE

        #region PROPERTIES

        /// <summary>
        /// Property for set and get calendar Data table
        /// </summary>
        public DataTable CalendarDataTable
        {
            get { return m_SelectedCalendarDT; }
            set
            {
                // Null is replaced by an empty calendar table, so the field does not hold null
                // after a set. The setter does not rebind the grid, which keeps showing the table
                // last passed to SetVirtualDataSource.
                if (value != null)
                    m_SelectedCalendarDT = value;
                else
                    m_SelectedCalendarDT = DataStore.GetEmptyCalendarFieldsDT();
            }
        }

        /// <summary>
        /// Property for Set and Get ALl Calendar DataTable
        /// </summary>
        internal DataTable AllCalendarDataTable
        {
            get { return m_objAllCalendarDT; }
            set
            {
                // The same null rule applies to the full table; assigning it does not refilter the
                // grid until SetCalendarOfSelectedFolder is called.
                if (value != null)
                    m_objAllCalendarDT = value;
                else
                    m_objAllCalendarDT = DataStore.GetEmptyCalendarFieldsDT();
            }
        }

        /// <summary>
        /// Property forget and Set the right click ,menu
        /// </summary>
        public ContextMenuStrip Context_RightClick_Menu
        {
            get { return ObjContextMenu; }
            set { ObjContextMenu = value; }
        }

        #endregion PROPERTIES

        #region METHOD

        /// <summary>
        /// Add Calendar appointment to list
        /// </summary>
        /// <param name="p_objCalendar">CalendarDetails</param>
        /// <returns>DataRow</returns>
        public DataRow AddCalendar(AppointmentItem p_objCalendar)
        {
            String sLogParameters = "AddCalendar";
            DataRow objDataRow = null;

            try
            {
                // The row takes its schema from the selected table, and the presenter fills its
                // columns from the appointment and the attachment image list. The row is added to
                // the selected table only, so a later non-empty SetCalendarOfSelectedFolder
                // rebuilds the view without it. On failure, the returned row may be null or a row
                // that was never added.
                objDataRow = CalendarDataTable.NewRow();
                m_objPresent.GetCalendarRow(p_objCalendar, ref objDataRow, AttachmentImageList);
                CalendarDataTable.Rows.Add(objDataRow);
                SetDefaultCellStyle();
            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, sLogParameters, objExp);
            }
            return objDataRow;
        }

        /// <summary>
        /// Set Cell style with no null value
        /// </summary>
        private void SetDefaultCellStyle()
        {
            try
            {
                // Off the UI thread, the method re-invokes itself there. Clearing the image
                // column's NullValue makes rows with no image show a blank cell instead of the
                // image column's default missing-image picture.
                if (this.InvokeRequired)
                {
                    this.Invoke(new SetCellStyle(SetDefaultCellStyle));

                }
                else
                {
                    //Adding default cell style to IsAttachment column
                    if (sysDataGridCalendarView.Columns["IsAttachment"] != null)
                    {
                        ((DataGridViewImageColumn)sysDataGridCalendarView.Columns["IsAttachment"]).DefaultCellStyle.NullValue = null;
                    }
                }

            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, "SetDefaultCellStyle", objExp);
            }
        }

        /// <summary>
        /// It is to select the calendar to shown based on the folder selected.
        /// </summary>
        public Int32 SetCalendarOfSelectedFolder(String p_StrUniqFolderID)
        {
            String sLogParameters = "SetCalendarOfSelectedFolder";
            DataView objTempView = null;

            try
            {
                // A non-empty ID filters the full table's DefaultView and copies the matches.
                // Quotes are doubled for the filter syntax, so ab'c becomes FolderIDString=
                // 'ab''c'. The RowFilter stays set on that shared view afterwards.
                if (!String.IsNullOrEmpty(p_StrUniqFolderID))
                {

                    objTempView = m_objAllCalendarDT.DefaultView;
                    objTempView.RowFilter = "FolderIDString= '" + p_StrUniqFolderID.Replace("'", "''") + "'";
                    m_SelectedCalendarDT = objTempView.ToTable();

                }
                else if (m_SelectedCalendarDT != null)
                {
                    // An empty ID clears the current table in place and keeps its columns; a fresh
                    // empty table is made only when none exists yet.
                    m_SelectedCalendarDT.Rows.Clear();
                }
                else
                {
                    m_SelectedCalendarDT = DataStore.GetEmptyCalendarFieldsDT();
                }

                // The table is bound first. UpdateGrid then enables the header box only if rows
                // exist, the header box is synced to the CheckItem values, and the refresh re-pins
                // the column widths.
                sysDataGridCalendarView.SetVirtualDataSource(m_SelectedCalendarDT);

                UpdateGrid();

                CheckUncheckOnlyTopCkBox();
                RefreshDataGridView();
                // With rows, the first one is selected and its CalendarID is raised; with no rows,
                // the event gets null.
                if (sysDataGridCalendarView.RowCount > 0)
                {
                    sysDataGridCalendarView.Rows[0].Selected = true;
                    if (OnFetchingCalendar != null)
                        OnFetchingCalendar(sysDataGridCalendarView.SelectedRows[0].Cells["CalendarID"].Value);
                }
                else
                {
                    if (OnFetchingCalendar != null)
                        OnFetchingCalendar(null);
                }
            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, sLogParameters, objExp);
            }
            // Returns the grid row count, including after a logged exception.
            return sysDataGridCalendarView.Rows.Count;
        }

        /// <summary>
        /// To check/UnCheck only TopCheckBox,It is change when select all or non rows
        /// </summary>
        public void CheckUncheckOnlyTopCkBox()
        {
            String sLogParameters = "CheckUncheckOnlyTopCkBox";

            try
            {
                // The box counts as all-checked only when there is at least one row and every
                // row's CheckItem is true: 3 of 3 checks it, while 2 of 3 or an empty table
                // unchecks it. The flag is set only when Checked will actually change, since
                // CheckedChanged fires only then; setting it otherwise would leave it true and
                // swallow the next user click.
                if (m_SelectedCalendarDT.Rows.Count > 0 && m_SelectedCalendarDT.Select("CheckItem= true").Length == m_SelectedCalendarDT.Rows.Count)
                {
                    if (!m_chkBox.Checked)
                    {
                        m_bCheckTopCkBoxIndirectly = true;
                        m_chkBox.Checked = true;
                    }
                }
                else
                {
                    if (m_chkBox.Checked)
                    {
                        m_bCheckTopCkBoxIndirectly = true;
                        m_chkBox.Checked = false;
                    }
                }
            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, sLogParameters, objExp);
            }
        }

        /// <summary>
        /// Update the grid View
        /// </summary>
        public void UpdateGrid()
        {
            String sLogParameters = "UpdateGrid";

            try
            {

                // Re-invokes on the UI thread when needed. The header box is usable only while the
                // grid has rows.
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateUI(UpdateGrid));
                }
                else
                {
                    sysDataGridCalendarView.UpdateSysGridView();
                    if (sysDataGridCalendarView.RowCount > 0)
                        m_chkBox.Enabled = true;
                    else
                        m_chkBox.Enabled = false;

                }
            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, sLogParameters, objExp);
            }
        }

        /// <summary>
        /// Add CheckBox to Grid View Column Header
        /// </summary>
        private void AddCheckBox()
        {
            try
            {
                // Row index -1 gives the header cell of column 0, CheckItem. The box sits 5 px
                // right and 2 px down from that cell's corner as a child of the grid, and starts
                // disabled until UpdateGrid finds rows.
                Rectangle CellNewRec = sysDataGridCalendarView.GetCellDisplayRectangle(0, -1, true);
                m_chkBox.Size = new Size(18, 18);
                m_chkBox.BackColor = Color.Transparent;
                m_chkBox.Enabled = false;
                m_chkBox.Location = CellNewRec.Location;
                m_chkBox.Location = new Point(CellNewRec.Location.X + 5, CellNewRec.Location.Y + 2);
                sysDataGridCalendarView.Controls.Add(m_chkBox);
            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, "addCheckBox", objExp);
            }
        }

        /// <summary>
        /// Top Level CheckBox Check chanded
        /// </summary>
        private void m_chkBox_CheckedChanged(object sender, EventArgs e)
        {
            String sLogParameters = "m_chkBox_CheckedChanged";

            try
            {
                // For a user click, the box is disabled while every row is updated, and
                // CheckAllCheckBox enables it again. With no rows it stays disabled, matching what
                // UpdateGrid would do.
                if (!m_bCheckTopCkBoxIndirectly)
                {
                    EnableDisableTopCKBox(false);
                    if (m_SelectedCalendarDT != null && m_SelectedCalendarDT.Rows.Count > 0)
                    {
                        CheckAllCheckBox();
                    }
                }
                else
                {
                    // A programmatic change from CheckUncheckOnlyTopCkBox only consumes the flag.
                    m_bCheckTopCkBoxIndirectly = false;
                }
            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, sLogParameters, objExp);
            }
        }

        /// <summary>
        /// Check all check box in the  grid
        /// </summary>
        [STAThreadAttribute()]
        private void CheckAllCheckBox()
        {
            String sLogParameters = "CheckAllCheckBox";
            String sCalendarID = String.Empty;
            DataRow[] rows = null;

            int iSetCount = 0;
            try
            {
                // Each shown row takes the header box state. The first full-table row with the
                // same CalendarID (quotes doubled for the filter) is updated too, because the
                // shown table is a copy.
                for (int index = 0; index < m_SelectedCalendarDT.Rows.Count; index++)
                {
                    m_SelectedCalendarDT.Rows[index]["CheckItem"] = m_chkBox.Checked;

                    sCalendarID = Convert.ToString(m_SelectedCalendarDT.Rows[index]["CalendarID"]);
                    rows = m_objAllCalendarDT.Select("CalendarID= '" + sCalendarID.Replace("'", "''") + "'");
                    if (rows.Length > 0)
                    {
                        rows[0]["CheckItem"] = m_SelectedCalendarDT.Rows[0]["CheckItem"];
                    }

                    // Update and refresh DataGridView after 200 row anti-flickering.
                    iSetCount++;
                    // Repaints every 200 rows and once more at the end: with 450 rows, it repaints
                    // after rows 200 and 400, then after the loop.
                    if (iSetCount == 200)
                    {
                        RefreshDataGridView();
                        iSetCount = 0;
                    }
                }
                EnableDisableTopCKBox(true);
                RefreshDataGridView();

            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, sLogParameters, objExp);
            }
            finally
            {
                // The flag is cleared even after an exception.
                m_bCheckTopCkBoxIndirectly = false;
            }
        }

        /// <summary>
        ///  DataGridView Refresh()
        /// </summary>
        [STAThreadAttribute()]
        public void RefreshDataGridView()
        {
            String sLogParameters = "RefreshDataGridView";
            try
            {

                // Re-invokes on the UI thread when needed; after the repaint, the fixed column
                // widths are reapplied.
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateUI(RefreshDataGridView));
                }
                else
                {
                    sysDataGridCalendarView.Refresh();
                    ResizeGridColumn();
                }

            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, sLogParameters, objExp);
            }
        }

        /// <summary>
        /// Resize the Top level Column
        /// </summary>
        private void ResizeGridColumn()
        {
            String sLogParameters = "ResizeGridColumn";

            try
            {
                // Both columns must exist. If either is missing, the name lookup yields null and
                // the resulting exception is logged.
                sysDataGridCalendarView.Columns["CheckItem"].Width = CheckBoxColumnWidth;
                sysDataGridCalendarView.Columns["IsAttachment"].Width = AttachImgColumnWidth;
                sysDataGridCalendarView.Columns["CheckItem"].Resizable = DataGridViewTriState.False;
                sysDataGridCalendarView.Columns["IsAttachment"].Resizable = DataGridViewTriState.False;
                sysDataGridCalendarView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, sLogParameters, objExp);
            }
        }

        /// <summary>
        /// Create column for GridView 
        /// </summary>
        [STAThreadAttribute()]
        private void CreateColumnforGridView()
        {
            String sLogParameters = "CreateColumnforGridView";
            try
            {
                // Column order is relied on elsewhere: CheckItem must be index 0 for the header
                // checkbox placed by AddCheckBox, and IsAttachment must be index 1 for the header
                // image added below.
                DataStore.AddColumnsToDataGridView("CheckItem", "", true, ColumnType.Checkbox, ref sysDataGridCalendarView);

                // It is to add mail attachment const value
                DataStore.AddColumnsToDataGridView("IsAttachment", "", true, ColumnType.Image, ref sysDataGridCalendarView);

                DataStore.AddColumnsToDataGridView("Has Attachmnet", "", false, ColumnType.TextBox, ref sysDataGridCalendarView);

                DataStore.AddColumnsToDataGridView("Subject", ResourceFetcher.CalendarGridColDispNames.SUBJECT, true, ColumnType.TextBox, ref sysDataGridCalendarView);

                DataStore.AddColumnsToDataGridView("Location", String.Empty, true, ColumnType.TextBox, ref sysDataGridCalendarView);

                DataStore.AddColumnsToDataGridView("StartDate", String.Empty, false, ColumnType.TextBox, ref sysDataGridCalendarView);

                DataStore.AddColumnsToDataGridView("End", String.Empty, false, ColumnType.TextBox, ref sysDataGridCalendarView);

                //Use this CalendarID column for sending Unique ID to Preview
                DataStore.AddColumnsToDataGridView("CalendarID", String.Empty, false, ColumnType.TextBox, ref sysDataGridCalendarView);

                // Widths can be pinned only now that the columns exist.
                ResizeGridColumn();

                DataStore.AddImageToDataGridViewColumnHeader(1, this.AttachmentImageList.Images["Attachment"],   //add Attachment image on column header: 1 (0 based index)
                                                             ref sysDataGridCalendarView);

                sysDataGridCalendarView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, sLogParameters, objExp);
            }
        }

        /// <summary>
        /// Enable and disable toplevel CheckBox
        /// </summary>
        /// <param name="p_bVal"></param>
        private void EnableDisableTopCKBox(Object p_bVal)
        {
            String sLogParameters = "EnableDisableTopCKBox";
            Boolean bVal = false;
            try
            {
                // Takes Object so it matches UpdateUIWithParam for Invoke. The value must be a
                // boxed bool; otherwise the cast throws and the exception is logged.
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateUIWithParam(EnableDisableTopCKBox), p_bVal);
                }
                else
                {
                    bVal = (Boolean)p_bVal;
                    m_chkBox.Enabled = bVal;
                }
            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, sLogParameters, objExp);
            }
        }

        /// <summary>
        /// Pass the calendar of the row chosen to the calendarpreview
        /// </summary>
        private void sysDataGridCalendarView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with row index -1 and are ignored; any other click raises
                // that row's CalendarID.
                if (e.RowIndex >= 0 && OnFetchingCalendar != null)
                    OnFetchingCalendar(sysDataGridCalendarView.Rows[e.RowIndex].Cells["CalendarID"].Value);
            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, "sysDataGridCalendarView_CellClick", objExp);
            }
        }

        /// <summary>
        /// On a right click on a row raise e_OnMouseRightCLick and show the right click menu at the place clicked
        /// </summary>
        private void sysDataGridCalendarView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only right clicks on data rows go on. The event is raised even when no menu is
                // set. Because e.X and e.Y are relative to the cell, the cell origin is added to
                // place the menu in grid coordinates.
                if (e.Button != MouseButtons.Right || e.RowIndex < 0)
                    return;

                if (e_OnMouseRightCLick != null)
                    e_OnMouseRightCLick();

                if (ObjContextMenu != null)
                {
                    Rectangle l_CellRect = sysDataGridCalendarView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    ObjContextMenu.Show(sysDataGridCalendarView, l_CellRect.X + e.X, l_CellRect.Y + e.Y);
                }
            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, "sysDataGridCalendarView_CellMouseClick", objExp);
            }
        }

        /// <summary>
        /// Paints the control.
        /// </summary>
        /// <param name="pe">The argument is used PaintEventArgs.</param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // Calling the base class OnPaint
            base.OnPaint(pe);
        }

        #endregion METHOD
    }
}

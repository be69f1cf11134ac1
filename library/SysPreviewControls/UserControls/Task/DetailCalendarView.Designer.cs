namespace SysPreviewControls.UserControls.Task
{
    partial class DetailCalendarView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailCalendarView));
            this.tableLayoutPanel_Main = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayout_TagList = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStrip_Tag = new System.Windows.Forms.ToolStrip();
            this.lbl_Header_Tag = new System.Windows.Forms.Label();
            this.pnlSubject = new System.Windows.Forms.Panel();
            this.lblSubject = new System.Windows.Forms.Label();
            this.pnlSeperator1 = new System.Windows.Forms.Panel();
            this.lblSeperator1 = new System.Windows.Forms.Label();
            this.pnlSubjectTextBox = new System.Windows.Forms.Panel();
            this.textBox_Subject = new Tarro.Windows.Forms.RichTextBox();
            this.pnlReminder = new System.Windows.Forms.Panel();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.pnlReminderDate = new System.Windows.Forms.Panel();
            this.tblLayoutPnl_EndTime = new System.Windows.Forms.TableLayoutPanel();
            this.txtBox_EndDate = new Tarro.Windows.Forms.RichTextBox();
            this.dateTimePicker_EndDate = new System.Windows.Forms.DateTimePicker();
            this.pnlReminderTime = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtBox_EndTime = new Tarro.Windows.Forms.RichTextBox();
            this.comboBox_EndTime = new System.Windows.Forms.ComboBox();
            this.pnlDueDate = new System.Windows.Forms.Panel();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.pnlDueDateComboBox = new System.Windows.Forms.Panel();
            this.tblLayoutPnl_StartTime = new System.Windows.Forms.TableLayoutPanel();
            this.txtBox_StartTime = new Tarro.Windows.Forms.RichTextBox();
            this.dateTimePicker_StartDate = new System.Windows.Forms.DateTimePicker();
            this.pnlPriority = new System.Windows.Forms.Panel();
            this.tblLayoutPnl_StrtTime = new System.Windows.Forms.TableLayoutPanel();
            this.txtBox_StrtTime = new Tarro.Windows.Forms.RichTextBox();
            this.comboBox_StartTime = new System.Windows.Forms.ComboBox();
            this.pnlSeperator2 = new System.Windows.Forms.Panel();
            this.lblSeperator2 = new System.Windows.Forms.Label();
            this.pnlRecurrenceString = new System.Windows.Forms.Panel();
            this.textBox_Recurrence = new Tarro.Windows.Forms.RichTextBox();
            this.pnlRecurrence = new System.Windows.Forms.Panel();
            this.lblRecurrence = new System.Windows.Forms.Label();
            this.pnlAttachment = new System.Windows.Forms.Panel();
            this.lblAttachment = new System.Windows.Forms.Label();
            this.pnlAttachmentNames = new System.Windows.Forms.Panel();
            this.flowLayoutPanel_Attachments = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStrip_Attachments = new System.Windows.Forms.ToolStrip();
            this.pnlLocation = new System.Windows.Forms.Panel();
            this.lblLocation = new System.Windows.Forms.Label();
            this.pnlLocationTextBox = new System.Windows.Forms.Panel();
            this.txtBox_Location = new Tarro.Windows.Forms.RichTextBox();
            this.comboBox_Location = new System.Windows.Forms.ComboBox();
            this.pnlAllDayEvent = new System.Windows.Forms.Panel();
            this.checkBox_AllDayEvent = new System.Windows.Forms.CheckBox();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.webBrowser_Body = new System.Windows.Forms.WebBrowser();
            this.richTextBox_msg = new Tarro.Windows.Forms.RichTextBox();
            this.TblLayoutPnlDueDate = new System.Windows.Forms.TableLayoutPanel();
            this.dueDateTxtBox = new System.Windows.Forms.TextBox();
            this.dateTimePicker_DueDate = new System.Windows.Forms.DateTimePicker();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_Main.SuspendLayout();
            this.flowLayout_TagList.SuspendLayout();
            this.toolStrip_Tag.SuspendLayout();
            this.pnlSubject.SuspendLayout();
            this.pnlSeperator1.SuspendLayout();
            this.pnlSubjectTextBox.SuspendLayout();
            this.pnlReminder.SuspendLayout();
            this.pnlReminderDate.SuspendLayout();
            this.tblLayoutPnl_EndTime.SuspendLayout();
            this.pnlReminderTime.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlDueDate.SuspendLayout();
            this.pnlDueDateComboBox.SuspendLayout();
            this.tblLayoutPnl_StartTime.SuspendLayout();
            this.pnlPriority.SuspendLayout();
            this.tblLayoutPnl_StrtTime.SuspendLayout();
            this.pnlSeperator2.SuspendLayout();
            this.pnlRecurrenceString.SuspendLayout();
            this.pnlRecurrence.SuspendLayout();
            this.pnlAttachment.SuspendLayout();
            this.pnlAttachmentNames.SuspendLayout();
            this.flowLayoutPanel_Attachments.SuspendLayout();
            this.pnlLocation.SuspendLayout();
            this.pnlLocationTextBox.SuspendLayout();
            this.pnlAllDayEvent.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.TblLayoutPnlDueDate.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Main
            // 
            this.tableLayoutPanel_Main.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tableLayoutPanel_Main.ColumnCount = 4;
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_Main.Controls.Add(this.pnlSubject, 0, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlSeperator1, 0, 2);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlSubjectTextBox, 1, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlReminder, 0, 5);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlReminderDate, 1, 5);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlReminderTime, 2, 5);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlDueDate, 0, 3);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlDueDateComboBox, 1, 3);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlPriority, 2, 3);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlSeperator2, 0, 4);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlRecurrenceString, 1, 6);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlRecurrence, 0, 6);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlAttachment, 0, 8);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlAttachmentNames, 1, 8);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlLocation, 0, 1);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlLocationTextBox, 1, 1);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlAllDayEvent, 3, 3);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlBody, 0, 9);
            this.tableLayoutPanel_Main.Controls.Add(this.panel1, 0, 7);
            this.tableLayoutPanel_Main.Controls.Add(this.panel2, 1, 7);
            this.tableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            this.tableLayoutPanel_Main.RowCount = 10;
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.Size = new System.Drawing.Size(675, 487);
            this.tableLayoutPanel_Main.TabIndex = 0;
            // 
            // flowLayout_TagList
            // 
            this.flowLayout_TagList.Controls.Add(this.toolStrip_Tag);
            this.flowLayout_TagList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayout_TagList.Location = new System.Drawing.Point(0, 0);
            this.flowLayout_TagList.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayout_TagList.Name = "flowLayout_TagList";
            this.flowLayout_TagList.Size = new System.Drawing.Size(595, 22);
            this.flowLayout_TagList.TabIndex = 32;
            // 
            // toolStrip_Tag
            // 
            this.toolStrip_Tag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.toolStrip_Tag.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip_Tag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1});
            this.toolStrip_Tag.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip_Tag.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_Tag.Name = "toolStrip_Tag";
            this.toolStrip_Tag.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip_Tag.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip_Tag.Size = new System.Drawing.Size(23, 23);
            this.toolStrip_Tag.TabIndex = 0;
            this.toolStrip_Tag.Text = "toolStrip1";
            // 
            // lbl_Header_Tag
            // 
            this.lbl_Header_Tag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Header_Tag.AutoSize = true;
            this.lbl_Header_Tag.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Header_Tag.Location = new System.Drawing.Point(2, 5);
            this.lbl_Header_Tag.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Header_Tag.Name = "lbl_Header_Tag";
            this.lbl_Header_Tag.Size = new System.Drawing.Size(51, 13);
            this.lbl_Header_Tag.TabIndex = 31;
            this.lbl_Header_Tag.Text = "Tag List :";
            // 
            // pnlSubject
            // 
            this.pnlSubject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlSubject.Controls.Add(this.lblSubject);
            this.pnlSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubject.Location = new System.Drawing.Point(0, 0);
            this.pnlSubject.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSubject.Name = "pnlSubject";
            this.pnlSubject.Size = new System.Drawing.Size(80, 29);
            this.pnlSubject.TabIndex = 0;
            // 
            // lblSubject
            // 
            this.lblSubject.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(2, 4);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(49, 13);
            this.lblSubject.TabIndex = 0;
            this.lblSubject.Text = "Subject :";
            // 
            // pnlSeperator1
            // 
            this.pnlSeperator1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlSeperator1, 4);
            this.pnlSeperator1.Controls.Add(this.lblSeperator1);
            this.pnlSeperator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSeperator1.Location = new System.Drawing.Point(0, 62);
            this.pnlSeperator1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSeperator1.Name = "pnlSeperator1";
            this.pnlSeperator1.Size = new System.Drawing.Size(675, 19);
            this.pnlSeperator1.TabIndex = 22;
            // 
            // lblSeperator1
            // 
            this.lblSeperator1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSeperator1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(141)))), ((int)(((byte)(197)))));
            this.lblSeperator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSeperator1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(141)))), ((int)(((byte)(197)))));
            this.lblSeperator1.Location = new System.Drawing.Point(6, 9);
            this.lblSeperator1.Name = "lblSeperator1";
            this.lblSeperator1.Size = new System.Drawing.Size(35, 2);
            this.lblSeperator1.TabIndex = 1;
            this.lblSeperator1.Text = "label1";
            // 
            // pnlSubjectTextBox
            // 
            this.pnlSubjectTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlSubjectTextBox, 3);
            this.pnlSubjectTextBox.Controls.Add(this.textBox_Subject);
            this.pnlSubjectTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubjectTextBox.Location = new System.Drawing.Point(80, 0);
            this.pnlSubjectTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSubjectTextBox.Name = "pnlSubjectTextBox";
            this.pnlSubjectTextBox.Size = new System.Drawing.Size(595, 29);
            this.pnlSubjectTextBox.TabIndex = 15;
            // 
            // textBox_Subject
            // 
            this.textBox_Subject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Subject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.textBox_Subject.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Subject.Location = new System.Drawing.Point(4, 4);
            this.textBox_Subject.Name = "textBox_Subject";
            this.textBox_Subject.ReadOnly = true;
            this.textBox_Subject.Size = new System.Drawing.Size(588, 13);
            this.textBox_Subject.TabIndex = 0;
            this.textBox_Subject.Text = "";
            // 
            // pnlReminder
            // 
            this.pnlReminder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlReminder.Controls.Add(this.lblEndTime);
            this.pnlReminder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReminder.Location = new System.Drawing.Point(0, 130);
            this.pnlReminder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlReminder.Name = "pnlReminder";
            this.pnlReminder.Size = new System.Drawing.Size(80, 32);
            this.pnlReminder.TabIndex = 16;
            // 
            // lblEndTime
            // 
            this.lblEndTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Location = new System.Drawing.Point(3, 6);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(58, 13);
            this.lblEndTime.TabIndex = 3;
            this.lblEndTime.Text = "End Time :";
            // 
            // pnlReminderDate
            // 
            this.pnlReminderDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlReminderDate.Controls.Add(this.tblLayoutPnl_EndTime);
            this.pnlReminderDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReminderDate.Location = new System.Drawing.Point(80, 130);
            this.pnlReminderDate.Margin = new System.Windows.Forms.Padding(0);
            this.pnlReminderDate.Name = "pnlReminderDate";
            this.pnlReminderDate.Size = new System.Drawing.Size(198, 32);
            this.pnlReminderDate.TabIndex = 17;
            // 
            // tblLayoutPnl_EndTime
            // 
            this.tblLayoutPnl_EndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblLayoutPnl_EndTime.ColumnCount = 2;
            this.tblLayoutPnl_EndTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutPnl_EndTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblLayoutPnl_EndTime.Controls.Add(this.txtBox_EndDate, 0, 0);
            this.tblLayoutPnl_EndTime.Controls.Add(this.dateTimePicker_EndDate, 1, 0);
            this.tblLayoutPnl_EndTime.Location = new System.Drawing.Point(4, 5);
            this.tblLayoutPnl_EndTime.Margin = new System.Windows.Forms.Padding(0);
            this.tblLayoutPnl_EndTime.Name = "tblLayoutPnl_EndTime";
            this.tblLayoutPnl_EndTime.RowCount = 1;
            this.tblLayoutPnl_EndTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutPnl_EndTime.Size = new System.Drawing.Size(193, 23);
            this.tblLayoutPnl_EndTime.TabIndex = 1;
            // 
            // txtBox_EndDate
            // 
            this.txtBox_EndDate.BackColor = System.Drawing.Color.White;
            this.txtBox_EndDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox_EndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBox_EndDate.Location = new System.Drawing.Point(0, 0);
            this.txtBox_EndDate.Margin = new System.Windows.Forms.Padding(0);
            this.txtBox_EndDate.Name = "txtBox_EndDate";
            this.txtBox_EndDate.ReadOnly = true;
            this.txtBox_EndDate.Size = new System.Drawing.Size(173, 23);
            this.txtBox_EndDate.TabIndex = 1;
            this.txtBox_EndDate.Text = "";
            // 
            // dateTimePicker_EndDate
            // 
            this.dateTimePicker_EndDate.CustomFormat = "ddd M\'/\'d\'/\'yyyy";
            this.dateTimePicker_EndDate.Enabled = false;
            this.dateTimePicker_EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_EndDate.Location = new System.Drawing.Point(173, 0);
            this.dateTimePicker_EndDate.Margin = new System.Windows.Forms.Padding(0);
            this.dateTimePicker_EndDate.Name = "dateTimePicker_EndDate";
            this.dateTimePicker_EndDate.Size = new System.Drawing.Size(16, 20);
            this.dateTimePicker_EndDate.TabIndex = 0;
            // 
            // pnlReminderTime
            // 
            this.pnlReminderTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlReminderTime.Controls.Add(this.tableLayoutPanel1);
            this.pnlReminderTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReminderTime.Location = new System.Drawing.Point(278, 130);
            this.pnlReminderTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlReminderTime.Name = "pnlReminderTime";
            this.pnlReminderTime.Size = new System.Drawing.Size(198, 32);
            this.pnlReminderTime.TabIndex = 18;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.txtBox_EndTime, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_EndTime, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(192, 23);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // txtBox_EndTime
            // 
            this.txtBox_EndTime.BackColor = System.Drawing.Color.White;
            this.txtBox_EndTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox_EndTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBox_EndTime.Location = new System.Drawing.Point(0, 0);
            this.txtBox_EndTime.Margin = new System.Windows.Forms.Padding(0);
            this.txtBox_EndTime.Name = "txtBox_EndTime";
            this.txtBox_EndTime.ReadOnly = true;
            this.txtBox_EndTime.Size = new System.Drawing.Size(172, 23);
            this.txtBox_EndTime.TabIndex = 3;
            this.txtBox_EndTime.Text = "";
            // 
            // comboBox_EndTime
            // 
            this.comboBox_EndTime.BackColor = System.Drawing.Color.White;
            this.comboBox_EndTime.DropDownHeight = 1;
            this.comboBox_EndTime.DropDownWidth = 16;
            this.comboBox_EndTime.Enabled = false;
            this.comboBox_EndTime.FormattingEnabled = true;
            this.comboBox_EndTime.IntegralHeight = false;
            this.comboBox_EndTime.Location = new System.Drawing.Point(172, 0);
            this.comboBox_EndTime.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_EndTime.MaxDropDownItems = 1;
            this.comboBox_EndTime.Name = "comboBox_EndTime";
            this.comboBox_EndTime.Size = new System.Drawing.Size(16, 21);
            this.comboBox_EndTime.TabIndex = 1;
            // 
            // pnlDueDate
            // 
            this.pnlDueDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlDueDate.Controls.Add(this.lblStartTime);
            this.pnlDueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDueDate.Location = new System.Drawing.Point(0, 81);
            this.pnlDueDate.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDueDate.Name = "pnlDueDate";
            this.pnlDueDate.Size = new System.Drawing.Size(80, 29);
            this.pnlDueDate.TabIndex = 5;
            // 
            // lblStartTime
            // 
            this.lblStartTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Location = new System.Drawing.Point(3, 4);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(61, 13);
            this.lblStartTime.TabIndex = 2;
            this.lblStartTime.Text = "Start Time :";
            // 
            // pnlDueDateComboBox
            // 
            this.pnlDueDateComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlDueDateComboBox.Controls.Add(this.tblLayoutPnl_StartTime);
            this.pnlDueDateComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDueDateComboBox.Location = new System.Drawing.Point(80, 81);
            this.pnlDueDateComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDueDateComboBox.Name = "pnlDueDateComboBox";
            this.pnlDueDateComboBox.Size = new System.Drawing.Size(198, 29);
            this.pnlDueDateComboBox.TabIndex = 7;
            // 
            // tblLayoutPnl_StartTime
            // 
            this.tblLayoutPnl_StartTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblLayoutPnl_StartTime.ColumnCount = 2;
            this.tblLayoutPnl_StartTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutPnl_StartTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblLayoutPnl_StartTime.Controls.Add(this.txtBox_StartTime, 0, 0);
            this.tblLayoutPnl_StartTime.Controls.Add(this.dateTimePicker_StartDate, 1, 0);
            this.tblLayoutPnl_StartTime.Location = new System.Drawing.Point(4, 4);
            this.tblLayoutPnl_StartTime.Margin = new System.Windows.Forms.Padding(0);
            this.tblLayoutPnl_StartTime.Name = "tblLayoutPnl_StartTime";
            this.tblLayoutPnl_StartTime.RowCount = 1;
            this.tblLayoutPnl_StartTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutPnl_StartTime.Size = new System.Drawing.Size(194, 23);
            this.tblLayoutPnl_StartTime.TabIndex = 0;
            // 
            // txtBox_StartTime
            // 
            this.txtBox_StartTime.BackColor = System.Drawing.Color.White;
            this.txtBox_StartTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox_StartTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBox_StartTime.Location = new System.Drawing.Point(0, 0);
            this.txtBox_StartTime.Margin = new System.Windows.Forms.Padding(0);
            this.txtBox_StartTime.Name = "txtBox_StartTime";
            this.txtBox_StartTime.ReadOnly = true;
            this.txtBox_StartTime.Size = new System.Drawing.Size(174, 23);
            this.txtBox_StartTime.TabIndex = 1;
            this.txtBox_StartTime.Text = "";
            // 
            // dateTimePicker_StartDate
            // 
            this.dateTimePicker_StartDate.CalendarTrailingForeColor = System.Drawing.SystemColors.ControlText;
            this.dateTimePicker_StartDate.CustomFormat = "ddd M\'/\'d\'/\'yyyy";
            this.dateTimePicker_StartDate.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.dateTimePicker_StartDate.Enabled = false;
            this.dateTimePicker_StartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_StartDate.Location = new System.Drawing.Point(174, 0);
            this.dateTimePicker_StartDate.Margin = new System.Windows.Forms.Padding(0);
            this.dateTimePicker_StartDate.Name = "dateTimePicker_StartDate";
            this.dateTimePicker_StartDate.Size = new System.Drawing.Size(16, 20);
            this.dateTimePicker_StartDate.TabIndex = 0;
            // 
            // pnlPriority
            // 
            this.pnlPriority.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlPriority.Controls.Add(this.tblLayoutPnl_StrtTime);
            this.pnlPriority.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPriority.Location = new System.Drawing.Point(278, 81);
            this.pnlPriority.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPriority.Name = "pnlPriority";
            this.pnlPriority.Size = new System.Drawing.Size(198, 29);
            this.pnlPriority.TabIndex = 9;
            // 
            // tblLayoutPnl_StrtTime
            // 
            this.tblLayoutPnl_StrtTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblLayoutPnl_StrtTime.ColumnCount = 2;
            this.tblLayoutPnl_StrtTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutPnl_StrtTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblLayoutPnl_StrtTime.Controls.Add(this.txtBox_StrtTime, 0, 0);
            this.tblLayoutPnl_StrtTime.Controls.Add(this.comboBox_StartTime, 1, 0);
            this.tblLayoutPnl_StrtTime.Location = new System.Drawing.Point(5, 4);
            this.tblLayoutPnl_StrtTime.Name = "tblLayoutPnl_StrtTime";
            this.tblLayoutPnl_StrtTime.RowCount = 1;
            this.tblLayoutPnl_StrtTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutPnl_StrtTime.Size = new System.Drawing.Size(192, 23);
            this.tblLayoutPnl_StrtTime.TabIndex = 1;
            // 
            // txtBox_StrtTime
            // 
            this.txtBox_StrtTime.BackColor = System.Drawing.Color.White;
            this.txtBox_StrtTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox_StrtTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBox_StrtTime.Location = new System.Drawing.Point(0, 0);
            this.txtBox_StrtTime.Margin = new System.Windows.Forms.Padding(0);
            this.txtBox_StrtTime.Name = "txtBox_StrtTime";
            this.txtBox_StrtTime.ReadOnly = true;
            this.txtBox_StrtTime.Size = new System.Drawing.Size(172, 23);
            this.txtBox_StrtTime.TabIndex = 2;
            this.txtBox_StrtTime.Text = "";
            // 
            // comboBox_StartTime
            // 
            this.comboBox_StartTime.BackColor = System.Drawing.Color.White;
            this.comboBox_StartTime.DropDownHeight = 1;
            this.comboBox_StartTime.DropDownWidth = 16;
            this.comboBox_StartTime.Enabled = false;
            this.comboBox_StartTime.FormattingEnabled = true;
            this.comboBox_StartTime.IntegralHeight = false;
            this.comboBox_StartTime.Location = new System.Drawing.Point(172, 0);
            this.comboBox_StartTime.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_StartTime.Name = "comboBox_StartTime";
            this.comboBox_StartTime.Size = new System.Drawing.Size(16, 21);
            this.comboBox_StartTime.TabIndex = 0;
            // 
            // pnlSeperator2
            // 
            this.pnlSeperator2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlSeperator2, 4);
            this.pnlSeperator2.Controls.Add(this.lblSeperator2);
            this.pnlSeperator2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSeperator2.Location = new System.Drawing.Point(0, 110);
            this.pnlSeperator2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSeperator2.Name = "pnlSeperator2";
            this.pnlSeperator2.Size = new System.Drawing.Size(675, 20);
            this.pnlSeperator2.TabIndex = 23;
            // 
            // lblSeperator2
            // 
            this.lblSeperator2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSeperator2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(141)))), ((int)(((byte)(197)))));
            this.lblSeperator2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSeperator2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(141)))), ((int)(((byte)(197)))));
            this.lblSeperator2.Location = new System.Drawing.Point(6, 9);
            this.lblSeperator2.Name = "lblSeperator2";
            this.lblSeperator2.Size = new System.Drawing.Size(35, 2);
            this.lblSeperator2.TabIndex = 0;
            this.lblSeperator2.Text = "label1";
            // 
            // pnlRecurrenceString
            // 
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlRecurrenceString, 3);
            this.pnlRecurrenceString.Controls.Add(this.textBox_Recurrence);
            this.pnlRecurrenceString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRecurrenceString.Location = new System.Drawing.Point(80, 162);
            this.pnlRecurrenceString.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRecurrenceString.Name = "pnlRecurrenceString";
            this.pnlRecurrenceString.Size = new System.Drawing.Size(595, 29);
            this.pnlRecurrenceString.TabIndex = 24;
            // 
            // textBox_Recurrence
            // 
            this.textBox_Recurrence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Recurrence.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.textBox_Recurrence.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Recurrence.Location = new System.Drawing.Point(4, 4);
            this.textBox_Recurrence.Name = "textBox_Recurrence";
            this.textBox_Recurrence.ReadOnly = true;
            this.textBox_Recurrence.Size = new System.Drawing.Size(588, 20);
            this.textBox_Recurrence.TabIndex = 0;
            this.textBox_Recurrence.Text = "";
            // 
            // pnlRecurrence
            // 
            this.pnlRecurrence.Controls.Add(this.lblRecurrence);
            this.pnlRecurrence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRecurrence.Location = new System.Drawing.Point(0, 162);
            this.pnlRecurrence.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRecurrence.Name = "pnlRecurrence";
            this.pnlRecurrence.Size = new System.Drawing.Size(80, 29);
            this.pnlRecurrence.TabIndex = 25;
            // 
            // lblRecurrence
            // 
            this.lblRecurrence.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRecurrence.AutoSize = true;
            this.lblRecurrence.Location = new System.Drawing.Point(2, 4);
            this.lblRecurrence.Name = "lblRecurrence";
            this.lblRecurrence.Size = new System.Drawing.Size(69, 13);
            this.lblRecurrence.TabIndex = 0;
            this.lblRecurrence.Text = "Recurrence :";
            // 
            // pnlAttachment
            // 
            this.pnlAttachment.Controls.Add(this.lblAttachment);
            this.pnlAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAttachment.Location = new System.Drawing.Point(0, 213);
            this.pnlAttachment.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAttachment.Name = "pnlAttachment";
            this.pnlAttachment.Size = new System.Drawing.Size(80, 20);
            this.pnlAttachment.TabIndex = 26;
            // 
            // lblAttachment
            // 
            this.lblAttachment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAttachment.AutoSize = true;
            this.lblAttachment.Location = new System.Drawing.Point(1, -1);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.Size = new System.Drawing.Size(75, 13);
            this.lblAttachment.TabIndex = 0;
            this.lblAttachment.Text = " Attachments :";
            // 
            // pnlAttachmentNames
            // 
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlAttachmentNames, 3);
            this.pnlAttachmentNames.Controls.Add(this.flowLayoutPanel_Attachments);
            this.pnlAttachmentNames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAttachmentNames.Location = new System.Drawing.Point(80, 213);
            this.pnlAttachmentNames.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAttachmentNames.Name = "pnlAttachmentNames";
            this.pnlAttachmentNames.Size = new System.Drawing.Size(595, 20);
            this.pnlAttachmentNames.TabIndex = 27;
            // 
            // flowLayoutPanel_Attachments
            // 
            this.flowLayoutPanel_Attachments.AutoScroll = true;
            this.flowLayoutPanel_Attachments.Controls.Add(this.toolStrip_Attachments);
            this.flowLayoutPanel_Attachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_Attachments.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel_Attachments.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel_Attachments.Name = "flowLayoutPanel_Attachments";
            this.flowLayoutPanel_Attachments.Size = new System.Drawing.Size(595, 20);
            this.flowLayoutPanel_Attachments.TabIndex = 0;
            // 
            // toolStrip_Attachments
            // 
            this.toolStrip_Attachments.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip_Attachments.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip_Attachments.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip_Attachments.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_Attachments.Name = "toolStrip_Attachments";
            this.toolStrip_Attachments.Size = new System.Drawing.Size(1, 0);
            this.toolStrip_Attachments.TabIndex = 0;
            this.toolStrip_Attachments.Text = "toolStrip1";
            // 
            // pnlLocation
            // 
            this.pnlLocation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlLocation.Controls.Add(this.lblLocation);
            this.pnlLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLocation.Location = new System.Drawing.Point(0, 29);
            this.pnlLocation.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLocation.Name = "pnlLocation";
            this.pnlLocation.Size = new System.Drawing.Size(80, 33);
            this.pnlLocation.TabIndex = 1;
            // 
            // lblLocation
            // 
            this.lblLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(3, 6);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(54, 13);
            this.lblLocation.TabIndex = 1;
            this.lblLocation.Text = "Location :";
            // 
            // pnlLocationTextBox
            // 
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlLocationTextBox, 3);
            this.pnlLocationTextBox.Controls.Add(this.txtBox_Location);
            this.pnlLocationTextBox.Controls.Add(this.comboBox_Location);
            this.pnlLocationTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLocationTextBox.Location = new System.Drawing.Point(80, 29);
            this.pnlLocationTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLocationTextBox.Name = "pnlLocationTextBox";
            this.pnlLocationTextBox.Size = new System.Drawing.Size(595, 33);
            this.pnlLocationTextBox.TabIndex = 28;
            // 
            // txtBox_Location
            // 
            this.txtBox_Location.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.txtBox_Location.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox_Location.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtBox_Location.Location = new System.Drawing.Point(3, 6);
            this.txtBox_Location.Name = "txtBox_Location";
            this.txtBox_Location.ReadOnly = true;
            this.txtBox_Location.Size = new System.Drawing.Size(584, 20);
            this.txtBox_Location.TabIndex = 2;
            this.txtBox_Location.Text = "";
            // 
            // comboBox_Location
            // 
            this.comboBox_Location.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_Location.Enabled = false;
            this.comboBox_Location.Location = new System.Drawing.Point(4, 6);
            this.comboBox_Location.Name = "comboBox_Location";
            this.comboBox_Location.Size = new System.Drawing.Size(588, 21);
            this.comboBox_Location.TabIndex = 1;
            this.comboBox_Location.Visible = false;
            this.comboBox_Location.SelectedIndexChanged += new System.EventHandler(this.comboBox_Location_SelectedIndexChanged);
            // 
            // pnlAllDayEvent
            // 
            this.pnlAllDayEvent.Controls.Add(this.checkBox_AllDayEvent);
            this.pnlAllDayEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAllDayEvent.Location = new System.Drawing.Point(476, 81);
            this.pnlAllDayEvent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAllDayEvent.Name = "pnlAllDayEvent";
            this.pnlAllDayEvent.Size = new System.Drawing.Size(199, 29);
            this.pnlAllDayEvent.TabIndex = 29;
            // 
            // checkBox_AllDayEvent
            // 
            this.checkBox_AllDayEvent.AutoSize = true;
            this.checkBox_AllDayEvent.Enabled = false;
            this.checkBox_AllDayEvent.Location = new System.Drawing.Point(4, 6);
            this.checkBox_AllDayEvent.Name = "checkBox_AllDayEvent";
            this.checkBox_AllDayEvent.Size = new System.Drawing.Size(87, 17);
            this.checkBox_AllDayEvent.TabIndex = 0;
            this.checkBox_AllDayEvent.Text = "All day event";
            this.checkBox_AllDayEvent.UseVisualStyleBackColor = true;
            // 
            // pnlBody
            // 
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlBody, 4);
            this.pnlBody.Controls.Add(this.webBrowser_Body);
            this.pnlBody.Controls.Add(this.richTextBox_msg);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(3, 236);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(669, 248);
            this.pnlBody.TabIndex = 30;
            // 
            // webBrowser_Body
            // 
            this.webBrowser_Body.CausesValidation = false;
            this.webBrowser_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser_Body.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser_Body.Location = new System.Drawing.Point(0, 0);
            this.webBrowser_Body.Margin = new System.Windows.Forms.Padding(0);
            this.webBrowser_Body.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser_Body.Name = "webBrowser_Body";
            this.webBrowser_Body.ScriptErrorsSuppressed = true;
            this.webBrowser_Body.Size = new System.Drawing.Size(669, 248);
            this.webBrowser_Body.TabIndex = 22;
            this.webBrowser_Body.Visible = false;
            this.webBrowser_Body.WebBrowserShortcutsEnabled = false;
            // 
            // richTextBox_msg
            // 
            this.richTextBox_msg.BackColor = System.Drawing.Color.White;
            this.richTextBox_msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_msg.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_msg.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBox_msg.Name = "richTextBox_msg";
            this.richTextBox_msg.ReadOnly = true;
            this.richTextBox_msg.Size = new System.Drawing.Size(669, 248);
            this.richTextBox_msg.TabIndex = 21;
            this.richTextBox_msg.Text = "";
            // 
            // TblLayoutPnlDueDate
            // 
            this.TblLayoutPnlDueDate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TblLayoutPnlDueDate.ColumnCount = 2;
            this.TblLayoutPnlDueDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TblLayoutPnlDueDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.TblLayoutPnlDueDate.Controls.Add(this.dueDateTxtBox, 0, 0);
            this.TblLayoutPnlDueDate.Location = new System.Drawing.Point(0, 0);
            this.TblLayoutPnlDueDate.Name = "TblLayoutPnlDueDate";
            this.TblLayoutPnlDueDate.RowCount = 1;
            this.TblLayoutPnlDueDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TblLayoutPnlDueDate.Size = new System.Drawing.Size(200, 100);
            this.TblLayoutPnlDueDate.TabIndex = 0;
            // 
            // dueDateTxtBox
            // 
            this.dueDateTxtBox.BackColor = System.Drawing.Color.White;
            this.dueDateTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dueDateTxtBox.Location = new System.Drawing.Point(0, 0);
            this.dueDateTxtBox.Margin = new System.Windows.Forms.Padding(0);
            this.dueDateTxtBox.Name = "dueDateTxtBox";
            this.dueDateTxtBox.ReadOnly = true;
            this.dueDateTxtBox.Size = new System.Drawing.Size(183, 20);
            this.dueDateTxtBox.TabIndex = 2;
            // 
            // dateTimePicker_DueDate
            // 
            this.dateTimePicker_DueDate.CustomFormat = "ddd M\'/\'d\'/\'yyyy";
            this.dateTimePicker_DueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePicker_DueDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_DueDate.Location = new System.Drawing.Point(218, 0);
            this.dateTimePicker_DueDate.Margin = new System.Windows.Forms.Padding(0);
            this.dateTimePicker_DueDate.Name = "dateTimePicker_DueDate";
            this.dateTimePicker_DueDate.Size = new System.Drawing.Size(17, 20);
            this.dateTimePicker_DueDate.TabIndex = 0;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_Header_Tag);
            this.panel1.Location = new System.Drawing.Point(0, 191);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(80, 22);
            this.panel1.TabIndex = 33;
            // 
            // panel2
            // 
            this.tableLayoutPanel_Main.SetColumnSpan(this.panel2, 3);
            this.panel2.Controls.Add(this.flowLayout_TagList);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(80, 191);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(595, 22);
            this.panel2.TabIndex = 34;
            // 
            // DetailCalendarView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel_Main);
            this.Name = "DetailCalendarView";
            this.Size = new System.Drawing.Size(675, 487);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DetailCalendarView_Paint);
            this.Resize += new System.EventHandler(this.DetailCalendarView_Resize_1);
            this.tableLayoutPanel_Main.ResumeLayout(false);
            this.flowLayout_TagList.ResumeLayout(false);
            this.flowLayout_TagList.PerformLayout();
            this.toolStrip_Tag.ResumeLayout(false);
            this.toolStrip_Tag.PerformLayout();
            this.pnlSubject.ResumeLayout(false);
            this.pnlSubject.PerformLayout();
            this.pnlSeperator1.ResumeLayout(false);
            this.pnlSubjectTextBox.ResumeLayout(false);
            this.pnlReminder.ResumeLayout(false);
            this.pnlReminder.PerformLayout();
            this.pnlReminderDate.ResumeLayout(false);
            this.tblLayoutPnl_EndTime.ResumeLayout(false);
            this.pnlReminderTime.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlDueDate.ResumeLayout(false);
            this.pnlDueDate.PerformLayout();
            this.pnlDueDateComboBox.ResumeLayout(false);
            this.tblLayoutPnl_StartTime.ResumeLayout(false);
            this.pnlPriority.ResumeLayout(false);
            this.tblLayoutPnl_StrtTime.ResumeLayout(false);
            this.pnlSeperator2.ResumeLayout(false);
            this.pnlRecurrenceString.ResumeLayout(false);
            this.pnlRecurrence.ResumeLayout(false);
            this.pnlRecurrence.PerformLayout();
            this.pnlAttachment.ResumeLayout(false);
            this.pnlAttachment.PerformLayout();
            this.pnlAttachmentNames.ResumeLayout(false);
            this.flowLayoutPanel_Attachments.ResumeLayout(false);
            this.flowLayoutPanel_Attachments.PerformLayout();
            this.pnlLocation.ResumeLayout(false);
            this.pnlLocation.PerformLayout();
            this.pnlLocationTextBox.ResumeLayout(false);
            this.pnlAllDayEvent.ResumeLayout(false);
            this.pnlAllDayEvent.PerformLayout();
            this.pnlBody.ResumeLayout(false);
            this.TblLayoutPnlDueDate.ResumeLayout(false);
            this.TblLayoutPnlDueDate.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Main;
        private System.Windows.Forms.Panel pnlLocation;
        private System.Windows.Forms.Label lblLocation;
        private CG.Controls.Grid.DropDown.ExComboBox exComboBox_StartDate;
        private System.Windows.Forms.Panel pnlDueDate;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Panel pnlDueDateComboBox;
        private CG.Controls.Grid.DropDown.ExComboBox exComboBox_DueDate;
        private System.Windows.Forms.Panel pnlPriority;
        private CG.Controls.Grid.DropDown.ExComboBox exComboBox1;
        private CG.Controls.Grid.DropDown.ExComboBox exComboBox_Status;
        private System.Windows.Forms.Panel pnlSubjectTextBox;
        private Tarro.Windows.Forms.RichTextBox textBox_Subject;
        private System.Windows.Forms.Panel pnlReminder;
        private CG.Controls.Grid.Checkbox.ExCheckBox exCheckBox_Reminder;
        private System.Windows.Forms.Panel pnlReminderDate;
        private System.Windows.Forms.DateTimePicker dateTimePicker_EndDate;
        private CG.Controls.Grid.DropDown.ExComboBox exComboBox_ReminderTime;
        private System.Windows.Forms.Panel pnlReminderTime;
        private Tarro.Windows.Forms.RichTextBox richTextBox_msg;
        private System.Windows.Forms.DateTimePicker dateTimePicker_StartDate;
        private System.Windows.Forms.ComboBox comboBox_EndTime;
        private System.Windows.Forms.Panel pnlSeperator1;
        private System.Windows.Forms.Panel pnlSeperator2;
        private System.Windows.Forms.Label lblSeperator2;
        private System.Windows.Forms.Panel pnlSubject;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblSeperator1;
        private System.Windows.Forms.Panel pnlRecurrenceString;
        private Tarro.Windows.Forms.RichTextBox textBox_Recurrence;
        private System.Windows.Forms.Panel pnlRecurrence;
        private System.Windows.Forms.Label lblRecurrence;
        private System.Windows.Forms.Panel pnlAttachment;
        private System.Windows.Forms.Label lblAttachment;
        private System.Windows.Forms.Panel pnlAttachmentNames;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Attachments;
        private System.Windows.Forms.ToolStrip toolStrip_Attachments;
        private System.Windows.Forms.ComboBox comboBox_Location;
        private System.Windows.Forms.Panel pnlLocationTextBox;
        private System.Windows.Forms.ComboBox comboBox_StartTime;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.Panel pnlAllDayEvent;
        private System.Windows.Forms.CheckBox checkBox_AllDayEvent;
        private Tarro.Windows.Forms.RichTextBox txtBox_Location;
        private Tarro.Windows.Forms.RichTextBox txtBox_StartTime;
        private Tarro.Windows.Forms.RichTextBox txtBox_EndDate;
        private Tarro.Windows.Forms.RichTextBox txtBox_EndTime;
        private Tarro.Windows.Forms.RichTextBox txtBox_StrtTime;
        private System.Windows.Forms.TableLayoutPanel tblLayoutPnl_StartTime;
        private System.Windows.Forms.TableLayoutPanel TblLayoutPnlDueDate;
        private System.Windows.Forms.TextBox dueDateTxtBox;
        private System.Windows.Forms.DateTimePicker dateTimePicker_DueDate;
        private System.Windows.Forms.TableLayoutPanel tblLayoutPnl_EndTime;
        private System.Windows.Forms.TableLayoutPanel tblLayoutPnl_StrtTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlBody;
        public System.Windows.Forms.WebBrowser webBrowser_Body;
        private System.Windows.Forms.Label lbl_Header_Tag;
        private System.Windows.Forms.FlowLayoutPanel flowLayout_TagList;
        private System.Windows.Forms.ToolStrip toolStrip_Tag;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}

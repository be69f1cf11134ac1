using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SysFramework.Widgets.SysMessagingPreviewList.Calendar
{
    /// <summary>
    /// Kinds of grid columns.
    /// </summary>
    public enum ColumnType
    {
        Checkbox,
        Image,
        TextBox
    }

    /// <summary>
    /// Tables and grid columns of the calendar list.
    /// </summary>
    public static class DataStore
    {
        /// <summary>
        /// Empty table of the calendar list's fields.
        /// </summary>
        public static DataTable GetEmptyCalendarFieldsDT()
        {
            // CalendarPresenter.GetCalendarRow writes these names. Rename a column in both places
            // or filling a row throws.
            DataTable l_table = new DataTable("Calendar");
            l_table.Columns.Add("CheckItem", typeof(bool));
            l_table.Columns.Add("IsAttachment", typeof(Image));
            l_table.Columns.Add("Has Attachmnet", typeof(bool));
            l_table.Columns.Add("Subject", typeof(string));
            l_table.Columns.Add("Location", typeof(string));
            l_table.Columns.Add("StartDate", typeof(DateTime));
            l_table.Columns.Add("End", typeof(DateTime));
            l_table.Columns.Add("CalendarID", typeof(string));
            l_table.Columns.Add("FolderIDString", typeof(string));
            return l_table;
        }

        /// <summary>
        /// Adds a column of the kind given that shows the table column of that name.
        /// </summary>
        public static void AddColumnsToDataGridView(string p_name, string p_headerText, bool p_visible, ColumnType p_columnType, ref SysFramework.Tools.SysDataGridView.SysDataGridView p_grid)
        {
            DataGridViewColumn l_column;
            // Any value other than Checkbox or Image falls through to a text box column, including
            // an undefined enum value.
            if (p_columnType == ColumnType.Checkbox)
                l_column = new DataGridViewCheckBoxColumn();
            else if (p_columnType == ColumnType.Image)
                l_column = new DataGridViewImageColumn();
            else
                l_column = new DataGridViewTextBoxColumn();
            // Grid code finds this column by this Name through Columns[name].
            l_column.Name = p_name;
            l_column.HeaderText = p_headerText;
            l_column.Visible = p_visible;
            p_grid.Columns.Add(l_column);
        }

        /// <summary>
        /// Draws the image in the header of the column at that index.
        /// </summary>
        public static void AddImageToDataGridViewColumnHeader(int p_columnIndex, Image p_image, ref SysFramework.Tools.SysDataGridView.SysDataGridView p_grid)
        {
            // With no image no handler is attached, and the header keeps its default painting.
            if (p_image == null)
                return;
            // Each call attaches one more handler for the grid's lifetime. Two calls for the same
            // index draw the image twice.
            p_grid.CellPainting += delegate (object sender, DataGridViewCellPaintingEventArgs e)
            {
                // RowIndex -1 is the header row. A p_columnIndex of -1 would hit the top-left
                // corner cell.
                if (e.RowIndex == -1 && e.ColumnIndex == p_columnIndex)
                {
                    // Paints the background only, without the caption, so the image takes the
                    // caption's place. False means no selection colour.
                    e.PaintBackground(e.CellBounds, false);
                    // Centres the image. Example: a 40-wide cell and a 16-wide image give X + 12.
                    e.Graphics.DrawImage(p_image, e.CellBounds.X + (e.CellBounds.Width - p_image.Width) / 2, e.CellBounds.Y + (e.CellBounds.Height - p_image.Height) / 2);
                    // Without Handled the grid paints the header over the image.
                    e.Handled = true;
                }
            };
        }
    }
}

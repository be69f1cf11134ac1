using System;
using System.Data;
using System.Windows.Forms;

namespace SysFramework.Tools.SysDataGridView
{
    /// <summary>
    /// DataGridView in virtual mode over a DataTable: each cell shows the table's value of its column's name.
    /// </summary>
    public class SysDataGridView : DataGridView
    {
        private DataTable m_objDataSource;

        public SysDataGridView()
        {
            // In virtual mode cells hold no values; the grid asks OnCellValueNeeded for each one
            // as it is drawn.
            this.VirtualMode = true;
        }

        /// <summary>
        /// Rows shown at most; 0 shows all.
        /// </summary>
        public int PagingSize { get; set; }

        /// <summary>
        /// Sets the table whose rows the grid shows.
        /// </summary>
        public void SetVirtualDataSource(DataTable p_objDataTable)
        {
            m_objDataSource = p_objDataTable;
        }

        /// <summary>
        /// Shows the table's rows as they are now.
        /// </summary>
        public void UpdateSysGridView()
        {
            int l_rows = m_objDataSource == null ? 0 : m_objDataSource.Rows.Count;
            // E.g. 500 rows with PagingSize 100 shows 100; PagingSize 0 or less shows all 500.
            this.RowCount = PagingSize > 0 ? Math.Min(PagingSize, l_rows) : l_rows;
            this.Invalidate();
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            // Grid columns are matched by Name to table columns; a grid column with no table
            // column stays empty, as does any row past the table's end.
            if (m_objDataSource != null && e.RowIndex < m_objDataSource.Rows.Count && m_objDataSource.Columns.Contains(Columns[e.ColumnIndex].Name))
            {
                object l_value = m_objDataSource.Rows[e.RowIndex][Columns[e.ColumnIndex].Name];
                // DBNull becomes null so the column's NullValue is shown.
                e.Value = l_value == DBNull.Value ? null : l_value;
            }
            base.OnCellValueNeeded(e);
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            if (m_objDataSource != null && e.RowIndex < m_objDataSource.Rows.Count && m_objDataSource.Columns.Contains(Columns[e.ColumnIndex].Name))
                m_objDataSource.Rows[e.RowIndex][Columns[e.ColumnIndex].Name] = e.Value ?? DBNull.Value;
            base.OnCellValuePushed(e);
        }
    }
}

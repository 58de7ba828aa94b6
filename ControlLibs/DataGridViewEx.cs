using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FuncUtility;

namespace ControlLibs.DataGridViewEx
{
    /// <summary>
    /// 带合计行的表格: SummaryRowVisible时在表格下方显示一行, SummaryColumns所列各列显示本列所有行的合计;
    /// MergeColumnNames所列各列中上下相邻且值相同的单元格合并显示
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
        private string[] summaryColumns = new string[0];
        private bool summaryRowVisible;
        private Color summaryRowBackColor = Color.White;
        private int summaryRowSpace;
        private bool displaySumRowHeader;
        private string sumRowHeaderText = "合计";
        private bool sumRowHeaderTextBold;
        /// <summary>
        /// 合计行所在的面板, 与表格一起放在替代表格原位置的容器中
        /// </summary>
        private Panel summaryPanel;
        /// <summary>
        /// 只有一行的合计表格, 各列与本表格对齐
        /// </summary>
        private DataGridView summaryGrid;

        /// <summary>
        /// 合并显示相同值的列名, 可为null
        /// </summary>
        public List<string> MergeColumnNames { get; set; }

        /// <summary>
        /// 求合计的列名
        /// </summary>
        public string[] SummaryColumns
        {
            get { return summaryColumns; }
            set { summaryColumns = value ?? new string[0]; RefreshSummary(); }
        }

        public bool SummaryRowVisible
        {
            get { return summaryRowVisible; }
            set { summaryRowVisible = value; RefreshSummary(); }
        }

        public Color SummaryRowBackColor
        {
            get { return summaryRowBackColor; }
            set { summaryRowBackColor = value; RefreshSummary(); }
        }

        /// <summary>
        /// 表格与合计行之间的间距
        /// </summary>
        public int SummaryRowSpace
        {
            get { return summaryRowSpace; }
            set { summaryRowSpace = value; RefreshSummary(); }
        }

        /// <summary>
        /// 是否在合计行的行头显示SumRowHeaderText
        /// </summary>
        public bool DisplaySumRowHeader
        {
            get { return displaySumRowHeader; }
            set { displaySumRowHeader = value; RefreshSummary(); }
        }

        public string SumRowHeaderText
        {
            get { return sumRowHeaderText; }
            set { sumRowHeaderText = value; RefreshSummary(); }
        }

        public bool SumRowHeaderTextBold
        {
            get { return sumRowHeaderTextBold; }
            set { sumRowHeaderTextBold = value; RefreshSummary(); }
        }

        protected override void OnParentChanged(System.EventArgs e) { base.OnParentChanged(e); RefreshSummary(); }
        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e) { base.OnRowsAdded(e); RefreshSummary(); }
        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e) { base.OnRowsRemoved(e); RefreshSummary(); }
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e) { base.OnCellValueChanged(e); RefreshSummary(); }
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e) { base.OnDataBindingComplete(e); RefreshSummary(); }
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e) { base.OnColumnAdded(e); RefreshSummary(); }
        protected override void OnColumnRemoved(DataGridViewColumnEventArgs e) { base.OnColumnRemoved(e); RefreshSummary(); }
        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e) { base.OnColumnWidthChanged(e); RefreshSummary(); }
        protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e) { base.OnColumnDisplayIndexChanged(e); RefreshSummary(); }
        protected override void OnRowHeadersWidthChanged(System.EventArgs e) { base.OnRowHeadersWidthChanged(e); RefreshSummary(); }
        protected override void OnSizeChanged(System.EventArgs e) { base.OnSizeChanged(e); RefreshSummary(); }
        protected override void OnScroll(ScrollEventArgs e) { base.OnScroll(e); RefreshSummary(); }

        /// <summary>
        /// 按当前的列和数据重算并显示合计行
        /// </summary>
        private void RefreshSummary()
        {
            if (summaryPanel == null)
            {
                if (!summaryRowVisible || Parent == null)
                {
                    return;
                }
                CreateSummaryRow();
            }
            summaryPanel.Visible = summaryRowVisible;
            if (!summaryRowVisible)
            {
                return;
            }
            bool vScroll = VerticalScrollBar.Visible;
            summaryPanel.Padding = new Padding(0, summaryRowSpace, vScroll ? VerticalScrollBar.Width : 0, 0);
            summaryPanel.Height = RowTemplate.Height + summaryRowSpace + 2;
            summaryGrid.Font = Font;
            summaryGrid.RowHeadersVisible = RowHeadersVisible;
            summaryGrid.RowHeadersWidth = RowHeadersWidth;
            summaryGrid.DefaultCellStyle.BackColor = summaryRowBackColor;
            summaryGrid.DefaultCellStyle.SelectionBackColor = summaryRowBackColor;
            summaryGrid.DefaultCellStyle.SelectionForeColor = summaryGrid.DefaultCellStyle.ForeColor;
            if (summaryGrid.Columns.Count != Columns.Count)
            {
                summaryGrid.Rows.Clear();
                summaryGrid.Columns.Clear();
                foreach (DataGridViewColumn c in Columns)
                {
                    summaryGrid.Columns.Add(c.Name, "");
                }
                if (Columns.Count > 0)
                {
                    summaryGrid.Rows.Add();
                }
            }
            if (Columns.Count == 0)
            {
                return;
            }
            DataGridViewRow sumRow = summaryGrid.Rows[0];
            sumRow.Height = RowTemplate.Height;
            foreach (DataGridViewColumn c in Columns.Cast<DataGridViewColumn>().OrderBy(col => col.DisplayIndex))
            {
                DataGridViewColumn s = summaryGrid.Columns[c.Index];
                s.Name = c.Name;
                s.Width = c.Width;
                s.Visible = c.Visible;
                s.DisplayIndex = c.DisplayIndex;
                s.DefaultCellStyle.Format = c.DefaultCellStyle.Format;
                s.DefaultCellStyle.Alignment = c.DefaultCellStyle.Alignment;
                sumRow.Cells[c.Index].Value = summaryColumns.Contains(c.Name) ? (object)Sum(c.Index) : null;
            }
            sumRow.HeaderCell.Value = displaySumRowHeader ? sumRowHeaderText : null;
            Font headerFont = sumRow.HeaderCell.Style.Font;
            if (headerFont == null || headerFont.Bold != sumRowHeaderTextBold)
            {
                sumRow.HeaderCell.Style.Font = new Font(Font, sumRowHeaderTextBold ? FontStyle.Bold : FontStyle.Regular);
            }
            summaryGrid.HorizontalScrollingOffset = HorizontalScrollingOffset;
        }

        /// <summary>
        /// 第一次显示合计行时: 用容器替代表格原来的位置, 表格填满容器, 合计行停靠在容器底部
        /// </summary>
        private void CreateSummaryRow()
        {
            Control parent = Parent;
            Panel host = new Panel();
            host.Anchor = Anchor;
            host.Dock = Dock;
            host.Bounds = Bounds;
            summaryGrid = new DataGridView();
            summaryGrid.Dock = DockStyle.Fill;
            summaryGrid.ColumnHeadersVisible = false;
            summaryGrid.AllowUserToAddRows = false;
            summaryGrid.AllowUserToResizeRows = false;
            summaryGrid.ReadOnly = true;
            summaryGrid.TabStop = false;
            summaryGrid.ScrollBars = ScrollBars.None;
            summaryGrid.BackgroundColor = BackgroundColor;
            summaryPanel = new Panel();
            summaryPanel.Dock = DockStyle.Bottom;
            summaryPanel.Controls.Add(summaryGrid);
            int index = parent.Controls.GetChildIndex(this);
            parent.Controls.Add(host);
            parent.Controls.SetChildIndex(host, index);
            host.Controls.Add(this);
            Dock = DockStyle.Fill;
            host.Controls.Add(summaryPanel);
        }

        /// <summary>
        /// 一列所有数据行的合计
        /// </summary>
        private decimal Sum(int column)
        {
            decimal sum = 0;
            foreach (DataGridViewRow r in Rows)
            {
                if (!r.IsNewRow)
                {
                    sum += Utils.GetDecimal(r.Cells[column].Value);
                }
            }
            return sum;
        }

        /// <summary>
        /// 合并列: 与上一行值相同的单元格不再显示值, 与下一行值相同时不画分隔线
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || MergeColumnNames == null || e.RowIndex < 0 || e.ColumnIndex < 0 || !MergeColumnNames.Contains(Columns[e.ColumnIndex].Name))
            {
                return;
            }
            bool sameAbove = SameValue(e.RowIndex - 1, e.RowIndex, e.ColumnIndex);
            bool sameBelow = SameValue(e.RowIndex, e.RowIndex + 1, e.ColumnIndex);
            if (!sameAbove && !sameBelow)
            {
                return;
            }
            Rectangle r = e.CellBounds;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            using (Brush back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
            {
                e.Graphics.FillRectangle(back, r);
            }
            if (!sameAbove)
            {
                e.PaintContent(r);
            }
            using (Pen line = new Pen(GridColor))
            {
                e.Graphics.DrawLine(line, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                if (!sameBelow)
                {
                    e.Graphics.DrawLine(line, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                }
            }
            e.Handled = true;
        }

        private bool SameValue(int row1, int row2, int column)
        {
            if (row1 < 0 || row2 >= Rows.Count)
            {
                return false;
            }
            object v = Rows[row1].Cells[column].Value;
            return v != null && v.Equals(Rows[row2].Cells[column].Value);
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DorbeNex.Controls
{
    /// <summary>
    /// MDataGridView的内部表格: 底部汇总行, 冻结行列, 合并表头和合并单元格
    /// </summary>
    [ToolboxItem(false)]
    public class NDataGridView : DataGridView
    {
        /// <summary>
        /// 表头合并信息: Text 绘制在第 Left 列到第 Right 列之上
        /// </summary>
        public class SpanInfo
        {
            public SpanInfo()
            {
            }

            public SpanInfo(string text, int left, int right)
            {
                Text = text;
                Left = left;
                Right = right;
            }

            public string Text { get; set; }
            public int Left { get; set; }
            public int Right { get; set; }
        }

        private const int BandHeight = 22;
        private int[] statisticsColumns = new int[0];
        private int frozenRows;
        private int frozenColumns;
        private DataGridViewRow statisticsRow = new DataGridViewRow();
        private SpanInfo[] headerSpanInfo = new SpanInfo[0];
        private readonly string[] subTitles = new string[4];
        private int plainHeaderHeight;
        private int[] incorporateColumns = new int[0];
        private bool isFillBottomSpace = true;
        private bool isDirectnessType;
        private string textTip;
        internal readonly ToolTip toolTip = new ToolTip();

        /// <summary>
        /// 底部统计行的值更改时发生
        /// </summary>
        internal event EventHandler StatisticsChanged;

        public NDataGridView()
        {
            IsDirectnessType = true;
        }

        #region 自定义属性

        public int[] StatisticsColumns
        {
            get { return statisticsColumns; }
            set
            {
                statisticsColumns = value ?? new int[0];
                UpdateStatistics();
            }
        }

        public DataGridViewCellCollection StatisticsCellCollection
        {
            get
            {
                EnsureStatisticsRow();
                return statisticsRow.Cells;
            }
        }

        public int FrozenRows
        {
            get { return frozenRows; }
            set
            {
                frozenRows = value;
                ApplyFrozen();
            }
        }

        public int FrozenColumns
        {
            get { return frozenColumns; }
            set
            {
                frozenColumns = value;
                ApplyFrozen();
            }
        }

        public SpanInfo[] HeaderSpanInfo
        {
            get { return headerSpanInfo; }
            set
            {
                headerSpanInfo = value ?? new SpanInfo[0];
                UpdateHeaderHeight();
            }
        }

        public string SubTitle1 { get { return subTitles[0]; } set { SetSubTitle(0, value); } }
        public string SubTitle2 { get { return subTitles[1]; } set { SetSubTitle(1, value); } }
        public string SubTitle3 { get { return subTitles[2]; } set { SetSubTitle(2, value); } }
        public string SubTitle4 { get { return subTitles[3]; } set { SetSubTitle(3, value); } }

        public int[] IncorporateColumns
        {
            get { return incorporateColumns; }
            set
            {
                incorporateColumns = value ?? new int[0];
                Invalidate();
            }
        }

        public bool IsFillBottomSpace
        {
            get { return isFillBottomSpace; }
            set
            {
                isFillBottomSpace = value;
                Invalidate();
            }
        }

        public string TextTip
        {
            get { return textTip; }
            set
            {
                textTip = value;
                toolTip.SetToolTip(this, value);
            }
        }

        /// <summary>
        /// 为真时单元格一成为当前单元格即进入编辑, 键入直接输入数据
        /// </summary>
        public bool IsDirectnessType
        {
            get { return isDirectnessType; }
            set
            {
                isDirectnessType = value;
                EditMode = value ? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditOnKeystrokeOrF2;
            }
        }

        #endregion

        #region 统计行

        private void EnsureStatisticsRow()
        {
            if (statisticsRow.Cells.Count != Columns.Count)
            {
                // 列数变化时重建统计行, 保留原有单元格的值
                DataGridViewRow old = statisticsRow;
                statisticsRow = new DataGridViewRow();
                statisticsRow.CreateCells(this);
                for (int i = 0; i < Math.Min(old.Cells.Count, Columns.Count); i++)
                {
                    statisticsRow.Cells[i].Value = old.Cells[i].Value;
                }
            }
        }

        /// <summary>
        /// 重新计算各统计列的合计, 合计有变化时引发StatisticsChanged
        /// </summary>
        private void UpdateStatistics()
        {
            EnsureStatisticsRow();
            bool changed = false;
            foreach (int column in statisticsColumns.Where(c => c >= 0 && c < Columns.Count))
            {
                decimal sum = 0;
                foreach (DataGridViewRow row in Rows)
                {
                    decimal value;
                    if (!row.IsNewRow && decimal.TryParse(Convert.ToString(row.Cells[column].Value), out value))
                    {
                        sum += value;
                    }
                }
                if (!object.Equals(statisticsRow.Cells[column].Value, sum))
                {
                    statisticsRow.Cells[column].Value = sum;
                    changed = true;
                }
            }
            if (changed)
            {
                Invalidate();
                StatisticsChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            UpdateStatistics();
        }

        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            ApplyFrozen();
            UpdateStatistics();
        }

        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            // mono在用户从新行提交一行后才引发此事件, 提交的值此时才可读
            base.OnUserAddedRow(e);
            UpdateStatistics();
        }

        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            base.OnRowsRemoved(e);
            ApplyFrozen();
            // 新行被移出(mono在创建句柄和加列时移出并重新加入新行)时合计不变;
            // 此时最后的数据行被当作新行, 不能据此重算
            if (!AllowUserToAddRows || e.RowIndex < Rows.Count)
            {
                UpdateStatistics();
            }
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            UpdateStatistics();
        }

        protected override void OnColumnRemoved(DataGridViewColumnEventArgs e)
        {
            base.OnColumnRemoved(e);
            UpdateStatistics();
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            UpdateStatistics();
        }

        #endregion

        #region 冻结, 合并

        private void ApplyFrozen()
        {
            for (int i = 0; i < Rows.Count; i++)
            {
                // 读行状态不会取消行的共享, 只有需改变的行才取出
                bool frozen = (Rows.GetRowState(i) & DataGridViewElementStates.Frozen) != 0;
                if (frozen != i < frozenRows)
                {
                    Rows[i].Frozen = i < frozenRows;
                }
            }
            for (int i = 0; i < Columns.Count; i++)
            {
                Columns[i].Frozen = i < frozenColumns;
            }
        }

        /// <summary>
        /// 第column列中与第row行值相同的相邻行的范围: [首行, 末行]
        /// </summary>
        internal int[] MergedRows(int column, int row)
        {
            int first = row;
            int last = row;
            object value = Rows[row].Cells[column].Value;
            while (first > 0 && !Rows[first - 1].IsNewRow && object.Equals(Rows[first - 1].Cells[column].Value, value))
            {
                first--;
            }
            while (last + 1 < Rows.Count && !Rows[last + 1].IsNewRow && object.Equals(Rows[last + 1].Cells[column].Value, value))
            {
                last++;
            }
            return new[] { first, last };
        }

        private int BandCount
        {
            get { return (headerSpanInfo.Length > 0 ? 1 : 0) + subTitles.Count(t => !string.IsNullOrEmpty(t)); }
        }

        private void SetSubTitle(int index, string value)
        {
            subTitles[index] = value;
            UpdateHeaderHeight();
        }

        private void UpdateHeaderHeight()
        {
            if (BandCount > 0)
            {
                if (plainHeaderHeight == 0)
                {
                    plainHeaderHeight = ColumnHeadersHeight;
                }
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                ColumnHeadersHeight = BandHeight * (BandCount + 1);
            }
            else if (plainHeaderHeight > 0)
            {
                // 合并表头和子标题都清除后恢复原来的表头高度
                ColumnHeadersHeight = plainHeaderHeight;
                plainHeaderHeight = 0;
            }
            Invalidate();
        }

        #endregion

        #region 绘制

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.RowIndex == -1 && BandCount > 0)
            {
                // 列标题只占表头的最下一排, 其上的合并表头和子标题在OnPaint中绘制
                e.PaintBackground(e.CellBounds, false);
                Rectangle text = new Rectangle(e.CellBounds.X, e.CellBounds.Bottom - BandHeight, e.CellBounds.Width, BandHeight);
                TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, text, e.CellStyle.ForeColor);
                e.Handled = true;
            }
            else if (e.RowIndex >= 0 && !Rows[e.RowIndex].IsNewRow && incorporateColumns.Contains(e.ColumnIndex))
            {
                int[] run = MergedRows(e.ColumnIndex, e.RowIndex);
                using (SolidBrush back = new SolidBrush(e.CellStyle.BackColor))
                using (Pen grid = new Pen(GridColor))
                {
                    e.Graphics.FillRectangle(back, e.CellBounds);
                    e.Graphics.DrawLine(grid, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                    if (e.RowIndex == run[1])
                    {
                        e.Graphics.DrawLine(grid, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
                    }
                }
                // 合并的单元格只在其首个可见行绘制一次文字
                if (e.RowIndex == run[0] || e.RowIndex == FirstDisplayedScrollingRowIndex)
                {
                    TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, e.CellBounds, e.CellStyle.ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                }
                e.Handled = true;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (Pen grid = new Pen(GridColor))
            {
                if (ColumnHeadersVisible && BandCount > 0)
                {
                    PaintHeaderBands(g, grid);
                }
                if (isFillBottomSpace)
                {
                    PaintBottomSpace(g, grid, ClientSize.Height - (HorizontalScrollBar.Visible ? HorizontalScrollBar.Height : 0));
                }
            }
        }

        private void PaintHeaderBands(Graphics g, Pen grid)
        {
            int top = 0;
            if (headerSpanInfo.Length > 0)
            {
                foreach (SpanInfo span in headerSpanInfo.Where(s => s != null))
                {
                    PaintBand(g, grid, span.Text, span.Left, span.Right, top);
                }
                top += BandHeight;
            }
            foreach (string title in subTitles.Where(t => !string.IsNullOrEmpty(t)))
            {
                PaintBand(g, grid, title, 0, Columns.Count - 1, top);
                top += BandHeight;
            }
        }

        /// <summary>
        /// 在第left列到第right列的表头之上, 从top起绘制一排文字
        /// </summary>
        private void PaintBand(Graphics g, Pen grid, string text, int left, int right, int top)
        {
            Rectangle bounds = Rectangle.Empty;
            for (int c = Math.Max(left, 0); c <= right && c < Columns.Count; c++)
            {
                Rectangle cell = GetCellDisplayRectangle(c, -1, false);
                bounds = bounds.IsEmpty ? cell : (cell.IsEmpty ? bounds : Rectangle.Union(bounds, cell));
            }
            if (bounds.IsEmpty)
            {
                return;
            }
            Rectangle band = new Rectangle(bounds.X, top, bounds.Width, BandHeight);
            g.FillRectangle(SystemBrushes.Control, band);
            g.DrawRectangle(grid, band.X, band.Y, band.Width - 1, band.Height - 1);
            TextRenderer.DrawText(g, text, ColumnHeadersDefaultCellStyle.Font ?? Font, band, ForeColor);
        }

        /// <summary>
        /// 在g上从top起绘制底部统计行; MDataGridView把它画在表格之下, 不遮住最后一行
        /// </summary>
        internal void PaintStatisticsRow(Graphics g, int top)
        {
            EnsureStatisticsRow();
            int height = RowTemplate.Height;
            using (Pen grid = new Pen(GridColor))
            {
                g.FillRectangle(SystemBrushes.Control, 0, top, Width, height);
                g.DrawLine(grid, 0, top, Width, top);
                for (int c = 0; c < Columns.Count; c++)
                {
                    Rectangle cell = GetColumnDisplayRectangle(c, false);
                    if (cell.IsEmpty)
                    {
                        continue;
                    }
                    Rectangle bounds = new Rectangle(cell.X, top, cell.Width, height);
                    g.DrawLine(grid, bounds.Right - 1, top, bounds.Right - 1, top + height);
                    if (statisticsColumns.Contains(c))
                    {
                        TextRenderer.DrawText(g, Convert.ToString(statisticsRow.Cells[c].Value), Font, bounds, ForeColor,
                            TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
                    }
                }
            }
        }

        private void PaintBottomSpace(Graphics g, Pen grid, int bottom)
        {
            int top = ColumnHeadersVisible ? ColumnHeadersHeight : 0;
            for (int r = FirstDisplayedScrollingRowIndex; r >= 0 && r < Rows.Count; r++)
            {
                Rectangle row = GetRowDisplayRectangle(r, false);
                if (row.IsEmpty)
                {
                    break;
                }
                top = row.Bottom;
            }
            int right = RowHeadersVisible ? RowHeadersWidth : 0;
            for (int c = 0; c < Columns.Count; c++)
            {
                right = Math.Max(right, GetColumnDisplayRectangle(c, false).Right);
            }
            using (SolidBrush back = new SolidBrush(DefaultCellStyle.BackColor))
            {
                g.FillRectangle(back, 0, top, right, bottom - top);
            }
            for (int y = top + RowTemplate.Height; y < bottom; y += RowTemplate.Height)
            {
                g.DrawLine(grid, 0, y - 1, right, y - 1);
            }
            for (int c = 0; c < Columns.Count; c++)
            {
                Rectangle cell = GetColumnDisplayRectangle(c, false);
                if (!cell.IsEmpty)
                {
                    g.DrawLine(grid, cell.Right - 1, top, cell.Right - 1, bottom);
                }
            }
        }

        #endregion
    }
}

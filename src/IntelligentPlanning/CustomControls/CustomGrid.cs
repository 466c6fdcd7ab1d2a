/*
 * Extends DataGridView with defaults for a plain read-through list, colors that can be set, and
 * one call that builds all its columns. Columns of type 0 carry a check box in their header.
 * RefreshHeaderCheckState sets that box from the rows, and clicking it ticks or clears every row.
 * OnMouseDown records which check header was pressed and its state at that moment;
 * OnColumnHeaderMouseClick uses that record to act once, only when the header cell has not already
 * done so. OnCellClick selects the clicked row before click handlers run, and OnPaint draws a
 * border in BorderColor.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 表格：BuildColumns 按列类型建列（0 表头带复选框的勾选列，1 文本列，2 带按钮的文本列）
    /// </summary>
    public class CustomGrid : DataGridView
    {
        private Color borderColor = Color.Silver;
        private bool showHeaderCheckBox = true;
        private CheckState headerCheckState = CheckState.Unchecked;
        private Color headerBackColor = SystemColors.Control;
        private Color headerForeColor = Color.Black;
        private int minColumnWidth = 5;
        /// <summary>
        /// -1 means no check-box header press is waiting for its click.
        /// </summary>
        private int headerColumnAtDown = -1;
        /// <summary>
        /// Compared on click to tell whether the header cell already toggled itself.
        /// </summary>
        private CheckState headerStateAtDown;

        public CustomGrid()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            BackgroundColor = SystemColors.Window;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Adding the grid to the container lets the container dispose it together with its other
        /// components.
        /// </summary>
        public CustomGrid(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        [Category("Custom")]
        public Color BorderColor
        {
            get { return borderColor; }
            // Only the border color repaints at once. The header colors, the check-box settings
            // and the minimum width are read by BuildColumns, so they apply to the columns built
            // after they are set.
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// 勾选列的表头是否显示复选框
        /// </summary>
        [Category("Custom")]
        [DefaultValue(true)]
        public bool ShowHeaderCheckBox
        {
            get { return showHeaderCheckBox; }
            set { showHeaderCheckBox = value; }
        }

        /// <summary>
        /// 勾选列表头复选框的初始状态
        /// </summary>
        [Category("Custom")]
        public CheckState HeaderCheckState
        {
            get { return headerCheckState; }
            set { headerCheckState = value; }
        }

        /// <summary>
        /// 列标题背景色
        /// </summary>
        [Category("Custom")]
        public Color HeaderBackColor
        {
            get { return headerBackColor; }
            set { headerBackColor = value; }
        }

        /// <summary>
        /// 列标题文字颜色
        /// </summary>
        [Category("Custom")]
        public Color HeaderForeColor
        {
            get { return headerForeColor; }
            set { headerForeColor = value; }
        }

        /// <summary>
        /// 列的最小宽度
        /// </summary>
        [Category("Custom")]
        public int MinColumnWidth
        {
            get { return minColumnWidth; }
            set { minColumnWidth = value; }
        }

        /// <summary>
        /// 建列：pTypes 每列一项（0 勾选列，1 文本列，2 按钮列），勾选列不占 pHeaderTexts 的标题，
        /// pReadOnly 为各列是否只读，pVisible 为各列是否显示
        /// </summary>
        public void BuildColumns(List<int> pTypes, List<string> pHeaderTexts, List<int> pWidths, List<bool> pReadOnly, List<bool> pVisible, Font pFont)
        {
            Columns.Clear();
            // Header visual styles must be off for the header back and fore colors to show.
            EnableHeadersVisualStyles = false;
            ColumnHeadersDefaultCellStyle.BackColor = headerBackColor;
            ColumnHeadersDefaultCellStyle.ForeColor = headerForeColor;
            ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            if (pFont != null)
                DefaultCellStyle.Font = ColumnHeadersDefaultCellStyle.Font = pFont;
            // Check columns take no header text, so headerIndex moves only for other columns. With
            // types {0,1,1} and texts {"A","B"}, columns 1 and 2 get "A" and "B". Missing texts
            // leave headers blank.
            int headerIndex = 0;
            for (int i = 0; i < pTypes.Count; i++)
            {
                DataGridViewColumn column;
                if (pTypes[i] == 0)
                    column = new HeaderCheckBoxColumn(showHeaderCheckBox, headerCheckState);
                else
                {
                    // Any type other than 0 and 2 becomes a plain text column.
                    column = pTypes[i] == 2 ? new ImageButtonColumn2() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    if (headerIndex < pHeaderTexts.Count)
                        column.HeaderText = pHeaderTexts[headerIndex++];
                }
                column.Name = "Column" + i;
                // DataGridView refuses a minimum width below 2, hence the floor. A requested width
                // is raised to the minimum: with MinColumnWidth 5, a width of 3 becomes 5.
                column.MinimumWidth = System.Math.Max(2, minColumnWidth);
                // Width, read-only and visible lists shorter than pTypes leave the remaining
                // columns at their defaults.
                if (i < pWidths.Count)
                    column.Width = System.Math.Max(column.MinimumWidth, pWidths[i]);
                if (i < pReadOnly.Count)
                    column.ReadOnly = pReadOnly[i];
                // The check-box cells toggle themselves on a click, so their column takes no edits
                // that would toggle the value a second time.
                if (pTypes[i] == 0)
                    column.ReadOnly = true;
                if (i < pVisible.Count)
                    column.Visible = pVisible[i];
                Columns.Add(column);
            }
        }

        /// <summary>
        /// 刷新表格，勾选列表头的复选框随各行的勾选状态改变
        /// </summary>
        public void RefreshHeaderCheckState()
        {
            // With 5 rows, 2 checked gives Indeterminate, 5 gives Checked and 0 gives Unchecked.
            // An empty grid always shows Unchecked.
            foreach (DataGridViewColumn column in Columns)
            {
                HeaderCheckBoxColumn checkColumn = column as HeaderCheckBoxColumn;
                if (checkColumn == null || checkColumn.GetHeaderCell() == null)
                    continue;
                if (RowCount == 0)
                    checkColumn.GetHeaderCell().CheckState = CheckState.Unchecked;
                else
                {
                    int count = checkColumn.CountCheckedRows();
                    checkColumn.GetHeaderCell().CheckState = count == RowCount ? CheckState.Checked : count == 0 ? CheckState.Unchecked : CheckState.Indeterminate;
                }
            }
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Any press resets the record first, so a press outside a check header cancels one
            // that is still waiting.
            HitTestInfo hit = HitTest(e.X, e.Y);
            headerColumnAtDown = -1;
            if (hit.Type == DataGridViewHitTestType.ColumnHeader && Columns[hit.ColumnIndex] is HeaderCheckBoxColumn column && column.GetHeaderCell() != null)
            {
                headerColumnAtDown = hit.ColumnIndex;
                headerStateAtDown = column.GetHeaderCell().CheckState;
            }
            base.OnMouseDown(e);
        }

        // Where the runtime does not pass a header click to the header cell (Mono), the grid ticks
        // or clears the rows itself, as the header cell does.
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            // The click counts only if it is in the same column as the recorded press.
            if (e.ColumnIndex < 0 || e.ColumnIndex != headerColumnAtDown)
                return;
            // Cleared at once so that one press handles at most one click.
            headerColumnAtDown = -1;
            HeaderCheckBoxColumn column = (HeaderCheckBoxColumn)Columns[e.ColumnIndex];
            CheckBoxHeaderCell header = column.GetHeaderCell();
            Rectangle bounds = GetCellDisplayRectangle(e.ColumnIndex, -1, false);
            // Nothing happens if the header cell already changed its state since the press, or if
            // the click is more than 8 pixels from the header's center on either axis. For a
            // 100×24 header, only X 42–58 and Y 4–20 count.
            if (!header.ShowCheckBox || header.CheckState != headerStateAtDown || System.Math.Abs(e.X - bounds.Width / 2) > 8 || System.Math.Abs(e.Y - bounds.Height / 2) > 8)
                return;
            // Unchecked becomes Checked, and both Checked and Indeterminate become Unchecked.
            header.CheckState = header.CheckState == CheckState.Unchecked ? CheckState.Checked : CheckState.Unchecked;
            column.ApplyHeaderCheckToRows(header, e);
            Invalidate();
        }

        // Mono raises CellClick before it selects the clicked row, and the click handlers read
        // SelectedRows; the row is selected first, as .NET has it by then.
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            // The selection is changed only for plain clicks, so Ctrl and Shift selection is left
            // to the base grid.
            if (SelectionMode == DataGridViewSelectionMode.FullRowSelect && ModifierKeys == Keys.None && e.RowIndex >= 0 && e.RowIndex < RowCount && !Rows[e.RowIndex].Selected)
            {
                ClearSelection();
                Rows[e.RowIndex].Selected = true;
            }
            base.OnCellClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The border is drawn only for FixedSingle, on top of the base painting, along the
            // control's outer pixel.
            if (BorderStyle == BorderStyle.FixedSingle)
                using (Pen pen = new Pen(borderColor))
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }
}

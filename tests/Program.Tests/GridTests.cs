/*
 * Tests the header check-box column and the image-button column on plain DataGridView instances
 * rather than the program's own grid. One test sets row values directly and asks the column to
 * recompute its header state. The other runs edits on a button cell in a shown form and checks the
 * cell's style afterward.
 */
using System.Windows.Forms;
using Xunit;

// The tests share the program's static state (AppState, HttpHelper's headers), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
    public class GridTests
    {
        private static DataGridView GridWithRows(out HeaderCheckBoxColumn column)
        {
            // Without the new-row placeholder, only the three added rows count when the header
            // state is worked out.
            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            column = new HeaderCheckBoxColumn(true, CheckState.Unchecked);
            grid.Columns.Add(column);
            grid.Columns.Add("Name", "名称");
            for (int i = 0; i < 3; i++)
                grid.Rows.Add(false, "方案" + i);
            return grid;
        }

        [Fact]
        public void RowTicksSetTheHeaderState()
        {
            using (DataGridView grid = GridWithRows(out HeaderCheckBoxColumn column))
            {
                grid.Rows[1].Cells[0].Value = true;
                // Values set in code raise no click, so the column is told to recompute; one tick
                // out of three gives a mixed header.
                column.UpdateHeaderCheckState(grid.Rows[1].Cells[0], null);
                Assert.Equal(CheckState.Indeterminate, column.GetHeaderCell().CheckState);
                grid.Rows[0].Cells[0].Value = true;
                grid.Rows[2].Cells[0].Value = true;
                column.UpdateHeaderCheckState(grid.Rows[2].Cells[0], null);
                Assert.Equal(CheckState.Checked, column.GetHeaderCell().CheckState);
                foreach (DataGridViewRow row in grid.Rows)
                    row.Cells[0].Value = false;
                column.UpdateHeaderCheckState(grid.Rows[0].Cells[0], null);
                Assert.Equal(CheckState.Unchecked, column.GetHeaderCell().CheckState);
            }
        }

        [Fact]
        public void ButtonCellGetsItsPaddingBackAfterTwoEdits()
        {
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView { AllowUserToAddRows = false };
                form.Controls.Add(grid);
                grid.Columns.Add(new ImageButtonColumn2());
                grid.Columns.Add("Name", "名称");
                grid.Rows.Add("方案", "1");
                form.Show();
                DataGridViewCell cell = grid.Rows[0].Cells[0];
                grid.CurrentCell = cell;
                // Two rounds of begin and end edit, followed by moving the current cell away, must
                // leave no right padding on the cell's style.
                for (int i = 0; i < 2; i++)
                {
                    grid.BeginEdit(false);
                    grid.EndEdit();
                }
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Assert.Equal(0, cell.Style.Padding.Right);
            }
        }
    }
}

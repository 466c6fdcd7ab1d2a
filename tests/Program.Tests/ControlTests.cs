/*
 * Exercises the program's custom WinForms controls the way user input would drive them. A grid
 * subclass fires mouse events straight into its own handlers, and a text-box subclass feeds key
 * presses through OnKeyPress. The tests check how the grid turns its per-column lists into typed
 * columns, and how a header check box keeps a virtual-mode grid's rows and its own state in step.
 * They also check that theming carries on past a control it does not style, and which characters
 * the number box refuses.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IntelligentPlanning;
using IntelligentPlanning.CustomControls;
using Xunit;

namespace Program.Tests
{
    public class ControlTests
    {
        /// <summary>
        /// Exposes a public click so the tests can reach the protected mouse handlers that the
        /// header check box and the row cells respond to.
        /// </summary>
        private class ClickGrid : CustomGrid
        {
            // A left click sent through the grid's own mouse handling, as the window system sends it.
            public void ClickAt(Point point)
            {
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0);
                OnMouseDown(e);
                OnMouseUp(e);
                OnMouseClick(e);
                // DoEvents runs any messages the handlers posted before the caller asserts on the
                // result.
                Application.DoEvents();
            }
        }

        private class KeyBox : NumTextBox
        {
            /// <summary>
            /// Sends one key press through the box's own handler; true means the handler marked the
            /// key as handled, so the character would not be typed.
            /// </summary>
            public bool Refuses(char c)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                return e.Handled;
            }
        }

        [Fact]
        public void GridBuildsColumnsFromKinds()
        {
            using (CustomGrid grid = new CustomGrid())
            {
                // The lists are read by position: kinds 0, 1 and 2 give the check-box, text and
                // image-button columns, followed by widths, read-only flags and visibility flags,
                // so column 2 here ends up editable but hidden.
                grid.BuildColumns(new List<int> { 0, 1, 2 }, new List<string> { "方案", "内容" }, new List<int> { 21, 80, 120 }, new List<bool> { false, true, false }, new List<bool> { true, true, false }, null);
                Assert.IsType<HeaderCheckBoxColumn>(grid.Columns[0]);
                Assert.IsType<DataGridViewTextBoxColumn>(grid.Columns[1]);
                Assert.IsType<ImageButtonColumn2>(grid.Columns[2]);
                // The check-box column takes no header text, and toggles itself rather than through edits.
                Assert.Equal("方案", grid.Columns[1].HeaderText);
                Assert.Equal("内容", grid.Columns[2].HeaderText);
                Assert.True(grid.Columns[0].ReadOnly);
                Assert.Equal(80, grid.Columns[1].Width);
                Assert.True(grid.Columns[1].ReadOnly);
                Assert.False(grid.Columns[2].ReadOnly);
                Assert.False(grid.Columns[2].Visible);
            }
        }

        [Fact]
        public void HeaderCheckBoxTicksEveryRowOfVirtualGrid()
        {
            bool[] selected = { false, true, false };
            using (Form form = new Form())
            {
                ClickGrid grid = new ClickGrid { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                grid.BuildColumns(new List<int> { 0, 1 }, new List<string> { "方案" }, new List<int> { 24, 200 }, new List<bool> { false, true }, new List<bool> { true, true }, null);
                grid.VirtualMode = true;
                // In virtual mode the grid stores no values: it reads each cell from the array
                // through CellValueNeeded and writes ticks back through CellValuePushed, so the
                // array is what the asserts inspect.
                grid.CellValueNeeded += (sender, e) => e.Value = e.ColumnIndex == 0 ? (object)selected[e.RowIndex] : "方案" + e.RowIndex;
                grid.CellValuePushed += (sender, e) => selected[e.RowIndex] = System.Convert.ToBoolean(e.Value);
                grid.RowCount = 3;
                // The form has to be shown so the cells get real display rectangles to click on.
                form.Show();
                Application.DoEvents();
                // The header is recomputed from the values the grid reads in; with one row of
                // three ticked it starts mixed. A click on a mixed header clears every row, and
                // the next click ticks them all.
                grid.RefreshHeaderCheckState();
                CheckBoxHeaderCell header = ((HeaderCheckBoxColumn)grid.Columns[0]).GetHeaderCell();
                Assert.Equal(CheckState.Indeterminate, header.CheckState);
                // Row index -1 asks for the header cell's rectangle.
                Rectangle bounds = grid.GetCellDisplayRectangle(0, -1, false);
                Point center = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
                grid.ClickAt(center);
                Assert.Equal(new[] { false, false, false }, selected);
                Assert.Equal(CheckState.Unchecked, header.CheckState);
                grid.ClickAt(center);
                Assert.Equal(new[] { true, true, true }, selected);
                Assert.Equal(CheckState.Checked, header.CheckState);
                // A row click clears that row only and the header turns mixed.
                Rectangle row = grid.GetCellDisplayRectangle(0, 1, false);
                grid.ClickAt(new Point(row.X + row.Width / 2, row.Y + row.Height / 2));
                Assert.Equal(new[] { true, false, true }, selected);
                Assert.Equal(CheckState.Indeterminate, header.CheckState);
            }
        }

        [Fact]
        public void ThemerGoesOnPastAnUntaggedControl()
        {
            using (TextBox box = new TextBox())
            using (Button button = new Button())
            {
                // The text box is given no Tag, yet the button after it still turns flat, so the
                // list is walked to its end.
                ControlThemer.ApplyThemeToControls(new List<Control> { box, button });
                Assert.Equal(FlatStyle.Flat, button.FlatStyle);
            }
        }

        [Fact]
        public void NumTextBoxRefusesLetters()
        {
            using (KeyBox box = new KeyBox { IsIntNum = false })
            {
                Assert.True(box.Refuses('a'));
                Assert.False(box.Refuses('5'));
                Assert.False(box.Refuses('\b'));
                // Assigned text is filtered as well: letters go and only the first decimal point
                // stays, so 12ab.3.4 becomes 12.34, after which a further point is refused.
                box.Text = "12ab.3.4";
                Assert.Equal("12.34", box.Text);
                Assert.True(box.Refuses('.'));
            }
            // In integer mode the point is refused, while the characters named in AllowedChars
            // pass: 1,-2x.5 keeps the comma and the minus and loses the x and the point.
            using (KeyBox box = new KeyBox { IsIntNum = true, AllowedChars = ",-" })
            {
                Assert.True(box.Refuses('.'));
                box.Text = "1,-2x.5";
                Assert.Equal("1,-25", box.Text);
            }
        }
    }
}

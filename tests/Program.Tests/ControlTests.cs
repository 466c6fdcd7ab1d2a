using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using IntelligentPlanning;
using IntelligentPlanning.CustomControls;
using Xunit;

namespace Program.Tests
{
    public class ControlTests
    {
        private class ClickGrid : CustomGrid
        {
            // A left click sent through the grid's own mouse handling, as the window system sends it.
            public void ClickAt(Point point)
            {
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0);
                OnMouseDown(e);
                OnMouseUp(e);
                OnMouseClick(e);
                Application.DoEvents();
            }
        }

        private class KeyBox : NumTextBox
        {
            public bool Refuses(char c)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                return e.Handled;
            }
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in AllControls(control))
                    yield return child;
            }
        }

        [Fact]
        public void GridBuildsColumnsFromKinds()
        {
            using (CustomGrid grid = new CustomGrid())
            {
                grid.method_0(new List<int> { 0, 1, 2 }, new List<string> { "方案", "内容" }, new List<int> { 21, 80, 120 }, new List<bool> { false, true, false }, new List<bool> { true, true, false }, null);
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
                grid.method_0(new List<int> { 0, 1 }, new List<string> { "方案" }, new List<int> { 24, 200 }, new List<bool> { false, true }, new List<bool> { true, true }, null);
                grid.VirtualMode = true;
                grid.CellValueNeeded += (sender, e) => e.Value = e.ColumnIndex == 0 ? (object)selected[e.RowIndex] : "方案" + e.RowIndex;
                grid.CellValuePushed += (sender, e) => selected[e.RowIndex] = System.Convert.ToBoolean(e.Value);
                grid.RowCount = 3;
                form.Show();
                Application.DoEvents();
                grid.method_15();
                CheckBoxHeaderCell header = ((HeaderCheckBoxColumn)grid.Columns[0]).GetHeaderCell();
                Assert.Equal(CheckState.Indeterminate, header.CheckState);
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
        public void GainWindowDrawsTheChosenSeries()
        {
            AppState.configurationStatus_0 = new ConfigurationStatus(new List<string>()) { Lottery = new ConfigurationStatus.LotteryConfig { Name = "重庆时时彩" } };
            AppState.dictionary_13.Clear();
            // The window keeps the gain list newest first.
            double total = 20.0;
            for (int i = 20; i >= 1; i--)
            {
                double gain = i % 3 == 0 ? 15.0 : -5.0;
                AppState.dictionary_13["20240101-" + i.ToString("000")] = new ConfigurationStatus.QSGain { FNCount = 1, Money = 10.0, Gain = gain, TotalMoney = 10.0 * i, TotalGain = total };
                total -= gain;
            }
            total = 20.0;
            using (FrmQSGain form = new FrmQSGain())
            {
                form.Show();
                Application.DoEvents();
                ComboBox series = (ComboBox)form.Controls.Find("Cbb_Series", true)[0];
                series.SelectedIndex = series.Items.IndexOf(form.cTotalGainString);
                ChartControl chart = AllControls(form).OfType<ChartControl>().Single();
                Assert.Equal(20, ((CustomGrid)form.Controls.Find("Egv_QSGainList", true)[0]).RowCount);
                Series shown = chart.Series.Cast<Series>().Single(s => s.Visible);
                Assert.Equal(form.cTotalGainString, shown.Name);
                List<SeriesPoint> points = shown.GetPoints();
                Assert.Equal(20, points.Count);
                Assert.Equal(total, points[19].Values[0]);
                Assert.Equal(HelperUtils.smethod_254(points.Min(p => p.Values[0]), true), form.Controls.Find("Lbl_MinValue", true)[0].Text);
                using (Bitmap bitmap = new Bitmap(chart.Width, chart.Height))
                {
                    chart.DrawToBitmap(bitmap, new Rectangle(0, 0, chart.Width, chart.Height));
                    Color line = ((LineSeriesView)shown.View).Color;
                    int linePixels = 0;
                    for (int x = 0; x < bitmap.Width; x++)
                        for (int y = 0; y < bitmap.Height; y++)
                            if (bitmap.GetPixel(x, y).ToArgb() == line.ToArgb())
                                linePixels++;
                    Assert.True(linePixels > 100, "the series line is drawn");
                }
                form.Close();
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
                box.Text = "12ab.3.4";
                Assert.Equal("12.34", box.Text);
                Assert.True(box.Refuses('.'));
            }
            using (KeyBox box = new KeyBox { IsIntNum = true, SkipChar = ",-" })
            {
                Assert.True(box.Refuses('.'));
                box.Text = "1,-2x.5";
                Assert.Equal("1,-25", box.Text);
            }
        }
    }
}

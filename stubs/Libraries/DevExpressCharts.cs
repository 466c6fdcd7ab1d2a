// Stand-in for the DevExpress XtraCharts library (DevExpress.XtraCharts), which can't be had here.
// Only the members FrmQSGain calls: a line chart bound to a DataTable, drawn with plain GDI+,
// with axis ranges, titles, interlaced bands, markers and a hit test for the point under the mouse.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public enum ViewType
    {
        Line,
    }

    public enum ScaleType
    {
        Auto,
        Numerical,
    }

    // Base of the chart's parts: a change to a part repaints the chart it belongs to, as the library does.
    public class ChartElement
    {
        internal Control Owner;

        protected void Changed()
        {
            if (Owner != null)
                Owner.Invalidate();
        }
    }

    public class Legend
    {
        public bool Visible = true;
    }

    public class SeriesLabel
    {
        /// <summary>
        /// Never read here, so point labels are never drawn. The library draws a series' point
        /// labels when its label is visible.
        /// </summary>
        public bool Visible = true;
    }

    public class MarkerOptions : ChartElement
    {
        private int size = 8;
        private bool visible = true;

        public int Size
        {
            get => size;
            set { size = value; Changed(); }
        }

        public bool Visible
        {
            get => visible;
            set { visible = value; Changed(); }
        }
    }

    public class SeriesViewBase : ChartElement
    {
        public Color Color = Color.Empty;

        internal virtual void Attach(Control owner)
        {
            Owner = owner;
        }
    }

    public class LineSeriesView : SeriesViewBase
    {
        public MarkerOptions LineMarkerOptions = new MarkerOptions();

        internal override void Attach(Control owner)
        {
            base.Attach(owner);
            LineMarkerOptions.Owner = owner;
        }
    }

    public class PaletteEntry
    {
        public Color Color;

        public PaletteEntry(Color color)
        {
            Color = color;
        }
    }

    public class Palette
    {
        private readonly Color[] colors;

        public Palette(params Color[] colors)
        {
            this.colors = colors;
        }

        public PaletteEntry this[int index] => new PaletteEntry(colors[index % colors.Length]);
    }

    public static class Palettes
    {
        public static readonly Palette Office = new Palette(Color.FromArgb(79, 129, 189), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89), Color.FromArgb(128, 100, 162), Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70));
    }

    public class ValueDataMemberCollection
    {
        private readonly List<string> members = new List<string> { "" };

        public string this[int index]
        {
            get => members[index];
            set => members[index] = value;
        }
    }

    public class SeriesPoint
    {
        public object Argument;
        public double[] Values;

        public SeriesPoint(object argument, params double[] values)
        {
            Argument = argument;
            Values = values;
        }
    }

    public class Series : ChartElement
    {
        private bool visible = true;
        public string Name;
        public string ArgumentDataMember = "";
        public ValueDataMemberCollection ValueDataMembers = new ValueDataMemberCollection();
        public ScaleType ArgumentScaleType = ScaleType.Auto;
        public SeriesLabel Label = new SeriesLabel();
        public SeriesViewBase View;
        public object DataSource;

        public bool Visible
        {
            get => visible;
            set { visible = value; Changed(); }
        }

        internal void Attach(Control owner)
        {
            Owner = owner;
            View.Attach(owner);
        }

        /// <summary>
        /// viewType is ignored and every series gets a LineSeriesView. This matches the library
        /// only for ViewType.Line, where the library builds the view the type names.
        /// </summary>
        public Series(string name, ViewType viewType)
        {
            Name = name;
            View = new LineSeriesView();
        }

        // Points read from the bound table at the time of the call, so a reloaded table shows at once.
        public List<SeriesPoint> GetPoints()
        {
            List<SeriesPoint> points = new List<SeriesPoint>();
            DataTable table = DataSource as DataTable;
            if (table == null || !table.Columns.Contains(ArgumentDataMember) || !table.Columns.Contains(ValueDataMembers[0]))
                return points;
            foreach (DataRow row in table.Rows)
            {
                if (row[ArgumentDataMember] == DBNull.Value || row[ValueDataMembers[0]] == DBNull.Value)
                    continue;
                points.Add(new SeriesPoint(row[ArgumentDataMember], Convert.ToDouble(row[ValueDataMembers[0]])));
            }
            return points;
        }
    }

    public class SeriesCollection : CollectionBase
    {
        private readonly Control owner;

        public SeriesCollection(Control owner)
        {
            this.owner = owner;
        }

        public void Add(Series series)
        {
            series.Attach(owner);
            List.Add(series);
            owner.Invalidate();
        }

        public Series this[int index] => (Series)List[index];

        public Series this[string name]
        {
            get
            {
                foreach (Series series in List)
                    if (series.Name == name)
                        return series;
                return null;
            }
        }
    }

    public class AxisRange : ChartElement
    {
        private double minValue = double.NaN;
        private double maxValue = double.NaN;
        internal double AutoMin;
        internal double AutoMax = 10.0;

        // Unset ends follow the data, as the library's automatic range does.
        public double MinValueInternal
        {
            get => double.IsNaN(minValue) ? AutoMin : minValue;
            set { minValue = value; Changed(); }
        }

        public double MaxValueInternal
        {
            get => double.IsNaN(maxValue) ? AutoMax : maxValue;
            set { maxValue = value; Changed(); }
        }
    }

    public class Tickmarks
    {
        /// <summary>
        /// Neither flag is read. This stub always draws major tick marks on the X axis, and never
        /// minor ones or Y tick marks. The library shows or hides tick marks by these flags.
        /// </summary>
        public bool Visible = true;
        public bool MinorVisible = true;
    }

    public class AxisTitle : ChartElement
    {
        private string text = "";
        public bool Visible;
        /// <summary>
        /// Ignored here: OnPaint always centers the X title and centers the rotated Y title. The
        /// library places a title by its alignment.
        /// </summary>
        public StringAlignment Alignment = StringAlignment.Center;

        public string Text
        {
            get => text;
            set { text = value ?? ""; Changed(); }
        }

        /// <summary>
        /// Only the X title uses this flag in OnPaint. The Y title is drawn with whatever hint the
        /// Graphics already has.
        /// </summary>
        public bool Antialiasing;
        public Font Font = new Font("微软雅黑", 9f);
    }

    public class Axis
    {
        public AxisRange Range = new AxisRange();
        public Tickmarks Tickmarks = new Tickmarks();
        public AxisTitle Title = new AxisTitle();
        /// <summary>
        /// Only the Y axis flag is read, so interlacing on AxisX draws no bands. The library draws
        /// interlaced bands on either axis.
        /// </summary>
        public bool Interlaced;

        internal Axis(Control owner)
        {
            Range.Owner = Title.Owner = owner;
        }
    }

    public class Diagram
    {
    }

    public class XYDiagram : Diagram
    {
        public Axis AxisX;
        public Axis AxisY;

        internal XYDiagram(Control owner)
        {
            AxisX = new Axis(owner);
            AxisY = new Axis(owner);
        }
    }

    public class ChartHitInfo
    {
        public bool InDiagram;
        public SeriesPoint SeriesPoint;
    }

    public class ChartControl : Control
    {
        private readonly XYDiagram diagram;
        public Legend Legend = new Legend();
        public bool RuntimeHitTesting;
        public SeriesCollection Series;

        public ChartControl()
        {
            diagram = new XYDiagram(this);
            Series = new SeriesCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        /// <summary>
        /// Always an XYDiagram here, even before any series is added. In the library, Diagram is
        /// null until a series gives the chart a diagram type.
        /// </summary>
        public Diagram Diagram => diagram;

        public bool CacheToMemory
        {
            get => DoubleBuffered;
            set => DoubleBuffered = value;
        }

        private Rectangle PlotBounds
        {
            get
            {
                int left = diagram.AxisY.Title.Visible && diagram.AxisY.Title.Text != "" ? 80 : 60;
                int bottom = diagram.AxisX.Title.Visible && diagram.AxisX.Title.Text != "" ? 45 : 25;
                return new Rectangle(left, 15, Math.Max(1, Width - left - 20), Math.Max(1, Height - 15 - bottom));
            }
        }

        private List<Series> VisibleSeries()
        {
            List<Series> list = new List<Series>();
            foreach (Series series in Series)
                if (series.Visible)
                    list.Add(series);
            return list;
        }

        // Recomputes the automatic ends of both axes from the visible series; the Y axis keeps zero in view.
        private void UpdateAutoRanges()
        {
            double xMin = double.MaxValue, xMax = double.MinValue, yMin = 0.0, yMax = 0.0;
            foreach (Series series in VisibleSeries())
                foreach (SeriesPoint point in series.GetPoints())
                {
                    double x = Convert.ToDouble(point.Argument);
                    xMin = Math.Min(xMin, x);
                    xMax = Math.Max(xMax, x);
                    yMin = Math.Min(yMin, point.Values[0]);
                    yMax = Math.Max(yMax, point.Values[0]);
                }
            if (xMin > xMax)
            {
                xMin = 0.0;
                xMax = 10.0;
            }
            if (yMax - yMin < 1e-9)
                yMax = yMin + 1.0;
            diagram.AxisX.Range.AutoMin = xMin;
            diagram.AxisX.Range.AutoMax = xMax;
            double pad = (yMax - yMin) * 0.05;
            diagram.AxisY.Range.AutoMin = yMin < 0.0 ? yMin - pad : 0.0;
            diagram.AxisY.Range.AutoMax = yMax + pad;
        }

        private static void GetRange(Axis axis, out double min, out double max)
        {
            min = axis.Range.MinValueInternal;
            max = axis.Range.MaxValueInternal;
            if (max - min < 1e-9)
                max = min + 1.0;
        }

        private static double NiceStep(double span, int count)
        {
            double raw = span / count;
            double power = Math.Pow(10.0, Math.Floor(Math.Log10(raw)));
            double fraction = raw / power;
            return (fraction <= 1.0 ? 1.0 : fraction <= 2.0 ? 2.0 : fraction <= 5.0 ? 5.0 : 10.0) * power;
        }

        private static PointF ToScreen(Rectangle plot, double x, double y, double xMin, double xMax, double yMin, double yMax)
        {
            return new PointF((float)(plot.Left + (x - xMin) / (xMax - xMin) * plot.Width), (float)(plot.Bottom - (y - yMin) / (yMax - yMin) * plot.Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            UpdateAutoRanges();
            Rectangle plot = PlotBounds;
            GetRange(diagram.AxisX, out double xMin, out double xMax);
            GetRange(diagram.AxisY, out double yMin, out double yMax);
            double yStep = NiceStep(yMax - yMin, 8);
            double xStep = Math.Max(1.0, NiceStep(xMax - xMin, 10));
            using (Brush band = new SolidBrush(Color.FromArgb(245, 245, 245)))
            using (Pen grid = new Pen(Color.FromArgb(225, 225, 225)))
            using (Brush text = new SolidBrush(ForeColor))
            {
                int bandIndex = 0;
                for (double y = Math.Ceiling(yMin / yStep) * yStep; y <= yMax; y += yStep, bandIndex++)
                {
                    float top = ToScreen(plot, xMin, Math.Min(y + yStep, yMax), xMin, xMax, yMin, yMax).Y;
                    float py = ToScreen(plot, xMin, y, xMin, xMax, yMin, yMax).Y;
                    if (diagram.AxisY.Interlaced && bandIndex % 2 == 1)
                        g.FillRectangle(band, plot.Left, top, plot.Width, py - top);
                    g.DrawLine(grid, plot.Left, py, plot.Right, py);
                    string label = y.ToString("0.##");
                    SizeF size = g.MeasureString(label, Font);
                    g.DrawString(label, Font, text, plot.Left - size.Width - 4, py - size.Height / 2);
                }
                for (double x = Math.Ceiling(xMin / xStep) * xStep; x <= xMax; x += xStep)
                {
                    float px = ToScreen(plot, x, yMin, xMin, xMax, yMin, yMax).X;
                    g.DrawLine(Pens.Gray, px, plot.Bottom, px, plot.Bottom + 4);
                    string label = x.ToString("0.##");
                    SizeF size = g.MeasureString(label, Font);
                    g.DrawString(label, Font, text, px - size.Width / 2, plot.Bottom + 5);
                }
                g.DrawRectangle(Pens.Gray, plot);
                AxisTitle titleX = diagram.AxisX.Title;
                if (titleX.Visible && titleX.Text != "")
                {
                    g.TextRenderingHint = titleX.Antialiasing ? System.Drawing.Text.TextRenderingHint.AntiAlias : System.Drawing.Text.TextRenderingHint.SystemDefault;
                    SizeF size = g.MeasureString(titleX.Text, titleX.Font);
                    g.DrawString(titleX.Text, titleX.Font, text, plot.Left + (plot.Width - size.Width) / 2, plot.Bottom + 24);
                }
                AxisTitle titleY = diagram.AxisY.Title;
                if (titleY.Visible && titleY.Text != "")
                {
                    SizeF size = g.MeasureString(titleY.Text, titleY.Font);
                    GraphicsState state = g.Save();
                    g.TranslateTransform(4, plot.Top + (plot.Height + size.Width) / 2);
                    g.RotateTransform(-90);
                    g.DrawString(titleY.Text, titleY.Font, text, 0, 0);
                    g.Restore(state);
                }
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.SetClip(plot);
            foreach (Series series in VisibleSeries())
            {
                LineSeriesView view = series.View as LineSeriesView;
                List<PointF> points = new List<PointF>();
                foreach (SeriesPoint point in series.GetPoints())
                    points.Add(ToScreen(plot, Convert.ToDouble(point.Argument), point.Values[0], xMin, xMax, yMin, yMax));
                using (Pen pen = new Pen(view.Color.IsEmpty ? Color.SteelBlue : view.Color, 2f))
                using (Brush brush = new SolidBrush(pen.Color))
                {
                    if (points.Count > 1)
                        g.DrawLines(pen, points.ToArray());
                    if (view.LineMarkerOptions.Visible)
                    {
                        float size = view.LineMarkerOptions.Size;
                        foreach (PointF p in points)
                            g.FillEllipse(brush, p.X - size / 2, p.Y - size / 2, size, size);
                    }
                }
            }
            g.ResetClip();
            if (Legend.Visible)
            {
                float top = plot.Top + 4;
                foreach (Series series in VisibleSeries())
                {
                    using (Brush brush = new SolidBrush(series.View.Color))
                        g.FillRectangle(brush, plot.Right - 110, top + 4, 12, 8);
                    g.DrawString(series.Name, Font, Brushes.Black, plot.Right - 94, top);
                    top += 18;
                }
            }
        }

        // The nearest point of a visible series within 10 pixels of the mouse, as the library's hit test finds a marker.
        public ChartHitInfo CalcHitInfo(Point location)
        {
            ChartHitInfo info = new ChartHitInfo();
            Rectangle plot = PlotBounds;
            info.InDiagram = plot.Contains(location);
            if (!RuntimeHitTesting || !info.InDiagram)
                return info;
            UpdateAutoRanges();
            GetRange(diagram.AxisX, out double xMin, out double xMax);
            GetRange(diagram.AxisY, out double yMin, out double yMax);
            double best = 10.0;
            foreach (Series series in VisibleSeries())
                foreach (SeriesPoint point in series.GetPoints())
                {
                    PointF p = ToScreen(plot, Convert.ToDouble(point.Argument), point.Values[0], xMin, xMax, yMin, yMax);
                    double distance = Math.Sqrt((p.X - location.X) * (p.X - location.X) + (p.Y - location.Y) * (p.Y - location.Y));
                    if (distance <= best)
                    {
                        best = distance;
                        info.SeriesPoint = point;
                    }
                }
            return info;
        }
    }
}

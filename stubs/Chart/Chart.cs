// Stand-in for the WinForms chart control (Mono ships only an empty skeleton of it); it draws each series as lines.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum LegendStyle { Column, Row, Table }

    /// <summary>
    /// Only two line types exist here, and both are drawn as the same joined segments. The
    /// library's enum lists many chart types, and a new library series defaults to Column, whereas
    /// this one defaults to Line.
    /// </summary>
    public enum SeriesChartType { Line, FastLine }

    // Base of everything that can ask the owning chart to redraw.
    public abstract class ChartElement
    {
        internal ChartElement Parent;
        internal Chart Owner;

        internal Chart FindChart()
        {
            for (ChartElement e = this; e != null; e = e.Parent)
                if (e.Owner != null) return e.Owner;
            return null;
        }

        protected void Changed()
        {
            Chart chart = FindChart();
            if (chart != null) chart.Redraw();
        }
    }

    public abstract class ChartNamedElement : ChartElement
    {
        public string Name { get; set; }
    }

    public class ChartElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart owner;

        internal ChartElementCollection(Chart owner) { this.owner = owner; }

        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                    if (item.Name == name) return item;
                throw new ArgumentException("No element named '" + name + "'.");
            }
        }

        protected override void InsertItem(int index, T item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.Redraw();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            owner.Redraw();
        }

        protected override void ClearItems()
        {
            foreach (T item in this) item.Owner = null;
            base.ClearItems();
            owner.Redraw();
        }
    }

    public class ElementPosition
    {
        public ElementPosition() { Auto = true; }
        public bool Auto { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    /// <summary>
    /// Cursor settings are only stored: this stub has no cursor, selection or zoom handling, which
    /// the library provides.
    /// </summary>
    public class Cursor
    {
        public double Interval { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
    }

    public class TickMark { public bool Enabled { get; set; } }
    public class AxisScaleView { public double MinSize { get; set; } public double Position { get; set; } }
    public class AxisScrollBar { public Color BackColor { get; set; } public Color ButtonColor { get; set; } public Color LineColor { get; set; } }
    public class LabelStyle { public LabelStyle() { ForeColor = Color.Black; } public Color ForeColor { get; set; } }
    public class Grid { public Grid() { LineColor = Color.Black; } public Color LineColor { get; set; } }

    public class Axis : ChartElement
    {
        /// <summary>
        /// These are fixed start values of 0 to 100 in steps of 10. The library's axis leaves them
        /// unset and scales to the data.
        /// </summary>
        private double minimum = 0, maximum = 100, interval = 10;

        public Axis()
        {
            MajorTickMark = new TickMark();
            ScaleView = new AxisScaleView();
            ScrollBar = new AxisScrollBar();
            LabelStyle = new LabelStyle();
            MajorGrid = new Grid();
        }

        public double Minimum { get { return minimum; } set { minimum = value; Changed(); } }
        public double Maximum { get { return maximum; } set { maximum = value; Changed(); } }
        public double Interval { get { return interval; } set { interval = value; Changed(); } }
        /// <summary>
        /// These axis properties are kept but never read while drawing, so label fitting, tick
        /// marks, scale view and scroll bar have no effect here, unlike in the library.
        /// </summary>
        public bool IsLabelAutoFit { get; set; }
        public TickMark MajorTickMark { get; private set; }
        public AxisScaleView ScaleView { get; private set; }
        public AxisScrollBar ScrollBar { get; private set; }
        public string Title { get; set; }
        public LabelStyle LabelStyle { get; private set; }
        public Grid MajorGrid { get; private set; }

        // Grid step: Interval, unless it is unusable; then a round step giving about 10 lines.
        internal double Step()
        {
            double range = maximum - minimum;
            if (interval > 0 && range / interval <= 50) return interval;
            if (range <= 0) return 1;
            double raw = range / 10, p = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / p;
            return (f < 1.5 ? 1 : f < 3.5 ? 2 : f < 7.5 ? 5 : 10) * p;
        }
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            BackColor = Color.White;
            AxisX = new Axis { Parent = this };
            AxisY = new Axis { Parent = this };
            // AxisY2 is never drawn here.
            AxisY2 = new Axis { Parent = this };
            CursorX = new Cursor();
            CursorY = new Cursor();
            Position = new ElementPosition();
        }

        public ChartArea(string name) : this() { Name = name; }

        public Color BackColor { get; set; }
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisY2 { get; private set; }
        public Cursor CursorX { get; private set; }
        public Cursor CursorY { get; private set; }
        public ElementPosition Position { get; private set; }
    }

    public class Legend : ChartNamedElement
    {
        public Legend() { BackColor = Color.White; Position = new ElementPosition(); }
        public Color BackColor { get; set; }
        /// <summary>
        /// LegendStyle and TitleFont are ignored; the legend is always drawn as a single row.
        /// </summary>
        public LegendStyle LegendStyle { get; set; }
        public ElementPosition Position { get; private set; }
        public Font TitleFont { get; set; }
    }

    public class DataPoint
    {
        internal DataPointCollection Points;
        private bool isEmpty;

        public DataPoint(double x, double y) { XValue = x; YValues = new double[] { y }; }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public bool IsEmpty
        {
            get { return isEmpty; }
            set { isEmpty = value; if (Points != null) Points.NotifyChanged(); }
        }
    }

    public class DataPointCollection : ChartElement
    {
        private readonly List<DataPoint> items = new List<DataPoint>();

        internal DataPointCollection(Series series) { Parent = series; }

        public int Count { get { return items.Count; } }
        public DataPoint this[int index] { get { return items[index]; } }

        public int AddXY(double x, double y)
        {
            items.Add(new DataPoint(x, y) { Points = this });
            Changed();
            return items.Count - 1;
        }

        public void RemoveAt(int index) { items[index].Points = null; items.RemoveAt(index); Changed(); }
        public void Clear() { foreach (DataPoint p in items) p.Points = null; items.Clear(); Changed(); }
        internal void NotifyChanged() { Changed(); }
    }

    public class Series : ChartNamedElement
    {
        /// <summary>
        /// Each new series is blue. The library leaves the color empty and assigns palette colors
        /// per series.
        /// </summary>
        public Series() { Color = Color.Blue; BorderWidth = 1; Points = new DataPointCollection(this); }
        public Series(string name) : this() { Name = name; }

        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; }
        public string Legend { get; set; }
        public DataPointCollection Points { get; private set; }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            ChartAreas = new ChartElementCollection<ChartArea>(this);
            Legends = new ChartElementCollection<Legend>(this);
            Series = new ChartElementCollection<Series>(this);
        }

        public ChartElementCollection<ChartArea> ChartAreas { get; private set; }
        public ChartElementCollection<Legend> Legends { get; private set; }
        public ChartElementCollection<Series> Series { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }

        // Repaint is requested on the UI thread only.
        internal void Redraw()
        {
            if (IsHandleCreated && InvokeRequired) BeginInvoke(new MethodInvoker(Invalidate));
            else Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            // Only the first chart area and, in DrawLegend, the first legend are drawn, whereas
            // the library draws all of them.
            if (ChartAreas.Count > 0) DrawArea(g, ChartAreas[0]);
            DrawLegend(g);
            base.OnPaint(e);
        }

        private RectangleF Place(ElementPosition pos, RectangleF auto)
        {
            if (pos.Auto) return auto;
            return new RectangleF(pos.X * Width / 100f, pos.Y * Height / 100f, pos.Width * Width / 100f, pos.Height * Height / 100f);
        }

        private void DrawArea(Graphics g, ChartArea area)
        {
            RectangleF outer = Place(area.Position, new RectangleF(5, 5, Width - 10, Height - 35));
            int textH = Font.Height;
            // Leave room inside the area for the Y labels and title on the left, X labels and title below.
            RectangleF plot = RectangleF.FromLTRB(outer.Left + 2 * textH + 40, outer.Top + textH / 2, outer.Right - 15, outer.Bottom - 2 * textH - 6);
            if (plot.Width < 10 || plot.Height < 10) return;
            Axis ax = area.AxisX, ay = area.AxisY;
            double xr = ax.Maximum - ax.Minimum, yr = ay.Maximum - ay.Minimum;
            if (xr <= 0 || yr <= 0) return;

            using (var b = new SolidBrush(area.BackColor)) g.FillRectangle(b, plot);

            using (var gridX = new Pen(ax.MajorGrid.LineColor))
            using (var gridY = new Pen(ay.MajorGrid.LineColor))
            using (var brX = new SolidBrush(ax.LabelStyle.ForeColor))
            using (var brY = new SolidBrush(ay.LabelStyle.ForeColor))
            using (var center = new StringFormat { Alignment = StringAlignment.Center })
            using (var right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            {
                double step = ax.Step();
                for (int i = 0; ; i++)
                {
                    double v = ax.Minimum + i * step;
                    if (v > ax.Maximum + step * 1e-9) break;
                    float x = plot.Left + (float)((v - ax.Minimum) / xr * plot.Width);
                    g.DrawLine(gridX, x, plot.Top, x, plot.Bottom);
                    g.DrawString(Math.Round(v).ToString("0"), Font, brX, x, plot.Bottom + 3, center);
                }
                step = ay.Step();
                for (int i = 0; ; i++)
                {
                    double v = ay.Minimum + i * step;
                    if (v > ay.Maximum + step * 1e-9) break;
                    float y = plot.Bottom - (float)((v - ay.Minimum) / yr * plot.Height);
                    g.DrawLine(gridY, plot.Left, y, plot.Right, y);
                    g.DrawString(v.ToString("0.##"), Font, brY, plot.Left - 3, y, right);
                }
                if (!string.IsNullOrEmpty(ax.Title))
                    g.DrawString(ax.Title, Font, Brushes.Black, plot.Left + plot.Width / 2, plot.Bottom + textH + 5, center);
                if (!string.IsNullOrEmpty(ay.Title))
                {
                    GraphicsState state = g.Save();
                    g.TranslateTransform(outer.Left + 2, plot.Top + plot.Height / 2);
                    g.RotateTransform(-90);
                    g.DrawString(ay.Title, Font, Brushes.Black, 0, 0, center);
                    g.Restore(state);
                }
            }
            g.DrawRectangle(Pens.Black, plot.X, plot.Y, plot.Width, plot.Height);

            GraphicsState clip = g.Save();
            g.SetClip(plot);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Series s in Series)
            {
                if (!string.IsNullOrEmpty(s.ChartArea) && s.ChartArea != area.Name) continue;
                using (var pen = new Pen(s.Color, Math.Max(1, s.BorderWidth)))
                {
                    var line = new List<PointF>();
                    for (int i = 0; i <= s.Points.Count; i++)
                    {
                        DataPoint p = i < s.Points.Count ? s.Points[i] : null;
                        bool ok = p != null && !p.IsEmpty && p.XValue >= ax.Minimum && p.XValue <= ax.Maximum
                                  && !double.IsNaN(p.YValues[0]) && !double.IsInfinity(p.YValues[0]);
                        if (ok)
                        {
                            float x = plot.Left + (float)((p.XValue - ax.Minimum) / xr * plot.Width);
                            double y = plot.Bottom - (p.YValues[0] - ay.Minimum) / yr * plot.Height;
                            y = Math.Max(-1e5, Math.Min(1e5, y)); // keep far-off values drawable; the clip cuts them
                            line.Add(new PointF(x, (float)y));
                            continue;
                        }
                        if (line.Count > 1) g.DrawLines(pen, line.ToArray());
                        line.Clear();
                    }
                }
            }
            g.Restore(clip);
        }

        private void DrawLegend(Graphics g)
        {
            if (Legends.Count == 0 || Series.Count == 0) return;
            Legend legend = Legends[0];
            int h = Font.Height + 6, sw = 20;
            float total = 0;
            foreach (Series s in Series) total += sw + 6 + g.MeasureString(s.Name ?? "", Font).Width + 12;
            RectangleF r = Place(legend.Position, new RectangleF((Width - total) / 2, Height - h - 4, total, h));
            if (r.Width < total) r.Width = total;
            using (var b = new SolidBrush(legend.BackColor)) g.FillRectangle(b, r);
            float x = r.Left + 6, mid = r.Top + r.Height / 2;
            foreach (Series s in Series)
            {
                using (var b = new SolidBrush(s.Color)) g.FillRectangle(b, x, mid - 4, sw, 8);
                x += sw + 6;
                g.DrawString(s.Name ?? "", Font, Brushes.Black, x, mid - Font.Height / 2f);
                x += g.MeasureString(s.Name ?? "", Font).Width + 12;
            }
        }
    }
}

// Stand-in for the Windows Forms chart (System.Windows.Forms.DataVisualization.Charting), compiled into the
// programs where the OS is not Windows: Mono's assembly is an empty shell. Only the members that the forms use.
// It paints plainly: titles, each series' points scaled to the client area (Area, Line, Column, StackedColumn),
// x labels and a legend; a point under the mouse raises GetToolTipText and shows its text as a tooltip.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Area, Line, Column, StackedColumn }
    public enum ChartValueType { DateTime }
    public enum Docking { Left, Bottom }
    public enum ChartElementType { DataPoint }

    public class ChartNamedElement
    {
        internal Chart Chart;
        private string _Name = "";
        public string Name { get { return _Name; } set { _Name = value; } }

        internal void Changed()
        {
            if (Chart != null)
                Chart.Invalidate();
        }
    }

    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private Chart _Chart;

        internal ChartNamedElementCollection(Chart chart)
        {
            _Chart = chart;
        }

        /// <summary>
        /// Looking up a name that no element has gives null in this stub, unlike the library, which
        /// throws an ArgumentException.
        /// </summary>
        public T this[string name]
        {
            get { return FindByName(name); }
        }

        public T FindByName(string name)
        {
            foreach (T item in this)
            {
                if (item.Name == name)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Elements are added without any check on their names, unlike the library, which throws an
        /// ArgumentException on a duplicate name and gives an unnamed element a generated name.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            item.Chart = _Chart;
            base.InsertItem(index, item);
            _Chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _Chart.Invalidate();
        }
    }

    public class LabelStyle
    {
        private string _Format = "";
        public string Format { get { return _Format; } set { _Format = value; } }
    }

    public class Axis
    {
        private LabelStyle _LabelStyle = new LabelStyle();
        /// <summary>
        /// Interval is stored but never read when painting, so x labels here are thinned only by
        /// their measured widths; the library uses it to space labels and grid lines.
        /// </summary>
        private double _Interval;
        public LabelStyle LabelStyle { get { return _LabelStyle; } set { _LabelStyle = value; } }
        public double Interval { get { return _Interval; } set { _Interval = value; } }
    }

    public class ChartArea : ChartNamedElement
    {
        private Axis _AxisX = new Axis();
        public Axis AxisX { get { return _AxisX; } set { _AxisX = value; } }
    }

    public class Legend : ChartNamedElement
    {
        private StringAlignment _Alignment;
        /// <summary>
        /// The library's default legend docking is Right; here it is Bottom, and painting ignores
        /// both Docking and Alignment, so the legend is always drawn along the bottom.
        /// </summary>
        private Docking _Docking = Docking.Bottom;
        public StringAlignment Alignment { get { return _Alignment; } set { _Alignment = value; } }
        public Docking Docking { get { return _Docking; } set { _Docking = value; } }
    }

    public class Title : ChartNamedElement
    {
        private string _Text = "";
        /// <summary>
        /// The library's default title docking is Top; here it is Bottom, though painting puts
        /// every title not docked Left at the top anyway.
        /// </summary>
        private Docking _Docking = Docking.Bottom;
        private bool _IsDockedInsideChartArea = true;

        public Title() { }
        public Title(string text)
        {
            _Text = text;
        }
        public string Text { get { return _Text; } set { _Text = value; Changed(); } }
        public Docking Docking { get { return _Docking; } set { _Docking = value; } }
        public bool IsDockedInsideChartArea { get { return _IsDockedInsideChartArea; } set { _IsDockedInsideChartArea = value; } }
    }

    public class TitleCollection : ChartNamedElementCollection<Title>
    {
        internal TitleCollection(Chart chart) : base(chart) { }

        public Title Add(string text)
        {
            Title title = new Title(text);
            Add(title);
            return title;
        }
    }

    public class DataPoint
    {
        /// <summary>
        /// The x value is kept as the object passed in, whereas the library stores a double (a
        /// DateTime becomes an OLE Automation date), so painting here matches points to x slots by
        /// Equals on these objects.
        /// </summary>
        private object _XValue;
        private double[] _YValues;
        private Dictionary<string, string> _CustomProperties = new Dictionary<string, string>();

        public DataPoint(object xValue, double yValue)
        {
            _XValue = xValue;
            _YValues = new double[] { yValue };
        }
        public object XValue { get { return _XValue; } }
        public double[] YValues { get { return _YValues; } set { _YValues = value; } }
        public string this[string name]
        {
            get { string value; return _CustomProperties.TryGetValue(name, out value) ? value : null; }
            set { _CustomProperties[name] = value; }
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private Series _Series;

        internal DataPointCollection(Series series)
        {
            _Series = series;
        }

        public int AddXY(object xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            _Series.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _Series.Changed();
        }
    }

    public class Series : ChartNamedElement
    {
        private DataPointCollection _Points;
        private SeriesChartType _ChartType = SeriesChartType.Column;
        /// <summary>
        /// XValueType is stored but never read; x labels are formatted by the runtime type of each
        /// point's x value instead.
        /// </summary>
        private ChartValueType _XValueType;

        public Series(string name)
        {
            Name = name;
            _Points = new DataPointCollection(this);
        }
        public DataPointCollection Points { get { return _Points; } }
        public SeriesChartType ChartType { get { return _ChartType; } set { _ChartType = value; Changed(); } }
        public ChartValueType XValueType { get { return _XValueType; } set { _XValueType = value; } }
    }

    public class HitTestResult
    {
        private ChartElementType _ChartElementType;
        private int _PointIndex;
        private Series _Series;

        public HitTestResult(ChartElementType type, Series series, int pointIndex)
        {
            _ChartElementType = type;
            _Series = series;
            _PointIndex = pointIndex;
        }
        public ChartElementType ChartElementType { get { return _ChartElementType; } }
        public int PointIndex { get { return _PointIndex; } }
        public Series Series { get { return _Series; } }
    }

    public class ToolTipEventArgs : EventArgs
    {
        private HitTestResult _HitTestResult;
        private string _Text = "";

        public ToolTipEventArgs(HitTestResult result)
        {
            _HitTestResult = result;
        }
        public HitTestResult HitTestResult { get { return _HitTestResult; } }
        public string Text { get { return _Text; } set { _Text = value; } }
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Palette = { Color.SteelBlue, Color.DarkOrange, Color.SeaGreen, Color.Firebrick,
            Color.MediumPurple, Color.Sienna, Color.HotPink, Color.Gray, Color.Olive, Color.DarkCyan };

        private ChartNamedElementCollection<ChartArea> _ChartAreas;
        private ChartNamedElementCollection<Legend> _Legends;
        private TitleCollection _Titles;
        private ChartNamedElementCollection<Series> _Series;
        private List<KeyValuePair<RectangleF, HitTestResult>> _DrawnPoints = new List<KeyValuePair<RectangleF, HitTestResult>>();
        private ToolTip _ToolTip = new ToolTip();
        private HitTestResult _LastHit;

        public event EventHandler<ToolTipEventArgs> GetToolTipText;

        public Chart()
        {
            _ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            _Legends = new ChartNamedElementCollection<Legend>(this);
            _Titles = new TitleCollection(this);
            _Series = new ChartNamedElementCollection<Series>(this);
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get { return _ChartAreas; } }
        public ChartNamedElementCollection<Legend> Legends { get { return _Legends; } }
        public TitleCollection Titles { get { return _Titles; } }
        public ChartNamedElementCollection<Series> Series { get { return _Series; } }

        public void BeginInit() { }
        public void EndInit() { }

        private string XLabel(object x)
        {
            if (x is DateTime && _ChartAreas.Count > 0)
                return ((DateTime)x).ToString(_ChartAreas[0].AxisX.LabelStyle.Format);
            return Convert.ToString(x);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            _DrawnPoints.Clear();
            Rectangle area = ClientRectangle;
            area.Inflate(-10, -10);
            StringFormat centered = new StringFormat();
            centered.Alignment = StringAlignment.Center;

            // Titles: those docked left along the left edge, the others one line each at the top.
            foreach (Title title in _Titles)
            {
                if (title.Text.Length == 0)
                    continue;
                SizeF size = g.MeasureString(title.Text, Font);
                if (title.Docking == Docking.Left)
                {
                    GraphicsState state = g.Save();
                    g.TranslateTransform(area.Left, area.Top + area.Height / 2);
                    g.RotateTransform(-90);
                    g.DrawString(title.Text, Font, Brushes.Black, 0, 0, centered);
                    g.Restore(state);
                    area = Rectangle.FromLTRB(area.Left + (int)size.Height + 4, area.Top, area.Right, area.Bottom);
                }
                else
                {
                    g.DrawString(title.Text, Font, Brushes.Black, new RectangleF(area.Left, area.Top, area.Width, size.Height), centered);
                    area = Rectangle.FromLTRB(area.Left, area.Top + (int)size.Height + 2, area.Right, area.Bottom);
                }
            }

            // The legend along the bottom.
            if (_Legends.Count > 0 && _Series.Count > 0)
            {
                float x = area.Left;
                float y = area.Bottom - Font.Height;
                for (int s = 0; s < _Series.Count; s++)
                {
                    g.FillRectangle(new SolidBrush(Palette[s % Palette.Length]), x, y + 2, 10, 10);
                    g.DrawString(_Series[s].Name, Font, Brushes.Black, x + 14, y);
                    x += 24 + g.MeasureString(_Series[s].Name, Font).Width;
                }
                area = Rectangle.FromLTRB(area.Left, area.Top, area.Right, area.Bottom - Font.Height - 6);
            }

            // The x values of all series, in the order they first come, and the range of y.
            List<object> xValues = new List<object>();
            double yMin = 0;
            double yMax = 0;
            Dictionary<object, double> stacked = new Dictionary<object, double>();
            foreach (Series series in _Series)
            {
                foreach (DataPoint point in series.Points)
                {
                    if (!xValues.Contains(point.XValue))
                        xValues.Add(point.XValue);
                    double top = point.YValues[0];
                    if (series.ChartType == SeriesChartType.StackedColumn)
                    {
                        double below;
                        stacked.TryGetValue(point.XValue, out below);
                        top += below;
                        stacked[point.XValue] = top;
                    }
                    yMin = Math.Min(yMin, top);
                    yMax = Math.Max(yMax, top);
                }
            }
            if (xValues.Count == 0)
                return;
            if (yMax == yMin)
                yMax = yMin + 1;

            // Axes, with the y range at the left and x labels below.
            string yMaxText = yMax.ToString("G4");
            float labelWidth = g.MeasureString(yMaxText, Font).Width;
            Rectangle plot = Rectangle.FromLTRB(area.Left + (int)labelWidth + 4, area.Top + Font.Height / 2, area.Right, area.Bottom - Font.Height - 4);
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            g.DrawString(yMaxText, Font, Brushes.Black, area.Left, plot.Top - Font.Height / 2);
            g.DrawString(yMin.ToString("G4"), Font, Brushes.Black, area.Left, plot.Bottom - Font.Height / 2);
            float slot = (float)plot.Width / xValues.Count;
            float lastLabelEnd = float.MinValue;
            for (int i = 0; i < xValues.Count; i++)
            {
                string label = XLabel(xValues[i]);
                float width = g.MeasureString(label, Font).Width;
                float left = plot.Left + slot * (i + 0.5f) - width / 2;
                if (left > lastLabelEnd)
                {
                    g.DrawString(label, Font, Brushes.Black, left, plot.Bottom + 2);
                    lastLabelEnd = left + width + 8;
                }
            }

            // The series, one simple look per chart type.
            int columnSeries = 0;
            foreach (Series series in _Series)
            {
                if (series.ChartType == SeriesChartType.Column)
                    columnSeries++;
            }
            int columnIndex = 0;
            stacked.Clear();
            for (int s = 0; s < _Series.Count; s++)
            {
                Series series = _Series[s];
                Color color = Palette[s % Palette.Length];
                List<PointF> line = new List<PointF>();
                for (int p = 0; p < series.Points.Count; p++)
                {
                    DataPoint point = series.Points[p];
                    int i = xValues.IndexOf(point.XValue);
                    double bottom = 0;
                    if (series.ChartType == SeriesChartType.StackedColumn)
                    {
                        stacked.TryGetValue(point.XValue, out bottom);
                        stacked[point.XValue] = bottom + point.YValues[0];
                    }
                    float y0 = plot.Bottom - (float)((bottom - yMin) / (yMax - yMin) * plot.Height);
                    float y1 = plot.Bottom - (float)((bottom + point.YValues[0] - yMin) / (yMax - yMin) * plot.Height);
                    RectangleF hit;
                    if (series.ChartType == SeriesChartType.Column || series.ChartType == SeriesChartType.StackedColumn)
                    {
                        float width = slot * 0.8f;
                        float left = plot.Left + slot * i + slot * 0.1f;
                        if (series.ChartType == SeriesChartType.Column)
                        {
                            width = width / columnSeries;
                            left += width * columnIndex;
                        }
                        hit = RectangleF.FromLTRB(left, Math.Min(y0, y1), left + width, Math.Max(y0, y1) + 1);
                        g.FillRectangle(new SolidBrush(color), hit);
                    }
                    else
                    {
                        PointF center = new PointF(plot.Left + slot * (i + 0.5f), y1);
                        line.Add(center);
                        hit = new RectangleF(center.X - 4, center.Y - 4, 8, 8);
                    }
                    _DrawnPoints.Add(new KeyValuePair<RectangleF, HitTestResult>(hit, new HitTestResult(ChartElementType.DataPoint, series, p)));
                }
                if (series.ChartType == SeriesChartType.Column)
                    columnIndex++;
                if (line.Count > 1 && series.ChartType == SeriesChartType.Area)
                {
                    float baseline = plot.Bottom - (float)(-yMin / (yMax - yMin) * plot.Height);
                    line.Insert(0, new PointF(line[0].X, baseline));
                    line.Add(new PointF(line[line.Count - 1].X, baseline));
                    g.FillPolygon(new SolidBrush(Color.FromArgb(128, color)), line.ToArray());
                }
                else if (line.Count > 1)
                {
                    g.DrawLines(new Pen(color, 2), line.ToArray());
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _ToolTip.Hide(this);
            _LastHit = null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            HitTestResult hit = null;
            foreach (KeyValuePair<RectangleF, HitTestResult> drawn in _DrawnPoints)
            {
                if (drawn.Key.Contains(e.X, e.Y))
                    hit = drawn.Value;
            }
            if (hit == null)
            {
                _ToolTip.Hide(this);
            }
            else if (_LastHit == null || hit.Series != _LastHit.Series || hit.PointIndex != _LastHit.PointIndex)
            {
                ToolTipEventArgs args = new ToolTipEventArgs(hit);
                if (GetToolTipText != null)
                    GetToolTipText(this, args);
                _ToolTip.Show(args.Text, this, e.X + 12, e.Y + 12);
            }
            _LastHit = hit;
        }
    }
}

/*
 * A WinForms user control that plots point series from a ChartDataCollection inside a
 * seven-column, six-row TableLayoutPanel holding a chart area, an X axis strip, Y1 and Y2 axis
 * strips, their titles, a legend and a collapsible control unit. Each panel has its own Paint
 * handler. The chart handler draws the grid and every series into a cached bitmap, and the axis
 * handlers draw ticks from the same range rule: the data range when Auto is set, otherwise the
 * configured min and max. Drawing stores the ranges and zooms it used in Config, and
 * InvalidateCtrl compares fresh ranges against them to decide which panels to repaint. Collection
 * change events rebuild the legend and either invalidate panels or draw a new series or segment
 * straight onto the chart panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Dorlario.HoningHMI.Controls.DrawElements;
using Rectangle = System.Drawing.Rectangle;

namespace Dorlario.HoningHMI.Controls.Charts {

    /// <summary>
    /// A control to display XY charts, meaning a chart that displays Y values 
    /// for X values in a customizable fashion.
    /// The charts are split into three regions:
    ///     - Control unit on the bottom
    ///     - Legend on the right
    ///     - Graphs and axes in the middle
    /// </summary>
    public class XYChart : UserControl {

        /// <summary>
        /// None hides the title. Overlay paints it near the top of the chart bitmap in
        /// DrawChartData. OnTop shows the label in the top row when the title text is not empty.
        /// </summary>
        public enum eTitleLayout { None, Overlay, OnTop }

        /// <summary>
        /// Per-axis settings kept in Config under "X", "Y1" and "Y2". Auto takes the range from the
        /// collection instead of min and max. actMin, actMax and actZoom hold the range and pixels
        /// per unit used by the last drawing, and InvalidateCtrl(bool) compares against them.
        /// Because this is a struct, a value read from Config is a copy, so every change must be
        /// written back to the list.
        /// </summary>
        public struct AxisSettings {
            public bool Auto;
            public Single min, max;

            public float actMin;
            public float actMax;
            public float actZoom;

            /// <summary>
            /// Copies every field of config, so an object initializer after it can change one field
            /// and keep the rest, as in new AxisSettings(Config["X"]) { actMin = minX }.
            /// </summary>
            public AxisSettings(AxisSettings config) {
                this = config;
            }
        }

        /// <summary>
        /// Indices into tableLayoutPanel1. Columns are 0 Y1 title, 1 Y1 axis, 2 chart, 3 Y2 axis, 4
        /// Y2 title, 5 legend splitter and 6 legend. Rows are 0 title, 1 chart, 2 X axis, 3 X
        /// title, 4 control-unit splitter and 5 control unit. Setters reach neighbouring cells by
        /// offset: columnLegend - 1 is the splitter and columnY2Axis + 1 is the Y2 title.
        /// </summary>
        const Int32 columnLegend = 6;
        const Int32 columnY1Axis = 1;
        const Int32 columnY2Axis = 3;
        const Int32 rowControlUnit = 5;
        const Int32 rowXAxis = 2;

        #region Properties

        /// <summary>
        /// Number of decimal places that Y tick values are rounded to in DrawHorizontalAxis; X tick
        /// values are always rounded to four.
        /// </summary>
        public int Decimals { get; set; } = 3;

        /// <summary>
        /// Source of every series and of the auto ranges. Assign it only through DataCollection, so
        /// the change handler moves to the new collection.
        /// </summary>
        private ChartDataCollection dataCollection = null;

        /// <summary>
        /// Copies of the column and row styles set in InitializeComponent, taken in the
        /// constructor. Each show setter restores a collapsed column or row from these copies.
        /// </summary>
        private ColumnStyle[] savedColumnStyle = null;

        private RowStyle[] savedRowStyle = null;

        /// <summary>
        /// Bounds of the legend panel from its last SizeChanged. Right clicks outside it are
        /// ignored; until the first SizeChanged it is empty, so no click falls inside it.
        /// </summary>
        private Rectangle _canvas;

        eTitleLayout titleLayout = eTitleLayout.None;

        bool showAxisTitles = false;

        /// <summary>
        /// When true, the collection change handler returns before it touches the legend or
        /// invalidates anything. It is written through BlockDrawing.
        /// </summary>
        private volatile bool blockDrawing;

        /// <summary>
        /// Pen reused for series lines. DrawChartData creates it on first use and sets colour,
        /// width and dash pattern for each series.
        /// </summary>
        private Pen chartPen;

        /// <summary>
        /// Off-screen image of the whole chart area. It is recreated when the chart panel changes
        /// size and copied onto the panel on each paint.
        /// </summary>
        private Bitmap chartBitmap;

        private System.ComponentModel.IContainer components;

        bool showControlUnit = true;
        bool withControlUnit = true;
        bool showLegend = true;
        bool withLegend = true;


        /// <summary>
        /// Axis settings keyed "X", "Y1" and "Y2". The constructor adds all three, so the direct
        /// indexer lookups in this class find their key.
        /// </summary>
        SortedList<String, AxisSettings> Config = new SortedList<string, AxisSettings>();
        /// <summary>
        /// Axis titles under the same three keys, painted by the three title panels.
        /// </summary>
        SortedList<string, string> AxisTitles = new SortedList<string, string>();


        /// <summary>
        /// Editor for one axis. toolStripAxisSettings_Click fills it, and its DataChangedEvent
        /// writes the result back into Config.
        /// </summary>
        AxisSettingsControl asControl = new AxisSettingsControl();

        /// <summary>
        /// Legend entries in drawing order: the QueryChartsAxis(false) group first, then the
        /// QueryChartsAxis(true) group. pl_Legend_MouseDown searches from the end, so the entry
        /// drawn last wins a hit.
        /// </summary>
        List<newGraphicObject> _graphicObjects = new List<newGraphicObject>();

        /// <summary>
        /// p1 draws the grid inside the chart, p2 the tick lines on the axis strips, and p3 the
        /// two-pixel axis and zero lines.
        /// </summary>
        Pen p1 = new Pen(Color.Gray, 1);
        Pen p2 = new Pen(Color.Black, 1);
        Pen p3 = new Pen(Color.Black, 2);

        /// <summary>
        /// Fonts sized in pixels: koordinatenSystemFont for tick labels, labelFont for axis titles.
        /// </summary>
        Font koordinatenSystemFont = new Font("Arial", 10, GraphicsUnit.Pixel);
        Font labelFont = new Font("Arial", 12, GraphicsUnit.Pixel);

        bool withXAxis = true;
        bool withYAxis = true;

        private object _lockChartPaint = new object();
        private object _lockXAxisPaint = new object();
        private object _lockYAxisPaint = new object();
        #endregion


        /// <summary>
        /// The order of steps matters. InitializeComponent creates the table, and its styles are
        /// copied before any setter can collapse them. Config and AxisTitles get their three keys
        /// before DataCollection is assigned, because that setter runs the change handler, which
        /// reads Config through InvalidateCtrl.
        /// </summary>
        public XYChart() {

            this.InitializeComponent();
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // One saved entry per column, holding size type and width, used later to undo a
            // collapse.
            savedColumnStyle = new ColumnStyle[this.tableLayoutPanel1.ColumnCount];
            for (int i = 0; i < this.savedColumnStyle.Length; i++) {
                this.savedColumnStyle[i] = new ColumnStyle() 
                { 
                    SizeType = this.tableLayoutPanel1.ColumnStyles[i].SizeType, 
                    Width = this.tableLayoutPanel1.ColumnStyles[i].Width 
                };
            }

            this.savedRowStyle = new RowStyle[this.tableLayoutPanel1.RowCount];
            for (int i = 0; i < this.savedRowStyle.Length; i++) {
                this.savedRowStyle[i] = new RowStyle() 
                { 
                    SizeType = this.tableLayoutPanel1.RowStyles[i].SizeType, 
                    Height = this.tableLayoutPanel1.RowStyles[i].Height 
                };
            }

            // All three axes start in Auto mode; min 0 and max 10 take effect only once Auto is
            // switched off.
            this.Config.Add("X", new AxisSettings() { Auto = true, min = 0, max = 10 });
            this.Config.Add("Y1", new AxisSettings() { Auto = true, min = 0, max = 10 });
            this.Config.Add("Y2", new AxisSettings() { Auto = true, min = 0, max = 10 });

            this.AxisTitles.Add("X", "X-Axis");
            this.AxisTitles.Add("Y1", "Y1-Axis");
            this.AxisTitles.Add("Y2", "Y2-Axis");

            asControl.DataChangedEvent += new EventHandler<AxisSettingsControl.DataChangedEventArgs>(asControl_DataChangedEvent);

            this.DataCollection = new ChartDataCollection();
            this.dataCollection.ChangedChartDataEvent += new EventHandler<ChartDataCollection.ChangedChartDataEventArgs>(dataCollection_ChangedChartDataEvent);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        private void XYChart_Load(object sender, EventArgs e) {
        }


        #region Properties

        /// <summary>
        /// List of all datarecords that are shown in this chart.
        /// </summary>
        [Description("Auflistung der Datenreihen, die angezeigt werden sollen.")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(false)]
        [Category("Präwema-Eigenschaften")]
        public ChartDataCollection DataCollection {
            get {
                return this.dataCollection;
            }
            // Unsubscribes from the old collection, then runs the change handler with reason
            // NewCollection, which rebuilds the legend and invalidates the chart, before it
            // subscribes to the new collection. Assigning null makes the handler assign a new
            // empty ChartDataCollection through this same setter.
            set {

                if (this.dataCollection != null) {
                    this.dataCollection.ChangedChartDataEvent -= new EventHandler<ChartDataCollection.ChangedChartDataEventArgs>(dataCollection_ChangedChartDataEvent);
                }

                this.dataCollection = null;
                this.dataCollection = value;
                this.dataCollection_ChangedChartDataEvent(this, new ChartDataCollection.ChangedChartDataEventArgs(null, ChartDataCollection.ChangedChartDataEventArgs.eChangedReason.NewCollection));

                if (this.dataCollection != null) {
                    this.dataCollection.ChangedChartDataEvent += new EventHandler<ChartDataCollection.ChangedChartDataEventArgs>(dataCollection_ChangedChartDataEvent);
                }
            }
        }

        /// <summary>
        /// The configuration for displaying the X axis.
        /// </summary>
        [Description("Konfiguration für die X-Achse")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Präwema-Eigenschaften")]
        public AxisSettings ConfigXAxis {
            // Replaces the whole struct, act fields included, and invalidates the chart.
            // InvalidateCtrl(bool) then also repaints each axis strip whose range differs from the
            // stored act values.
            set {
                this.Config["X"] = value;
                InvalidateCtrl(true);
            }


            get {
                return this.Config["X"];
            }
        }

        /// <summary>
        /// The configuration for displaying the Y1 axis.
        /// </summary>
        [Description("Konfiguration für die Y1-Achse (Standardachse)")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Präwema-Eigenschaften")]
        public AxisSettings ConfigY1Axis {
            set {
                this.Config["Y1"] = value;
                InvalidateCtrl(true);
            }
            get {
                return this.Config["Y1"];
            }
        }

        /// <summary>
        /// The configuration for displaying the Y2 axis.
        /// </summary>
        [Description("Konfiguration für die Y2-Achse (Sekundärachse)")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Präwema-Eigenschaften")]
        public AxisSettings ConfigY2Axis {
            set {
                this.Config["Y2"] = value;
                InvalidateCtrl(true);
            }
            get {
                return this.Config["Y2"];
            }
        }

        /// <summary>
        /// Describes if the ControlUnit of this XYChart is visible.
        /// </summary>
        [Description("Unter dem Diagramm wird ein Kontrollbereich angezeigt, welcher vom Anwender ein- und ausgeblendet werden kann.\r\nMomentan ist der Kontrollbereich noch leer.")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Präwema-Eigenschaften")]
        public bool WithControlUnit {
            get {
                return this.withControlUnit;
            }
            // Collapses or restores both the splitter row (rowControlUnit - 1) and the control
            // unit row. ShowControlUnit toggles only the control unit row and keeps the splitter,
            // so the user can bring the unit back.
            set {
                this.withControlUnit = value;
                if (this.withControlUnit) {
                    this.tableLayoutPanel1.RowStyles[rowControlUnit - 1].SizeType = this.savedRowStyle[rowControlUnit - 1].SizeType;
                    this.tableLayoutPanel1.RowStyles[rowControlUnit - 1].Height = this.savedRowStyle[rowControlUnit - 1].Height;

                    this.tableLayoutPanel1.RowStyles[rowControlUnit - 0].SizeType = this.savedRowStyle[rowControlUnit - 0].SizeType;
                    this.tableLayoutPanel1.RowStyles[rowControlUnit - 0].Height = this.savedRowStyle[rowControlUnit - 0].Height;
                } else {
                    this.tableLayoutPanel1.RowStyles[rowControlUnit - 1].SizeType = SizeType.Absolute;
                    this.tableLayoutPanel1.RowStyles[rowControlUnit - 1].Height = 0;

                    this.tableLayoutPanel1.RowStyles[rowControlUnit - 0].SizeType = SizeType.Absolute;
                    this.tableLayoutPanel1.RowStyles[rowControlUnit - 0].Height = 0;
                }
            }
        }

        /// <summary>
        /// Describes if a legend is visible in the XYChart.
        /// </summary>
        [Description("Neben dem Diagramm wird eine Legende angezeigt, welcher vom Anwender ein- und ausgeblendet werden kann.")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Präwema-Eigenschaften")]
        public bool WithLegend {
            get {
                return this.withLegend;
            }
            // Affects both the splitter column and the legend column, whereas ShowLegend toggles
            // only the legend column. With this off the splitter is gone too, so a click cannot
            // reopen the legend.
            set {
                this.withLegend = value;
                if(this.withLegend) {
                    this.tableLayoutPanel1.ColumnStyles[columnLegend - 1].SizeType = this.savedColumnStyle[columnLegend - 1].SizeType;
                    this.tableLayoutPanel1.ColumnStyles[columnLegend - 1].Width = this.savedColumnStyle[columnLegend - 1].Width;

                    this.tableLayoutPanel1.ColumnStyles[columnLegend - 0].SizeType = this.savedColumnStyle[columnLegend - 0].SizeType;
                    this.tableLayoutPanel1.ColumnStyles[columnLegend - 0].Width = this.savedColumnStyle[columnLegend - 0].Width;
                } else {
                    this.tableLayoutPanel1.ColumnStyles[columnLegend - 1].SizeType = SizeType.Absolute;
                    this.tableLayoutPanel1.ColumnStyles[columnLegend - 1].Width = 0;

                    this.tableLayoutPanel1.ColumnStyles[columnLegend - 0].SizeType = SizeType.Absolute;
                    this.tableLayoutPanel1.ColumnStyles[columnLegend - 0].Width = 0;
                }
            }
        }

        #endregion

        #region Chart + Axes Paint()

        /// <summary>
        /// Paints the chart area: grid and zero lines from paintGrid, then every series from
        /// DrawChartData, all drawn into chartBitmap, which is then copied onto the panel.
        /// </summary>
        private void pl_chart_Paint(object sender, PaintEventArgs e) {

        if (this.InvokeRequired) { this.BeginInvoke(new EventHandler<PaintEventArgs>(pl_chart_Paint), new object[] { sender, e }); return; }

            // Fixed to true, so drawing always goes through chartBitmap.
            bool UseBitmap = true;
            // The bitmap is recreated only when the panel size changes. The whole chart is drawn
            // into it, so a partial invalidation shows the matching part of the chart.
            if (chartBitmap == null || chartBitmap.Width != this.pl_chart.Width || chartBitmap.Height != this.pl_chart.Height) {
                chartBitmap?.Dispose();
                chartBitmap = new Bitmap(this.pl_chart.Width, this.pl_chart.Height);
                using (Graphics g = Graphics.FromImage(chartBitmap)) g.Clear(Color.White);
            }
            using (Graphics grid = UseBitmap ? Graphics.FromImage(chartBitmap) : e.Graphics) {
                
                // Cleared on every paint because the bitmap survives between paints. The full copy
                // below also covers any lines DrawChartElement drew straight onto the panel.
                grid.Clear(Color.White);
                grid.SmoothingMode = SmoothingMode.AntiAlias;
                paintGrid(grid, 0, 0, this.pl_chart.Width, this.pl_chart.Height);
                
                // DrawOptimized chooses between one vertex per point and the per-column reduction
                // in DrawChartData.
                this.DrawChartData(grid, 0, 0, this.pl_chart.Width, this.pl_chart.Height, DrawOptimized);
            }
            if (UseBitmap)
                e.Graphics.DrawImageUnscaled(chartBitmap, 0, 0);
        }


        /// <summary>
        /// Draws X tick labels and tick lines across the X strip with the chart's range rule.
        /// DrawVerticalAxis serves X because it places vertical lines along the width, and the
        /// strip shares the chart's column, so its width matches the chart's.
        /// </summary>
        private void pl_XAxis_Paint(object sender, PaintEventArgs e) {

        if (this.InvokeRequired) { this.BeginInvoke(new EventHandler<PaintEventArgs>(pl_XAxis_Paint), new object[] { sender, e }); return; }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Single minX = this.Config["X"].Auto ? dataCollection.GetXMin() : this.Config["X"].min;
            Single maxX = this.Config["X"].Auto ? dataCollection.GetXMax() : this.Config["X"].max;
            this.DrawVerticalAxis(e.Graphics, this.pl_XAxis.ClientSize, minX, maxX, true, this.p2);
        }

        /// <summary>
        /// In Auto mode the range comes from GetYMin(false) and GetYMax(false), the same values
        /// DrawChartData uses as pY1Min and pY1Max.
        /// </summary>
        private void pl_Y1Axis_Paint(object sender, PaintEventArgs e) {

        if (this.InvokeRequired) { this.BeginInvoke(new EventHandler<PaintEventArgs>(pl_Y1Axis_Paint), new object[] { sender, e }); return; }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Single minY = this.Config["Y1"].Auto ? dataCollection.GetYMin(false) : this.Config["Y1"].min;
            Single maxY = this.Config["Y1"].Auto ? dataCollection.GetYMax(false) : this.Config["Y1"].max;
            this.DrawHorizontalAxis(e.Graphics, this.pl_Y1Axis.ClientSize, minY, maxY, true, this.p2);
        }

        /// <summary>
        /// Besides painting, this handler sizes the Y2 axis column and its title column. Both are
        /// restored only when QueryChartsAxis(true, true) returns a series and Y axes are shown,
        /// and the title column only when axis titles are on as well. Otherwise both collapse to
        /// zero and nothing is drawn.
        /// </summary>
        private void pl_Y2Axis_Paint(object sender, PaintEventArgs e) {

            if (this.InvokeRequired) { this.BeginInvoke(new EventHandler<PaintEventArgs>(pl_Y2Axis_Paint), new object[] { sender, e }); return; }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Now determine the widths of the Y2 axis and its title
            if (this.DataCollection.QueryChartsAxis(true, true).Count > 0 && this.WithYAxis) {
                this.tableLayoutPanel1.ColumnStyles[columnY2Axis].SizeType = this.savedColumnStyle[columnY2Axis].SizeType;
                this.tableLayoutPanel1.ColumnStyles[columnY2Axis].Width = this.savedColumnStyle[columnY2Axis].Width;

                if (this.showAxisTitles) {
                    this.tableLayoutPanel1.ColumnStyles[columnY2Axis + 1].SizeType = this.savedColumnStyle[columnY2Axis + 1].SizeType;
                    this.tableLayoutPanel1.ColumnStyles[columnY2Axis + 1].Width = this.savedColumnStyle[columnY2Axis + 1].Width;
                } else {

                    this.tableLayoutPanel1.ColumnStyles[columnY2Axis + 1].SizeType = SizeType.Absolute;
                    this.tableLayoutPanel1.ColumnStyles[columnY2Axis + 1].Width = 0;
                }
            } else {
                this.tableLayoutPanel1.ColumnStyles[columnY2Axis].SizeType = SizeType.Absolute;
                this.tableLayoutPanel1.ColumnStyles[columnY2Axis].Width = 0;

                this.tableLayoutPanel1.ColumnStyles[columnY2Axis + 1].SizeType = SizeType.Absolute;
                this.tableLayoutPanel1.ColumnStyles[columnY2Axis + 1].Width = 0;
                return;
            }

            // In Auto mode the range comes from GetYMin(true) and GetYMax(true), which
            // DrawChartData also uses for series with Second set.
            Single minY = this.Config["Y2"].Auto ? dataCollection.GetYMin(true) : this.Config["Y2"].min;
            Single maxY = this.Config["Y2"].Auto ? dataCollection.GetYMax(true) : this.Config["Y2"].max;
            this.DrawHorizontalAxis(e.Graphics, this.pl_Y2Axis.ClientSize, minY, maxY, true, this.p2);
        }
        #endregion

        #region Axes-Title Paint
        private void pl_Y1AxisLabel_Paint(object sender, PaintEventArgs e) {

        if (this.InvokeRequired) { this.BeginInvoke(new EventHandler<PaintEventArgs>(pl_Y1AxisLabel_Paint), new object[] { sender, e }); return; }
            this.DrawAxisTitle(this.AxisTitles["Y1"], e.Graphics, this.pl_Y1AxisLabel.ClientSize, true);
        }

        private void pl_Y2AxisLabel_Paint(object sender, PaintEventArgs e) {

            if (this.InvokeRequired) { this.BeginInvoke(new EventHandler<PaintEventArgs>(pl_Y2AxisLabel_Paint), new object[] { sender, e }); return; }
            this.DrawAxisTitle(this.AxisTitles["Y2"], e.Graphics, this.pl_Y2AxisLabel.ClientSize, true);
        }

        private void pl_XAxisLabel_Paint(object sender, PaintEventArgs e) {

        if (this.InvokeRequired) { this.BeginInvoke(new EventHandler<PaintEventArgs>(pl_XAxisLabel_Paint), new object[] { sender, e }); return; }
            this.DrawAxisTitle(this.AxisTitles["X"], e.Graphics, this.pl_XAxisLabel.ClientSize, false);
        }

        /// <summary>
        /// Draws sText centred in a panel of the given size, with character trimming for text
        /// longer than the panel. For vertical titles the text runs top to bottom through
        /// DirectionVertical. The Graphics is also turned 180 degrees about its origin, which maps
        /// the rectangle at (-width, -height) onto the panel, so the title reads bottom to top.
        /// </summary>
        private void DrawAxisTitle(string sText, Graphics g, SizeF size, bool vertical = true) {
            g.SmoothingMode = SmoothingMode.AntiAlias;


            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.Trimming = StringTrimming.Character;

            PointF pLocation = new PointF(0, 0);

            if (vertical) {
                pLocation = new PointF(-size.Width, -size.Height);
                sf.FormatFlags |= StringFormatFlags.DirectionVertical;
                g.RotateTransform(180);
            }

            RectangleF r = new RectangleF(pLocation, size);
            g.DrawString(sText, this.labelFont, Brushes.Black, r, sf);
            sf.Dispose();
        }
        #endregion

        

        /// <summary>
        /// A resize changes every pixel scale, so the chart and all three axis strips are
        /// invalidated without the range comparison in InvalidateCtrl(bool).
        /// </summary>
        private void pl_chart_SizeChanged(object sender, EventArgs e) {
            this.InvalidateCtrl(true, true, true, true);
        }


        #region Axes Drawing
        /// <summary>
        /// Places vertical lines and, when text is true, value labels along the width for xMin to
        /// xMax, plus a heavier line at zero when the range crosses it. Equal bounds are widened by
        /// one on each side so zoom and step stay finite. Ticks start at xMin and step by
        /// GetAxisValueDiff with a 100-pixel target. Example: width 673 and range 0 to 10 give
        /// xZoom 67.3, step 1 and eleven ticks at 0, 67.3 and so on up to 673.
        /// </summary>
        private void DrawVerticalAxis(Graphics g, SizeF size, double xMin, double xMax, bool text, Pen p, bool drawGrid = true, bool drawZeroLine = true) {

            if (xMin == xMax) {
                xMin -= 1;
                xMax += 1;
            }

            float xMaxData = size.Width;

            double xZoom = xMaxData / (xMax - xMin);

            Double dx = this.GetAxisValueDiff(xMin, xMax, xMaxData, 100);
            string smin;
            Double k = Math.Truncate((xMax - xMin) / dx) + 1;
            for (int i = 0; i < k; i++) {
                // Rounded to four decimals. The format item below receives this string, and a
                // string argument is written unchanged, so the rounding here decides the label
                // text.
                smin = Math.Round((xMin + i * dx), 4).ToString();

                float x = (float)(i * dx * xZoom);

                // Measured so that the label's bottom sits on the lower edge of the strip.
                float stringHeight = g.MeasureString(smin, this.koordinatenSystemFont).Height;
                if (text) {
                    g.DrawString(String.Format("{0:##0.0}", smin), this.koordinatenSystemFont, Brushes.Black, x, size.Height - stringHeight);
                }

                if (drawGrid) {
                    g.DrawLine(p, x, 0, x, size.Height);
                }
            }

            // Draw the zero-line
            if(xMin < 0 && xMax > 0 && drawZeroLine){
                // Zero lies |xMin| units right of the left edge; for example, range -5 to 5 over
                // 673 pixels puts it at 5 * 67.3 = 336.5.
                float xNullLine = (float)(Math.Abs(xMin) * xZoom);
                g.DrawLine(this.p3, xNullLine, 0, xNullLine, size.Height);
            }
        }

        /// <summary>
        /// The Y counterpart draws horizontal lines and labels from bottom to top with a 50-pixel
        /// target step. It uses height minus 2 as the span, the same offset DrawChartData uses, so
        /// the ticks line up with the data. Example: height 240 and range 0 to 10 give yZoom 23.8,
        /// step 2, and six ticks from y 238 up to y 0.
        /// </summary>
        private void DrawHorizontalAxis(Graphics g, SizeF size, Double yMin, Double yMax, bool text, Pen p, bool drawGrid = true, bool drawZeroLine = true) {

            if (yMin == yMax) {
                yMin -= 1;
                yMax += 1;
            }

            float yMaxData = size.Height;

            Double yZoom = (yMaxData - 2) / (yMax - yMin);

            string s;
            Double dy = this.GetAxisValueDiff(yMin, yMax, yMaxData);  // Difference of unmodulated y data (value of bottom to top of axe) 
            Double k = Math.Truncate((yMax - yMin) / dy) + 1;   // count of axe marks 

            for (int i = 0; i < k; i++) {
                Double smin = Math.Round((yMin + i * dy), this.Decimals);
                s = smin.ToString();
                // Pixel y of tick i, counted upward from height - 2. The term (yMin + i * dy) -
                // yMin equals i * dy.
                float y = (float)(yMaxData - 2 - ((yMin + i * dy) - yMin) * yZoom);
                float FStringHeigth = g.MeasureString(s, this.koordinatenSystemFont).Height;

                // The label is drawn just above its line, with its bottom at y.
                if (text)
                    g.DrawString(String.Format("{0:##0.0}", s), this.koordinatenSystemFont, Brushes.Black, 0, y - FStringHeigth);

                if (drawGrid)
                    g.DrawLine(p, 0, y, size.Width, y);
            }


            // Draw the zero-line
            if (yMin < 0 && yMax > 0 && drawZeroLine) {
                // For range -5 to 5 and height 240 this is 238 + (-5) * 23.8 = 119, the same y the
                // tick formula gives for the value 0.
                float yNullLinie = (float)(yMaxData - 2 + yMin * yZoom);
                g.DrawLine(this.p3, 0, yNullLinie, size.Width, yNullLinie);
            }
        }


        /// <summary>
        /// Calculates the optimum step size between two items on the axis.
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="heightOrWidth"></param>
        /// <returns></returns>
        private double GetAxisValueDiff(Double min, Double max, float heightOrWidth) {
            // Default target spacing of 50 pixels per step, used by the Y axes.
            return this.GetAxisValueDiff(min, max, heightOrWidth, 50);
        }

        /// <summary>
        /// Calculates the optimum step size between two items on the axis.
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="heightOrWidth"></param>
        /// <returns></returns>
        private double GetAxisValueDiff(Double min, Double max, float heightOrWidth, double abstandSoll) {

            // abstand is the number of steps of about abstandSoll pixels that fit. The value range
            // per step is scaled by powers of ten into [10, 100), snapped down to 10, 15, 20, 25,
            // 50 or 75, and scaled back by mag. Example: 673 pixels, target 100 and range 10 give
            // abstand 7 and dValue 1.43, which becomes 14.3 with mag 0.1, snaps to 10, and yields
            // 1.
            Double tempMagValueDiff = 1;

            int abstand = (int)Math.Round(heightOrWidth / abstandSoll);
            // Space for less than half a target step gives abstand 0; a step of 1 is returned so
            // the division below never runs with zero.
            if (abstand <= 0) return 1;
            double dValue = Math.Abs((max - min) / abstand);
            double mag = 1;

            // Runs until dValue lies in [10, 100). It needs a nonzero range, and both axis
            // routines widen equal bounds before calling.
            while (!(10 <= dValue && dValue < 100)) {
                if (dValue < 10) {
                    dValue *= 10;
                    mag /= 10;
                } else if (dValue >= 100) {
                    dValue /= 10;
                    mag *= 10;
                }
            }

            // Snap values within the scaled decade. 100 only closes the last interval, so results
            // lie between 10 and 75 times mag; dValue 99, for example, snaps to 75.
            int[] tab = new int[] { 10, 15, 20, 25, 50, 75, 100 };
            for (int i = 0; i < tab.Length - 1; i++) {
                if (tab[i] <= dValue && dValue < tab[i + 1]) {
                    tempMagValueDiff = tab[i] * mag;
                    break;
                }
            }

            return tempMagValueDiff;
        }
        #endregion

        #region Charts Drawing

        /// <summary>
        /// Draws the grid, the zero lines and the axis lines of the chart area.
        /// </summary>
        private void paintGrid(Graphics grid, double positionX, double positionY, int width, int height) {
            
            //1. Koordinatenachsen zeichnen
            Single minX = this.Config["X"].Auto ? dataCollection.GetXMin() : this.Config["X"].min;
            Single maxX = this.Config["X"].Auto ? dataCollection.GetXMax() : this.Config["X"].max;

            // Grid and zero lines go through the same routines as the axis strips, with text off
            // and the thin gray pen, so grid lines match the ticks of equally sized strips. The
            // two menu checks are passed as drawGrid and drawZeroLine.
            if (this.cMS_Chart_ShowGrid.Checked || this.cMS_Chart_ShowZeroLine.Checked) {
                this.DrawVerticalAxis(grid, new SizeF(width, height), minX, maxX, false, this.p1, this.cMS_Chart_ShowGrid.Checked, this.cMS_Chart_ShowZeroLine.Checked);
            }

            // Y axis line along the left edge, drawn only while the Y axis strips are shown.
            if(this.WithYAxis){
                grid.DrawLine(this.p3, (int)positionX, (int)(positionY),
                                              (int)positionX, (int)(positionY + height - 1));
            }

            Single minY = this.Config["Y1"].Auto ? dataCollection.GetYMin(false) : this.Config["Y1"].min;
            Single maxY = this.Config["Y1"].Auto ? dataCollection.GetYMax(false) : this.Config["Y1"].max;

            if (this.cMS_Chart_ShowGrid.Checked || this.cMS_Chart_ShowZeroLine.Checked) {
                this.DrawHorizontalAxis(grid, new SizeF(width, height), minY, maxY, false, this.p1, this.cMS_Chart_ShowGrid.Checked, this.cMS_Chart_ShowZeroLine.Checked);
            }

            // X axis line along the bottom pixel row, height - 1.
            if (this.WithXAxis) {
                grid.DrawLine(this.p3, (int)positionX, (int)(positionY + height - 1),
                                              (int)(positionX + width), (int)(positionY + height - 1));
            }
        }

        /// <summary>
        /// Computes each axis range, stores it in Config as actMin, actMax and actZoom for
        /// InvalidateCtrl(bool) to compare against, then draws each series as a polyline scaled
        /// into width by height, with y measured upward from height - 2. An exception while drawing
        /// one series is caught, so the remaining series and the overlay title still draw.
        /// </summary>
        private void DrawChartData(Graphics grid, float positionX, float positionY, int width, int height, bool drawOptimized) {
            if (chartPen == null) {
                chartPen = new Pen(Color.DarkRed);
                chartPen.DashStyle = DashStyle.Custom;
            }

            Single minX = this.Config["X"].Auto ? dataCollection.GetXMin() : this.Config["X"].min;
            Single maxX = this.Config["X"].Auto ? dataCollection.GetXMax() : this.Config["X"].max;
            // Each act field is written back on its own because Config holds struct copies. The X
            // values are stored before any widening.
            this.Config["X"] = new AxisSettings(this.Config["X"]) { actMin = minX };
            this.Config["X"] = new AxisSettings(this.Config["X"]) { actMax = maxX };

            float pY1Min = this.Config["Y1"].Auto ? dataCollection.GetYMin(false) : this.Config["Y1"].min;
            float pY1Max = this.Config["Y1"].Auto ? dataCollection.GetYMax(false) : this.Config["Y1"].max;

            float pY2Min = this.Config["Y2"].Auto ? dataCollection.GetYMin(true) : this.Config["Y2"].min;
            float pY2Max = this.Config["Y2"].Auto ? dataCollection.GetYMax(true) : this.Config["Y2"].max;

            // Widened after the raw values are read, so a flat series is drawn at mid-height. A Y1
            // range of 5 to 5 with height 240 becomes 4 to 6, and the line lands at 238 - 1 * 119
            // = 119.
            if (pY1Min == pY1Max) {
                pY1Min -= 1;
                pY1Max += 1;
            }

            if (pY2Min == pY2Max) {
                pY2Min -= 1;
                pY2Max += 1;
            }

            // Stored after widening, so a flat Y range saved here differs from the raw values
            // InvalidateCtrl(bool) reads, and that axis strip is invalidated on every call.
            this.Config["Y1"] = new AxisSettings(this.Config["Y1"]) { actMin = pY1Min };
            this.Config["Y1"] = new AxisSettings(this.Config["Y1"]) { actMax = pY1Max };
            this.Config["Y2"] = new AxisSettings(this.Config["Y2"]) { actMin = pY2Min };
            this.Config["Y2"] = new AxisSettings(this.Config["Y2"]) { actMax = pY2Max };


            // Pixels per Y unit over height - 2 pixels; height 240 and range 0 to 10 give 23.8.
            this.Config["Y1"] = new AxisSettings(this.Config["Y1"]) { actZoom = (height - 2f) / (pY1Max - pY1Min) };
            this.Config["Y2"] = new AxisSettings(this.Config["Y2"]) { actZoom = (height - 2f) / (pY2Max - pY2Min) };

            try {
                if (this.dataCollection != null && this.dataCollection.Count > 0) {
                    
                    // Pixels per X unit. Equal X min and max are widened as on the Y axes, after
                    // actMin and actMax have been stored.
                    if (minX == maxX) {
                        minX -= 1;
                        maxX += 1;
                    }
                    // Pixels per X unit; width 673 over range 0 to 10 gives 67.3.
                    float xZoom = (float)width / (maxX - minX);

                    this.Config["X"] = new AxisSettings(this.Config["X"]) { actZoom = xZoom };

                    List<PointF> points = new List<PointF>();
                    #region Y1 Charts
                    // Every series returned by QueryCharts(true) is drawn, and cd.Second chooses
                    // which Y range and zoom scale it.
                    foreach (ChartData cd in dataCollection.QueryCharts(true)) {

                        try {
                            // A series on the second axis with an empty colour falls back to red;
                            // the others use ChartColor as it is.
                            chartPen.Color = cd.Second ? (cd.ChartColor.IsEmpty ? Color.Red : cd.ChartColor) : cd.ChartColor;
                            chartPen.Width = cd.LineWidth;
                            chartPen.DashPattern = cd.GetDashPattern();

                            float yMin = cd.Second ? pY2Min : pY1Min;

                            float yZoom = cd.Second ? this.Config["Y2"].actZoom : this.Config["Y1"].actZoom;
                            if (cd.MeasValues.Count > 0) {  // avoid "index_out_of_bounds"

                                points.Clear();

                                // curXpos counts emitted columns, growing by one each time, rather
                                // than holding the last x. lastMinY keeps the largest pixel y seen
                                // since the last column (the lowest value), kept between 1 and
                                // height. lastMaxY keeps the smallest pixel y, kept between 0 and
                                // height.
                                float curXpos = 0;
                                float lastMinY = 1;
                                float lastMaxY = height;

                                for (int i = 0; i < cd.MeasValues.Count; i++) {

                                    // DrawOptimized
                                    // X - Werte werden auf den Pixel genau abgebildet (float only)
                                    if (drawOptimized) {
                                        float pointXpos = (cd.MeasValues[i].X - minX) * xZoom;

                                        // Y - Werte in welchem Bereich liegen wir
                                        float pointYpos = height - 2 - (cd.MeasValues[i].Y - yMin) * yZoom;

                                        lastMinY = Math.Min(Math.Max(pointYpos, lastMinY), height);          // needed starting min
                                        lastMaxY = Math.Max(Math.Min(pointYpos, lastMaxY), 0);               // needed starting max

                                        // A column is emitted for the first point and whenever
                                        // pointXpos reaches curXpos. With points at x 0, 0.3, 0.6
                                        // and 1.2, the first emits and curXpos becomes 1. The next
                                        // two only widen the collected span, and 1.2 emits a bar
                                        // spanning the y of 0.3, 0.6 and 1.2, after which curXpos
                                        // is 2.
                                        if (pointXpos >= curXpos || i == 0) {
                                            // Points outside 0 to width emit nothing and only
                                            // write a trace line. Their y stays in the collected
                                            // span and goes into the next column.
                                            if (pointXpos >= 0 && pointXpos <= width) {
                                                curXpos += 1;
                                                // Two vertices per column, so DrawLines joins the
                                                // bars end to end into one zigzag line.
                                                points.Add(new PointF(pointXpos, lastMinY));    // Starting from here
                                                points.Add(new PointF(pointXpos, lastMaxY));    // to here (like a bar)

                                                lastMinY = 1;                                 // and reset variables
                                                lastMaxY = height;
                                            } else {
                                                Trace.WriteLine("Warning drawing chart");
                                            }
                                        }
                                    } else {
                                        // Without the reduction every point becomes a vertex, in
                                        // collection order.
                                        points.Add(new PointF((cd.MeasValues[i].X - minX) * xZoom, height - 2 - (cd.MeasValues[i].Y - yMin) * yZoom));
                                    }
                                }

                                grid.DrawLines(chartPen, points.ToArray());
                            }
                        } catch (Exception) {
                            // invalid drawing data
                        }
                    }
                    #endregion

                }
            } catch (Exception) {
            }

            // if title is overlay then write it onto the picture
            if (this.TitleLayout == eTitleLayout.Overlay && !string.IsNullOrEmpty(this.ChartTitle)) {
                SizeF s = grid.MeasureString(this.ChartTitle, this.lbl_Title.Font);
                PointF p = new PointF();
                // The title sits a quarter of its own height below the top and is centred on the
                // width of the visible clip bounds.
                p.Y = s.Height * 0.25f;
                p.X = (grid.VisibleClipBounds.Width - s.Width) * 0.5f;
                grid.DrawString(this.ChartTitle, this.lbl_Title.Font, Brushes.Black, p);
            }


        }


        // draw only one chart-element, single elements can be updated here
        private void DrawChartElement(ChartData cd, Boolean onlyLastPoint) {
            // a hidden series is not drawn
            if (!cd.Show) return;

            // avoid redrawing whole chart
            using (Graphics grid = this.pl_chart.CreateGraphics()) {

                // Draws one series straight onto the screen through CreateGraphics, with a
                // one-pixel pen in ChartColor and no dash pattern. The result lasts only until the
                // next paint of pl_chart copies chartBitmap over it. It repeats DrawChartData's
                // range and zoom rules for X and for this series' axis, and writes them into
                // Config the same way.
                using (Pen p = new Pen(Color.Blue, 1)) {
                    int width = this.pl_chart.Width;
                    int height = this.pl_chart.Height;
                    p.Color = cd.ChartColor;

                    float minX = this.Config["X"].Auto ? dataCollection.GetXMin() : this.Config["X"].min;
                    float maxX = this.Config["X"].Auto ? dataCollection.GetXMax() : this.Config["X"].max;
                    this.Config["X"] = new AxisSettings(this.Config["X"]) { actMin = minX };
                    this.Config["X"] = new AxisSettings(this.Config["X"]) { actMax = maxX };

                    if (minX == maxX) {
                        minX -= 1;
                        maxX += 1;
                    }

                    string axis = cd.Second ? "Y2" : "Y1";
                    float minY = this.Config[axis].Auto ? dataCollection.GetYMin(cd.Second) : this.Config[axis].min;
                    float maxY = this.Config[axis].Auto ? dataCollection.GetYMax(cd.Second) : this.Config[axis].max;
                    // Stored before widening, whereas DrawChartData stores the widened Y range.
                    this.Config[axis] = new AxisSettings(this.Config[axis]) { actMin = minY };
                    this.Config[axis] = new AxisSettings(this.Config[axis]) { actMax = maxY };

                    if (minY == maxY) {
                        minY -= 1;
                        maxY += 1;
                    }

                    float yZoom = (height - 2.0f) / (maxY - minY);

                    float xZoom = (float)width / (maxX - minX);

                    this.Config["X"] = new AxisSettings(this.Config["X"]) { actZoom = xZoom };
                    this.Config[axis] = new AxisSettings(this.Config[axis]) { actZoom = yZoom };

                    // With onlyLastPoint set, i starts at Count - 2, so only the newest segment is
                    // drawn: with 5 points the loop runs once, for i = 3, drawing from point 3 to
                    // point 4. With fewer than two points nothing is drawn.
                    for (int i = (onlyLastPoint) ? Math.Max(cd.MeasValues.Count - 2, 0) : 0; i < cd.MeasValues.Count - 1; i++) {

                        // draw with subtraction of actual minimums for scaling y positions
                        grid.DrawLine(p, (cd.MeasValues[i].X - minX) * xZoom, (height - 2) - (cd.MeasValues[i].Y - minY) * yZoom,
                                  (cd.MeasValues[i + 1].X - minX) * xZoom, (height - 2) - (cd.MeasValues[i + 1].Y - minY) * yZoom);

                    }
                }
            }
        }
        #endregion

        #region Control Events

        /// <summary>
        /// Applies an edit from asControl only for a known axis name, and only when Auto, min or
        /// max differ, then invalidates the chart. InvalidateCtrl(bool) also repaints each axis
        /// strip whose range moved. The whole Settings struct is stored, act fields included.
        /// </summary>
        private void asControl_DataChangedEvent(object sender, AxisSettingsControl.DataChangedEventArgs e) {

        if (this.InvokeRequired) { this.BeginInvoke(new EventHandler<AxisSettingsControl.DataChangedEventArgs>(asControl_DataChangedEvent), new object[] { sender, e }); return; }
            bool configChanged = false;

            if (this.Config.ContainsKey(e.AxisName)) {
                if (this.Config[e.AxisName].Auto != e.Settings.Auto ||
                    this.Config[e.AxisName].max != e.Settings.max ||
                    this.Config[e.AxisName].min != e.Settings.min) {

                    this.Config[e.AxisName] = e.Settings;
                    configChanged = true;
                }
            }

            if (configChanged) {
                this.InvalidateCtrl(true);
            }
        }
        #endregion

        #region Controling Panel
        private void pl_Controling_Paint(object sender, PaintEventArgs e) {

        if (this.InvokeRequired) { this.BeginInvoke(new EventHandler<PaintEventArgs>(pl_Controling_Paint), new object[] { sender, e }); return; }
        }

        
        /// <summary>
        /// Toggles only the control unit row and swaps the splitter arrow image. The splitter row
        /// stays, so a click on it can show the unit again.
        /// </summary>
        public void ShowControlUnit(bool show) {

            this.showControlUnit = show;

            if(show){
                this.tableLayoutPanel1.RowStyles[rowControlUnit].SizeType = this.savedRowStyle[rowControlUnit].SizeType;
                this.tableLayoutPanel1.RowStyles[rowControlUnit].Height = this.savedRowStyle[rowControlUnit].Height;

                this.pl_SplitControlUnit.BackgroundImage = global::Dorlario.HoningHMI.Controls.Properties.Resources.Down;
            }else{
                this.tableLayoutPanel1.RowStyles[rowControlUnit].SizeType = SizeType.Absolute;
                this.tableLayoutPanel1.RowStyles[rowControlUnit].Height = 0;

                this.pl_SplitControlUnit.BackgroundImage = global::Dorlario.HoningHMI.Controls.Properties.Resources.Up;
            }
        }

        private void pl_SplitControlUnit_Click(object sender, EventArgs e) {
            this.ShowControlUnit(!this.showControlUnit);
        }
#endregion

        #region Legende-Panel

        /// <summary>
        /// Each legend entry draws itself, in list order.
        /// </summary>
        private void pl_Legend_Paint(object sender, PaintEventArgs e) {

        if (this.InvokeRequired) { this.BeginInvoke(new EventHandler<PaintEventArgs>(pl_Legend_Paint), new object[] { sender, e }); return; }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (newGraphicObject go in this._graphicObjects) {
                go.Draw(e.Graphics);
            }
        }


        /// <summary>
        /// On a right click over a legend text entry, attaches cMS_Legend and loads its items with
        /// that series' colour, dash style, hidden state and second-axis flag. Each item's Tag
        /// holds the Text entry, so the item's handler can find the series by name. A click that
        /// hits no entry clears the panel's context menu.
        /// </summary>
        private void pl_Legend_MouseDown(object sender, MouseEventArgs e) {

            if (e.Button == MouseButtons.Right) {
                // The dash style list is filled on the first right click, with every value of
                // ChartData.EDashStyle.
                if (this.toolStripDashStyleComboBox.Items.Count <= 0) {
                    foreach (object val in System.Enum.GetValues(typeof(ChartData.EDashStyle))) {
                        this.toolStripDashStyleComboBox.Items.Add(val);
                    }
                }

                if (!this._canvas.Contains(e.Location)) {
                    return;
                }

                if (this._graphicObjects.Count < 1) { this.pl_Legend.ContextMenuStrip = null; return; }
                // Searched from the last entry back. A hit on an entry that is not a Text ends the
                // search and leaves the menu unchanged.
                for (int i = this._graphicObjects.Count - 1; i >= 0; i--) {
                        newGraphicObject g = this._graphicObjects[i];

                        if (g.Hit(e.Location)) {
                            Text t = g as Text;
                            if (t == null) { break; }

                            String textString = t.TextString;
                            ChartData cd = this.DataCollection.QueryChart(textString);
                            this.pl_Legend.ContextMenuStrip = this.cMS_Legend;

                            // Tag is set before SelectedItem because changing the selection raises
                            // SelectedIndexChanged, whose handler reads Tag and writes the value
                            // back to the series.
                            this.toolStripColoredComboBox.Tag = g;
                            this.toolStripColoredComboBox.SelectedItem = cd.ChartColor.Name;
                            
                            this.toolStripDashStyleComboBox.Tag = g;
                            this.toolStripDashStyleComboBox.SelectedItem = cd.DashStyle;

                            this.toolStripMenuItemVisible.Tag = g;
                            // Checked means hidden, the inverse of cd.Show.
                            this.toolStripMenuItemVisible.Checked = !cd.Show;
                            
                            this.toolStripMenuItemSecond.Tag = g;
                            this.toolStripMenuItemSecond.Checked = cd.Second;
                            

                            return;
                        }
                        this.pl_Legend.ContextMenuStrip = null;
                }
            }
        }

        /// <summary>
        /// Keeps each entry's x and recomputes its y for the new height. After the last entry of
        /// the QueryChartsAxis(false) group it skips two slots, matching the layout built in
        /// dataCollection_ChangedChartDataEvent. Example: two entries in that group take slots 0
        /// and 1, and the next entry takes slot 4.
        /// </summary>
        private void pl_Legend_SizeChanged(object sender, EventArgs e) {
            this._canvas = new Rectangle(new Point(0, 0),
                                    new Size(this.pl_Legend.Width, this.pl_Legend.Height));

            if (this.DataCollection != null) {
                Int32 i = 0;
                foreach (newGraphicObject go in this._graphicObjects) {
                    go.NewPos(new PointF(go.Path.GetBounds().X, this.GetYPosForLegendText(i++)));

                    // if .. then next line
                    if (i == this.DataCollection.QueryChartsAxis(false).Count) { i = i + 2; }
                }
            }
            this.pl_Legend.Invalidate();
        }
        #endregion

        #region Split Y-PL_Legend
        // Methods for enabling and disabling Legend by click on split
        private void pl_SplitLegend_Click(object sender, EventArgs e) {
            ShowLegend(!this.showLegend);
        }

        /// <summary>
        /// Collapses only the legend column. The splitter column stays, and its arrow image flips
        /// between right and left.
        /// </summary>
        public void ShowLegend(bool show) {
            this.showLegend = show;

            if (show) {
                tableLayoutPanel1.ColumnStyles[columnLegend].SizeType = this.savedColumnStyle[columnLegend].SizeType;
                tableLayoutPanel1.ColumnStyles[columnLegend].Width = this.savedColumnStyle[columnLegend].Width;

                this.pl_SplitLegend.BackgroundImage = global::Dorlario.HoningHMI.Controls.Properties.Resources.Right;
            } else {
                tableLayoutPanel1.ColumnStyles[columnLegend].SizeType = SizeType.Absolute;
                tableLayoutPanel1.ColumnStyles[columnLegend].Width = 0;

                this.pl_SplitLegend.BackgroundImage = global::Dorlario.HoningHMI.Controls.Properties.Resources.Left;
            }
        }
        #endregion

        #region Legenden Zeichnen
        /// <summary>
        /// Creates a Text entry at x 10 with a one-pixel pen in the given colour and appends it to
        /// _graphicObjects; pl_Legend_Paint draws it on the next paint.
        /// </summary>
        private Text DrawLegendEntry(Color color, float yPos, String text) {
            Text g = new Text(new Pen(color, 1), text, Font, new PointF(10, yPos), false);
            this._graphicObjects.Add(g);
            return g;
        }
        /// <summary>
        /// Same as the overload above, but inserts the entry at index and shifts the later entries
        /// back.
        /// </summary>
        private Text DrawLegendEntry(Color color, float yPos, String text, Int32 index) {
            Text g = new Text(new Pen(color, 1), text, this.Font, new PointF(10, yPos), false);
            this._graphicObjects.Insert(index, g);
            return g;
        }

        /// <summary>
        /// Centres a column of 15-pixel slots on the legend height. The slot count is the series
        /// count, plus two when QueryChartsAxis(true) returns any series, which matches the
        /// two-slot gap between the groups. Example: height 263 and three series, one in that
        /// group, give 5 slots starting at 131.5 - 37.5 = 94, so slots 0, 1 and 4 sit at 94, 109
        /// and 154.
        /// </summary>
        private float GetYPosForLegendText(int index) {

            float yMid = this.pl_Legend.Height * 0.5f;
            float limitCount = this.DataCollection.Count;
            if (this.DataCollection.QueryChartsAxis(true).Count > 0) { limitCount = limitCount + 2; }


            float deltaY = 15;
            return yMid - limitCount * 0.5f * deltaY + index * deltaY;
        }
        #endregion

        #region Änderungen aus Menüeinträgen

        #region Legende Änderungen


        /// <summary>
        /// Takes the chosen name from the box text, turns it into a colour with Color.FromName, and
        /// sets it on both the legend entry and the series found by the entry's text. It then
        /// repaints the chart and the legend.
        /// </summary>
        private void toolStripColoredComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (sender is ToolStripColoredComboBox) {
                ToolStripColoredComboBox box = sender as ToolStripColoredComboBox;
                if (box.Tag is Text) {
                    var color = box.Text;
                    (box.Tag as Text).Color = Color.FromName(color);
                    DataCollection.QueryChart((box.Tag as Text).TextString).ChartColor = Color.FromName(color);
                    InvalidateCtrl(true);
                    this.pl_Legend.Invalidate();
                }
            }
        }

        /// <summary>
        /// The selected enum value becomes the series' DashStyle, which DrawChartData reads through
        /// GetDashPattern on the next paint.
        /// </summary>
        private void toolStripDashStyleComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (sender is ToolStripComboBox) {
                ToolStripComboBox box = sender as ToolStripComboBox;
                if (box.Tag is Text) {
                    var style = (ChartData.EDashStyle)box.SelectedItem;
                    DataCollection.QueryChart((box.Tag as Text).TextString).DashStyle = style;
                    InvalidateCtrl(true);
                    this.pl_Legend.Invalidate();
                }
            }
        }

        /// <summary>
        /// Shared by the hide item and the second-axis item; the Checked flag is flipped here
        /// first. For hide, Show becomes the inverse and the legend text turns gray. For second
        /// axis, Second is set and the change handler runs with ChangedSettings, which rebuilds the
        /// legend entries.
        /// </summary>
        private void toolStripMenuItem_Click(object sender, EventArgs e) {
            if (sender is ToolStripMenuItem) {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                if (item.Tag is Text) {
                    item.Checked = !item.Checked;
                    var chart = DataCollection.QueryChart((item.Tag as Text).TextString);

                    if (item == this.toolStripMenuItemVisible) {
                        chart.Show = !item.Checked;
                        (item.Tag as Text).Color = item.Checked ? Color.Gray : chart.ChartColor;
                    } else if (item == this.toolStripMenuItemSecond) {
                        chart.Second = item.Checked;
                        this.dataCollection_ChangedChartDataEvent(sender, new ChartDataCollection.ChangedChartDataEventArgs(chart, ChartDataCollection.ChangedChartDataEventArgs.eChangedReason.ChangedSettings));
                    }
                    InvalidateCtrl(true);
                    this.pl_Legend.Invalidate();
                }
            }
        }
        #endregion

        #region Dataupdating Methodes
        /// <summary>
        /// Reacts to each change event of the collection and to the setter's NewCollection call.
        /// Point additions skip the legend rebuild. Any other reason clears _graphicObjects and
        /// lays out entries from QueryChartsAxis(false), then two empty slots, then
        /// QueryChartsAxis(true), with hidden series in gray. The switch below then decides how to
        /// repaint.
        /// </summary>
        void dataCollection_ChangedChartDataEvent(object sender, ChartDataCollection.ChangedChartDataEventArgs e) {
        if (this.InvokeRequired) { this.BeginInvoke(new EventHandler<ChartDataCollection.ChangedChartDataEventArgs>(dataCollection_ChangedChartDataEvent), new object[] { sender, e }); return; }
            // A null collection is replaced through the property setter, which calls this handler
            // again for the new empty collection.
            if (this.DataCollection == null) {
                this.DataCollection = new ChartDataCollection();
            }

            // wichtig für die Log-Datenwiedergabe
            if (this.blockDrawing) { return; }


            // Jeder einzelne Punkt muss nicht zusätzlich für die Legende gezeichnet werden.
            // Speed-Up!
            if (e.ChangedReason != ChartDataCollection.ChangedChartDataEventArgs.eChangedReason.AddedChartPoint &&
                            e.ChangedReason != ChartDataCollection.ChangedChartDataEventArgs.eChangedReason.AddedChartPoints) {

                int i = 0;
                this._graphicObjects.Clear();
                foreach (ChartData cd in this.DataCollection.QueryChartsAxis(false)) {
                    this.DrawLegendEntry(cd.Show ? cd.ChartColor : Color.Gray, this.GetYPosForLegendText(i++), cd.Name);
                }

                i = i + 2;
                foreach (ChartData cd in this.DataCollection.QueryChartsAxis(true)) {
                    this.DrawLegendEntry(cd.Show ? cd.ChartColor : Color.Gray, this.GetYPosForLegendText(i++), cd.Name);
                }

                this.pl_Legend.Invalidate();
            }

            switch (e.ChangedReason) {
                case ChartDataCollection.ChangedChartDataEventArgs.eChangedReason.NewCollection:
                    this.InvalidateCtrl(true);
                    break;
                // A new series is drawn at once onto the panel by DrawChartElement.
                // InvalidateCtrl(false) repaints only the panels whose range changed, and such a
                // repaint later replaces the direct drawing.
                case ChartDataCollection.ChangedChartDataEventArgs.eChangedReason.AddedChart:
                    this.InvalidateCtrl(false);

                    this.DrawChartElement(e.ChartData, false);
                    break;
                // One new point draws only the last segment. If that point stretched an auto
                // range, InvalidateCtrl(false) also queues a full chart repaint at the new scale.
                case ChartDataCollection.ChangedChartDataEventArgs.eChangedReason.AddedChartPoint:
                    this.InvalidateCtrl(false);

                    this.DrawChartElement(e.ChartData, true);
                    break;
                case ChartDataCollection.ChangedChartDataEventArgs.eChangedReason.RemovedChart:
                // Removals and bulk additions can change every series, so the whole chart is
                // invalidated.
                case ChartDataCollection.ChangedChartDataEventArgs.eChangedReason.AddedChartPoints:
                case ChartDataCollection.ChangedChartDataEventArgs.eChangedReason.RemovedChartPoints:
                    this.InvalidateCtrl(true);
                    break;
                // Nothing is repainted here; toolStripMenuItem_Click invalidates after it sends
                // this reason.
                case ChartDataCollection.ChangedChartDataEventArgs.eChangedReason.ChangedSettings:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Write-only switch for blockDrawing. While it is true, changes update neither the legend
        /// nor the chart. Setting it back to false triggers no repaint of its own; the next change
        /// or invalidation redraws.
        /// </summary>
        public bool BlockDrawing { set { lock (this.lockBlockDrawing) { this.blockDrawing = value; } } }

        private object lockBlockDrawing = new object();

        #endregion

        #region Chart - Context-Menu

        /// <summary>
        /// Finds the axis from the strip that cMS_Axis was opened on. The three title panels share
        /// cMS_Axis but match no branch, so the item does nothing there.
        /// </summary>
        private void toolStripAxisSettings_Click(object sender, EventArgs e) {
            string axis = null;
            if (cMS_Axis.SourceControl == this.pl_XAxis) {
                axis = "X";
            } else if (cMS_Axis.SourceControl == this.pl_Y1Axis) {
                axis = "Y1";
            } else if (cMS_Axis.SourceControl == this.pl_Y2Axis) {
                axis = "Y2";
            }

            if (String.IsNullOrEmpty(axis)) return;

            this.asControl.AxisName = axis;

            // Assigning the struct passes a copy, so edits in asControl reach Config only through
            // DataChangedEvent.
            this.asControl.Settings = this.Config[axis];

            this.asControl.Show();

        }

        // events for choosing to draw grid or not by surveying context menu
        private void cMS_Chart_ShowGrid_Click(object sender, EventArgs e) {
            // Shared by the grid and zero-line items. It toggles the item that raised it and
            // repaints, since paintGrid reads both checks on each paint.
            if (sender is ToolStripMenuItem) {
                (sender as ToolStripMenuItem).Checked = !(sender as ToolStripMenuItem).Checked;
                InvalidateCtrl(true);
            }
        }

        private void InvalidateCtrl(bool chart) {
            // The Y2 column, collapsed by its Paint while no shown series is on it, is never painted
            // again: it is widened here once one is, and its Paint lays it out.
            if (this.pl_Y2Axis.Width == 0 && this.WithYAxis && this.DataCollection.QueryChartsAxis(true, true).Count > 0) {
                this.tableLayoutPanel1.ColumnStyles[columnY2Axis].SizeType = this.savedColumnStyle[columnY2Axis].SizeType;
                this.tableLayoutPanel1.ColumnStyles[columnY2Axis].Width = this.savedColumnStyle[columnY2Axis].Width;
            }
            float xMin = this.Config["X"].Auto ? dataCollection.GetXMin() : this.Config["X"].min;
            float xMax = this.Config["X"].Auto ? dataCollection.GetXMax() : this.Config["X"].max;

            float y1Min = this.Config["Y1"].Auto ? dataCollection.GetYMin(false) : this.Config["Y1"].min;
            float y1Max = this.Config["Y1"].Auto ? dataCollection.GetYMax(false) : this.Config["Y1"].max;

            float y2Min = this.Config["Y2"].Auto ? dataCollection.GetYMin(true) : this.Config["Y2"].min;
            float y2Max = this.Config["Y2"].Auto ? dataCollection.GetYMax(true) : this.Config["Y2"].max;

            // An axis strip is repainted only if its range now differs from the act values stored
            // by the last drawing, and any such change also forces the chart. Example: with Auto X
            // and the data maximum growing from 10 to 11, xAxis becomes true and so does chart.
            var xAxis = xMin != this.Config["X"].actMin || xMax != this.Config["X"].actMax;
            var y1Axis = y1Min != this.Config["Y1"].actMin || y1Max != this.Config["Y1"].actMax;
            var y2Axis = y2Min != this.Config["Y2"].actMin || y2Max != this.Config["Y2"].actMax;

            chart = chart || xAxis || y1Axis || y2Axis;

            this.InvalidateCtrl(chart, xAxis, y1Axis, y2Axis);
        }

        private void InvalidateCtrl(bool chart, bool xAxis, bool y1Axis, bool y2Axis) {
            // Invalidation only queues Paint events; the panels draw later on the UI thread.
            if (chart)
                this.pl_chart.Invalidate();
            if (xAxis)
                this.pl_XAxis.Invalidate();
            if (y1Axis)
                this.pl_Y1Axis.Invalidate();
            if (y2Axis)
                this.pl_Y2Axis.Invalidate();
        }

        private void pl_chart_DoubleClick(object sender, EventArgs e) {

            // Raises the control's own DoubleClick when the chart area is double-clicked.
            this.OnDoubleClick(e);
        }
        #endregion

        #endregion

        [Description("Zum Ein- und Ausblenden der X-Achse.")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Präwema-Eigenschaften")]
        public bool WithXAxis {
            get { return this.withXAxis; }
            set { 
                // Collapses or restores the X axis row, then reapplies ShowAxisTitles so the X
                // title row follows the axis.
                this.withXAxis = value;
                if (this.withXAxis) {
                    this.tableLayoutPanel1.RowStyles[rowXAxis].SizeType = this.savedRowStyle[rowXAxis].SizeType;
                    this.tableLayoutPanel1.RowStyles[rowXAxis].Height = this.savedRowStyle[rowXAxis].Height;
                } else {
                    this.tableLayoutPanel1.RowStyles[rowXAxis].SizeType = SizeType.Absolute;
                    this.tableLayoutPanel1.RowStyles[rowXAxis].Height = 0;
                }

                this.ShowAxisTitles = this.showAxisTitles;
            }
        }

        [Description("Zum Ein- und Ausblenden der Y-Achsen.")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Präwema-Eigenschaften")]
        public bool WithYAxis {
            get { return this.withYAxis; }
            set { 
                // Both Y axis columns follow this flag. Y2 can still collapse again in
                // pl_Y2Axis_Paint when it has nothing to show. ShowAxisTitles is reapplied so the
                // Y title columns follow.
                this.withYAxis = value;
                if (this.withYAxis) {
                    this.tableLayoutPanel1.ColumnStyles[columnY1Axis].SizeType = this.savedColumnStyle[columnY1Axis].SizeType;
                    this.tableLayoutPanel1.ColumnStyles[columnY1Axis].Width = this.savedColumnStyle[columnY1Axis].Width;

                    this.tableLayoutPanel1.ColumnStyles[columnY2Axis].SizeType = this.savedColumnStyle[columnY2Axis].SizeType;
                    this.tableLayoutPanel1.ColumnStyles[columnY2Axis].Width = this.savedColumnStyle[columnY2Axis].Width;
                } else {
                    this.tableLayoutPanel1.ColumnStyles[columnY1Axis].SizeType = SizeType.Absolute;
                    this.tableLayoutPanel1.ColumnStyles[columnY1Axis].Width = 0;

                    this.tableLayoutPanel1.ColumnStyles[columnY2Axis].SizeType = SizeType.Absolute;
                    this.tableLayoutPanel1.ColumnStyles[columnY2Axis].Width = 0;
                }

                this.ShowAxisTitles = this.showAxisTitles;
            }
        }

        [Description("Optimiert die Punkte die gezeichnet werden auf die Pixel")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Präwema-Eigenschaften")]
        public bool DrawOptimized { get; set; }

        [Description("Zum Ein- und Ausblenden der Y-Achsen.")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Präwema-Eigenschaften")]
        public bool ShowAxisTitles {
            get {
                return this.showAxisTitles;
            }
            set {
                

                // Title columns 0 and 4 show only with titles on and Y axes shown, and the X title
                // row only with titles on and the X axis shown. pl_Y2Axis_Paint may collapse the
                // Y2 title column again.
                this.showAxisTitles = value;

                if (this.showAxisTitles && this.withYAxis) {
                    this.tableLayoutPanel1.ColumnStyles[columnY1Axis - 1].SizeType = this.savedColumnStyle[columnY1Axis - 1].SizeType;
                    this.tableLayoutPanel1.ColumnStyles[columnY1Axis - 1].Width = this.savedColumnStyle[columnY1Axis - 1].Width;

                    this.tableLayoutPanel1.ColumnStyles[columnY2Axis + 1].SizeType = this.savedColumnStyle[columnY2Axis + 1].SizeType;
                    this.tableLayoutPanel1.ColumnStyles[columnY2Axis + 1].Width = this.savedColumnStyle[columnY2Axis + 1].Width;
                } else {
                    this.tableLayoutPanel1.ColumnStyles[columnY1Axis - 1].SizeType = SizeType.Absolute;
                    this.tableLayoutPanel1.ColumnStyles[columnY1Axis - 1].Width = 0;

                    this.tableLayoutPanel1.ColumnStyles[columnY2Axis + 1].SizeType = SizeType.Absolute;
                    this.tableLayoutPanel1.ColumnStyles[columnY2Axis + 1].Width = 0;
                }

                if (this.showAxisTitles && this.withXAxis) {
                    this.tableLayoutPanel1.RowStyles[rowXAxis + 1].SizeType = this.savedRowStyle[rowXAxis + 1].SizeType;
                    this.tableLayoutPanel1.RowStyles[rowXAxis + 1].Height = this.savedRowStyle[rowXAxis + 1].Height;
                } else {
                    this.tableLayoutPanel1.RowStyles[rowXAxis + 1].SizeType = SizeType.Absolute;
                    this.tableLayoutPanel1.RowStyles[rowXAxis + 1].Height = 0;
                }
            }
        }

        /// <summary>
        /// Ein- und Ausschalten des Gitternetzes
        /// </summary>
        [Description("Zum Ein- und Ausblenden von einem Gitternetz. Kann auch vom Anwender über ein Kontextmenü geändert werden.")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Präwema-Eigenschaften")]
        public bool ShowGrid {
            get {
                return this.cMS_Chart_ShowGrid.Checked;
            }
            set {
                // Sets the opposite state and lets the click handler flip it, which leaves Checked
                // equal to value and repaints the chart.
                this.cMS_Chart_ShowGrid.Checked = !value;
                this.cMS_Chart_ShowGrid_Click(this.cMS_Chart_ShowGrid, EventArgs.Empty);
            }
        }

        [Description("Zum Ein- und Ausblenden der Grundlinien beim \"0\"-Durchgang. Kann auch vom Anwender über ein Kontextmenü geändert werden.")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Präwema-Eigenschaften")]
        public bool ShowZeroLine {
            get {
                return this.cMS_Chart_ShowZeroLine.Checked;
            }
            set {
                // Uses the same set-then-flip as ShowGrid, through the shared click handler, for
                // the zero-line item.
                this.cMS_Chart_ShowZeroLine.Checked = !value;
                this.cMS_Chart_ShowGrid_Click(this.cMS_Chart_ShowZeroLine, EventArgs.Empty);
            }
        }

        [Description("Titel des Diagramms")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Präwema-Eigenschaften")]
        public String ChartTitle {
            get {
                return lbl_Title.Text;
            }
            set {
                // Reapplies the current layout, so an OnTop label shows or hides with the new text
                // and an Overlay title is repainted.
                lbl_Title.Text = value;
                TitleLayout = titleLayout;
            }
        }

        [Description("Schriftart des Diagramm-Titels.")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Präwema-Eigenschaften")]
        public Font ChartTitleFont {
            get {
                return this.lbl_Title.Font;
            }
            set {
                this.lbl_Title.Font = value;
            }
        }

        [Description("Gibt an, wo der Titel angezeigt werden soll.")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Präwema-Eigenschaften")]
        public eTitleLayout TitleLayout {
            get { return titleLayout; }
            set {
                // None and Overlay hide the label and repaint the chart, because Overlay is drawn
                // into chartBitmap. OnTop shows the label only for a non-empty title and needs no
                // chart repaint.
                titleLayout = value;
                switch (value) {
                    case eTitleLayout.None:
                    case eTitleLayout.Overlay:
                        lbl_Title.Visible = false;
                        InvalidateCtrl(true);
                        break;
                    case eTitleLayout.OnTop:
                        lbl_Title.Visible = !string.IsNullOrEmpty(this.ChartTitle);
                        break;
                    default:
                        break;
                }
            }
        }

        [Description("Beschriftung der Y1 Achse")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Präwema-Eigenschaften")]
        public String Y1AxisTitle {
            get {
                return AxisTitles["Y1"];
            }
            set {
                // Only the title panel is repainted; its column stays collapsed while
                // ShowAxisTitles is off.
                this.AxisTitles["Y1"] = value;
                this.pl_Y1AxisLabel.Invalidate();
            }
        }
        [Description("Beschriftung der Y2 Achse")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Präwema-Eigenschaften")]
        public String Y2AxisTitle {
            get {
                return AxisTitles["Y2"];
            }
            set {
                this.AxisTitles["Y2"] = value;
                this.pl_Y2AxisLabel.Invalidate();
            }
        }
        [Description("Beschriftung der X Achse")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Präwema-Eigenschaften")]
        public String XAxisTitle {
            get {
                return AxisTitles["X"];
            }
            set {
                this.AxisTitles["X"] = value;
                this.pl_XAxisLabel.Invalidate();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the seven-by-six table described at the column and row constants, and docks each
        /// panel into its cell with zero margin. It attaches cMS_Axis to the axis and title panels
        /// and cMS_Chart to the chart, and wires the Paint, click and size handlers. The grid and
        /// zero-line items start checked and the title label starts hidden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pl_Y1AxisLabel = new System.Windows.Forms.Panel();
            this.cMS_Axis = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripTolerances = new System.Windows.Forms.ToolStripMenuItem();
            this.changeMinValue = new System.Windows.Forms.ToolStripMenuItem();
            this.txt_ChangeMinValue = new System.Windows.Forms.ToolStripTextBox();
            this.changeMaxValue = new System.Windows.Forms.ToolStripMenuItem();
            this.txt_ChangeMaxValue = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripAxisSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.pl_SplitControlUnit = new System.Windows.Forms.Panel();
            this.pl_XAxisLabel = new System.Windows.Forms.Panel();
            this.pl_SplitLegend = new System.Windows.Forms.Panel();
            this.pl_Y2AxisLabel = new System.Windows.Forms.Panel();
            this.pl_chart = new System.Windows.Forms.PictureBox();
            this.cMS_Chart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMS_Chart_ShowGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.cMS_Chart_ShowZeroLine = new System.Windows.Forms.ToolStripMenuItem();
            this.pl_Controling = new System.Windows.Forms.Panel();
            this.pl_Legend = new System.Windows.Forms.Panel();
            this.pl_Y1Axis = new System.Windows.Forms.Panel();
            this.pl_XAxis = new System.Windows.Forms.Panel();
            this.pl_Y2Axis = new System.Windows.Forms.Panel();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.cMS_Legend = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripColoredComboBox = new Dorlario.HoningHMI.Controls.Charts.ToolStripColoredComboBox();
            this.toolStripDashStyleComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItemVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSecond = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.cMS_Axis.SuspendLayout();
            this.cMS_Chart.SuspendLayout();
            this.cMS_Legend.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.Controls.Add(this.pl_Y1AxisLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pl_SplitControlUnit, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.pl_XAxisLabel, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.pl_SplitLegend, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.pl_Y2AxisLabel, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.pl_chart, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.pl_Controling, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.pl_Legend, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.pl_Y1Axis, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pl_XAxis, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.pl_Y2Axis, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Title, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(899, 352);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pl_Y1AxisLabel
            // 
            this.pl_Y1AxisLabel.ContextMenuStrip = this.cMS_Axis;
            this.pl_Y1AxisLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_Y1AxisLabel.Location = new System.Drawing.Point(0, 19);
            this.pl_Y1AxisLabel.Margin = new System.Windows.Forms.Padding(0);
            this.pl_Y1AxisLabel.Name = "pl_Y1AxisLabel";
            this.pl_Y1AxisLabel.Size = new System.Drawing.Size(13, 240);
            this.pl_Y1AxisLabel.TabIndex = 10;
            this.pl_Y1AxisLabel.Paint += new System.Windows.Forms.PaintEventHandler(this.pl_Y1AxisLabel_Paint);
            // 
            // cMS_Axis
            // 
            this.cMS_Axis.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTolerances,
            this.toolStripSeparator2,
            this.toolStripAxisSettings,
            this.toolStripSeparator3});
            this.cMS_Axis.Name = "contextMenuStrip";
            this.cMS_Axis.Size = new System.Drawing.Size(203, 60);
            // 
            // toolStripTolerances
            // 
            this.toolStripTolerances.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeMinValue,
            this.txt_ChangeMinValue,
            this.changeMaxValue,
            this.txt_ChangeMaxValue});
            this.toolStripTolerances.Name = "toolStripTolerances";
            this.toolStripTolerances.Size = new System.Drawing.Size(202, 22);
            this.toolStripTolerances.Text = "Change min/max values";
            this.toolStripTolerances.Visible = false;
            // 
            // changeMinValue
            // 
            this.changeMinValue.Enabled = false;
            this.changeMinValue.Name = "changeMinValue";
            this.changeMinValue.Size = new System.Drawing.Size(171, 22);
            this.changeMinValue.Text = "Change Min Value";
            // 
            // txt_ChangeMinValue
            // 
            this.txt_ChangeMinValue.Name = "txt_ChangeMinValue";
            this.txt_ChangeMinValue.Size = new System.Drawing.Size(100, 23);
            // 
            // changeMaxValue
            // 
            this.changeMaxValue.Enabled = false;
            this.changeMaxValue.Name = "changeMaxValue";
            this.changeMaxValue.Size = new System.Drawing.Size(171, 22);
            this.changeMaxValue.Text = "Change Max Value";
            // 
            // txt_ChangeMaxValue
            // 
            this.txt_ChangeMaxValue.Name = "txt_ChangeMaxValue";
            this.txt_ChangeMaxValue.Size = new System.Drawing.Size(100, 23);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(199, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // toolStripAxisSettings
            // 
            this.toolStripAxisSettings.Name = "toolStripAxisSettings";
            this.toolStripAxisSettings.Size = new System.Drawing.Size(202, 22);
            this.toolStripAxisSettings.Text = "Eigenschaften";
            this.toolStripAxisSettings.Click += new System.EventHandler(this.toolStripAxisSettings_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(199, 6);
            this.toolStripSeparator3.Visible = false;
            // 
            // pl_SplitControlUnit
            // 
            this.pl_SplitControlUnit.BackgroundImage = global::Dorlario.HoningHMI.Controls.Properties.Resources.Down;
            this.pl_SplitControlUnit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pl_SplitControlUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel1.SetColumnSpan(this.pl_SplitControlUnit, 7);
            this.pl_SplitControlUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_SplitControlUnit.Location = new System.Drawing.Point(0, 282);
            this.pl_SplitControlUnit.Margin = new System.Windows.Forms.Padding(0);
            this.pl_SplitControlUnit.Name = "pl_SplitControlUnit";
            this.pl_SplitControlUnit.Size = new System.Drawing.Size(899, 10);
            this.pl_SplitControlUnit.TabIndex = 4;
            this.pl_SplitControlUnit.Click += new System.EventHandler(this.pl_SplitControlUnit_Click);
            // 
            // pl_XAxisLabel
            // 
            this.pl_XAxisLabel.ContextMenuStrip = this.cMS_Axis;
            this.pl_XAxisLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_XAxisLabel.Location = new System.Drawing.Point(43, 269);
            this.pl_XAxisLabel.Margin = new System.Windows.Forms.Padding(0);
            this.pl_XAxisLabel.Name = "pl_XAxisLabel";
            this.pl_XAxisLabel.Size = new System.Drawing.Size(673, 13);
            this.pl_XAxisLabel.TabIndex = 12;
            this.pl_XAxisLabel.Paint += new System.Windows.Forms.PaintEventHandler(this.pl_XAxisLabel_Paint);
            // 
            // pl_SplitLegend
            // 
            this.pl_SplitLegend.BackgroundImage = global::Dorlario.HoningHMI.Controls.Properties.Resources.Right;
            this.pl_SplitLegend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pl_SplitLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pl_SplitLegend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_SplitLegend.Location = new System.Drawing.Point(759, 19);
            this.pl_SplitLegend.Margin = new System.Windows.Forms.Padding(0);
            this.pl_SplitLegend.Name = "pl_SplitLegend";
            this.tableLayoutPanel1.SetRowSpan(this.pl_SplitLegend, 3);
            this.pl_SplitLegend.Size = new System.Drawing.Size(10, 263);
            this.pl_SplitLegend.TabIndex = 3;
            this.pl_SplitLegend.Click += new System.EventHandler(this.pl_SplitLegend_Click);
            // 
            // pl_Y2AxisLabel
            // 
            this.pl_Y2AxisLabel.ContextMenuStrip = this.cMS_Axis;
            this.pl_Y2AxisLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_Y2AxisLabel.Location = new System.Drawing.Point(746, 19);
            this.pl_Y2AxisLabel.Margin = new System.Windows.Forms.Padding(0);
            this.pl_Y2AxisLabel.Name = "pl_Y2AxisLabel";
            this.pl_Y2AxisLabel.Size = new System.Drawing.Size(13, 240);
            this.pl_Y2AxisLabel.TabIndex = 11;
            this.pl_Y2AxisLabel.Paint += new System.Windows.Forms.PaintEventHandler(this.pl_Y2AxisLabel_Paint);
            // 
            // pl_chart
            // 
            this.pl_chart.ContextMenuStrip = this.cMS_Chart;
            this.pl_chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_chart.Location = new System.Drawing.Point(43, 19);
            this.pl_chart.Margin = new System.Windows.Forms.Padding(0);
            this.pl_chart.Name = "pl_chart";
            this.pl_chart.Size = new System.Drawing.Size(673, 240);
            this.pl_chart.TabIndex = 0;
            this.pl_chart.SizeChanged += new System.EventHandler(this.pl_chart_SizeChanged);
            this.pl_chart.Paint += new System.Windows.Forms.PaintEventHandler(this.pl_chart_Paint);
            this.pl_chart.DoubleClick += new System.EventHandler(this.pl_chart_DoubleClick);
            // 
            // cMS_Chart
            // 
            this.cMS_Chart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMS_Chart_ShowGrid,
            this.cMS_Chart_ShowZeroLine});
            this.cMS_Chart.Name = "contextMenuStrip1";
            this.cMS_Chart.Size = new System.Drawing.Size(159, 48);
            // 
            // cMS_Chart_ShowGrid
            // 
            this.cMS_Chart_ShowGrid.Checked = true;
            this.cMS_Chart_ShowGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cMS_Chart_ShowGrid.Name = "cMS_Chart_ShowGrid";
            this.cMS_Chart_ShowGrid.Size = new System.Drawing.Size(158, 22);
            this.cMS_Chart_ShowGrid.Text = "Grid einblenden";
            this.cMS_Chart_ShowGrid.Click += new System.EventHandler(this.cMS_Chart_ShowGrid_Click);
            // 
            // cMS_Chart_ShowZeroLine
            // 
            this.cMS_Chart_ShowZeroLine.Checked = true;
            this.cMS_Chart_ShowZeroLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cMS_Chart_ShowZeroLine.Name = "cMS_Chart_ShowZeroLine";
            this.cMS_Chart_ShowZeroLine.Size = new System.Drawing.Size(158, 22);
            this.cMS_Chart_ShowZeroLine.Text = "Grundlinien";
            this.cMS_Chart_ShowZeroLine.Click += new System.EventHandler(this.cMS_Chart_ShowGrid_Click);
            // 
            // pl_Controling
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pl_Controling, 7);
            this.pl_Controling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_Controling.Location = new System.Drawing.Point(0, 292);
            this.pl_Controling.Margin = new System.Windows.Forms.Padding(0);
            this.pl_Controling.Name = "pl_Controling";
            this.pl_Controling.Size = new System.Drawing.Size(899, 60);
            this.pl_Controling.TabIndex = 1;
            this.pl_Controling.Paint += new System.Windows.Forms.PaintEventHandler(this.pl_Controling_Paint);
            // 
            // pl_Legend
            // 
            this.pl_Legend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_Legend.Location = new System.Drawing.Point(769, 19);
            this.pl_Legend.Margin = new System.Windows.Forms.Padding(0);
            this.pl_Legend.Name = "pl_Legend";
            this.tableLayoutPanel1.SetRowSpan(this.pl_Legend, 3);
            this.pl_Legend.Size = new System.Drawing.Size(130, 263);
            this.pl_Legend.TabIndex = 2;
            this.pl_Legend.SizeChanged += new System.EventHandler(this.pl_Legend_SizeChanged);
            this.pl_Legend.Paint += new System.Windows.Forms.PaintEventHandler(this.pl_Legend_Paint);
            this.pl_Legend.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pl_Legend_MouseDown);
            // 
            // pl_Y1Axis
            // 
            this.pl_Y1Axis.ContextMenuStrip = this.cMS_Axis;
            this.pl_Y1Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_Y1Axis.Location = new System.Drawing.Point(13, 19);
            this.pl_Y1Axis.Margin = new System.Windows.Forms.Padding(0);
            this.pl_Y1Axis.Name = "pl_Y1Axis";
            this.pl_Y1Axis.Size = new System.Drawing.Size(30, 240);
            this.pl_Y1Axis.TabIndex = 5;
            this.pl_Y1Axis.Paint += new System.Windows.Forms.PaintEventHandler(this.pl_Y1Axis_Paint);
            // 
            // pl_XAxis
            // 
            this.pl_XAxis.ContextMenuStrip = this.cMS_Axis;
            this.pl_XAxis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_XAxis.Location = new System.Drawing.Point(43, 259);
            this.pl_XAxis.Margin = new System.Windows.Forms.Padding(0);
            this.pl_XAxis.Name = "pl_XAxis";
            this.pl_XAxis.Size = new System.Drawing.Size(673, 10);
            this.pl_XAxis.TabIndex = 6;
            this.pl_XAxis.Paint += new System.Windows.Forms.PaintEventHandler(this.pl_XAxis_Paint);
            // 
            // pl_Y2Axis
            // 
            this.pl_Y2Axis.ContextMenuStrip = this.cMS_Axis;
            this.pl_Y2Axis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_Y2Axis.Location = new System.Drawing.Point(716, 19);
            this.pl_Y2Axis.Margin = new System.Windows.Forms.Padding(0);
            this.pl_Y2Axis.Name = "pl_Y2Axis";
            this.pl_Y2Axis.Size = new System.Drawing.Size(30, 240);
            this.pl_Y2Axis.TabIndex = 7;
            this.pl_Y2Axis.Paint += new System.Windows.Forms.PaintEventHandler(this.pl_Y2Axis_Paint);
            // 
            // lbl_Title
            // 
            this.lbl_Title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Title.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_Title, 3);
            this.lbl_Title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Title.Location = new System.Drawing.Point(16, 0);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbl_Title.Size = new System.Drawing.Size(727, 19);
            this.lbl_Title.TabIndex = 8;
            this.lbl_Title.Text = "lbl_Title(s)";
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbl_Title.Visible = false;
            // 
            // cMS_Legend
            // 
            this.cMS_Legend.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripColoredComboBox,
            this.toolStripDashStyleComboBox,
            this.toolStripMenuItemVisible,
            this.toolStripMenuItemSecond});
            this.cMS_Legend.Name = "contextMenuStrip1";
            this.cMS_Legend.Size = new System.Drawing.Size(182, 124);
            // 
            // toolStripColoredComboBox
            // 
            this.toolStripColoredComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripColoredComboBox.Name = "toolStripColoredComboBox";
            this.toolStripColoredComboBox.Size = new System.Drawing.Size(121, 23);
            this.toolStripColoredComboBox.Text = "Black";
            this.toolStripColoredComboBox.WithText = false;
            this.toolStripColoredComboBox.SelectedIndexChanged += new System.EventHandler(this.toolStripColoredComboBox_SelectedIndexChanged);
            // 
            // toolStripDashStyleComboBox
            // 
            this.toolStripDashStyleComboBox.Name = "toolStripDashStyleComboBox";
            this.toolStripDashStyleComboBox.Size = new System.Drawing.Size(121, 23);
            this.toolStripDashStyleComboBox.SelectedIndexChanged += new System.EventHandler(this.toolStripDashStyleComboBox_SelectedIndexChanged);
            // 
            // toolStripMenuItemVisible
            // 
            this.toolStripMenuItemVisible.Name = "toolStripMenuItemVisible";
            this.toolStripMenuItemVisible.Size = new System.Drawing.Size(181, 22);
            this.toolStripMenuItemVisible.Text = "Ausblenden";
            this.toolStripMenuItemVisible.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItemSecond
            // 
            this.toolStripMenuItemSecond.Name = "toolStripMenuItemSecond";
            this.toolStripMenuItemSecond.Size = new System.Drawing.Size(181, 22);
            this.toolStripMenuItemSecond.Text = "Sekundäre Achse";
            this.toolStripMenuItemSecond.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // XYChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "XYChart";
            this.Size = new System.Drawing.Size(899, 352);
            this.Load += new System.EventHandler(this.XYChart_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.cMS_Axis.ResumeLayout(false);
            this.cMS_Chart.ResumeLayout(false);
            this.cMS_Legend.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The cell of each control in this table is set in InitializeComponent, and the column and
        /// row constants index into the table.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private PictureBox pl_chart;
        private Panel pl_Controling;
        private Panel pl_Legend;
        private ContextMenuStrip cMS_Legend;
        private ToolStripColoredComboBox toolStripColoredComboBox;
        private Panel pl_SplitLegend;
        private Panel pl_SplitControlUnit;
        private ToolStripMenuItem toolStripMenuItemVisible;
        private Panel pl_Y1Axis;
        private Panel pl_XAxis;
        private Panel pl_Y2Axis;
        private ContextMenuStrip cMS_Axis;
        private ToolStripMenuItem toolStripTolerances;
        private ToolStripMenuItem changeMinValue;
        private ToolStripTextBox txt_ChangeMinValue;
        private ToolStripMenuItem changeMaxValue;
        private ToolStripTextBox txt_ChangeMaxValue;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripAxisSettings;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripMenuItemSecond;
        private Label lbl_Title;
        private ContextMenuStrip cMS_Chart;
        private ToolStripMenuItem cMS_Chart_ShowGrid;
        private ToolStripComboBox toolStripDashStyleComboBox;
        private ToolStripMenuItem cMS_Chart_ShowZeroLine;
        private Panel pl_Y2AxisLabel;
        private Panel pl_Y1AxisLabel;
        private Panel pl_XAxisLabel;
    }

}

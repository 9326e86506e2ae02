/*
 * Checks the XYChart control and its series model in two ways. Shown charts are painted into
 * bitmaps and their pixels counted, and ChartDataCollection, ChartData and LogicTimeChart are
 * called directly. ChartWith builds each chart from one blue series of width 3, so blue pixels
 * mark the drawn line. Menus, dialogs and panels are reached by name, and protected handlers are
 * raised through Hmi.Raise. Collection tests record ChangedChartDataEvent reasons to show which
 * calls report a change and which stay silent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorlario.HoningHMI.Controls.Charts;
using Dorlario.HoningHMI.Controls.DrawElements;
using Xunit;
using Rectangle = System.Drawing.Rectangle;
using Reason = Dorlario.HoningHMI.Controls.Charts.ChartDataCollection.ChangedChartDataEventArgs.eChangedReason;

namespace Dorlario.HoningHMI.Controls.Tests
{
    public class ChartTests
    {
        private static XYChart ChartWith(params PointF[] points)
        {
            XYChart chart = new XYChart();
            ChartData data = new ChartData { Name = "Data", ChartColor = Color.Blue, LineWidth = 3 };
            data.AddPoint(points);
            chart.DataCollection.Add(data);
            return chart;
        }

        #region XYChart
        [Fact]
        public void XYChart_PlotsItsSeries()
        {
            XYChart chart = ChartWith(new PointF(0, 0), new PointF(10, 10));
            using (Hmi.Show(chart))
            {
                PictureBox canvas = Hmi.Find<PictureBox>(chart, "pl_chart");
                // The whole canvas is painted. The lower half of the left third and the upper half
                // of the right third must each hold blue.
                Bitmap b = Hmi.Paint(canvas, canvas.ClientRectangle);
                // the diagonal runs from the bottom left to the top right
                Assert.True(Hmi.CountPixels(b, new Rectangle(0, canvas.Height / 2, canvas.Width / 3, canvas.Height / 2), Hmi.IsBlue) > 0);
                Assert.True(Hmi.CountPixels(b, new Rectangle(canvas.Width * 2 / 3, 0, canvas.Width / 3, canvas.Height / 2), Hmi.IsBlue) > 0);
            }
        }

        [Fact]
        public void XYChart_PartialRepaintDrawsTheWholeClip()
        {
            XYChart chart = ChartWith(new PointF(0, 0), new PointF(10, 10));
            using (Hmi.Show(chart))
            {
                PictureBox canvas = Hmi.Find<PictureBox>(chart, "pl_chart");
                // Painting only a clip must still fill it: fewer than half of its 150 × 80 = 12000
                // pixels may stay plain gray.
                Rectangle clip = new Rectangle(300, 100, 150, 80);
                Bitmap b = Hmi.Paint(canvas, clip);
                Assert.True(Hmi.CountPixels(b, clip, c => c.ToArgb() == Color.Gray.ToArgb()) < clip.Width * clip.Height / 2);
            }
        }

        [Fact]
        public void XYChart_AxesAndTitlesKeepTheirLayoutOnAPartialRepaint()
        {
            XYChart chart = ChartWith(new PointF(0, 0), new PointF(10, 10));
            using (Hmi.Show(chart))
            {
                foreach (string name in new[] { "pl_XAxis", "pl_XAxisLabel", "pl_Y1Axis" })
                {
                    // the half of the panel that holds labels is repainted alone, as after a menu closed over it
                    Panel panel = Hmi.Find<Panel>(chart, name);
                    // Y1 repaints its top half and the X panels their right half. That half must
                    // hold non-gray pixels in the full paint, so two blank areas are never
                    // compared, and every pixel of the partial paint must match.
                    Rectangle half = name == "pl_Y1Axis" ? new Rectangle(0, 0, panel.Width, panel.Height / 2) : new Rectangle(panel.Width / 2, 0, panel.Width / 2, panel.Height);
                    Bitmap whole = Hmi.Paint(panel, panel.ClientRectangle);
                    Bitmap part = Hmi.Paint(panel, half);
                    Assert.True(Hmi.CountPixels(whole, half, c => c.ToArgb() != Color.Gray.ToArgb()) > 0, name);
                    int differing = 0;
                    for (int x = half.Left; x < half.Right; x++)
                        for (int y = half.Top; y < half.Bottom; y++)
                            if (whole.GetPixel(x, y) != part.GetPixel(x, y))
                                differing++;
                    Assert.True(differing == 0, name + ": " + differing + " pixels differ");
                }
            }
        }

        [Fact]
        public void XYChart_DrawsASeriesWhosePointsShareOneX()
        {
            // Both points have x 5, so the series has no x extent; blue must still show in a
            // six-pixel strip at the canvas middle.
            XYChart chart = ChartWith(new PointF(5, 1), new PointF(5, 9));
            using (Hmi.Show(chart))
            {
                PictureBox canvas = Hmi.Find<PictureBox>(chart, "pl_chart");
                Bitmap b = Hmi.Paint(canvas, canvas.ClientRectangle);
                Assert.True(Hmi.CountPixels(b, new Rectangle(canvas.Width / 2 - 3, 0, 6, canvas.Height), Hmi.IsBlue) > 0);
            }
        }

        [Fact]
        public void XYChart_RepaintsWhenPointsAreRemoved()
        {
            XYChart chart = ChartWith(new PointF(0, 0), new PointF(10, 10));
            using (Hmi.Show(chart))
            {
                int invalidated = 0;
                // Clear(true) must invalidate the canvas so the removed points disappear.
                Hmi.Find<PictureBox>(chart, "pl_chart").Invalidated += (s, e) => invalidated++;
                chart.DataCollection[0].Clear(true);
                Assert.True(invalidated > 0);
            }
        }

        [Fact]
        public void LegendMenu_ColourTakesEffectOnSeriesAndLegend()
        {
            XYChart chart = ChartWith(new PointF(0, 0), new PointF(10, 10));
            using (Hmi.Show(chart))
            {
                Panel legend = Hmi.Find<Panel>(chart, "pl_Legend");
                // right-click along the legend until an entry is hit
                for (int y = 0; y < legend.Height && legend.ContextMenuStrip == null; y++)
                    for (int x = 10; x < 40 && legend.ContextMenuStrip == null; x++)
                        Hmi.Raise(legend, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, x, y, 0));

                // The legend menu holds one coloured combo box, preset to the series colour's
                // name. Choosing Green recolours both the series and the legend Text kept in the
                // box's Tag.
                ToolStripColoredComboBox box = legend.ContextMenuStrip.Items.OfType<ToolStripColoredComboBox>().Single();
                Assert.Equal("Blue", box.SelectedItem);
                box.SelectedItem = "Green";

                Assert.Equal(Color.Green.ToArgb(), chart.DataCollection[0].ChartColor.ToArgb());
                Assert.Equal(Color.Green.ToArgb(), ((Text)box.Tag).Color.ToArgb());

                // the Y2 axis, hidden while no series is on it, comes back with one
                Panel y2 = Hmi.Find<Panel>(chart, "pl_Y2Axis");
                // The Y2 panel is 0 wide until the Second entry moves the series onto it; pumping
                // lets the layout give it width.
                Assert.Equal(0, y2.Width);
                Hmi.Item<ToolStripMenuItem>(legend.ContextMenuStrip, "toolStripMenuItemSecond").PerformClick();
                Hmi.Pump(100);
                Assert.True(chart.DataCollection[0].Second);
                Assert.True(y2.Width > 0);
            }
        }

        [Fact]
        public void AxisDialog_MinAndMaxRescaleTheChart()
        {
            XYChart chart = ChartWith(new PointF(0, 0), new PointF(10, 10));
            using (Hmi.Show(chart))
            {
                Panel axis = Hmi.Find<Panel>(chart, "pl_Y1Axis");
                Hmi.RightClick(axis);
                Hmi.Item<ToolStripMenuItem>(axis.ContextMenuStrip, "toolStripAxisSettings").PerformClick();
                axis.ContextMenuStrip.Close();

                // The visible form is picked because a closed dialog is only hidden and stays in
                // OpenForms.
                AxisSettingsControl dialog = Application.OpenForms.OfType<AxisSettingsControl>().Single(f => f.Visible);
                Assert.Equal("Y1", dialog.AxisName);
                // Auto scale is turned off so the typed limits apply: Max 40, then Min 99 capped
                // to 40, which leaves min equal to max.
                Hmi.Find<CheckBox>(dialog, "chk_AutoScale").Checked = false;
                Hmi.Type(Hmi.Find<newTextBox>(dialog, "txt_Max"), "40");
                // the min box is capped at the current max
                Hmi.Type(Hmi.Find<newTextBox>(dialog, "txt_Min"), "99");
                // a user's close hides it for the next time; an application exit closes it
                FormClosingEventArgs close = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Hmi.Raise(dialog, "OnFormClosing", close);
                Assert.True(close.Cancel);
                Assert.False(dialog.Visible);
                close = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
                Hmi.Raise(dialog, "OnFormClosing", close);
                Assert.False(close.Cancel);

                Assert.False(chart.ConfigY1Axis.Auto);
                Assert.Equal(40f, chart.ConfigY1Axis.max);
                Assert.Equal(40f, chart.ConfigY1Axis.min);
            }
        }

        [Fact]
        public void Layout_SplitBarsAndAxesCollapseTheirParts()
        {
            XYChart chart = ChartWith(new PointF(0, 0), new PointF(10, 10));
            using (Hmi.Show(chart))
            {
                Panel legend = Hmi.Find<Panel>(chart, "pl_Legend");
                // One click on the legend split bar collapses the legend to 0 width and a second
                // restores 130; pumping lets each layout settle.
                Hmi.Click(Hmi.Find<Panel>(chart, "pl_SplitLegend"));
                Hmi.Pump(50);
                Assert.Equal(0, legend.Width);
                Hmi.Click(Hmi.Find<Panel>(chart, "pl_SplitLegend"));
                Hmi.Pump(50);
                Assert.Equal(130, legend.Width);

                // With WithXAxis off, collapsing the control unit also leaves the X axis panel at
                // height 0.
                chart.WithXAxis = false;
                Hmi.Click(Hmi.Find<Panel>(chart, "pl_SplitControlUnit"));
                Hmi.Pump(50);
                Assert.Equal(0, Hmi.Find<Panel>(chart, "pl_XAxis").Height);
                Assert.Equal(0, Hmi.Find<Panel>(chart, "pl_Controling").Height);
            }
        }
        #endregion

        #region ChartData / ChartDataCollection
        [Fact]
        public void Collection_KeepsNamesUniqueAndReportsChanges()
        {
            ChartDataCollection collection = new ChartDataCollection();
            List<Reason> reasons = new List<Reason>();
            // Only AddPoint with true and the adding and removing of the series report. AddPoint
            // with false, RemovePoint(5) on two points and a point added after removal stay
            // silent.
            collection.ChangedChartDataEvent += (s, e) => reasons.Add(e.ChangedReason);

            ChartData first = new ChartData();
            // An unnamed series is named Data 1 on Add; a second Data 1 is refused.
            Assert.True(collection.Add(first));
            Assert.Equal("Data 1", first.Name);
            Assert.False(collection.Add(new ChartData { Name = "Data 1" }));

            first.AddPoint(new PointF(1, 2), false);
            first.AddPoint(new PointF(2, 3), true);
            first.RemovePoint(5);
            Assert.True(collection.Remove(first));
            first.AddPoint(new PointF(3, 4), false);

            Assert.Equal(new[] { Reason.AddedChart, Reason.AddedChartPoint, Reason.RemovedChart }, reasons.ToArray());
        }

        [Fact]
        public void Collection_ReplacesAndQueriesByName()
        {
            ChartDataCollection collection = new ChartDataCollection();
            ChartData old = new ChartData { Name = "A" };
            ChartData replacement = new ChartData { Name = "A" };
            collection.Add(old);
            // Add with true replaces the series of the same name instead of refusing it.
            Assert.True(collection.Add(replacement, true));
            Assert.Same(replacement, collection.QueryChart("A"));
            Assert.Null(collection.QueryChart("B"));

            // Insert does not check names
            collection.Insert(0, new ChartData { Name = "A" });
            // With two series named A, QueryChart throws IndexOutOfRangeException instead of
            // picking one.
            Assert.Throws<IndexOutOfRangeException>(() => collection.QueryChart("A"));
        }

        [Fact]
        public void Collection_RemovingATwinUnsubscribesTheHeldSeries()
        {
            ChartDataCollection collection = new ChartDataCollection();
            ChartData held = new ChartData { Name = "A" };
            collection.Add(held);
            List<ChartDataCollection.ChangedChartDataEventArgs> events = new List<ChartDataCollection.ChangedChartDataEventArgs>();
            collection.ChangedChartDataEvent += (s, e) => events.Add(e);

            // Remove matches by name, and the single event reports held itself, not the new object
            // passed in.
            Assert.True(collection.Remove(new ChartData { Name = "A" }));
            held.AddPoint(new PointF(1, 1), false);

            Assert.Single(events);
            Assert.Same(held, events[0].ChartData);
        }

        [Fact]
        public void Collection_LimitsCountVisibleSeriesOfTheAxis()
        {
            ChartDataCollection collection = new ChartDataCollection();
            // An empty collection gives the default X range 0 to 10.
            Assert.Equal(0f, collection.GetXMin());
            Assert.Equal(10f, collection.GetXMax());

            ChartData primary = new ChartData();
            primary.AddPoint(new[] { new PointF(2, -1), new PointF(4, 3) });
            ChartData secondary = new ChartData { Second = true };
            secondary.AddPoint(new[] { new PointF(1, 50), new PointF(8, 70) });
            ChartData hidden = new ChartData { Show = false };
            hidden.AddPoint(new[] { new PointF(-100, -100) });
            collection.Add(primary);
            collection.Add(secondary);
            collection.Add(hidden);

            // The hidden series is left out, so -100 never appears. With no argument both axes
            // count and X runs from 1 to 8. False keeps only the primary axis (X min 2, Y min -1);
            // true the secondary (Y max 70).
            Assert.Equal(1f, collection.GetXMin());
            Assert.Equal(8f, collection.GetXMax());
            Assert.Equal(2f, collection.GetXMin(false));
            Assert.Equal(-1f, collection.GetYMin(false));
            Assert.Equal(70f, collection.GetYMax(true));
        }

        [Fact]
        public void Collection_PlusJoinsAndDropsLaterDuplicates()
        {
            ChartData a = new ChartData { Name = "A" };
            ChartData b = new ChartData { Name = "B" };
            ChartDataCollection left = new ChartDataCollection { a };
            ChartDataCollection right = new ChartDataCollection { new ChartData { Name = "A" }, b };

            // The sum keeps left's series first and drops right's A because that name is already
            // present, leaving a then b.
            ChartDataCollection sum = left + right;

            Assert.Equal(new[] { a, b }, sum.ToArray());
        }

        [Fact]
        public void ChartData_RemovePointIgnoresRangesOutsideTheList()
        {
            ChartData data = new ChartData();
            data.AddPoint(Enumerable.Range(0, 5).Select(i => new PointF(i, i)));

            // A start of 3 with count 3 runs past the 5 points and is ignored; (3, 2) removes
            // indices 3 and 4, leaving x 0, 1 and 2.
            data.RemovePoint(3, 3);
            Assert.Equal(5, data.MeasValues.Count);
            data.RemovePoint(3, 2);
            Assert.Equal(new[] { 0f, 1f, 2f }, data.MeasValues.Select(p => p.X));
            // With two points left, index 1 would still be in range, so Exists(1) being false
            // shows it does not look up by position.
            Assert.True(data.RemovePoint(new PointF(1, 1)));
            Assert.False(data.Exists(1));
        }
        #endregion

        [Fact]
        public void LogicTimeChart_StoresOnlyChanges()
        {
            LogicTimeChart chart = new LogicTimeChart();
            // The private valuePairs dictionary is read by reflection to see exactly which states
            // were stored.
            System.Collections.IDictionary values = (System.Collections.IDictionary)typeof(LogicTimeChart)
                .GetField("valuePairs", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(chart);

            chart.Add(false);
            // The sleeps let the clock move between changes, so each change gets its own time; the
            // repeated true is dropped.
            System.Threading.Thread.Sleep(5);
            chart.Add(true);
            chart.Add(true);
            System.Threading.Thread.Sleep(5);
            chart.Add(false);

            Assert.Equal(new[] { false, true, false }, values.Values.Cast<bool>());

            // changes faster than the clock's step keep the last state
            for (int i = 0; i < 100; i++)
                chart.Add(i % 2 == 0);
            // The loop ends at i = 99, which is odd, so its last add is false and that is the
            // state kept.
            Assert.False(values.Values.Cast<bool>().Last());
        }
    }
}

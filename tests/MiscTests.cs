/*
 * Tests for several pieces of the controls library: message labels, message tracking, the checked
 * combo box grid column, the drawing shapes and an exception type. Each test builds its own
 * objects. Only the label test puts controls on a shown form and runs the message loop through
 * Hmi.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Dorlario.HoningHMI.Controls.DrawElements;
using Dorlario.HoningHMI.Controls.Exceptions;
using Dorlario.HoningHMI.Controls.MessageHandling;
using Xunit;

namespace Dorlario.HoningHMI.Controls.Tests
{
    /// <summary>
    /// These tests do not run in parallel because of the assembly attribute in Hmi.cs.
    /// </summary>
    public class MiscTests
    {
        [Fact]
        public void MessageLabel_RemovesItselfAfterItsCountdown()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            FlowLayoutControlLabel label = new FlowLayoutControlLabel { Text = "Message" };
            // This label gets default event args and is expected to stay, which shows that only
            // the label given a timeout is removed.
            FlowLayoutControlLabel kept = new FlowLayoutControlLabel { CallingEventArgs = new MessageEventArgs() };
            panel.Controls.Add(label);
            panel.Controls.Add(kept);
            using (Hmi.Show(panel))
            {
                label.CallingEventArgs = new MessageEventArgs { AutoClearTimeOut = 1 };
                // The 1500 ms pump is the time allowed for the countdown to run out and the label
                // to remove itself.
                Hmi.Pump(1500);
                Assert.True(label.IsDisposed);
                // Assert.Equal compares the sequences in order, so kept must be the only control
                // left on the panel.
                Assert.Equal(new Control[] { kept }, panel.Controls.Cast<Control>());
            }
        }

        [Fact]
        public void MessageTracker_TellsChangedParameters()
        {
            MessageTracker tracker = new MessageTracker(1, new Dictionary<string, object> { { "a", 1 }, { "b", "x" } });
            // The same pairs in another order count as unchanged, and null counts as unchanged
            // too. A changed value, a renamed key or a missing key each count as a change.
            Assert.False(tracker.ParametersChanged(new Dictionary<string, object> { { "b", "x" }, { "a", 1 } }));
            Assert.False(tracker.ParametersChanged(null));
            Assert.True(tracker.ParametersChanged(new Dictionary<string, object> { { "a", 2 }, { "b", "x" } }));
            Assert.True(tracker.ParametersChanged(new Dictionary<string, object> { { "a", 1 }, { "c", "x" } }));
            Assert.True(tracker.ParametersChanged(new Dictionary<string, object> { { "a", 1 } }));
        }

        [Fact]
        public void GridColumn_RowsGetComboCellsWithItsItems()
        {
            DataGridView grid = new DataGridView();
            DataGridViewCheckedComboBoxColumn column = new DataGridViewCheckedComboBoxColumn();
            ((CheckedComboBoxCell)column.CellTemplate).Items.AddRange("A", "B");
            grid.Columns.Add(column);
            grid.Rows.Add("B");

            CheckedComboBoxCell cell = Assert.IsType<CheckedComboBoxCell>(grid.Rows[0].Cells[0]);
            Assert.Equal(new object[] { "A", "B" }, cell.Items.Cast<object>());
            Assert.Equal("B", cell.Value);
        }

        [Fact]
        public void Shapes_HitAndMove()
        {
            Pen pen = new Pen(Color.Black);
            Circle circle = new Circle(pen, new Point(50, 50), 10, true);
            Assert.True(circle.Hit(new Point(50, 50)));
            // (70,70) is about 28 from the centre, well outside the radius of 10.
            Assert.False(circle.Hit(new Point(70, 70)));

            Line line = new Line(pen, new PointF(0, 0), new PointF(100, 0), false);
            // A point 1 pixel off the line counts as a hit, and one 10 pixels off does not. The
            // same line built with its last argument true reports no hit even on the line itself.
            Assert.True(line.Hit(new Point(50, 1)));
            Assert.False(line.Hit(new Point(50, 10)));
            Assert.False(new Line(pen, new PointF(0, 0), new PointF(100, 0), true).Hit(new Point(50, 0)));

            DrawElements.Rectangle rectangle = new DrawElements.Rectangle(pen, new System.Drawing.Rectangle(10, 20, 30, 40), false);
            // The top-left corner moves to (30,25) and the 30x40 size is kept, so (30,40) lies on
            // the left edge.
            rectangle.NewPos(new PointF(30, 25));
            Assert.Equal(new RectangleF(30, 25, 30, 40), rectangle.Path.GetBounds());
            Assert.True(rectangle.Hit(new Point(30, 40)));

            Text text = new Text(pen, "Legend", new Font("DejaVu Sans", 9), new PointF(0, 0), false);
            Assert.Equal("Legend", text.TextString);
            text.Move(100, 0);
            Assert.True(text.Path.GetBounds().X >= 100);
        }

        [Fact]
        public void Polygon_SetYPosCentresExactly()
        {
            Polygon polygon = new Polygon(new Pen(Color.Black), true, new[] { new PointF(0, 10), new PointF(10, 30), new PointF(20, 10) }, false);
            // The vertices span y from 10 to 30, so the expected position is the midpoint, 20.
            Assert.Equal(20f, polygon.GetYPos());
            polygon.SetYPos(22.7f);
            // The precision argument compares the values to 3 decimal places.
            Assert.Equal(22.7f, polygon.GetYPos(), 3);
        }

        [Fact]
        public void NotReadyException_CarriesItsMessage()
        {
            Assert.Equal("not ready", new NotReadyException("not ready").Message);
        }
    }
}

/*
 * A straight segment from start to end; drawing, hit testing and moving come from the base class.
 */
using System.Drawing;

namespace Dorlario.HoningHMI.Controls.DrawElements
{
    public class Line : newGraphicObject
    {
        public Line(Pen pen, PointF start, PointF end, bool positionFixed) : base(pen, positionFixed)
        {
            this.Path.AddLine(start, end);
        }
    }
}

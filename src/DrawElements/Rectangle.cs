/*
 * A rectangle added to the base path from integer bounds; drawing, hit testing and moving come
 * from the base class.
 */
using System.Drawing;

namespace Dorlario.HoningHMI.Controls.DrawElements
{
    public class Rectangle : newGraphicObject
    {
        public Rectangle(Pen pen, System.Drawing.Rectangle rect, bool positionFixed) : base(pen, positionFixed)
        {
            this.Path.AddRectangle(rect);
        }

    }
}

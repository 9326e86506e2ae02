/*
 * A circle built as an ellipse in the base path from a centre and radius, which can be outlined,
 * filled with the pen's brush, or both.
 */
using System;
using System.Drawing;
using System.Linq;

namespace Dorlario.HoningHMI.Controls.DrawElements
{
    public class Circle : newGraphicObject
    {
        public Circle(Pen pen, Point center, int radius, bool positionFixed, bool drawPath = true, bool filled = false) : base(pen, positionFixed)
        {
            // The ellipse's bounding square is centred on the point: centre (10,10) with radius 5
            // gives a square at (5,5) of size 10 by 10.
            this.Path.AddEllipse(center.X - radius, center.Y - radius, 2 * radius, 2 * radius);
            this.DrawPath = drawPath;
            this.FillCircle = filled;
        }

        public bool DrawPath { get; set; } = true;
        public bool FillCircle { get; set; } = false;

        public object Tag { get; set; } = null;

        public override void Draw(System.Drawing.Graphics g)
        {
            if(this.DrawPath)
                base.Draw(g);
            if(this.FillCircle)
                using (Brush brush = this.Pen.Brush)
                    g.FillPath(brush, this.Path);
        }

        public override bool Hit(Point pt)
        {
            // The interior test has no fixed-position check, so a position-fixed circle still
            // reports hits inside it; only the base outline test excludes fixed shapes.
            return this.Contains(pt) || base.Hit(pt);
        }
    }
}

/*
 * A closed polygon that outlines its points and optionally fills them, and can be shifted
 * vertically so the centre of its vertical extent sits at a given y.
 */
using System.Drawing;

namespace Dorlario.HoningHMI.Controls.DrawElements
{
    public class Polygon : newGraphicObject
    {
        private bool _filled;
        public Polygon(Pen pen, bool filled, PointF[] points, bool positionFixed) : base(pen, positionFixed)
        {
            _filled = filled;
            this.Path.AddPolygon(points);
        }

        public override void Draw(System.Drawing.Graphics g)
        {
            base.Draw(g);
            if(_filled)
            {
                using (Brush brush = this.Pen.Brush)
                    g.FillPolygon(brush, this.Path.PathPoints);
            }
        }

        public float GetYPos()
        { 
            var yPos_min = float.MaxValue;
            var yPos_max = float.MinValue;
            for(var i = 0; i < this.Path.PathPoints.Length; i++)
            {
                if (this.Path.PathPoints[i].Y < yPos_min)
                    yPos_min = this.Path.PathPoints[i].Y;
                if (this.Path.PathPoints[i].Y > yPos_max)
                    yPos_max = this.Path.PathPoints[i].Y;
            }
            // Midpoint of the lowest and highest point: Y values 10 and 30 give 20.
            return ((yPos_max - yPos_min) * 0.5f) + yPos_min;
        }

        public void SetYPos(float yPos)
        {
            // Only Y moves: a target of 50 with a current centre of 20 shifts the path by +30 and
            // leaves X unchanged.
            var Offset = yPos - this.GetYPos();
            this.Move(0, Offset);
        }
    }
}

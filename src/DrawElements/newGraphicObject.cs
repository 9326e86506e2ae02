/*
 * Base for drawable shapes: each holds a pen, a GraphicsPath that subclasses fill in their
 * constructors, a visibility flag and a position-fixed flag. Drawing strokes the path with the
 * pen, hit testing checks the outline with a wider test pen, and moving applies a translation to
 * the path's points in place.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dorlario.HoningHMI.Controls.DrawElements
{
    public abstract class newGraphicObject
    {
        /// <summary>
        /// One pen shared by all shapes for outline tests, so a point within roughly two units of
        /// the outline counts as a hit whatever the shape's own pen width.
        /// </summary>
        private static Pen HitTestPen = new System.Drawing.Pen(Brushes.Black, 4);
        
        private Pen _pen;
        public System.Drawing.Pen Pen
        {
            get
            {
                return _pen;
            }
            set
            {
                _pen = value;
            }
        }

        bool _fixed;
        bool _bVisible = true;        
        System.Drawing.Drawing2D.GraphicsPath _path = new System.Drawing.Drawing2D.GraphicsPath();
        
        public newGraphicObject(Pen pen, bool positionFixed)
        {
            _pen = pen;
            _fixed = positionFixed;
        }

        public System.Drawing.Drawing2D.GraphicsPath Path
        {
            get { return _path; }
        }

        public bool Visible
        {
            get { return _bVisible; }
            set { _bVisible = value; }
        }

        /// <summary>
        /// The colour is changed on the pen object itself, so any other shape given the same Pen
        /// instance changes colour too.
        /// </summary>
        public System.Drawing.Color Color
        {
            get
            {
                return _pen.Color;
            }
            set
            {
                _pen.Color = value;
            }
        }

        public virtual bool Hit(System.Drawing.Point pt)
        {
            // Position-fixed shapes never report an outline hit.
            return (_path.IsOutlineVisible(pt, HitTestPen) && !_fixed);
        }

        public virtual bool Contains(Point pt)
        {
            return (_path.IsVisible(pt));

        }

        public virtual void Draw(System.Drawing.Graphics g)
        {
            g.DrawPath(_pen, _path);
        }

        public virtual void Move(float deltaX, float deltaY)
        {
            // The path's points are changed in place, and the matrix is released once applied.
            Matrix m = new Matrix();
            m.Translate(deltaX, deltaY);
            _path.Transform(m);
            m.Dispose();
        }

        public virtual void NewPos(PointF pos)
        {
            // Moves the top-left corner of the path bounds to pos: bounds at (10,20) and pos (0,0)
            // give a move of (-10,-20).
            float ref_Y = _path.GetBounds().Y;
            float ref_X = _path.GetBounds().X;
            this.Move(pos.X - ref_X, pos.Y - ref_Y);
        }
    }
}

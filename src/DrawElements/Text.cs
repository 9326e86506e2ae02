/*
 * Text turned into glyph outlines in the base path, so it is filled rather than stroked and can be
 * moved and hit-tested like the other shapes.
 */
using System;
using System.Drawing;
using System.Linq;

namespace Dorlario.HoningHMI.Controls.DrawElements
{
    public class Text : newGraphicObject
    {
        public Text(Pen pen, String text, Font font, PointF origin, bool positionFixed) :
            this(pen, text, font.FontFamily, font.Style, font.Size, origin, positionFixed)
        {
        }

        public Text(Pen pen, String text, FontFamily family, FontStyle style, float emSize, PointF origin, bool positionFixed) : base(pen, positionFixed)
        {
            // Careful using StringFormat.GenericDefault StringFormat.GenericTypographic instead
            this.Path.AddString(text, family, (int)style, emSize + 2, origin, StringFormat.GenericDefault);
            this.TextString = text;

        }


        public string TextString
        {
            get; private set;
        }

        public override void Draw(System.Drawing.Graphics g)
        {
            // The text is only filled with the pen's brush; no outline is stroked, so the base
            // Draw is not used.
            g.FillPath(this.Pen.Brush, this.Path);
        }
        public override bool Hit(Point pt)
        {
            // As with Circle, the interior test has no fixed-position check, so fixed text still
            // reports hits inside its glyphs.
            return this.Contains(pt) || base.Hit(pt);
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dorlario.HoningHMI.Controls.Charts
{
    /// <summary>
    /// Colour box: the names of the known colours, each drawn as a swatch of its colour, with the
    /// name beside it when WithText is set.
    /// </summary>
    public class ToolStripColoredComboBox : ToolStripComboBox
    {
        public bool WithText { get; set; } = true;

        public ToolStripColoredComboBox()
        {
            this.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.ComboBox.DrawItem += this.ComboBox_DrawItem;
            this.Items.AddRange(Enum.GetNames(typeof(KnownColor)));
        }

        private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0)
                return;

            string name = this.Items[e.Index].ToString();
            Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, this.WithText ? 20 : e.Bounds.Width - 4, e.Bounds.Height - 4);
            using (SolidBrush brush = new SolidBrush(Color.FromName(name)))
            {
                e.Graphics.FillRectangle(brush, swatch);
            }
            e.Graphics.DrawRectangle(Pens.Black, swatch);

            if (this.WithText)
                TextRenderer.DrawText(e.Graphics, name, e.Font, new Point(swatch.Right + 4, e.Bounds.Y), e.ForeColor);
            e.DrawFocusRectangle();
        }
    }
}

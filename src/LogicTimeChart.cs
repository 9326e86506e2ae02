/*
 * A user control that shows a boolean signal over time as a filled step chart. Add records only
 * the moments the value changes, keyed by time. A timer defined in the designer file fires every
 * 100 ms once the constructor enables it. On each tick it drops old entries and redraws the panel
 * directly, with the newest moment at the right edge and Duration milliseconds across the width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Dorlario.HoningHMI.Controls
{
    public partial class LogicTimeChart : UserControl
    {
        /// <summary>
        /// The time, in milliseconds, spanned by the panel width. The default 60000 shows the last
        /// minute.
        /// </summary>
        public int Duration { get; set; } = 60000;
        public Color ChartColor { get; set; } = Color.Green;

        /// <summary>
        /// The list is sorted by time, so ElementAt(Count - 1) is always the latest state.
        /// </summary>
        SortedList<DateTime, bool> valuePairs;
        Pen p1 = new Pen(Color.Green, 1.0f);
        Pen p2 = new Pen(Color.DarkGray);

        public LogicTimeChart()
        {
            InitializeComponent();

            valuePairs = new SortedList<DateTime, bool>();
            // Seeds a false state at construction time so the chart has a level from the start.
            this.Add(false);
            t_DrawNew.Enabled = true;
        }

        public string Header
        {
            get
            {
                return lbl_Header.Text;
            }
            set
            {
                lbl_Header.Text = value;
            }
        }


        public void Add(bool value)
        {
            // Only state changes are stored, so a steady signal adds nothing. Each entry marks the
            // moment the value switched; a switch within the same clock step replaces that step's entry.
            if (this.valuePairs.Count == 0 || value != this.valuePairs.ElementAt(this.valuePairs.Count - 1).Value)
            {
                this.valuePairs[DateTime.Now] = value;
            }
        }

        private void t_DrawNew_Tick(object sender, EventArgs e)
        {
            // Entries older than twice Duration are candidates for removal. The loop stops before
            // the last of them so the level at the left edge is still known, and it removes
            // entries only while more than two remain.
            var outdated = this.valuePairs.Where(t => t.Key < DateTime.Now.Subtract(new TimeSpan(0, 0, 0, 0, 2 * this.Duration)));

            for (int i = 0; i < (outdated.Count() - 1); i++)
            {
                if (this.valuePairs.Count > 2)
                    this.valuePairs.Remove(outdated.ElementAt(i).Key);
            }

            if (this.valuePairs.Count == 0)
                return;


            Graphics g = pnl_Draw.CreateGraphics();
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            p1.Color = this.ChartColor;


            // A false value is drawn 7 px above the bottom and a true value at 80% of the height.
            // proS is pixels per millisecond. With width 580 and Duration 60000 it is about
            // 0.00967, so an entry 30 s old lands at x = 580 - 30000 * 0.00967 ≈ 290.
            int height = pnl_Draw.Height - 2;
            float unten = 7;
            float oben = height * 0.8f;
            float proS = this.pnl_Draw.Width * 1.0f / this.Duration;



            List<PointF> l = new List<PointF>();

            long nt = DateTime.Now.Ticks;
            for (int i1 = 0; i1 < this.valuePairs.Count; i1++)
            {
                float dis = (float)new TimeSpan(nt - this.valuePairs.ElementAt(i1).Key.Ticks).TotalMilliseconds;

                // Each change adds two points at the same x, one at the previous level and one at
                // the new level, which draws a vertical step.
                if (i1 > 0)
                l.Add(new PointF(pnl_Draw.Width - dis * proS, height - (this.valuePairs.ElementAt(i1 - 1).Value ? oben : unten)));

                l.Add(new PointF(pnl_Draw.Width - dis * proS, height - (this.valuePairs.ElementAt(i1).Value ? oben : unten)));
            }


            // These points close the shape: bottom-left, the first level at the left edge, then
            // the latest level at the right edge, and bottom-right.
            l.Insert(0, new PointF(0, height));
            l.Insert(1, new PointF(0, height - (this.valuePairs.ElementAt(0).Value ? oben : unten)));
            l.Add(new PointF(pnl_Draw.Width, height - (this.valuePairs.ElementAt(this.valuePairs.Count-1).Value ? oben : unten)));
            l.Add(new PointF(pnl_Draw.Width, height));

            // p is the area under the signal. Moving the two bottom corners of l to the top turns
            // l into the area above the signal, which is filled gray over it.
            PointF[] p = l.ToArray();

            l[0] = new PointF(0f, 0f );
            l[l.Count - 1] = new PointF(pnl_Draw.Width, 0f);

            using (Brush fill = p1.Brush)
                g.FillPolygon(fill, p);
            using (Brush fill = p2.Brush)
                g.FillPolygon(fill, l.ToArray());
            g.Dispose();
        }

    }
}

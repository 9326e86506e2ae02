/*
 * A data series for the chart controls: a list of PointF measurement values plus display settings
 * (visibility, color, line width, name, dash style, and whether it belongs to the secondary axis).
 * Each method that changes the list can raise MeasValuesDataChangedEvent with a
 * ChangedChartDataEventArgs whose reason tells what happened. ChartDataCollection.Add subscribes
 * to that event, so point changes reach the collection's ChangedChartDataEvent. Assigning
 * MeasValues directly or editing the list from outside raises no event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Dorlario.HoningHMI.Controls.Charts
{
    /// <summary>
    /// Die X-Values müssen größer 0 sein, da die Diagr4ammfunktionalität so programmiert wurde.
    /// </summary>
    public class ChartData
    {
        /// <summary>
        /// Name stays null here; ChartDataCollection.Add replaces a null or empty name with "Data
        /// n". DashStyle is not set, so it keeps its default value, Solid.
        /// </summary>
        public ChartData()
        {
            Show = true;
            ChartColor = Color.Blue;
            LineWidth = 1f;
            MeasValues = new List<PointF>();
            Second = false;
        }

        /// <summary>
        /// Diente Chart wird reagiert.
        /// </summary>
        internal System.EventHandler<ChartDataCollection.ChangedChartDataEventArgs> MeasValuesDataChangedEvent; 

        /// <summary>
        /// The collection's QueryCharts and its axis range methods only consider series whose Show
        /// is true, so hidden series do not affect the computed axis limits.
        /// </summary>
        public bool Show { get; set; }
        public Color ChartColor { get; set; }
        public float LineWidth { get; set; }
        public string Name { get; set; }

        public EDashStyle DashStyle { get; set; }


        /// <summary>
        /// Die X-Values müssen größer 0 sein, da die Diagramfunktionalität so programmiert wurde.
        /// </summary>
        public List<PointF> MeasValues { get; set; }

        // DataAdded oder DataChanged Event holen bzw the same Event werfen

        /// <summary>
        /// Neuen Punkt hinzufügen.
        /// </summary>
        public void AddPoint(PointF p, bool WithoutChangedEvent)
        {
            // Passing true for WithoutChangedEvent lets a caller add many points quietly and then
            // notify once.
            MeasValues.Add(p);

            if (MeasValuesDataChangedEvent != null && !WithoutChangedEvent)
            {
                MeasValuesDataChangedEvent(this, new ChartDataCollection.ChangedChartDataEventArgs(this, ChartDataCollection.ChangedChartDataEventArgs.eChangedReason.AddedChartPoint));
            }
        }

        public void AddPoint(IEnumerable<PointF> points)
        {
            // The event is raised even when points is empty, because there is no count check.
            MeasValues.AddRange(points);

            if (MeasValuesDataChangedEvent != null)
            {
                MeasValuesDataChangedEvent(this, new ChartDataCollection.ChangedChartDataEventArgs(this, ChartDataCollection.ChangedChartDataEventArgs.eChangedReason.AddedChartPoints));
            }
        }


        public bool Exists(float xPoint)
        {
            // This is an exact float comparison, so 1.0000001f does not match 1f.
            return MeasValues.Exists(p => p.X == xPoint);
        }


        /// <summary>
        /// Löscht die Liste mit den Meßwerten.
        /// </summary>
        public void Clear(bool triggerDataChangedEvent)
        {
            // When the list is already empty, nothing happens and no event is raised, whatever the
            // flag says.
            if (MeasValues.Count > 0)
            {
                MeasValues.Clear();

                if (MeasValuesDataChangedEvent != null & triggerDataChangedEvent)
                {
                    MeasValuesDataChangedEvent(this, new ChartDataCollection.ChangedChartDataEventArgs(this, ChartDataCollection.ChangedChartDataEventArgs.eChangedReason.RemovedChartPoints));
                }
            }
        }

        /// <summary>
        /// Entfernt einen bestimmten Punkt.
        /// </summary>
        public bool RemovePoint(PointF p)
        {
            // List.Remove uses PointF value equality and removes only the first point whose X and
            // Y both match.
            var res = MeasValues.Remove(p);

            if (MeasValuesDataChangedEvent != null)
            {
                MeasValuesDataChangedEvent(this, new ChartDataCollection.ChangedChartDataEventArgs(this, ChartDataCollection.ChangedChartDataEventArgs.eChangedReason.RemovedChartPoints));
            }

            return res;
        }

        /// <summary>
        /// Entfernt einen bestimmten Punkt.
        /// </summary>
        public void RemovePoint(int index)
        {
            // An index at or beyond Count is ignored silently, with no event.
            if (index < MeasValues.Count)
            {
                MeasValues.RemoveAt(index);

                if (MeasValuesDataChangedEvent != null)
                {
                    MeasValuesDataChangedEvent(this, new ChartDataCollection.ChangedChartDataEventArgs(this, ChartDataCollection.ChangedChartDataEventArgs.eChangedReason.RemovedChartPoints));
                }
            }
        }

        /// <summary>
        /// Entfern n Punkte.
        /// </summary>
        public void RemovePoint(int index, int count)
        {
            // The whole range must fit in the list. With 5 points, index 2 and count 3 passes
            // because 3 <= 5 - 2, so indices 2 to 4 are removed. With 4 points the same call does
            // nothing.
            if (index < MeasValues.Count && count <= MeasValues.Count - index)
            {
                MeasValues.RemoveRange(index, count);

                if (MeasValuesDataChangedEvent != null)
                {
                    MeasValuesDataChangedEvent(this, new ChartDataCollection.ChangedChartDataEventArgs(this, ChartDataCollection.ChangedChartDataEventArgs.eChangedReason.RemovedChartPoints));
                }
            }
        }

        // das Gitter wird für die sekundäre Achse berechnet.
        public bool Second { get; set; }


        /// <summary>
        /// Format Name=.. ,Length=..
        /// </summary>
        public override string ToString()
        {
            // With Name "Data 1" and three points, this gives "Name=Data 1 ,Count=3". A null Name
            // is concatenated as nothing.
            return "Name=" + Name + " ,Count=" + MeasValues.Count.ToString();
        }



        /// <summary>
        /// Solid is explicitly 0, so default(EDashStyle) and any series created without setting
        /// DashStyle draw solid.
        /// </summary>
        public enum EDashStyle
        {
            Solid = 0,
            Dash,
            Dot,
            DashDot,
            DashDotDot
        }

        internal float[] GetDashPattern()
        {
            float[] pattern;

            // Each array lists segment lengths in order. Dash alternates 10 and 10. DashDot
            // follows with a short 2 then a 10 gap, and DashDotDot repeats that pair twice.
            switch (this.DashStyle)
            {
                case EDashStyle.Dash:
                    pattern = new float[2] { 10, 10 }; //siehe MSDN
                    break;
                case EDashStyle.Dot:
                    pattern = new float[2] { 2, 10 }; //siehe MSDN
                    break;
                case EDashStyle.DashDot:
                    pattern = new float[4] { 10, 10, 2, 10 }; //siehe MSDN
                    break;
                case EDashStyle.DashDotDot:
                    pattern = new float[6] { 10, 10, 2, 10, 2, 10 }; //siehe MSDN
                    break;
                // An undefined enum value, such as a cast integer, falls through to the Solid
                // pattern.
                default:
                case EDashStyle.Solid:
                    pattern = new float[1] { 1 }; //siehe MSDN
                    break;

            }

            return pattern;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Dorlario.HoningHMI.Controls.Charts
{
    /// <summary>
    /// Holds uniquely named series and sends every series and point change out through one event.
    /// </summary>
    [XmlRoot(ElementName = "ChartDataCollection")]
    public class ChartDataCollection : Collection<ChartData>
    {
        /// <summary>
        /// Status überhaupt irgendetwas geändert.
        /// </summary>
        public System.EventHandler<ChartDataCollection.ChangedChartDataEventArgs> ChangedChartDataEvent;



        public ChartDataCollection()
        {

        }

        /// <summary>
        /// Hides Collection.Add so that names stay unique. A nameless item gets "Data " plus the
        /// count plus one, so the third item becomes "Data 3", or the next free number. It returns
        /// false, and does not subscribe, when the name is already taken.
        /// </summary>
        public new bool Add(ChartData item)
        {
            // wenn kein Name vorhanden ist, neuen Namen erstellen
            if (String.IsNullOrEmpty(item.Name))
            {
                item.Name = this.FreeName();
            }

            // prüfen ob Namen schon in der Liste sind
            if (this.Any(chartData => chartData.Name == item.Name))
            {
                return false;
            }

            base.Add(item);

            // ChatData Add abonnieren um auf Add oder Delete Punkt reagieren zu können
            item.MeasValuesDataChangedEvent += new EventHandler<ChartDataCollection.ChangedChartDataEventArgs>(OnChangedChartDataEvent);

            // Event das irgendetwas geändert hat
            OnChangedChartDataEvent(this, new ChartDataCollection.ChangedChartDataEventArgs(item, ChartDataCollection.ChangedChartDataEventArgs.eChangedReason.AddedChart));

            return true;
        }

        /// <summary>
        /// With overrideExist, a series of the same name is removed and unsubscribed first, so the
        /// new one takes its place. No RemovedChart event is raised for the replaced series.
        /// </summary>
        public bool Add(ChartData item, bool overrideExist)
        {

            // wenn kein Name vorhanden ist, neuen Namen erstellen
            if (String.IsNullOrEmpty(item.Name))
            {
                item.Name = this.FreeName();
            }

            if (overrideExist && this.Any(chartData => chartData.Name == item.Name))
            {
                var act = QueryChart(item.Name);
                base.Remove(act);
                // Abonnement des ersetzten ChartData wieder entfernen
                act.MeasValuesDataChangedEvent -= new EventHandler<ChartDataCollection.ChangedChartDataEventArgs>(OnChangedChartDataEvent);
            }

            // Without overrideExist a duplicate name still makes this return false.
            return this.Add(item);
        }

        /// <summary>
        /// Unlike Add, this does not check for duplicate names, does not subscribe to point changes
        /// and raises no event.
        /// </summary>
        public new void Insert(int index, ChartData item)
        {
            // wenn kein Name vorhanden ist, neuen Namen erstellen
            if (String.IsNullOrEmpty(item.Name))
            {
                item.Name = "Data " + (this.Count + 1).ToString();
            }

            base.Insert(index, item);
        }

        public new bool Remove(ChartData item)
        {
            bool removed = base.Remove(item);

            // When this exact instance is not held, a held series with the same name is removed in
            // its place, and item stands for it from here on.
            if (!removed && this.Any(chartData => chartData.Name == item.Name))
            {
                item = QueryChart(item.Name);
                base.RemoveAt(IndexOf(item));
                removed = !this.Any(chartData => chartData.Name == item.Name);
            }

            if (removed)
            {
                // The unsubscribe and the RemovedChart event apply to the instance that was removed.
                item.MeasValuesDataChangedEvent -= new EventHandler<ChangedChartDataEventArgs>(OnChangedChartDataEvent);
                OnChangedChartDataEvent(this, new ChangedChartDataEventArgs(item, ChangedChartDataEventArgs.eChangedReason.RemovedChart));
            }
            return removed;


        }

        /// <summary>
        /// "Data n" with n = Count + 1, or the next n whose name is free.
        /// </summary>
        private string FreeName()
        {
            int n = this.Count + 1;
            while (this.Exists("Data " + n.ToString())) { n++; }
            return "Data " + n.ToString();
        }

        /// <summary>
        /// Prüft ob das Element mit dem Namen vorhanden ist.
        /// </summary>
        public bool Exists(string chartName)
        {
            return (this.Where(chart => chart.Name == chartName).ToList().Count >= 1);
        }

        /// <summary>
        /// Returns null when no series has the name and throws when more than one does.
        /// </summary>
        public ChartData QueryChart(String chartName)
        {
            List<ChartData> res = this.Where(chart => chart.Name == chartName).ToList<ChartData>();
            if (res.Count > 1)
            {
                throw new IndexOutOfRangeException("Es wurde mehr als 1 Element gefunden: public ChartData QueryChart(string chartName)");
            }
            else if (res.Count < 1)
            {
                return null;
            }
            else
            {
                return res[0];
            }
        }

        public int GetIndexChart(ChartData item)
        {
            return IndexOf(item);
        }

        /// <summary>
        /// Liefert die abgefragten Charts entsprechend der Angabe Shown zurück.
        /// </summary>
        public List<ChartData> QueryCharts(bool shown)
        {
            return this.Where(chart => chart.Show == shown).ToList<ChartData>();
        }

        public List<ChartData> QueryChartsAxis(bool second)
        {
            return this.Where(chart => chart.Second == second).ToList<ChartData>();
        }

        public List<ChartData> QueryChartsAxis(bool second, bool shown)
        {
            return this.Where(chart => chart.Second == second && chart.Show == shown).ToList<ChartData>();
        }

        /// <summary>
        /// Sender is the collection for chart added and removed, and the series for point changes.
        /// </summary>
        private void OnChangedChartDataEvent(object sender, ChartDataCollection.ChangedChartDataEventArgs args)
        {
            if (ChangedChartDataEvent != null)
            {
                ChangedChartDataEvent(sender, args);
            }
        }

        public class ChangedChartDataEventArgs : EventArgs
        {
            public enum eChangedReason
            {
                // Es wurde ein neuer Chart hinzugefügt
                AddedChart,
                // es wurde ein Chart entfernt
                RemovedChart,
                // es wurden Einstellungen geändert
                ChangedSettings,
                //es wurde ein Punkt eines Charts hinzugefügt
                AddedChartPoint,
                // es wurden mehrere Punkte eines Charts hinzugefügt
                AddedChartPoints,
                // es wurden Punkte eines Charts entfernt
                RemovedChartPoints,
                // eine neue Collection wurde zugewiesen
                NewCollection
            }

            private ChartData chart;
            public ChartData ChartData
            {
                get { return chart; }
            }

            private eChangedReason reason;
            public eChangedReason ChangedReason
            {
                get { return reason; }
            }

            public ChangedChartDataEventArgs(ChartData Chart, eChangedReason Reason)
            {
                chart = Chart;
                reason = Reason;
            }

        }

        /// <summary>
        /// Den kleinsten X-Wert aller "sichtbarer" Charts
        /// </summary>
        public float GetXMin()
        {
            // Considers visible series only. Series without points are skipped. With nothing to
            // measure it returns 0, and GetXMax returns 10, so an empty chart still gets the range
            // 0 to 10.
            float xMin = float.MaxValue;

            var charts = this.QueryCharts(true);
            List<float> minXofCharts = new List<float>();

            foreach (var chart in charts)
            {
                if (chart.MeasValues.Count > 0)
                {
                    minXofCharts.Add(chart.MeasValues.Min(p => p.X));
                }
            }

            if (minXofCharts.Count > 0)
            {
                xMin = minXofCharts.Min();
            }
            else
            {
                xMin = 0;
            }

            return xMin;
        }

        /// <summary>
        /// Same as GetXMin, but only visible series on the chosen axis count.
        /// </summary>
        public float GetXMin(bool second)
        {
            float xMin = float.MaxValue;

            var charts = this.QueryChartsAxis(second, true);
            List<float> minXofCharts = new List<float>();

            foreach (var chart in charts)
            {
                if (chart.MeasValues.Count > 0)
                {
                    minXofCharts.Add(chart.MeasValues.Min(p => p.X));
                }
            }

            if (minXofCharts.Count > 0)
            {
                xMin = minXofCharts.Min();
            }
            else
            {
                xMin = 0;
            }

            return xMin;
        }

        public float GetXMax()
        {
            float xMax = float.MaxValue;

            var charts = this.QueryCharts(true);
            List<float> maxXofCharts = new List<float>();

            foreach (var chart in charts)
            {
                if (chart.MeasValues.Count > 0)
                {
                    maxXofCharts.Add(chart.MeasValues.Max(p => p.X));
                }
            }

            if (maxXofCharts.Count > 0)
            {
                xMax = maxXofCharts.Max();
            }
            else
            {
                xMax = 10;
            }

            return xMax;
        }

        public float GetXMax(bool second)
        {
            float xMax = float.MaxValue;

            var charts = this.QueryChartsAxis(second, true);
            List<float> maxXofCharts = new List<float>();

            foreach (var chart in charts)
            {
                if (chart.MeasValues.Count > 0)
                {
                    maxXofCharts.Add(chart.MeasValues.Max(p => p.X));
                }
            }

            if (maxXofCharts.Count > 0)
            {
                xMax = maxXofCharts.Max();
            }
            else
            {
                xMax = 10;
            }

            return xMax;
        }


        /// <summary>
        /// Same defaults as the X queries: 0 when no visible series on that axis has points.
        /// </summary>
        public float GetYMin(bool second)
        {
            float yMin = float.MaxValue;

            var charts = this.QueryChartsAxis(second, true);
            List<float> minYofCharts = new List<float>();

            foreach (var chart in charts)
            {
                if (chart.MeasValues.Count > 0)
                {
                    minYofCharts.Add(chart.MeasValues.Min(p => p.Y));
                }
            }

            if (minYofCharts.Count > 0)
            {
                yMin = minYofCharts.Min();
            }
            else
            {
                yMin = 0;
            }

            return yMin;
        }

        /// <summary>
        /// Returns 10 when no visible series on that axis has points.
        /// </summary>
        public float GetYMax(bool second)
        {
            float yMax = float.MaxValue;

            var charts = this.QueryChartsAxis(second, true);
            List<float> maxYofCharts = new List<float>();

            foreach (var chart in charts)
            {
                if (chart.MeasValues.Count > 0)
                {
                    maxYofCharts.Add(chart.MeasValues.Max(p => p.Y));
                }
            }

            if (maxYofCharts.Count > 0)
            {
                yMax = maxYofCharts.Max();
            }
            else
            {
                yMax = 10;
            }

            return yMax;
        }


        /// <summary>
        /// The result holds the same series instances, not copies. Later duplicates by name are
        /// dropped, and each series is also subscribed to the new collection.
        /// </summary>
        public static ChartDataCollection operator +(ChartDataCollection coll1, ChartDataCollection coll2)
        {
            ChartDataCollection result = new ChartDataCollection();

            foreach (var item in coll1)
            {
                result.Add(item);
            }

            foreach (var item in coll2)
            {
                result.Add(item);
            }

            return result;
        }
    }
}

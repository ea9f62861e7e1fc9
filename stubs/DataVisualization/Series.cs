// Stand-in for the chart control of System.Windows.Forms.DataVisualization, written for this
// project because Mono's version throws NotImplementedException as soon as a ChartArea or a
// Series is added. It holds only the members the program calls.

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartValueType
    {
        Auto,
        Double,
        DateTime
    }

    public enum SeriesChartType
    {
        Point,
        Line
    }

    public enum AxisType
    {
        Primary,
        Secondary
    }

    public enum PointSortOrder
    {
        Ascending,
        Descending
    }

    /// <summary>A named list of points drawn as a line or as markers.</summary>
    public class Series
    {
        public Series()
            : this("")
        {
        }

        public Series(string name)
        {
            Name = name;
            Points = new DataPointCollection(this);
        }

        public string Name { get; set; }

        public DataPointCollection Points { get; }

        public bool Enabled { get; set; } = true;

        public ChartValueType XValueType { get; set; } = ChartValueType.Auto;

        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;

        public AxisType YAxisType { get; set; } = AxisType.Primary;

        public string LegendText { get; set; } = "";

        /// <summary>The chart this series was added to, or null.</summary>
        internal Chart Chart { get; set; }

        /// <summary>Stable sort of the points by XValue ("X") or by YValues[0] ("Y").</summary>
        public void Sort(PointSortOrder order, string sortBy)
        {
            Func<DataPoint, double> key;
            if (sortBy == "Y")
            {
                key = p => p.YValues[0];
            }
            else
            {
                key = p => p.XValue;
            }
            List<DataPoint> sorted = order == PointSortOrder.Descending
                ? Points.OrderByDescending(key).ToList()
                : Points.OrderBy(key).ToList();
            Points.Replace(sorted);
        }
    }

    /// <summary>The points of a series.</summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;
        private int suspendCount;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>
        /// Adds a point and returns its index. A DateTime X is stored as an OLE Automation date.
        /// </summary>
        public int AddXY(object xValue, double yValue)
        {
            double x = xValue is DateTime
                ? ((DateTime)xValue).ToOADate()
                : Convert.ToDouble(xValue, CultureInfo.InvariantCulture);
            Add(new DataPoint { XValue = x, YValues = new[] { yValue } });
            return Count - 1;
        }

        /// <summary>Stops repainting on changes until the matching ResumeUpdates.</summary>
        public void SuspendUpdates()
        {
            suspendCount++;
        }

        public void ResumeUpdates()
        {
            if (suspendCount > 0)
            {
                suspendCount--;
            }
            Changed();
        }

        /// <summary>Puts the given points in place of the current ones (used by Series.Sort).</summary>
        internal void Replace(List<DataPoint> points)
        {
            Items.Clear();
            foreach (DataPoint point in points)
            {
                Items.Add(point);
            }
            Changed();
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            Changed();
        }

        protected override void SetItem(int index, DataPoint item)
        {
            base.SetItem(index, item);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed();
        }

        private void Changed()
        {
            if (suspendCount == 0 && series.Chart != null)
            {
                series.Chart.Invalidate();
            }
        }
    }

    /// <summary>One point of a series.</summary>
    public class DataPoint
    {
        public double XValue { get; set; }

        public double[] YValues { get; set; } = new double[1];

        /// <summary>Color.Empty means the series colour.</summary>
        public Color Color { get; set; } = Color.Empty;

        /// <summary>Color.Empty means the point colour, then the series colour.</summary>
        public Color MarkerColor { get; set; } = Color.Empty;

        public string Label { get; set; } = "";
    }
}

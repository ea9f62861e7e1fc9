// Stand-in for the chart control of System.Windows.Forms.DataVisualization, written for this
// project because Mono's version throws NotImplementedException as soon as a ChartArea or a
// Series is added. It holds only the members the program calls.

using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Printing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Where a title is placed relative to the plot area.</summary>
    public enum Docking
    {
        Top,
        Right,
        Bottom,
        Left
    }

    /// <summary>The plot area of a chart, with its three axes.</summary>
    public class ChartArea
    {
        public ChartArea()
            : this("")
        {
        }

        public ChartArea(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public Axis AxisX { get; } = new Axis();

        public Axis AxisY { get; } = new Axis();

        public Axis AxisY2 { get; } = new Axis();
    }

    /// <summary>An axis; NaN for Minimum or Maximum means the scale comes from the data.</summary>
    public class Axis
    {
        public double Minimum { get; set; } = double.NaN;

        public double Maximum { get; set; } = double.NaN;

        public string Title { get; set; } = "";

        public Grid MinorGrid { get; } = new Grid();
    }

    /// <summary>Grid lines of an axis.</summary>
    public class Grid
    {
        public bool Enabled { get; set; }
    }

    /// <summary>The legend listing the series.</summary>
    public class Legend
    {
        public Legend()
            : this("")
        {
        }

        public Legend(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public bool Enabled { get; set; } = true;
    }

    /// <summary>A text drawn above or below the plot area.</summary>
    public class Title
    {
        public Title()
            : this("")
        {
        }

        public Title(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        public Docking Docking { get; set; } = Docking.Top;
    }

    /// <summary>A collection of chart elements that repaints its chart when it changes.</summary>
    public class ChartElementCollection<T> : Collection<T>
    {
        internal ChartElementCollection(Chart owner)
        {
            Owner = owner;
        }

        internal Chart Owner { get; }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Owner.Invalidate();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            Owner.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Owner.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Owner.Invalidate();
        }
    }

    public class SeriesCollection : ChartElementCollection<Series>
    {
        internal SeriesCollection(Chart owner)
            : base(owner)
        {
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Chart = Owner;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, Series item)
        {
            item.Chart = Owner;
            base.SetItem(index, item);
        }
    }

    /// <summary>Prints the chart through a PrintDocument.</summary>
    public class PrintingManager
    {
        private readonly Chart chart;
        private PrintDocument printDocument;

        internal PrintingManager(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>The document that prints the chart; created on first use.</summary>
        public PrintDocument PrintDocument
        {
            get
            {
                if (printDocument == null)
                {
                    printDocument = new PrintDocument();
                    printDocument.PrintPage += OnPrintPage;
                }
                return printDocument;
            }
            set
            {
                printDocument = value;
                if (printDocument != null)
                {
                    printDocument.PrintPage += OnPrintPage;
                }
            }
        }

        /// <summary>
        /// Paints the chart into a bitmap the size of the margin bounds and draws that on the page:
        /// painted straight onto Mono's printer graphics, the titles are lost.
        /// </summary>
        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            using (Bitmap bitmap = new Bitmap(e.MarginBounds.Width, e.MarginBounds.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    chart.Paint(g, new Rectangle(Point.Empty, bitmap.Size));
                }
                e.Graphics.DrawImage(bitmap, e.MarginBounds);
            }
            e.HasMorePages = false;
        }
    }
}

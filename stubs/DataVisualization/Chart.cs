// Stand-in for the chart control of System.Windows.Forms.DataVisualization, written for this
// project because Mono's version throws NotImplementedException as soon as a ChartArea or a
// Series is added. It holds only the members the program calls.

using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A plain chart control: frame, titles, grid, series and legend.</summary>
    public class Chart : Control
    {
        private const int Gap = 10;
        private const int MarkerSize = 5;

        private static readonly Color[] Palette =
        {
            Color.Blue, Color.Red, Color.Green, Color.DarkOrange,
            Color.Purple, Color.Brown, Color.Teal, Color.Magenta
        };

        public Chart()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ChartAreas = new ChartElementCollection<ChartArea>(this);
            Series = new SeriesCollection(this);
            Legends = new ChartElementCollection<Legend>(this);
            Titles = new ChartElementCollection<Title>(this);
            Printing = new PrintingManager(this);
        }

        public ChartElementCollection<ChartArea> ChartAreas { get; }

        public SeriesCollection Series { get; }

        public ChartElementCollection<Legend> Legends { get; }

        public ChartElementCollection<Title> Titles { get; }

        public PrintingManager Printing { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Paint(e.Graphics, ClientRectangle);
            base.OnPaint(e);
        }

        /// <summary>
        /// Draws the whole chart into the given rectangle; used for the screen and for printing.
        /// Internal so that it does not hide the public Paint event of Control.
        /// </summary>
        internal new void Paint(Graphics g, Rectangle bounds)
        {
            g.FillRectangle(Brushes.White, bounds);
            Font font = Font;
            float lineHeight = font.GetHeight(g);
            // Only the first ChartArea is laid out and drawn, while the real Chart draws each of
            // its chart areas.
            ChartArea area = ChartAreas.Count > 0 ? ChartAreas[0] : null;

            // Room around the plot: titles above and below, axis titles beside it.
            int topLines = Titles.Count(t => t.Docking == Docking.Top);
            int bottomLines = Titles.Count(t => t.Docking == Docking.Bottom);
            float left = Gap;
            float right = Gap;
            if (area != null)
            {
                if (area.AxisX.Title != "")
                {
                    bottomLines++;
                }
                left += TextWidth(g, area.AxisY.Title, font);
                right += TextWidth(g, area.AxisY2.Title, font);
            }
            Rectangle plot = Rectangle.FromLTRB(
                bounds.Left + (int)left,
                bounds.Top + Gap + (int)(topLines * lineHeight),
                bounds.Right - (int)right,
                bounds.Bottom - Gap - (int)(bottomLines * lineHeight));
            if (plot.Width < 1 || plot.Height < 1)
            {
                return;
            }

            // No axis value labels or tick marks are drawn in this stub, unlike the real Chart.
            DrawTitles(g, font, bounds, plot, lineHeight, area != null && area.AxisX.Title != "");
            if (area != null)
            {
                DrawAxisTitles(g, font, bounds, plot, lineHeight, area);
                DrawGrid(g, plot, area);
                List<Series> shown = Series.Where(s => s.Enabled && s.Points.Count > 0).ToList();
                if (shown.Count > 0)
                {
                    DrawSeries(g, font, plot, area, shown);
                    if (Legends.Count > 0 && Legends[0].Enabled)
                    {
                        DrawLegend(g, font, plot, lineHeight, shown);
                    }
                }
            }
            g.DrawRectangle(Pens.Black, plot);
        }

        private static float TextWidth(Graphics g, string text, Font font)
        {
            return text == "" ? 0 : g.MeasureString(text, font).Width + Gap / 2;
        }

        private void DrawTitles(Graphics g, Font font, Rectangle bounds, Rectangle plot,
            float lineHeight, bool hasAxisXTitle)
        {
            using (StringFormat centred = new StringFormat { Alignment = StringAlignment.Center })
            {
                float top = bounds.Top + Gap / 2;
                float bottom = plot.Bottom + Gap / 2 + (hasAxisXTitle ? lineHeight : 0);
                foreach (Title title in Titles)
                {
                    if (title.Docking == Docking.Top)
                    {
                        g.DrawString(title.Text, font, Brushes.Black,
                            new RectangleF(plot.Left, top, plot.Width, lineHeight), centred);
                        top += lineHeight;
                    }
                    else if (title.Docking == Docking.Bottom)
                    {
                        g.DrawString(title.Text, font, Brushes.Black,
                            new RectangleF(plot.Left, bottom, plot.Width, lineHeight), centred);
                        bottom += lineHeight;
                    }
                }
            }
        }

        private static void DrawAxisTitles(Graphics g, Font font, Rectangle bounds, Rectangle plot,
            float lineHeight, ChartArea area)
        {
            float middle = plot.Top + (plot.Height - lineHeight) / 2;
            if (area.AxisX.Title != "")
            {
                using (StringFormat centred = new StringFormat { Alignment = StringAlignment.Center })
                {
                    g.DrawString(area.AxisX.Title, font, Brushes.Black,
                        new RectangleF(plot.Left, plot.Bottom + Gap / 2, plot.Width, lineHeight), centred);
                }
            }
            g.DrawString(area.AxisY.Title, font, Brushes.Black, bounds.Left + Gap / 2, middle);
            g.DrawString(area.AxisY2.Title, font, Brushes.Black, plot.Right + Gap / 2, middle);
        }

        /// <summary>Nine light lines across the plot for each axis with its minor grid enabled.</summary>
        private static void DrawGrid(Graphics g, Rectangle plot, ChartArea area)
        {
            // Only the minor grid flags are read, and they give nine lines at fixed tenths of the
            // plot; the real Chart draws the major grid, which is enabled by default, at the axis
            // interval.
            bool vertical = area.AxisX.MinorGrid.Enabled;
            bool horizontal = area.AxisY.MinorGrid.Enabled || area.AxisY2.MinorGrid.Enabled;
            for (int i = 1; i < 10; i++)
            {
                if (vertical)
                {
                    int x = plot.Left + plot.Width * i / 10;
                    g.DrawLine(Pens.LightGray, x, plot.Top, x, plot.Bottom);
                }
                if (horizontal)
                {
                    int y = plot.Top + plot.Height * i / 10;
                    g.DrawLine(Pens.LightGray, plot.Left, y, plot.Right, y);
                }
            }
        }

        private void DrawSeries(Graphics g, Font font, Rectangle plot, ChartArea area, List<Series> shown)
        {
            double xMin, xMax, y1Min, y1Max, y2Min, y2Max;
            GetRange(area.AxisX, shown, p => p.XValue, out xMin, out xMax);
            GetRange(area.AxisY, shown.Where(s => s.YAxisType == AxisType.Primary),
                p => p.YValues[0], out y1Min, out y1Max);
            GetRange(area.AxisY2, shown.Where(s => s.YAxisType == AxisType.Secondary),
                p => p.YValues[0], out y2Min, out y2Max);

            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            g.SetClip(plot);
            foreach (Series series in shown)
            {
                bool secondary = series.YAxisType == AxisType.Secondary;
                double yMin = secondary ? y2Min : y1Min;
                double yMax = secondary ? y2Max : y1Max;
                Color seriesColor = SeriesColor(series);
                PointF previous = PointF.Empty;
                for (int i = 0; i < series.Points.Count; i++)
                {
                    DataPoint point = series.Points[i];
                    PointF p = new PointF(
                        (float)(plot.Left + (point.XValue - xMin) / (xMax - xMin) * plot.Width),
                        (float)(plot.Bottom - (point.YValues[0] - yMin) / (yMax - yMin) * plot.Height));
                    // Every chart type other than Line is drawn as square markers, unlike the real
                    // Chart, which draws each SeriesChartType in its own way.
                    if (series.ChartType == SeriesChartType.Line)
                    {
                        if (i > 0)
                        {
                            using (Pen pen = new Pen(point.Color.IsEmpty ? seriesColor : point.Color))
                            {
                                g.DrawLine(pen, previous, p);
                            }
                        }
                    }
                    else
                    {
                        Color color = !point.MarkerColor.IsEmpty ? point.MarkerColor
                            : !point.Color.IsEmpty ? point.Color : seriesColor;
                        using (SolidBrush brush = new SolidBrush(color))
                        {
                            g.FillRectangle(brush, p.X - MarkerSize / 2, p.Y - MarkerSize / 2,
                                MarkerSize, MarkerSize);
                        }
                    }
                    if (!string.IsNullOrEmpty(point.Label))
                    {
                        g.DrawString(point.Label, font, Brushes.Black, p.X + MarkerSize, p.Y - font.GetHeight(g));
                    }
                    previous = p;
                }
            }
            g.Restore(state);
        }

        /// <summary>
        /// The axis scale when both ends are set, else the span of the data;
        /// a zero span is widened and no data gives 0..1.
        /// </summary>
        private static void GetRange(Axis axis, IEnumerable<Series> series, Func<DataPoint, double> value,
            out double min, out double max)
        {
            if (!double.IsNaN(axis.Minimum) && !double.IsNaN(axis.Maximum))
            {
                min = axis.Minimum;
                max = axis.Maximum;
            }
            else
            {
                // The bare data span is used here, whereas the real Chart's automatic scale rounds
                // the ends out to its axis interval.
                min = double.MaxValue;
                max = double.MinValue;
                foreach (DataPoint point in series.SelectMany(s => s.Points))
                {
                    min = Math.Min(min, value(point));
                    max = Math.Max(max, value(point));
                }
            }
            if (min > max)
            {
                min = 0;
                max = 1;
            }
            else if (min == max)
            {
                double pad = min == 0 ? 1 : Math.Abs(min) * 0.1;
                min -= pad;
                max += pad;
            }
        }

        private void DrawLegend(Graphics g, Font font, Rectangle plot, float lineHeight, List<Series> shown)
        {
            List<string> texts = shown.Select(s => s.LegendText != "" ? s.LegendText : s.Name).ToList();
            float textWidth = texts.Max(t => g.MeasureString(t, font).Width);
            float square = lineHeight - 4;
            // The legend is drawn inside the top right corner of the plot; the real Chart docks
            // its default legend at the right, outside the chart area.
            RectangleF box = new RectangleF(
                plot.Right - Gap - (textWidth + square + 12), plot.Top + Gap,
                textWidth + square + 12, shown.Count * lineHeight + 6);
            g.FillRectangle(Brushes.White, box);
            g.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
            for (int i = 0; i < shown.Count; i++)
            {
                float y = box.Top + 3 + i * lineHeight;
                using (SolidBrush brush = new SolidBrush(SeriesColor(shown[i])))
                {
                    g.FillRectangle(brush, box.Left + 4, y + 2, square, square);
                }
                g.DrawString(texts[i], font, Brushes.Black, box.Left + square + 8, y);
            }
        }

        private Color SeriesColor(Series series)
        {
            // Colours come from this fixed eight-colour list by series index; the real Chart's
            // default palette is BrightPastel.
            return Palette[Series.IndexOf(series) % Palette.Length];
        }
    }
}

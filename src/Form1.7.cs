using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace EVSABEX
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Processes the project: reads the log files into the columns, checks them against their
        /// flags, prints the statistics, runs the proximity tool when asked and fills the charts.
        /// </summary>
        private void processButton_Click(object sender, EventArgs e)
        {
            richTextBox1.Clear();
            // When the check fails, processing stops with only the cleared output box.
            if (!CheckAllInputData()) return;

            int NoOfColumns = ListOfColumns.ColumnList.Count;
            string[,] Values = Logfile.Read(NoOfColumns);
            int rows = Logfile.num_rows;
            AddToRTB("* " + rows + " lines read from " + Project.ListOfLogFilenames.Count + " log file(s).\n");
            for (int i = 0; i <= NoOfColumns - 1; i++)
            {
                DataColumn column = ListOfColumns.ColumnList[i];
                // The proximity result columns are only made ready; the proximity tool fills them.
                if (i >= NoOfColumns - ResultColumnNames.Length)
                {
                    column.AllocateNumber(i, rows);
                    continue;
                }
                // Types follow the items of comboBox3: 0 Number, 1 and 2 Date/Time in two formats,
                // 3 Dummy, 4 Number (file date). Type 4 takes the default number path.
                switch (column.DataType)
                {
                    case 1:
                        column.AllocateDateTime(i, rows);
                        column.TransferStringsToDateTimeList(i, Values, rows, Project.DateTimeString1);
                        break;
                    case 2:
                        column.AllocateDateTime(i, rows);
                        column.TransferStringsToDateTimeList(i, Values, rows, Project.DateTimeString2);
                        break;
                    case 3:
                        column.TransferStringsToDummyList(i, Values, rows, "");
                        break;
                    default:
                        column.AllocateNumber(i, rows);
                        column.TransferStringsToNumberList(i, Values, rows);
                        break;
                }
            }

            for (int i = 0; i <= NoOfColumns - 1; i++)
            {
                DataColumn column = ListOfColumns.ColumnList[i];
                column.ApplyDataManipulation(i);
                // Dummy columns get no flag check and no statistics.
                if (column.DataType == 0 || column.DataType == 4) column.CheckNumberColumnFlags(i);
                if (column.DataType == 1 || column.DataType == 2) column.CheckDateTimeColumnFlags(i);
            }
            if (ListOfColumns.ColumnList.Any(c => c.GenerateStatistics))
            {
                AddToRTB("\n* Statistics (steps of date/time columns in seconds):\n\n");
                AddToRTB(String.Format("{0,2}  {1,-20}", "#", "Column"));
                foreach (string Heading in new[] { "Minimum", "Maximum", "Average", "Std.Dev.", "Min.Step", "Max.Step", "Avg.Step", "Std.Dev.St." })
                {
                    AddToRTB("   " + Heading.PadLeft(11));
                }
                AddToRTB("\n");
                for (int i = 0; i <= NoOfColumns - 1; i++)
                {
                    DataColumn column = ListOfColumns.ColumnList[i];
                    if (column.DataType == 0 || column.DataType == 4) column.DetermineNumberColumnStatistics(i);
                    if (column.DataType == 1 || column.DataType == 2) column.DetermineDateTimeColumnStatistics(i);
                }
                AddToRTB("\n");
            }

            // Runs after the columns are manipulated and checked, and before the charts take their
            // data, so the charts see the filled result columns.
            if (Project.RunPCTDuringProcessing)
            {
                new ProximityTool().Process();
            }

            SetXaxisTypeOfCharts();
            // Old points are cleared before the transfer, so processing again does not add to
            // them. Moving averages are computed from the transferred points, so they come after.
            ResetAllSeriesData();
            ListOfCharts.TransferColumnDataToAllCharts();
            ListOfCharts.AddMovingAverageToAllChart();
            for (int i = 0; i <= ListOfCharts.ChartList.Count - 1; i++)
            {
                // Comes after the data, because sorting and hiding act on the points already in
                // the series.
                ShowChartSettings(i);
            }

            ListOfCharts.ShowProperties();
            isDataProcessed = true;
            if (!Project.StayOnThisPage)
            {
                // Chart N is on tab N, because tab 0 is the settings page. For example, a
                // DefaultChart of 2 opens the tab of Chart 2.
                tabControl1.SelectedIndex = Project.DefaultChart;
            }
        }

        /// <summary>
        /// Applies to chart i what its ChartSpec holds beyond the series data: titles, legend, grid,
        /// axis limits, sorting, hidden raw series, the contour and the labels file.
        /// </summary>
        private void ShowChartSettings(int i)
        {
            ChartSpec spec = ListOfCharts.ChartList[i];
            Chart chart = GetChartObjectReference(i);
            ChartArea area = chart.ChartAreas[0];

            string ChartTitle = spec.Title;
            if (spec.ShowDateTimeinTitle && !spec.UseFileLine)
            {
                DataColumn xcolumn = ListOfColumns.ColumnList[spec.XaxisColumnNo];
                if (xcolumn.DataType == 1 || xcolumn.DataType == 2)
                {
                    // Entries equal to DateTime.MinValue are left out. The range shown is the
                    // first and last remaining time in stored order, not the earliest and latest.
                    DateTime[] Times = xcolumn.ColumnData.Cast<DateTime>().Where(t => t != DateTime.MinValue).ToArray();
                    if (Times.Length > 0) ChartTitle += " (" + Times.First() + " - " + Times.Last() + ")";
                }
            }
            // Cleared first, so processing again does not stack titles.
            chart.Titles.Clear();
            chart.Titles.Add(new Title(ChartTitle));
            if (spec.FootNote != "")
            {
                chart.Titles.Add(new Title(spec.FootNote) { Docking = Docking.Bottom });
            }
            area.AxisX.Title = spec.XaxisTitle;
            area.AxisY.Title = spec.PrimaryYaxisTitle;
            area.AxisY2.Title = spec.SecondaryYaxisTitle;
            chart.Legends[0].Enabled = spec.ShowLegend;
            area.AxisX.MinorGrid.Enabled = spec.ShowMinorGridLines;
            area.AxisY.MinorGrid.Enabled = spec.ShowMinorGridLines;
            area.AxisX.Minimum = AxisLimit(spec.AxisXmin);
            area.AxisX.Maximum = AxisLimit(spec.AxisXmax);
            area.AxisY.Minimum = AxisLimit(spec.AxisY1min);
            area.AxisY.Maximum = AxisLimit(spec.AxisY1max);
            area.AxisY2.Minimum = AxisLimit(spec.AxisY2min);
            area.AxisY2.Maximum = AxisLimit(spec.AxisY2max);

            for (int j = 0; j <= 3; j++)
            {
                if (spec.SortXValues)
                {
                    chart.Series[j].Sort(PointSortOrder.Ascending, "X");
                    chart.Series[j + 5].Sort(PointSortOrder.Ascending, "X");
                }
                // The raw series is hidden only when it has a column and its moving average is
                // shown without it.
                if (spec.SeriesColumnNo[j] >= 0 && spec.CalculateMovingAverageSeries[j] && !spec.ShowBothSeriesandMA[j])
                {
                    chart.Series[j].Enabled = false;
                }
            }

            string[] ContourFilenames = { Project.ContourFilename1, Project.ContourFilename2, Project.ContourFilename3 };
            // ShowContour 1 to 3 picks a contour file; any other value shows no contour.
            if (spec.ShowContour >= 1 && spec.ShowContour <= 3)
            {
                foreach (string[] Fields in ReadFields(ContourFilenames[spec.ShowContour - 1], 2))
                {
                    // ReadFields has already checked both fields, so these parses do not throw.
                    chart.Series[4].Points.AddXY(double.Parse(Fields[0]), double.Parse(Fields[1]));
                }
            }
            if (spec.ShowLabelsFile)
            {
                foreach (string[] Fields in ReadFields(Project.LabelsFilename, 3))
                {
                    int index = chart.Series[9].Points.AddXY(double.Parse(Fields[0]), double.Parse(Fields[1]));
                    // The label is the rest of the line and may itself contain commas.
                    chart.Series[9].Points[index].Label = Fields[2];
                }
            }
        }

        private static double AxisLimit(string Limit)
        {
            double Value;
            // An empty or unreadable limit gives NaN, which leaves that axis limit automatic.
            return double.TryParse(Limit, out Value) ? Value : double.NaN;
        }

        /// <summary>
        /// The lines of a contour or labels file split on commas into Count fields, the last taking
        /// the rest of the line; lines whose first two fields are not numbers are passed over. The
        /// second field takes no thousands separators, so a contour line "5,6,7" is passed over.
        /// </summary>
        private static string[][] ReadFields(string Filename, int Count)
        {
            double Value;
            // With Count 3, the line "1.5,2,Pump A, B" becomes "1.5", "2" and "Pump A, B". ToArray
            // reads the whole file before any point is added.
            return File.ReadLines(Filename)
                .Select(line => line.Split(new[] { ',' }, Count))
                .Where(f => f.Length == Count && double.TryParse(f[0], out Value) && double.TryParse(f[1], System.Globalization.NumberStyles.Float, null, out Value))
                .ToArray();
        }
    }
}

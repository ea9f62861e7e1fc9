using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace EVSABEX.Tests
{
    /// <summary>
    /// All tests in this collection share Form1, Project and the column and chart lists, so xUnit
    /// runs them one at a time instead of in parallel.
    /// </summary>
    [Collection("Static state")]
    public class ProcessingTests
    {
        private static string Output(Form1 form)
        {
            return TestSupport.Control<RichTextBox>(form, "richTextBox1").Text;
        }

        /// <summary>
        /// The numbers of the statistics row of a column.
        /// </summary>
        private static string[] StatisticsRow(Form1 form, string column)
        {
            // Single throws if the column has no statistics row or more than one, so a rerun that
            // appended a second report would fail here.
            string row = Output(form).Split('\n').Single(l => l.StartsWith(" 1  " + column) || l.StartsWith(" 2  " + column));
            // Skip(2) drops the leading number and the column name and leaves only the statistics
            // values.
            return row.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(2).ToArray();
        }

        [Fact]
        public void ProcessReadsChecksCountsAndCharts()
        {
            Form1 form = TestSupport.NewForm();
            string folder = TestSupport.NewFolder();
            // The valid rows give Depth 10, 12, 16, 20 and Time steps of 10, 20 and 10 seconds.
            // The row ending in "xx" is the one error and is not counted among the 4 valid
            // entries.
            File.WriteAllLines(Path.Combine(folder, "a.log"), new[] { "Depth,Time", "10,01/01/2024 10:00:00", "12,01/01/2024 10:00:10", "bad,xx" });
            File.WriteAllLines(Path.Combine(folder, "b.log"), new[] { "Depth,Time", "16,01/01/2024 10:00:30", "20,01/01/2024 10:00:40" });
            TestSupport.SetLogfiles(Path.Combine(folder, "a.log"), Path.Combine(folder, "b.log"));
            // Each file has a header, so this is applied per file: 2 data rows from a.log plus 2
            // from b.log give the 4 valid entries.
            Project.SkipLines = 1;
            Project.DateTimeString1 = "dd/MM/yyyy HH:mm:ss";
            TestSupport.AddColumn(form, "Depth", 0).GenerateStatistics = true;
            TestSupport.AddColumn(form, "Time", 1).GenerateStatistics = true;
            TestSupport.Click(form, "addChartButton_Click");
            ChartSpec spec = ListOfCharts.ChartList[0];
            spec.UseFileLine = false;
            spec.XaxisColumnNo = 1;
            spec.SeriesColumnNo[0] = 0;
            // Points whose Depth is below 11 are left out, so 10 is dropped and 12, 16, 20 are
            // plotted.
            spec.SeriesPlotLow[0] = "11";
            spec.SeriesPlotColumnNo[0] = 0;
            spec.CalculateMovingAverageSeries[0] = true;
            spec.MovingAveragePointsSeries[0] = 2;

            // The test processes twice and checks only the second run, so a rerun must replace the
            // report and chart points rather than add to them.
            TestSupport.Click(form, "processButton_Click");
            TestSupport.Click(form, "processButton_Click");

            Assert.True(form.isDataProcessed);
            Assert.Contains("Done (1 error(s) and 4 valid entries)", Output(form));
            Assert.Contains("Error Row 3, Column 2: String (xx) can not be converted to DateTime.", Output(form));
            // Value min, max, mean and population deviation: mean 58/4 = 14.5, deviation
            // sqrt(59/4) = 3.841. The steps 2, 4, 4 give min 2, max 4, mean 3.333 and deviation
            // 0.943.
            Assert.Equal(new[] { "10.000", "20.000", "14.500", "3.841", "2.000", "4.000", "3.333", "0.943" }, StatisticsRow(form, "Depth"));
            // Time has no value statistics, only step statistics: steps 10, 20, 10 seconds give
            // mean 13.333 and deviation sqrt(66.67/3) = 4.714.
            Assert.Equal(new[] { "N.A", "N.A", "N.A", "N.A", "10.000", "20.000", "13.333", "4.714" }, StatisticsRow(form, "Time"));
            Chart chart = (Chart)TestSupport.Call(form, "GetChartObjectReference", 0);
            double start = new DateTime(2024, 1, 1, 10, 0, 0).ToOADate();
            // OADate counts days, so one second is 1/86400 of a day.
            double second = 1.0 / 86400;
            Assert.Equal(new[] { 12.0, 16, 20 }, chart.Series[0].Points.Select(p => p.YValues[0]));
            // The sums of OADate doubles are not exact, so they are compared within a tolerance.
            Assert.Equal(new[] { start + 10 * second, start + 30 * second, start + 40 * second }, chart.Series[0].Points.Select(p => p.XValue), new Tolerance());
            // The 2-point moving average is taken over the plotted points only: (12+16)/2 = 14 and
            // (16+20)/2 = 18.
            Assert.Equal(new[] { 14.0, 18 }, chart.Series[5].Points.Select(p => p.YValues[0]));
            Assert.Equal(ChartValueType.DateTime, chart.Series[0].XValueType);
            Assert.Equal("Depth", chart.Series[0].LegendText);
        }

        [Fact]
        public void PointColourComesFromTheColourColumnOfItsOwnRow()
        {
            Form1 form = TestSupport.NewForm();
            string log = Path.Combine(TestSupport.NewFolder(), "a.log");
            // The middle row has no valid value and gives no point. The point from row 3 keeps X 2
            // and must take its colour from its own row's 10, not from the skipped 5.
            File.WriteAllLines(log, new[] { "1,0", "x,5", "3,10" });
            TestSupport.SetLogfiles(log);
            TestSupport.AddColumn(form, "Value", 0);
            TestSupport.AddColumn(form, "Colour", 0);
            TestSupport.Click(form, "addChartButton_Click");
            ChartSpec spec = ListOfCharts.ChartList[0];
            spec.SeriesColumnNo[0] = 0;
            spec.SeriesPlotSingleColor[0] = false;
            spec.SeriesPlotColumnForColor[0] = 1;

            TestSupport.Click(form, "processButton_Click");

            Chart chart = (Chart)TestSupport.Call(form, "GetChartObjectReference", 0);
            Assert.Equal(new[] { 0.0, 2 }, chart.Series[0].Points.Select(p => p.XValue));
            Assert.Equal(new[] { spec.myRGBColor[0], spec.myRGBColor[9] }, chart.Series[0].Points.Select(p => p.Color));
        }

        [Fact]
        public void ProximityToolFillsResultColumnsAndWritesDataFile()
        {
            Form1 form = TestSupport.NewForm();
            string folder = TestSupport.NewFolder();
            string survey = Path.Combine(folder, "seabed.csv");
            // The survey grid has depth 10 at (0,0), 20 at (100,0), 30 at (0,100) and 40 at
            // (100,100).
            File.WriteAllLines(survey, new[] { "0,0,10", "100,0,20", "0,100,30", "100,100,40" });
            File.WriteAllLines(Path.Combine(folder, "run.log"), new[] { "50,0,4", "25,50,5", "500,500,6" });
            TestSupport.SetLogfiles(Path.Combine(folder, "run.log"));
            TestSupport.AddColumn(form, "Easting", 0);
            TestSupport.AddColumn(form, "Northing", 0);
            TestSupport.AddColumn(form, "Sweep", 0);
            Project.EastingColumn = 0;
            Project.NorthingColumn = 1;
            Project.DepthColumn = 2;
            Project.SurveyFile1 = survey;
            Project.RunPCTDuringProcessing = true;
            Project.GenerateProximityDataFile = true;

            TestSupport.Click(form, "processButton_Click");

            // These are the first two columns after the three user columns. (50,0) lies halfway
            // between 10 and 20, giving 15. (25,50) gives 10 + 2.5 + 10 = 22.5. (500,500) lies
            // outside the grid and gets 0.
            Assert.Equal(new object[] { 15.0, 22.5, 0.0 }, ListOfColumns.ColumnList[3].ColumnData);
            // Sweep minus depth: 4 - 15 = -11 and 5 - 22.5 = -17.5. The failed lookup leaves the
            // sweep value 6 unchanged.
            Assert.Equal(new object[] { -11.0, -17.5, 6.0 }, ListOfColumns.ColumnList[4].ColumnData);
            Assert.Contains("Lookup of one or more coordinates failed", Output(form));
            string[] data = File.ReadAllLines(Path.Combine(folder, "Proximity Data.csv"));
            // One header line followed by all three rows, including the one whose lookup failed.
            Assert.Equal(4, data.Length);
            Assert.StartsWith("50.0000, 0.0000, 4.0000, 15.0000, -11.0000", data[1]);
        }

        [Fact]
        public void ContourDrawsOnlyLinesOfTwoNumbersAndLabelsKeepTheirCommas()
        {
            Form1 form = TestSupport.NewForm();
            string folder = TestSupport.NewFolder();
            File.WriteAllLines(Path.Combine(folder, "a.log"), new[] { "1", "2" });
            File.WriteAllLines(Path.Combine(folder, "contour.csv"), new[] { "1,2", "5,6,7", "x,3" });
            File.WriteAllLines(Path.Combine(folder, "labels.csv"), new[] { "10,20,Beta, with comma" });
            TestSupport.SetLogfiles(Path.Combine(folder, "a.log"));
            Project.ContourFilename1 = Path.Combine(folder, "contour.csv");
            Project.LabelsFilename = Path.Combine(folder, "labels.csv");
            TestSupport.AddColumn(form, "Value", 0);
            TestSupport.Click(form, "addChartButton_Click");
            ListOfCharts.ChartList[0].SeriesColumnNo[0] = 0;
            ListOfCharts.ChartList[0].ShowContour = 1;
            ListOfCharts.ChartList[0].ShowLabelsFile = true;

            TestSupport.Click(form, "processButton_Click");

            Chart chart = (Chart)TestSupport.Call(form, "GetChartObjectReference", 0);
            // Only "1,2" is drawn. "5,6,7" has three fields and "x,3" is not a number.
            Assert.Equal(new[] { "1,2" }, chart.Series[4].Points.Select(p => p.XValue + "," + p.YValues[0]));
            // Everything after the second comma is the label, commas included.
            Assert.Equal("Beta, with comma", chart.Series[9].Points.Single().Label);
        }

        [Fact]
        public void FirstValidRowIsCheckedAgainstValueFlagsButNotStepFlags()
        {
            Form1 form = TestSupport.NewForm();
            string log = Path.Combine(TestSupport.NewFolder(), "a.log");
            File.WriteAllLines(log, new[] { "x", "30", "20", "21" });
            TestSupport.SetLogfiles(log);
            DataColumn column = TestSupport.AddColumn(form, "Temp", 0);
            column.FlagMinimum = "25";
            column.FlagStepMinimum = "5";

            TestSupport.Click(form, "processButton_Click");

            // 30 >= 25 is reported. The first valid row has no previous value, so it gets no step
            // check.
            Assert.Contains("Value in Line 2 is >= minimum flag.", Output(form));
            Assert.DoesNotContain("Line 3 is >= minimum flag", Output(form));
            Assert.DoesNotContain("minimum step flag", Output(form));
        }

        [Fact]
        public void AnOffsetWithAnEmptyMultiplicationOnlyShiftsTheValues()
        {
            Form1 form = TestSupport.NewForm();
            string log = Path.Combine(TestSupport.NewFolder(), "a.log");
            File.WriteAllLines(log, new[] { "1", "x", "3" });
            TestSupport.SetLogfiles(log);
            DataColumn column = TestSupport.AddColumn(form, "Depth", 0);
            column.Multiplication = "";
            column.Offset = "10";

            TestSupport.Click(form, "processButton_Click");

            // An empty multiplication acts as factor 1: 1 becomes 11 and 3 becomes 13. The invalid
            // row is stored as double.MinValue.
            Assert.Equal(new object[] { 11.0, double.MinValue, 13.0 }, column.ColumnData);
        }

        /// <summary>
        /// 1e-9 of a day is far below one second (about 1.16e-5 day). The constant hash makes every
        /// value fall into one bucket, so only Equals decides.
        /// </summary>
        private class Tolerance : System.Collections.Generic.IEqualityComparer<double>
        {
            public bool Equals(double a, double b) { return Math.Abs(a - b) < 1e-9; }
            public int GetHashCode(double a) { return 0; }
        }
    }
}

/*
 * Checks that a project survives saving and reopening, and that a file in an older binary layout
 * still loads. Dump turns every public static field of Project and the public instance fields of
 * each column and chart into one string, so a whole round trip is compared with a single equality.
 * Each test builds its state through TestSupport and Form1's private handlers, then loads by
 * calling the private ReadEVSABEXFile.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Xunit;

namespace EVSABEX.Tests
{
    [Collection("Static state")]
    public class ProjectFileTests
    {
        /// <summary>
        /// Every public field of the project, the columns and the charts as text, lists and arrays
        /// item by item.
        /// </summary>
        private static string Dump()
        {
            StringBuilder text = new StringBuilder();
            foreach (FieldInfo field in typeof(Project).GetFields(BindingFlags.Public | BindingFlags.Static))
                text.Append(field.Name + "=" + Show(field.GetValue(null)) + "\n");
            // Columns are dumped before charts, each in list order, so a reload that reorders
            // either list also changes the string.
            foreach (object item in ListOfColumns.ColumnList.Cast<object>().Concat(ListOfCharts.ChartList))
                foreach (FieldInfo field in item.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    text.Append(field.Name + "=" + Show(field.GetValue(item)) + "\n");
            return text.ToString();
        }

        private static string Show(object value)
        {
            // Strings are IEnumerable too but are kept whole, while other lists and arrays are
            // joined item by item with "|". For example, {0, -1, 4, 5} gives "0|-1|4|5", so arrays
            // compare by content rather than by reference. Convert.ToString turns null into an
            // empty string.
            IEnumerable items = value as IEnumerable;
            return items != null && !(value is string) ? string.Join("|", items.Cast<object>()) : Convert.ToString(value);
        }

        [Fact]
        public void SavedProjectOpensWithEveryField()
        {
            Form1 form = TestSupport.NewForm();
            string folder = TestSupport.NewFolder();
            // Writes a real two-line log file for the project to reference.
            File.WriteAllText(Path.Combine(folder, "a.log"), "1\n2\n");
            Project.Name = "Trial";
            TestSupport.SetLogfiles(Path.Combine(folder, "a.log"));
            // Every field set below is moved off its default value, so any field that the save or
            // the read skips shows up as a difference in Dump.
            Project.ContourFilename1 = "c1.csv"; Project.ContourFilename2 = "c2.csv"; Project.ContourFilename3 = "c3.csv";
            Project.LabelsFilename = "labels.csv"; Project.SurveyFile1 = "s1.csv"; Project.SurveyFile2 = "s2.csv";
            Project.RunPCTDuringProcessing = true; Project.ReplaceUserNameInFilename = true;
            Project.Seabed1FileNegativeDepth = true; Project.ExportTriangulationData = true; Project.GenerateProximityDataFile = true;
            Project.SkipLines = 3; Project.Separator = '\t'; Project.DateTimeString1 = "HH:mm"; Project.DateTimeString2 = "yyyyMMdd";
            Project.EastingColumn = 0; Project.NorthingColumn = 1; Project.DepthColumn = 5;
            DataColumn column = TestSupport.AddColumn(form, "Easting", 0);
            column.Multiplication = "2"; column.Offset = "-1"; column.DataTypeWarning = false; column.FlagIdenticalValues = true;
            column.GenerateStatistics = true; column.FlagMinimum = "1"; column.FlagMaximum = "9"; column.FlagStepMinimum = "0.5"; column.FlagStepMaximum = "4";
            TestSupport.AddColumn(form, "Time", 2);
            TestSupport.Click(form, "addChartButton_Click");
            TestSupport.Click(form, "addChartButton_Click");
            ChartSpec chart = ListOfCharts.ChartList[1];
            chart.XaxisTitle = "x"; chart.PrimaryYaxisTitle = "y1"; chart.SecondaryYaxisTitle = "y2"; chart.FootNote = "note";
            chart.ShowLegend = false; chart.IgnoreZeroValues = true; chart.SortXValues = true; chart.ShowMinorGridLines = true;
            chart.ShowDateTimeinTitle = true; chart.ShowContour = 2; chart.ShowLabelsFile = true; chart.UseFileLine = false;
            chart.XaxisColumnNo = 1; chart.SeriesColumnNo = new[] { 0, -1, 4, 5 }; chart.SeriesPrimaryYaxis = new[] { 1, 0, 1, 0 };
            chart.SeriesLineType = new[] { 1, 1, 0, 0 }; chart.SeriesPlotLow = new[] { "1", "", "", "2" }; chart.SeriesPlotHigh = new[] { "5", "", "", "" };
            chart.SeriesPlotColumnNo = new[] { 0, -1, -1, 0 }; chart.SeriesPlotLegend = new[] { "a", "b", "c", "d" };
            chart.SeriesPlotSingleColor = new[] { false, true, true, true }; chart.SeriesPlotColumnForColor = new[] { 0, -1, -1, -1 };
            chart.AxisXmin = "0"; chart.AxisXmax = "9"; chart.AxisY1min = "1"; chart.AxisY1max = "8"; chart.AxisY2min = "2"; chart.AxisY2max = "7";
            chart.CalculateMovingAverageSeries = new[] { true, false, true, false }; chart.MovingAveragePointsSeries = new[] { 3, 2, 5, 2 };
            chart.ShowBothSeriesandMA = new[] { false, true, true, true };
            Project.StayOnThisPage = false; Project.DefaultChart = 2;
            Project.ScriptFilename = Path.Combine(folder, "trial.evsabex");
            // Set to the program's own version so that this field is also expected to match after
            // the reload.
            Project.FileVersion = Form1.ProgramVersion;
            string saved = Dump();

            TestSupport.Click(form, "saveScriptfileMenuItem_Click");
            Assert.False(form.isModified);
            // A fresh form resets the static state, and the inequality that follows proves it, so
            // the final equality cannot pass on leftover values.
            form = TestSupport.NewForm();
            Assert.NotEqual(saved, Dump());
            Project.ScriptFilename = Path.Combine(folder, "trial.evsabex");
            TestSupport.Call(form, "ReadEVSABEXFile", form, EventArgs.Empty);

            Assert.Equal(saved, Dump());
            // After loading, the column combo box lists the columns in order, so Time, added
            // second, is item 1.
            Assert.Equal("Time", TestSupport.Control<System.Windows.Forms.ComboBox>(form, "comboBox1").Items[1]);
            // Three tab pages: the settings page plus one per chart.
            Assert.Equal(3, TestSupport.Control<System.Windows.Forms.TabControl>(form, "tabControl1").TabPages.Count);
        }

        [Fact]
        public void Version30FileOpensWithItsColumnsChartAndLogfile()
        {
            Form1 form = TestSupport.NewForm();
            string file = Path.Combine(TestSupport.NewFolder(), "old.evsabex");
            // Writes the older layout field by field with BinaryWriter: strings are
            // length-prefixed, ints take four bytes, doubles eight and bools one. The reader must
            // consume exactly this sequence, because one wrong type or count shifts every later
            // field.
            using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
            {
                // A header string and the version 3.0 as a double come first, then an int 1; the
                // path after it is expected back as the only log filename.
                writer.Write("Equipment Performance Review "); writer.Write(3.0); writer.Write(1);
                writer.Write(@"C:\logs\run.log"); writer.Write("contour1.csv"); writer.Write("Old project");
                // The separator name "Space" is expected back as the character ' ', and 120 as the
                // line count of that log file.
                writer.Write("2"); writer.Write("Space"); writer.Write(120); writer.Write(1); writer.Write("dd.MM.yyyy HH:mm"); writer.Write(true);
                // Two column records follow, each with a name and then a type of 1 for Time or 0
                // for Depth, followed by the rest of its settings.
                writer.Write(2);
                foreach (string name in new[] { "Time", "Depth" })
                {
                    writer.Write(name); writer.Write(name == "Time" ? 1 : 0); writer.Write("1"); writer.Write("0");
                    writer.Write(true); writer.Write(false); writer.Write(true);
                    writer.Write(""); writer.Write(""); writer.Write(""); writer.Write("");
                }
                // A single chart record follows, beginning with the title "Depth over time".
                writer.Write(1);
                foreach (string text in new[] { "Depth over time", "Time", "Depth", "", "" }) writer.Write(text);
                foreach (bool flag in new[] { true, false, false, false, true }) writer.Write(flag);
                writer.Write(0); writer.Write(false); writer.Write("");
                writer.Write(0);
                for (int k = 0; k < 4; k++) writer.Write("");
                // The first of these integers, 1, is expected back as the first series column,
                // Depth.
                foreach (int number in new[] { 1, -1, -1, -1, 0, 0, 0, 0, 0, 0, 0, 0 }) writer.Write(number);
                for (int k = 0; k < 4; k++) { writer.Write(""); writer.Write(-1); writer.Write(""); writer.Write("Legend text"); }
                for (int k = 0; k < 6; k++) writer.Write("");
                // The string "4" is expected back as the integer 4 in
                // MovingAveragePointsSeries[0].
                writer.Write(true); writer.Write("4"); writer.Write(true);
                for (int k = 0; k < 3; k++) { writer.Write(false); writer.Write(""); writer.Write(true); }
                writer.Write("contour2.csv"); writer.Write("contour3.csv");
                // The final string is expected back as DateTimeString2.
                writer.Write(1); writer.Write(1); writer.Write("HH:mm:ss");
            }
            Project.ScriptFilename = file;

            TestSupport.Call(form, "ReadEVSABEXFile", form, EventArgs.Empty);

            // The four result columns are appended after the two columns read from the file.
            Assert.Equal(new[] { "Time", "Depth", "Depth#1", "Proximity#1", "Depth#2", "Proximity#2" }, ListOfColumns.ColumnList.Select(c => c.Name));
            Assert.Equal(1, ListOfColumns.ColumnList[0].DataType);
            Assert.Equal(new[] { @"C:\logs\run.log" }, Project.ListOfLogFilenames);
            Assert.Equal(new[] { 120 }, Project.ListOfNumberOfLinesInLogFile);
            Assert.Equal(' ', Project.Separator);
            Assert.Equal("contour3.csv", Project.ContourFilename3);
            Assert.Equal("HH:mm:ss", Project.DateTimeString2);
            ChartSpec chart = Assert.Single(ListOfCharts.ChartList);
            Assert.Equal("Depth over time", chart.Title);
            Assert.Equal(0, chart.XaxisColumnNo);
            Assert.Equal(1, chart.SeriesColumnNo[0]);
            Assert.Equal(4, chart.MovingAveragePointsSeries[0]);
            Assert.Equal("Depth", TestSupport.Control<System.Windows.Forms.ComboBox>(form, "comboBox6").Text);
        }
    }
}

/*
 * Restores a project from its binary project file and handles several main-window commands:
 * choosing log files, printing the current chart, and editing per-series plot conditions and
 * per-column options through dialogs. The loader reads fields strictly in the order they were
 * written and uses the stored file version and sub-version to decide which optional blocks exist.
 * It fills the shared Project, ListOfColumns and ListOfCharts objects and then refreshes the
 * controls from them. The dialog handlers copy the selected column or chart series into a dialog
 * and write back any changed values. Any change they make sets isModified, and column option
 * changes also clear isDataProcessed.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics.Eventing.Reader;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


namespace EVSABEX
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Loads a project file of version 3.1 or lower into Project, ListOfColumns and
        /// ListOfCharts, in one forward pass over the stream. It has an event-handler signature so
        /// that sender and e can be passed on to comboBox2_SelectedIndexChanged once the charts are
        /// loaded. Each version test decides whether a field is present in the stream. If one of
        /// those tests is wrong, every later read is shifted and yields garbage or an exception.
        /// Any exception from a read or a conversion leaves the lists partly filled.
        /// </summary>
        void ReadEVSABEXFileUpToVersion31(object sender, EventArgs e)
        {
            using FileStream inputStream = new FileStream(Project.ScriptFilename, FileMode.Open); ;
            // BinaryReader reads length-prefixed strings, 8-byte doubles, 4-byte ints and 1-byte
            // booleans, so the type and order of each read must match how the file was written.
            BinaryReader reader = new BinaryReader(inputStream);
            double version = 0;
            int subVersion = 0;
            string LogFilename = "";
            bool showContour = false;
            string dummy;

            // The first string is overwritten at once by later reads, so it is read only to move
            // past it to the version number.
            LogFilename = reader.ReadString();
            // The version is a double and is compared against thresholds such as 2.1, 2.22 and
            // 3.1. For example, a 2.21 file fails the 2.22 test, so no sub-version int is read and
            // subVersion stays 0.
            version = reader.ReadDouble();
            Project.FileVersion = version;

            // The maximum is 101 so that the final value of 101 set after reading is within range.
            toolStripProgressBar1.Minimum = 0;
            toolStripProgressBar1.Maximum = 101;
            toolStripProgressBar1.Visible = true;
            if (version >= 2.22)
            {
                // The sub-version exists only from 2.22 on. Later tests such as subVersion >= 4
                // therefore treat older files as sub-version 0.
                subVersion = reader.ReadInt32();
                Project.FileSubVersion = subVersion;
            }


            LogFilename = reader.ReadString();
            // An empty first log filename is not added, so the filename list can start empty.
            if (!String.IsNullOrEmpty(LogFilename)) Project.ListOfLogFilenames.Add(LogFilename);

            Project.ContourFilename1 = reader.ReadString();
            // The label shows a version of the path shortened to Form1.MaxPathDatafile.
            label7.Text = ShrinkPathName(Project.ContourFilename1, Form1.MaxPathDatafile);
            Project.Name = reader.ReadString();
            LogFilename = reader.ReadString();
            // The skip-line count is stored as text. Non-numeric text makes Convert.ToInt32 throw
            // a FormatException, which ends the load.
            Project.SkipLines = Convert.ToInt32(LogFilename);
            LogFilename = reader.ReadString();
            // Only the names Comma, Space and Tab are recognised. Any other text leaves
            // Project.Separator at its previous value.
            if (LogFilename == "Comma") Project.Separator = ',';
            if (LogFilename == "Space") Project.Separator = ' ';
            if (LogFilename == "Tab") Project.Separator = '\t';
            // The line count of the first log file is added even when its filename was empty and
            // not added.
            Project.ListOfNumberOfLinesInLogFile.Add(reader.ReadInt32());

            Project.DefaultChart = reader.ReadInt32();
            Project.DateTimeString1 = reader.ReadString();
            Project.StayOnThisPage = reader.ReadBoolean();

            toolStripProgressBar1.Value = 21;
            toolStripProgressBar1.Value = Form1.MaxCharts;

            // From this point column data
            int noOfColumns = reader.ReadInt32();
            // The spreadsheet is cleared and rebuilt only when the file holds at least one column.
            // With zero columns, the existing columns are left untouched.
            if (noOfColumns > 0)
            {
                // Cleaning the spreadsheet
                DeleteAColumn(0);

                // Each column record is, in order: name, data type, multiplication, offset, three
                // booleans, then four flag limit strings.
                for (int index = 0; index <= noOfColumns - 1; index++)
                {
                    // For files at 3.1 or later with sub-version 4 or later, AddAColumn is skipped
                    // for the last four indices. For example, with 10 columns only indices 0 to 5
                    // are added. Names are still read into ColumnList for all 10, so entries 6 to
                    // 9 must already exist.
                    if (version >= 3.1 && subVersion >= 4)
                    {
                        if (index < noOfColumns - 4) AddAColumn(index, "");
                    }
                    else
                        AddAColumn(index, "");

                    // The name read here also becomes the combo box entry at the same index, so
                    // the column choices in the chart controls line up with ColumnList.
                    ListOfColumns.ColumnList[index].Name = reader.ReadString();
                    // The same index is written into all six combo boxes. Their item lists must
                    // hold at least noOfColumns entries at this point.
                    comboBox1.Items[index] = ListOfColumns.ColumnList[index].Name;
                    comboBox5.Items[index] = ListOfColumns.ColumnList[index].Name;
                    comboBox6.Items[index] = ListOfColumns.ColumnList[index].Name;
                    comboBox7.Items[index] = ListOfColumns.ColumnList[index].Name;
                    comboBox8.Items[index] = ListOfColumns.ColumnList[index].Name;
                    comboBox9.Items[index] = ListOfColumns.ColumnList[index].Name;

                    // Files older than 3.0 can store data type 2. It is remapped to 3, so a loaded
                    // column never keeps type 2 from such a file.
                    ListOfColumns.ColumnList[index].DataType = reader.ReadInt32();
                    // No data type Two, datatype Two = Date String deprecated
                    if (version < 3.0 && ListOfColumns.ColumnList[index].DataType == 2) ListOfColumns.ColumnList[index].DataType = 3;

                    // Multiplication, offset and the flag limits are kept as text, exactly as they
                    // were entered.
                    ListOfColumns.ColumnList[index].Multiplication = reader.ReadString();
                    ListOfColumns.ColumnList[index].Offset = reader.ReadString();
                    ListOfColumns.ColumnList[index].DataTypeWarning = reader.ReadBoolean();

                    ListOfColumns.ColumnList[index].FlagIdenticalValues = reader.ReadBoolean();
                    ListOfColumns.ColumnList[index].GenerateStatistics = reader.ReadBoolean();
                    ListOfColumns.ColumnList[index].FlagMinimum = reader.ReadString();
                    ListOfColumns.ColumnList[index].FlagMaximum = reader.ReadString();

                    ListOfColumns.ColumnList[index].FlagStepMinimum = reader.ReadString();
                    ListOfColumns.ColumnList[index].FlagStepMaximum = reader.ReadString();
                }
                // Turns on the column controls and selects the first column, so they show its
                // settings.
                if (ListOfColumns.ColumnList.Count > 0)
                {
                    EnableColumnData(true);
                    SetSelectedIndexCombobox1(0);
                }
            }

            // From this point chart data
            toolStripProgressBar1.Value = 61;
            toolStripProgressBar1.Value = 60;

            // The chart count decides whether the whole trailing chart block, including the
            // contour names and extra log lists, is read at all. With zero charts none of it is
            // present.
            int noOfCharts = reader.ReadInt32();
            if (noOfCharts > 0)
            {
                // From this point chart data
                for (int index = 0; index <= noOfCharts - 1; index++)
                {
                    // AddAChart creates the entry at this index before its fields are filled from
                    // the stream.
                    AddAChart(index, "");
                    ListOfCharts.ChartList[index].Title = reader.ReadString();

                    ListOfCharts.ChartList[index].XaxisTitle = reader.ReadString();
                    ListOfCharts.ChartList[index].PrimaryYaxisTitle = reader.ReadString();
                    ListOfCharts.ChartList[index].SecondaryYaxisTitle = reader.ReadString();
                    ListOfCharts.ChartList[index].FootNote = reader.ReadString();

                    ListOfCharts.ChartList[index].ShowLegend = reader.ReadBoolean();
                    ListOfCharts.ChartList[index].IgnoreZeroValues = reader.ReadBoolean();
                    ListOfCharts.ChartList[index].SortXValues = reader.ReadBoolean();
                    ListOfCharts.ChartList[index].ShowMinorGridLines = reader.ReadBoolean();
                    // ShowDateTimeinTitle and an integer ShowContour appear only from 2.1 on.
                    // Older files store ShowContour as a boolean, which is mapped to 1 or 0 below.
                    if (version >= 2.1) ListOfCharts.ChartList[index].ShowDateTimeinTitle = reader.ReadBoolean();
                    if (version >= 2.1) ListOfCharts.ChartList[index].ShowContour = reader.ReadInt32();
                    else
                    {
                        showContour = reader.ReadBoolean();
                        if (showContour)
                        {
                            ListOfCharts.ChartList[index].ShowContour = 1;
                        }
                        else
                        {
                            ListOfCharts.ChartList[index].ShowContour = 0;
                        }
                    }

                    ListOfCharts.ChartList[index].UseFileLine = reader.ReadBoolean();
                    // These strings are read into dummy only to keep the stream position in step
                    // with the writer. Their values are discarded.
                    dummy = reader.ReadString();

                    ListOfCharts.ChartList[index].XaxisColumnNo = reader.ReadInt32();
                    dummy = reader.ReadString();
                    dummy = reader.ReadString();
                    dummy = reader.ReadString();
                    dummy = reader.ReadString();

                    // Every chart stores exactly four series. Each per-series field is written as
                    // a group of four values, series 0 to 3.
                    ListOfCharts.ChartList[index].SeriesColumnNo[0] = reader.ReadInt32();
                    ListOfCharts.ChartList[index].SeriesColumnNo[1] = reader.ReadInt32();
                    ListOfCharts.ChartList[index].SeriesColumnNo[2] = reader.ReadInt32();
                    ListOfCharts.ChartList[index].SeriesColumnNo[3] = reader.ReadInt32();

                    ListOfCharts.ChartList[index].SeriesPrimaryYaxis[0] = reader.ReadInt32();
                    ListOfCharts.ChartList[index].SeriesPrimaryYaxis[1] = reader.ReadInt32();
                    ListOfCharts.ChartList[index].SeriesPrimaryYaxis[2] = reader.ReadInt32();
                    ListOfCharts.ChartList[index].SeriesPrimaryYaxis[3] = reader.ReadInt32();

                    ListOfCharts.ChartList[index].SeriesLineType[0] = reader.ReadInt32();
                    ListOfCharts.ChartList[index].SeriesLineType[1] = reader.ReadInt32();
                    ListOfCharts.ChartList[index].SeriesLineType[2] = reader.ReadInt32();
                    ListOfCharts.ChartList[index].SeriesLineType[3] = reader.ReadInt32();

                    // The conditional-plot settings are grouped by series: low limit, column
                    // number, high limit and legend text, for each of the four series.
                    ListOfCharts.ChartList[index].SeriesPlotLow[0] = reader.ReadString();
                    ListOfCharts.ChartList[index].SeriesPlotColumnNo[0] = reader.ReadInt32();
                    ListOfCharts.ChartList[index].SeriesPlotHigh[0] = reader.ReadString();
                    ListOfCharts.ChartList[index].SeriesPlotLegend[0] = reader.ReadString();

                    ListOfCharts.ChartList[index].SeriesPlotLow[1] = reader.ReadString();
                    ListOfCharts.ChartList[index].SeriesPlotColumnNo[1] = reader.ReadInt32();
                    ListOfCharts.ChartList[index].SeriesPlotHigh[1] = reader.ReadString();
                    ListOfCharts.ChartList[index].SeriesPlotLegend[1] = reader.ReadString();

                    ListOfCharts.ChartList[index].SeriesPlotLow[2] = reader.ReadString();
                    ListOfCharts.ChartList[index].SeriesPlotColumnNo[2] = reader.ReadInt32();
                    ListOfCharts.ChartList[index].SeriesPlotHigh[2] = reader.ReadString();
                    ListOfCharts.ChartList[index].SeriesPlotLegend[2] = reader.ReadString();

                    ListOfCharts.ChartList[index].SeriesPlotLow[3] = reader.ReadString();
                    ListOfCharts.ChartList[index].SeriesPlotColumnNo[3] = reader.ReadInt32();
                    ListOfCharts.ChartList[index].SeriesPlotHigh[3] = reader.ReadString();
                    ListOfCharts.ChartList[index].SeriesPlotLegend[3] = reader.ReadString();

                    // Axis limits are kept as strings, so an empty value can be stored.
                    ListOfCharts.ChartList[index].AxisXmin = reader.ReadString();
                    ListOfCharts.ChartList[index].AxisXmax = reader.ReadString();
                    ListOfCharts.ChartList[index].AxisY1min = reader.ReadString();
                    ListOfCharts.ChartList[index].AxisY1max = reader.ReadString();
                    ListOfCharts.ChartList[index].AxisY2min = reader.ReadString();
                    ListOfCharts.ChartList[index].AxisY2max = reader.ReadString();

                    // Files from 2.2 carry moving-average settings for series 0 only. An empty
                    // point count becomes 2 before conversion, and non-numeric text throws a
                    // FormatException.
                    if (version >= 2.2)
                    {
                        ListOfCharts.ChartList[index].CalculateMovingAverageSeries[0] = reader.ReadBoolean();
                        LogFilename = reader.ReadString();
                        if (String.IsNullOrEmpty(LogFilename)) LogFilename = "2";
                        ListOfCharts.ChartList[index].MovingAveragePointsSeries[0] = Convert.ToInt32(LogFilename);
                    }
                    // From 2.21, each series has a calculate flag, a point count that defaults to
                    // 2 when empty, and a show-both flag. Series 0 has only the show-both flag
                    // here, because its other two values were read above.
                    if (version >= 2.21)
                    {
                        ListOfCharts.ChartList[index].ShowBothSeriesandMA[0] = reader.ReadBoolean();

                        ListOfCharts.ChartList[index].CalculateMovingAverageSeries[1] = reader.ReadBoolean();
                        LogFilename = reader.ReadString();
                        if (String.IsNullOrEmpty(LogFilename)) LogFilename = "2";
                        ListOfCharts.ChartList[index].MovingAveragePointsSeries[1] = Convert.ToInt32(LogFilename);
                        ListOfCharts.ChartList[index].ShowBothSeriesandMA[1] = reader.ReadBoolean();

                        ListOfCharts.ChartList[index].CalculateMovingAverageSeries[2] = reader.ReadBoolean();
                        LogFilename = reader.ReadString();
                        if (String.IsNullOrEmpty(LogFilename)) LogFilename = "2";
                        ListOfCharts.ChartList[index].MovingAveragePointsSeries[2] = Convert.ToInt32(LogFilename);
                        ListOfCharts.ChartList[index].ShowBothSeriesandMA[2] = reader.ReadBoolean();

                        ListOfCharts.ChartList[index].CalculateMovingAverageSeries[3] = reader.ReadBoolean();
                        LogFilename = reader.ReadString();
                        if (String.IsNullOrEmpty(LogFilename)) LogFilename = "2";
                        ListOfCharts.ChartList[index].MovingAveragePointsSeries[3] = Convert.ToInt32(LogFilename);
                        ListOfCharts.ChartList[index].ShowBothSeriesandMA[3] = reader.ReadBoolean();

                        // Point counts above 10000 are reduced to 10000. This clamp runs only for
                        // files from 2.21 on.
                        if (ListOfCharts.ChartList[index].MovingAveragePointsSeries[0] > 10000) ListOfCharts.ChartList[index].MovingAveragePointsSeries[0] = 10000;
                        if (ListOfCharts.ChartList[index].MovingAveragePointsSeries[1] > 10000) ListOfCharts.ChartList[index].MovingAveragePointsSeries[1] = 10000;
                        if (ListOfCharts.ChartList[index].MovingAveragePointsSeries[2] > 10000) ListOfCharts.ChartList[index].MovingAveragePointsSeries[2] = 10000;
                        if (ListOfCharts.ChartList[index].MovingAveragePointsSeries[3] > 10000) ListOfCharts.ChartList[index].MovingAveragePointsSeries[3] = 10000;
                    }

                    // Files from 3.1 add a single-colour flag and a colour column per series, the
                    // values edited by the conditional-plot dialog.
                    if (version >= 3.1)
                    {
                        ListOfCharts.ChartList[index].SeriesPlotSingleColor[0] = reader.ReadBoolean();
                        ListOfCharts.ChartList[index].SeriesPlotSingleColor[1] = reader.ReadBoolean();
                        ListOfCharts.ChartList[index].SeriesPlotSingleColor[2] = reader.ReadBoolean();
                        ListOfCharts.ChartList[index].SeriesPlotSingleColor[3] = reader.ReadBoolean();

                        ListOfCharts.ChartList[index].SeriesPlotColumnForColor[0] = reader.ReadInt32();
                        ListOfCharts.ChartList[index].SeriesPlotColumnForColor[1] = reader.ReadInt32();
                        ListOfCharts.ChartList[index].SeriesPlotColumnForColor[2] = reader.ReadInt32();
                        ListOfCharts.ChartList[index].SeriesPlotColumnForColor[3] = reader.ReadInt32();
                    }
                }

                // These two contour filenames sit after the chart records only when there is at
                // least one chart. For 3.1 files they are read again further on, and the later
                // values replace these.
                if (version >= 2.1)
                {
                    Project.ContourFilename2 = reader.ReadString();
                    label10.Text = ShrinkPathName(Project.ContourFilename2, Form1.MaxPathDatafile);
                    Project.ContourFilename3 = reader.ReadString();
                    label14.Text = ShrinkPathName(Project.ContourFilename3, Form1.MaxPathDatafile);
                }

                if (version >= 3.0)
                {
                    // The stored count includes the first log file, which was already read near
                    // the top. The loop reads count - 1 names: a count of 3 gives 2 reads, and 0
                    // or 1 gives none.
                    int count = reader.ReadInt32();
                    if (count >= 2)
                    {
                        for (int index = 1; index <= count - 1; index++)        // Store log file names
                        {
                            LogFilename = reader.ReadString();
                            // In 3.1 files these names are read only to advance the stream. The
                            // copy in the 3.1 block further on is the one that gets stored.
                            if (version < 3.1) Project.ListOfLogFilenames.Add(LogFilename);
                        }
                    }
                    int lineCount = reader.ReadInt32();
                    if (lineCount >= 2)
                    {
                        for (int index = 1; index <= lineCount - 1; index++)
                        {
                            int number = reader.ReadInt32();
                            if (version < 3.1) Project.ListOfNumberOfLinesInLogFile.Add(number);
                        }
                    }
                    Project.DateTimeString2 = reader.ReadString();
                }
                // Selecting chart 0 and calling the selection handler directly fills the chart
                // controls from the first loaded chart.
                if (ListOfCharts.ChartList.Count > 0)
                {
                    EnableChartData(true);
                    comboBox2.SelectedIndex = 0;
                    comboBox2_SelectedIndexChanged(sender, e);
                }
                ShowProjectData();
            }

            // File version 3.1 onwards
            if (version >= 3.1)
            {
                // For 3.1 files this block follows the chart section whether or not any charts
                // exist, and it sets the values that are kept.
                Project.ContourFilename2 = reader.ReadString();
                label10.Text = ShrinkPathName(Project.ContourFilename2, Form1.MaxPathDatafile);
                Project.ContourFilename3 = reader.ReadString();
                label14.Text = ShrinkPathName(Project.ContourFilename3, Form1.MaxPathDatafile);

                // Same counting rule as the earlier list: the first entry was read at the top, so
                // count1 - 1 further names follow.
                int count1 = reader.ReadInt32();
                if (count1 >= 2)
                {
                    for (int index = 1; index <= count1 - 1; index++)        // Store log file names
                    {
                        LogFilename = reader.ReadString();
                        Project.ListOfLogFilenames.Add(LogFilename);
                    }
                }
                int lineCount1 = reader.ReadInt32();
                if (lineCount1 >= 2)
                {
                    for (int index = 1; index <= lineCount1 - 1; index++)
                    {
                        int number = reader.ReadInt32();
                        Project.ListOfNumberOfLinesInLogFile.Add(number);
                    }
                }
                Project.DateTimeString2= reader.ReadString();

                // SystemData
                Project.SurveyFile1 = reader.ReadString();
                // Survey filenames, the easting, northing and depth column indices, and processing
                // flags follow in this fixed order.
                Project.SurveyFile2 = reader.ReadString();

                Project.EastingColumn = reader.ReadInt32();
                Project.NorthingColumn = reader.ReadInt32();
                Project.DepthColumn = reader.ReadInt32();
                Project.Seabed1FileNegativeDepth = reader.ReadBoolean();
                Project.Seabed2FileNegativeDepth = reader.ReadBoolean();
                Project.ExportTriangulationData = reader.ReadBoolean();
                Project.RunPCTDuringProcessing = reader.ReadBoolean();
                // Files at 3.1 or lower with a sub-version below 4 always load with
                // RunPCTDuringProcessing off, whatever they stored. For example, 3.1 sub-version 3
                // gives false, while 3.1 sub-version 4 keeps the stored value.
                if( version <= 3.1 && subVersion < 4 )  Project.RunPCTDuringProcessing = false;
                Project.GenerateProximityDataFile = reader.ReadBoolean();
                Project.ReplaceUserNameInFilename = reader.ReadBoolean();

                ShowProjectData();
            }

            // The final value 101 matches the maximum set before reading.
            toolStripProgressBar1.Value = 101;
            toolStripProgressBar1.Value = Form1.MaxColumns;
            toolStripProgressBar1.Visible = false;
            // An exception during reading still closes the stream, through its using declaration.
            inputStream.Close();
            // Closing the reader also closes the underlying stream.
            reader.Close();

            // After reading, the paths are rewritten through Project.UpdateUserNameInPath only
            // when the file asked for it and MasterMode is set. All log filenames, the three
            // contour files and both survey files are covered.
            if (Project.ReplaceUserNameInFilename && MasterMode)
            {
                for (int index = 0; index <= Project.ListOfLogFilenames.Count - 1; index++)
                {
                    Project.ListOfLogFilenames[index] = Project.UpdateUserNameInPath(Project.ListOfLogFilenames[index]);
                }
                Project.ContourFilename1 = Project.UpdateUserNameInPath(Project.ContourFilename1);
                Project.ContourFilename2 = Project.UpdateUserNameInPath(Project.ContourFilename2);
                Project.ContourFilename3 = Project.UpdateUserNameInPath(Project.ContourFilename3);
                Project.SurveyFile1 = Project.UpdateUserNameInPath(Project.SurveyFile1);
                Project.SurveyFile2 = Project.UpdateUserNameInPath(Project.SurveyFile2);
            }
        }

        /// <summary>
        /// Replaces the project's log file list with the files picked in a multi-select dialog. The
        /// names and line counts are added in pairs, so ListOfLogFilenames and
        /// ListOfNumberOfLinesInLogFile stay the same length and each line count sits at the same
        /// index as its name.
        /// </summary>
        private void DatafileButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileOpen = new OpenFileDialog();

            FileOpen.Title = "Open Logfile";
            FileOpen.Filter = "LOG files|*.log|All files|*.*|csv files|*.csv*";
            // FilterIndex is 1-based, so 2 preselects All files.
            FileOpen.FilterIndex = 2;
            FileOpen.Multiselect = true;

            if (FileOpen.ShowDialog() == DialogResult.OK)
            {
                // Both lists are cleared only after the dialog is confirmed. Cancelling keeps the
                // previous selection.
                Project.ListOfLogFilenames.Clear();     // Clear all previous names
                Project.ListOfNumberOfLinesInLogFile.Clear();

                string dummy = "";

                foreach (string fname in FileOpen.FileNames)
                {
                    // A file is added only if it exists and Project.CheckIfFileIsAccessible
                    // accepts it. Other files are just reported in the summary message.
                    if (File.Exists(fname) && Project.CheckIfFileIsAccessible(fname))
                    {
                        Project.ListOfLogFilenames.Add(fname);
                        Project.ListOfNumberOfLinesInLogFile.Add(Project.GetNumberOfLines(fname));
                        // The message uses the last entries of both lists, which are the pair just
                        // added.
                        dummy = dummy + "File found: \"" + Path.GetFileName(Project.ListOfLogFilenames[Project.ListOfLogFilenames.Count - 1]) + "\" contains " + Project.ListOfNumberOfLinesInLogFile[Project.ListOfNumberOfLinesInLogFile.Count - 1].ToString() + " lines.\n";
                        ShowProjectData();
                    }
                    else
                    {
                        dummy = dummy + "File: \"" + Path.GetFileName(fname) + " not found or is locked by another process or program.\n";
                    }
                }
                // One summary box lists every chosen file. The project is then marked modified and
                // unprocessed, even when no file could be added.
                MessageBox.Show(dummy, "Logfiles for Batch Run", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                isModified = true;
                isDataProcessed = false;
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void printMenuItem_Click(object sender, EventArgs e)
        {
            // Tab 0 holds no chart. Each later tab shows one chart, so the chart index is the tab
            // index minus one.
            if (tabControl1.SelectedIndex == 0)
            {
                MessageBox.Show("Printing only available for charts. Open chart tabsheet for printing.", "Error", MessageBoxButtons.OK);
            }
            else
            {
                Chart chart;
                int index = tabControl1.SelectedIndex - 1;
                chart = GetChartObjectReference(index);
                PrintDialog printDialog = new PrintDialog();
                printDialog.Document = chart.Printing.PrintDocument;
                // Landscape is set on the chart's print document before the dialog opens, so the
                // dialog starts with that orientation.
                printDialog.Document.DefaultPageSettings.Landscape = true;
                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    System.Drawing.Printing.PrinterSettings settings = printDialog.PrinterSettings;
                    // StandardPrintController prints without the status dialog that the default
                    // controller shows.
                    printDialog.Document.PrintController = new System.Drawing.Printing.StandardPrintController();
                    printDialog.Document.Print();
                }
                // The print document is disposed whether the user printed or cancelled.
                chart.Printing.PrintDocument.Dispose();
            }
        }

        /// <summary>
        /// Edits the conditional-plot settings of series 0 to 3 of the chart selected in comboBox2.
        /// It returns at once when no chart is selected. The dialog is filled with all column names
        /// in ColumnList order and with the series' current values. After OK, a change to any of
        /// the six values sets isModified, but isDataProcessed is left as it is.
        /// </summary>
        private void PlotConditionStartDialog(int series)
        {
            if (comboBox2.SelectedIndex < 0) return;
            DlgConditionalPlot frmConditionalPlot = new DlgConditionalPlot();
            for (int index = 0; index <= ListOfColumns.ColumnList.Count - 1; index++)        // Store field names
            {
                frmConditionalPlot.FillComboBox = (ListOfColumns.ColumnList[index].Name);
            }
            // The label counts series from 1, so series 0 is shown as Series 1.
            frmConditionalPlot.Series = ("Series " + (series + 1).ToString());
            frmConditionalPlot.Low =  (ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPlotLow[series]);
            frmConditionalPlot.ColumnNo = (ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPlotColumnNo[series]);
            frmConditionalPlot.High = (ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPlotHigh[series]);
            frmConditionalPlot.LegendText = ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPlotLegend[series];
            frmConditionalPlot.SingleColor = ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPlotSingleColor[series];
            frmConditionalPlot.ColumnForColor = ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPlotColumnForColor[series];


            if (frmConditionalPlot.ShowDialog()== DialogResult.OK)
            {
                string newLow = frmConditionalPlot.Low;
                int newColumnNo = frmConditionalPlot.ColumnNo;
                string newHigh = frmConditionalPlot.High;
                string newLegendText = frmConditionalPlot.LegendText;
                bool newSingleColor = frmConditionalPlot.SingleColor;
                int newColumnForColor = frmConditionalPlot.ColumnForColor;

                // Each new value is compared with the stored one before being written back. The
                // write-back itself happens whether anything changed or not.
                if (ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPlotLow[series] != newLow) isModified = true;
                if (ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPlotColumnNo[series] != newColumnNo) isModified = true;
                if (ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPlotHigh[series] != newHigh) isModified = true;
                if (ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPlotLegend[series] != newLegendText) isModified = true;
                if (ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPlotSingleColor[series] != newSingleColor) isModified = true;
                if (ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPlotColumnForColor[series] != newColumnForColor) isModified = true;

                ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPlotLow[series] = newLow;
                ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPlotColumnNo[series] = newColumnNo;
                ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPlotHigh[series] = newHigh;
                ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPlotLegend[series] = newLegendText;
                ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPlotSingleColor[series] = newSingleColor;
                ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPlotColumnForColor[series] = newColumnForColor;
            }
        }

        private void Series1ConditionButton_Click(object sender, EventArgs e)
        {
            // The four condition buttons share PlotConditionStartDialog and differ only in the
            // zero-based series index.
            PlotConditionStartDialog(0);
        }

        private void Series2ConditionButton_Click(object sender, EventArgs e)
        {
            PlotConditionStartDialog(1);
        }

        private void Series3ConditionButton_Click(object sender, EventArgs e)
        {
            PlotConditionStartDialog(2);
        }

        private void Series4ConditionButton_Click(object sender, EventArgs e)
        {
            PlotConditionStartDialog(3);
        }
        private void clearSeries1_Click(object sender, EventArgs e)
        {
            // Setting SelectedIndex to -1 clears the column selection of the matching series combo
            // box, comboBox6 to comboBox9 for series 1 to 4.
            comboBox6.SelectedIndex = -1;
        }

        private void clearSeries2_Click(object sender, EventArgs e)
        {
            comboBox7.SelectedIndex = -1;
        }

        private void clearSeries3_Click(object sender, EventArgs e)
        {
            comboBox8.SelectedIndex = -1;
        }

        private void clearSeries4_Click(object sender, EventArgs e)
        {
            comboBox9.SelectedIndex = -1;
        }

        /// <summary>
        /// Edits the options of the column selected in comboBox1 in a dialog that the using
        /// declaration disposes when the method exits, including the early return. With no column
        /// selected, nothing else happens.
        /// </summary>
        private void columnOptionsButton_Click(object sender, EventArgs e)
        {
            using DlgColumnOptions frmColumnOptions = new DlgColumnOptions();
            int index = comboBox1.SelectedIndex;

            if (index < 0) return;

            // The label is 1-based: index 0 is shown as Column 1.
            frmColumnOptions.Column = ("Column " + (index + 1).ToString());
            frmColumnOptions.DataTypeWarning = ListOfColumns.ColumnList[index].DataTypeWarning;
            frmColumnOptions.FlagIdenticalValues = ListOfColumns.ColumnList[index].FlagIdenticalValues;
            frmColumnOptions.FlagMinimum = ListOfColumns.ColumnList[index].FlagMinimum;
            frmColumnOptions.FlagMaximum = ListOfColumns.ColumnList[index].FlagMaximum;
            frmColumnOptions.FlagStepMinimum = ListOfColumns.ColumnList[index].FlagStepMinimum;
            frmColumnOptions.FlagStepMaximum = ListOfColumns.ColumnList[index].FlagStepMaximum;
            frmColumnOptions.GenerateStatistics = ListOfColumns.ColumnList[index].GenerateStatistics;
            frmColumnOptions.Multiplication = ListOfColumns.ColumnList[index].Multiplication;
            frmColumnOptions.Offset = ListOfColumns.ColumnList[index].Offset;

            if (frmColumnOptions.ShowDialog()== DialogResult.OK)
            {
                bool newDataTypeWarning = frmColumnOptions.DataTypeWarning;
                bool newFlagIdenticalValues = frmColumnOptions.FlagIdenticalValues;
                bool newGenerateStatistics = frmColumnOptions.GenerateStatistics;
                string newFlagMinimum = frmColumnOptions.FlagMinimum;
                string newFlagMaximum = frmColumnOptions.FlagMaximum;
                string newFlagStepMinimum = frmColumnOptions.FlagStepMinimum;
                string newFlagStepMaximum = frmColumnOptions.FlagStepMaximum;
                string newMultiplication = frmColumnOptions.Multiplication;
                string newOffset = frmColumnOptions.Offset;

                // Each option that differs from the stored value sets isModified and also clears
                // isDataProcessed.
                if (ListOfColumns.ColumnList[index].DataTypeWarning != newDataTypeWarning)
                {
                    isModified = true;
                    isDataProcessed = false;
                }
                if (ListOfColumns.ColumnList[index].FlagIdenticalValues != newFlagIdenticalValues)
                {
                    isModified = true;
                    isDataProcessed = false;
                }
                if (ListOfColumns.ColumnList[index].GenerateStatistics != newGenerateStatistics)
                {
                    isModified = true;
                    isDataProcessed = false;
                }
                if (ListOfColumns.ColumnList[index].FlagMinimum != newFlagMinimum)
                {
                    isModified = true;
                    isDataProcessed = false;
                }
                if (ListOfColumns.ColumnList[index].FlagMaximum != newFlagMaximum)
                {
                    isModified = true;
                    isDataProcessed = false;
                }
                if (ListOfColumns.ColumnList[index].FlagStepMinimum != newFlagStepMinimum)
                {
                    isModified = true;
                    isDataProcessed = false;
                }
                if (ListOfColumns.ColumnList[index].FlagStepMaximum != newFlagStepMaximum)
                {
                    isModified = true;
                    isDataProcessed = false;
                }
                if (ListOfColumns.ColumnList[index].Multiplication != newMultiplication)
                {
                    isModified = true; 
                    isDataProcessed = false;
                }
                if (ListOfColumns.ColumnList[index].Offset != newOffset)
                {
                    isModified = true;
                    isDataProcessed = false;
                }

                // All nine values are written back after the comparisons, so unchanged values are
                // simply rewritten with the same content.
                ListOfColumns.ColumnList[index].DataTypeWarning = newDataTypeWarning;
                ListOfColumns.ColumnList[index].FlagIdenticalValues = newFlagIdenticalValues;
                ListOfColumns.ColumnList[index].GenerateStatistics = newGenerateStatistics;
                ListOfColumns.ColumnList[index].FlagMinimum = newFlagMinimum;
                ListOfColumns.ColumnList[index].FlagMaximum = newFlagMaximum;
                ListOfColumns.ColumnList[index].FlagStepMinimum = newFlagStepMinimum;
                ListOfColumns.ColumnList[index].FlagStepMaximum = newFlagStepMaximum;
                ListOfColumns.ColumnList[index].Multiplication = newMultiplication;
                ListOfColumns.ColumnList[index].Offset = newOffset;
            }
        }
    }
}

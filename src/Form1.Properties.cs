/*
 * Saves and loads the program's project file as one flat binary record: a header with program name
 * and version, then the project settings, then a counted list of column definitions and a counted
 * list of chart definitions. WriteEVSABEXFile writes every field with BinaryWriter.
 * ReadEVSABEXFile reads only the header and closes the file, then uses the name and version to
 * choose a reader for the older layouts or ReadEVSABEXFileFromVersion32. That reader reopens the
 * file and fills Project, ListOfColumns, ListOfCharts and the combo boxes. The file has no field
 * names or markers, so only the order and type of the write and read calls fix where each value
 * sits, and the two methods must change together. Both methods move toolStripProgressBar1 while
 * they work and hide it when they finish.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


namespace EVSABEX
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The trailing space is part of the match. ReadEVSABEXFile joins the stored name directly
        /// to the version text, which gives "Equipment Performance Review 3.2" for a current file.
        /// </summary>
        public const string ProgramName = "Equipment Performance Review ";
        /// <summary>
        /// Written to the file as an 8-byte double and turned back into text as "3.2" when a file
        /// is checked. If this value changes, ReadEVSABEXFile needs a matching accepted string, or
        /// files written with the new value are refused.
        /// </summary>
        public const double ProgramVersion = 3.20;
        /// <summary>
        /// Also sets the scale of toolStripProgressBar1. The writer sets its Maximum to MaxColumns
        /// + 1, and both methods finish with the value at 101 and then MaxColumns.
        /// </summary>
        public const int MaxColumns = 100;
        /// <summary>
        /// In this code it serves only as the progress value (20) for the start of the column
        /// section. The chart section starts at 60.
        /// </summary>
        public const int MaxCharts = 20;

        #region "Fields"

        #endregion "Fields"


        /// <summary>
        /// Set to index 0, with its change handler run, once charts have been read from a file.
        /// </summary>
        private ComboBox comboBox2;
        /// <summary>
        /// comboBox5 to comboBox9, together with comboBox1, each receive the name of column i as
        /// item i while a file is read. Each needs an item at every column index the file holds.
        /// </summary>
        private ComboBox comboBox9;
        private ComboBox comboBox8;
        private ComboBox comboBox7;
        private ComboBox comboBox6;
        private ComboBox comboBox5;
        /// <summary>
        /// Shown during save and load and hidden when either finishes. Its Value must stay between
        /// Minimum and Maximum, or the setter throws.
        /// </summary>
        private ToolStripProgressBar toolStripProgressBar1;
        /// <summary>
        /// Checked together with Project.ReplaceUserNameInFilename after a file is loaded. Stored
        /// paths are rewritten only when both are true.
        /// </summary>
        public bool MasterMode;


        /// <summary>
        /// Saves the project, column and chart settings to Project.ScriptFilename, replacing any
        /// existing file. The field order and types here define the current file layout and must
        /// stay in step with ReadEVSABEXFileFromVersion32.
        /// </summary>
        private void WriteEVSABEXFile()
        {
            //Change status bar to incremental bar
            toolStripProgressBar1.Minimum = 0;
            // Maximum is 101, so the closing step that sets the value to 101 stays in range.
            toolStripProgressBar1.Maximum = MaxColumns + 1;
            toolStripProgressBar1.Visible = true;

            //Open .EVSABEX file
            FileStream output = new FileStream(Project.ScriptFilename, FileMode.Create);
            // FileMode.Create replaces any file of this name, so the old contents are gone as soon
            // as this line runs.
            BinaryWriter writer = new BinaryWriter(output);

            //Write program version
            writer.Write(ProgramName);
            // Name and version form the header that ReadEVSABEXFile checks. Next comes an Int32 2,
            // which the current reader reads and discards.
            writer.Write(ProgramVersion);

            //Write Project data
            writer.Write(2);
            writer.Write(Project.Name);
            // Each list is stored as an Int32 count followed by that many items, and the reader
            // uses the count to know how many to take. An empty list is written as just a 0.
            writer.Write(Project.ListOfLogFilenames.Count());
            if (Project.ListOfLogFilenames.Count() > 0)
            {
                for (int i = 0; i <= Project.ListOfLogFilenames.Count() - 1; i++)
                {
                    // BinaryWriter prefixes each string with its length, so paths of any length
                    // read back whole.
                    writer.Write(Project.ListOfLogFilenames[i]);
                }
            }
            writer.Write(Project.ListOfNumberOfLinesInLogFile.Count());
            if (Project.ListOfNumberOfLinesInLogFile.Count() > 0)
            {
                for (int i = 0; i <= Project.ListOfNumberOfLinesInLogFile.Count() - 1; i++)
                {
                    // The reader takes each entry back with ReadInt32, so these values must stay
                    // 4-byte ints.
                    writer.Write(Project.ListOfNumberOfLinesInLogFile[i]);
                }
            }
            // The remaining Project settings follow in a fixed order. Each one must be read with
            // the same type (string, bool or int) at the same place in
            // ReadEVSABEXFileFromVersion32.
            writer.Write(Project.ContourFilename1);
            writer.Write(Project.ContourFilename2);
            writer.Write(Project.ContourFilename3);
            writer.Write(Project.LabelsFilename);
            writer.Write(Project.RunPCTDuringProcessing);
            writer.Write(Project.SurveyFile1);
            writer.Write(Project.SurveyFile2);
            writer.Write(Project.StayOnThisPage);
            writer.Write(Project.DefaultChart);
            writer.Write(Project.SkipLines);
            // The separator is saved as a word, not as the char. The reader maps "Comma", "Space"
            // and "Tab" back to ',', ' ' and '\t'.
            if (Project.Separator == ',')
            {
                writer.Write("Comma");
            }
            if (Project.Separator == ' ')
            {
                writer.Write("Space");
            }
            if (Project.Separator == '\t')
            {
                writer.Write("Tab");
            }
            writer.Write(Project.DateTimeString1);
            writer.Write(Project.DateTimeString2);
            writer.Write(Project.ReplaceUserNameInFilename);
            writer.Write(Project.EastingColumn);
            writer.Write(Project.NorthingColumn);
            writer.Write(Project.DepthColumn);
            writer.Write(Project.Seabed1FileNegativeDepth);
            writer.Write(Project.Seabed2FileNegativeDepth);
            writer.Write(Project.ExportTriangulationData);
            writer.Write(Project.GenerateProximityDataFile);
            //Write Column data
            toolStripProgressBar1.Value = 1 + MaxCharts;
            toolStripProgressBar1.Value = MaxCharts;
            int NoOfCols;

            // The column count comes first, then eleven fields per column in the order below.
            NoOfCols = ListOfColumns.ColumnList.Count;
            writer.Write(NoOfCols);
            if (NoOfCols > 0)
            {
                for (int i = 0; i <= NoOfCols - 1; i++)
                {
                    toolStripProgressBar1.Value = MaxCharts + (40 * (i / NoOfCols)) + 1;
                    toolStripProgressBar1.Value = MaxCharts + (40 * (i / NoOfCols));

                    // Multiplication, Offset and the four Flag limits are stored as text, not
                    // numbers. The reader takes them back with ReadString.
                    writer.Write(ListOfColumns.ColumnList[i].Name);
                    writer.Write(ListOfColumns.ColumnList[i].DataType);
                    writer.Write(ListOfColumns.ColumnList[i].Multiplication);
                    writer.Write(ListOfColumns.ColumnList[i].Offset);
                    writer.Write(ListOfColumns.ColumnList[i].DataTypeWarning);
                    writer.Write(ListOfColumns.ColumnList[i].FlagIdenticalValues);
                    writer.Write(ListOfColumns.ColumnList[i].GenerateStatistics);
                    writer.Write(ListOfColumns.ColumnList[i].FlagMinimum);
                    writer.Write(ListOfColumns.ColumnList[i].FlagMaximum);
                    writer.Write(ListOfColumns.ColumnList[i].FlagStepMinimum);
                    writer.Write(ListOfColumns.ColumnList[i].FlagStepMaximum);
                }
            }
            //Write Chart data
            writer.Write(ListOfCharts.ChartList.Count);
            // Each chart writes its single settings and then entries 0 to 3 from each per-series
            // array. Every one of those arrays needs at least four elements, or the indexer
            // throws.
            if (ListOfCharts.ChartList.Count() > 0)
            {
                for (int i = 0; i <= ListOfCharts.ChartList.Count - 1; i++)
                {
                    toolStripProgressBar1.Value = 60 + (40 * (i / ListOfCharts.ChartList.Count())) + 1;
                    toolStripProgressBar1.Value = 60 + (40 * (i / ListOfCharts.ChartList.Count()));

                    writer.Write(ListOfCharts.ChartList[i].Title);
                    writer.Write(ListOfCharts.ChartList[i].XaxisTitle);
                    writer.Write(ListOfCharts.ChartList[i].PrimaryYaxisTitle);
                    writer.Write(ListOfCharts.ChartList[i].SecondaryYaxisTitle);
                    writer.Write(ListOfCharts.ChartList[i].FootNote);
                    writer.Write(ListOfCharts.ChartList[i].ShowLegend);
                    writer.Write(ListOfCharts.ChartList[i].IgnoreZeroValues);
                    writer.Write(ListOfCharts.ChartList[i].SortXValues);
                    writer.Write(ListOfCharts.ChartList[i].ShowMinorGridLines);
                    writer.Write(ListOfCharts.ChartList[i].ShowDateTimeinTitle);
                    writer.Write(ListOfCharts.ChartList[i].ShowContour);
                    writer.Write(ListOfCharts.ChartList[i].ShowLabelsFile);
                    writer.Write(ListOfCharts.ChartList[i].UseFileLine);
                    writer.Write(ListOfCharts.ChartList[i].XaxisColumnNo);
                    // SeriesColumnNo, SeriesPrimaryYaxis and SeriesLineType are each written as a
                    // block of four, series 0 to 3.
                    writer.Write(ListOfCharts.ChartList[i].SeriesColumnNo[0]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesColumnNo[1]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesColumnNo[2]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesColumnNo[3]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPrimaryYaxis[0]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPrimaryYaxis[1]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPrimaryYaxis[2]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPrimaryYaxis[3]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesLineType[0]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesLineType[1]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesLineType[2]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesLineType[3]);
                    // From here the order switches to per series: low, column number, high and
                    // legend for series 0, then the same four for series 1, 2 and 3. The reader
                    // follows the same interleaving.
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotLow[0]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotColumnNo[0]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotHigh[0]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotLegend[0]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotLow[1]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotColumnNo[1]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotHigh[1]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotLegend[1]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotLow[2]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotColumnNo[2]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotHigh[2]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotLegend[2]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotLow[3]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotColumnNo[3]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotHigh[3]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotLegend[3]);
                    // Axis limits are stored as text in the order X, primary Y, secondary Y, with
                    // min before max.
                    writer.Write(ListOfCharts.ChartList[i].AxisXmin);
                    writer.Write(ListOfCharts.ChartList[i].AxisXmax);
                    writer.Write(ListOfCharts.ChartList[i].AxisY1min);
                    writer.Write(ListOfCharts.ChartList[i].AxisY1max);
                    writer.Write(ListOfCharts.ChartList[i].AxisY2min);
                    writer.Write(ListOfCharts.ChartList[i].AxisY2max);
                    // Moving-average settings are grouped per series: the on/off flag, the point
                    // count, then the show-both flag.
                    writer.Write(ListOfCharts.ChartList[i].CalculateMovingAverageSeries[0]);
                    writer.Write(ListOfCharts.ChartList[i].MovingAveragePointsSeries[0]);
                    writer.Write(ListOfCharts.ChartList[i].ShowBothSeriesandMA[0]);
                    writer.Write(ListOfCharts.ChartList[i].CalculateMovingAverageSeries[1]);
                    writer.Write(ListOfCharts.ChartList[i].MovingAveragePointsSeries[1]);
                    writer.Write(ListOfCharts.ChartList[i].ShowBothSeriesandMA[1]);
                    writer.Write(ListOfCharts.ChartList[i].CalculateMovingAverageSeries[2]);
                    writer.Write(ListOfCharts.ChartList[i].MovingAveragePointsSeries[2]);
                    writer.Write(ListOfCharts.ChartList[i].ShowBothSeriesandMA[2]);
                    writer.Write(ListOfCharts.ChartList[i].CalculateMovingAverageSeries[3]);
                    writer.Write(ListOfCharts.ChartList[i].MovingAveragePointsSeries[3]);
                    writer.Write(ListOfCharts.ChartList[i].ShowBothSeriesandMA[3]);
                    // Colour settings go back to blocks of four: all four SingleColor flags first,
                    // then all four ColumnForColor values.
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotSingleColor[0]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotSingleColor[1]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotSingleColor[2]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotSingleColor[3]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotColumnForColor[0]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotColumnForColor[1]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotColumnForColor[2]);
                    writer.Write(ListOfCharts.ChartList[i].SeriesPlotColumnForColor[3]);
                }
            }
            //Close binary file
            output.Close();
            writer.Close();

            //Restore status bar
            toolStripProgressBar1.Value = 101;
            // Ends at 101 and then MaxColumns, using the same step-past pattern, before the bar is
            // hidden.
            toolStripProgressBar1.Value = MaxColumns;
            toolStripProgressBar1.Visible = false;
        }

        /// <summary>
        /// Event handler that reads only the header and then picks a reader by file version. It
        /// passes sender and e on unchanged, and ReadEVSABEXFileFromVersion32 hands them to
        /// comboBox2_SelectedIndexChanged.
        /// </summary>
        private void ReadEVSABEXFile(object sender, EventArgs e)
        {
            //Check that it the beginning of a file is the program ID string and program version number
            using FileStream input = new FileStream(Project.ScriptFilename, FileMode.Open);
            // Only the header is read here and the file is closed again. The chosen reader opens
            // the file anew and starts from the first byte.
            BinaryReader reader = new BinaryReader(input);
            double FileVersion = 0;
            string ProgramID = "";
            // ReadString takes the length-prefixed name, then ReadDouble takes the 8-byte version,
            // matching the first two writes in WriteEVSABEXFile.
            ProgramID = reader.ReadString();
            FileVersion = reader.ReadDouble();
            input.Close();
            reader.Close();

            // Set before dispatch so that Project carries the file's version whichever reader
            // runs.
            Project.FileVersion = FileVersion;

            // The double is turned back into text for the comparison. 3.20 prints as "3.2" and 3.0
            // prints as "3", which is why the accepted list holds "Equipment Performance Review 3"
            // with no decimal.
            var ProgVersion = FileVersion.ToString();
            // In a culture whose decimal separator is a comma, 3.2 prints as "3,2". Swapping the
            // comma for "." keeps the string comparison the same under any regional setting.
            if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
            {
                ProgVersion = ProgVersion.Replace(",", ".");
            }
            // Versions below ProgramVersion go to the older-layout reader only if name and version
            // text match one of the accepted strings exactly. Any other older header gets the
            // error box, and nothing is loaded.
            if (FileVersion < ProgramVersion)
            {
                if ((ProgramID + ProgVersion).Equals("QACheck V2.0") | (ProgramID + ProgVersion).Equals("QACheck Beta V2.0") | (ProgramID + ProgVersion).Equals("Equipment Performance Review 1.1") | (ProgramID + ProgVersion).Equals("Equipment Performance Review 2.1") | (ProgramID + ProgVersion).Equals("Equipment Performance Review 2.2") | (ProgramID + ProgVersion).Equals("Equipment Performance Review 2.21") | (ProgramID + ProgVersion).Equals("Equipment Performance Review 2.22") | (ProgramID + ProgVersion).Equals("Equipment Performance Review 3") | (ProgramID + ProgVersion).Equals("Equipment Performance Review 3.1"))
                {
                    ReadEVSABEXFileUpToVersion31(sender, e);
                }
                else
                {
                    MessageBox.Show("This is not an Equipment Performance Review data file or this version is no longer supported.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                // At or above ProgramVersion, only an exact 3.2 header is accepted. A file stamped
                // with a higher number, such as 3.3, is refused rather than read with this layout.
                if ((ProgramID + ProgVersion).Equals("Equipment Performance Review 3.2"))
                {
                    ReadEVSABEXFileFromVersion32(sender, e);
                }
                else
                {
                    MessageBox.Show("This is not an Equipment Performance Review data file or this version is no longer supported.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Reads a file in the current layout. Every read must match WriteEVSABEXFile field for field,
        /// in the same order and the same type. BinaryWriter writes a string with a length prefix,
        /// a bool as 1 byte, an int as 4 bytes and a double as 8 bytes. One mismatched read shifts
        /// every later field.
        /// </summary>
        private void ReadEVSABEXFileFromVersion32(object sender, EventArgs e)
        {
            using FileStream input = new FileStream(Project.ScriptFilename, FileMode.Open);
            BinaryReader reader = new BinaryReader(input);

            int i;
            int LogNo;

            // Skips the header already checked in ReadEVSABEXFile: the program name string, the
            // version double, and the Int32 2 that WriteEVSABEXFile writes after them.
            reader.ReadString();
            reader.ReadDouble();
            reader.ReadInt32();
            Project.Name = reader.ReadString();
            // LogNo is the number of log filenames that follow in the file.
            LogNo = reader.ReadInt32();
            if (LogNo > 0)
            {
                for (int NoLevel = 0; NoLevel <= LogNo - 1; NoLevel++)
                {
                    // Adding an empty slot and then setting index NoLevel relies on the list
                    // starting empty, so that the new slot sits at index NoLevel.
                    Project.ListOfLogFilenames.Add("");
                    Project.ListOfLogFilenames[NoLevel] = reader.ReadString();
                }
            }
            int NoLinesListCount;

            // Line counts follow as their own counted list and are read as 4-byte ints in the
            // order they were written.
            NoLinesListCount = reader.ReadInt32();
            if (NoLinesListCount > 0)
            {
                for (int NoLevel = 0; NoLevel <= NoLinesListCount - 1; NoLevel++)
                {
                    int NoOfLines;

                    NoOfLines = reader.ReadInt32();
                    Project.ListOfNumberOfLinesInLogFile.Add(NoOfLines);
                }
            }
            Project.ContourFilename1 = reader.ReadString();
            Project.ContourFilename2 = reader.ReadString();
            Project.ContourFilename3 = reader.ReadString();
            Project.LabelsFilename = reader.ReadString();
            Project.RunPCTDuringProcessing = reader.ReadBoolean();
            Project.SurveyFile1 = reader.ReadString();
            Project.SurveyFile2 = reader.ReadString();
            Project.StayOnThisPage = reader.ReadBoolean();
            Project.DefaultChart = reader.ReadInt32();
            Project.SkipLines = reader.ReadInt32();
            var SeparatorChar = "";
            // The word written by WriteEVSABEXFile is turned back into a char. Any word other than
            // these three leaves Project.Separator as it was before the read.
            SeparatorChar = reader.ReadString();
            if (SeparatorChar.Equals("Comma"))
            {
                Project.Separator = ',';
            }
            if (SeparatorChar.Equals("Space"))
            {
                Project.Separator = ' ';
            }
            if (SeparatorChar.Equals("Tab"))
            {
                Project.Separator = '\t';
            }
            Project.DateTimeString1 = reader.ReadString();
            Project.DateTimeString2 = reader.ReadString();
            Project.ReplaceUserNameInFilename = reader.ReadBoolean();
            Project.EastingColumn = reader.ReadInt32();
            Project.NorthingColumn = reader.ReadInt32();
            Project.DepthColumn = reader.ReadInt32();
            Project.Seabed1FileNegativeDepth = reader.ReadBoolean();
            Project.Seabed2FileNegativeDepth = reader.ReadBoolean();
            Project.ExportTriangulationData = reader.ReadBoolean();
            Project.GenerateProximityDataFile = reader.ReadBoolean();
            //Read Column data
            toolStripProgressBar1.Value = 1 + MaxCharts;
            // The column section starts the bar at MaxCharts, using the same step-past pattern as
            // the writer.
            toolStripProgressBar1.Value = MaxCharts;
            int NoOfCols;

            // When the count is 0, nothing in the column section runs, so existing columns and
            // combo box items stay as they were.
            NoOfCols = reader.ReadInt32();
            if (NoOfCols > 0)
            {
                // Column 0 is removed once, before the loop refills ColumnList through AddAColumn.
                DeleteAColumn(0);
                for (i = 0; i <= NoOfCols - 1; i++)
                {
                    toolStripProgressBar1.Value = MaxCharts + (40 * (i / NoOfCols)) + 1;
                    toolStripProgressBar1.Value = MaxCharts + (40 * (i / NoOfCols));

                    // Only indexes below NoOfCols - 4 get a new column, and the last four indexes
                    // write into entries that must already exist. With 10 columns, i = 0 to 5 call
                    // AddAColumn and i = 6 to 9 reuse existing entries in ColumnList and in every
                    // combo box. If those entries are missing, the indexers throw.
                    if (i < NoOfCols - 4)
                    {
                        AddAColumn(i, "");
                    }
                    // Each name is copied to the same item index in six combo boxes, so their
                    // lists line up with ColumnList.
                    ListOfColumns.ColumnList[i].Name = reader.ReadString();
                    comboBox1.Items[i] = ListOfColumns.ColumnList[i].Name;
                    comboBox5.Items[i] = ListOfColumns.ColumnList[i].Name;
                    comboBox6.Items[i] = ListOfColumns.ColumnList[i].Name;
                    comboBox7.Items[i] = ListOfColumns.ColumnList[i].Name;
                    comboBox8.Items[i] = ListOfColumns.ColumnList[i].Name;
                    comboBox9.Items[i] = ListOfColumns.ColumnList[i].Name;
                    // DataType comes back as an int. The other numeric-looking settings come back
                    // as strings, matching how the writer stored them.
                    ListOfColumns.ColumnList[i].DataType = reader.ReadInt32();
                    ListOfColumns.ColumnList[i].Multiplication = reader.ReadString();
                    ListOfColumns.ColumnList[i].Offset = reader.ReadString();
                    ListOfColumns.ColumnList[i].DataTypeWarning = reader.ReadBoolean();
                    ListOfColumns.ColumnList[i].FlagIdenticalValues = reader.ReadBoolean();
                    ListOfColumns.ColumnList[i].GenerateStatistics = reader.ReadBoolean();
                    ListOfColumns.ColumnList[i].FlagMinimum = reader.ReadString();
                    ListOfColumns.ColumnList[i].FlagMaximum = reader.ReadString();
                    ListOfColumns.ColumnList[i].FlagStepMinimum = reader.ReadString();
                    ListOfColumns.ColumnList[i].FlagStepMaximum = reader.ReadString();
                }
                // Runs once, after all columns are in, and only when at least one column was read.
                // Selection then moves to the first column.
                EnableColumnData(true);
                SetSelectedIndexCombobox1(0);
            }
            //Read Chart data
            int NoOfCharts;

            // Unlike columns, every chart is created through AddAChart, one per stored chart, at
            // index i.
            NoOfCharts = reader.ReadInt32();
            if (NoOfCharts > 0)
            {
                for (i = 0; i <= NoOfCharts - 1; i++)
                {
                    toolStripProgressBar1.Value = 60 + (40 * (i / NoOfCharts)) + 1;
                    toolStripProgressBar1.Value = 60 + (40 * (i / NoOfCharts));
                    // AddAChart must create the entry at index i before its fields are set. Each
                    // per-series array on that entry needs at least four elements for the reads
                    // below.
                    AddAChart(i, "");
                    ListOfCharts.ChartList[i].Title = reader.ReadString();
                    ListOfCharts.ChartList[i].XaxisTitle = reader.ReadString();
                    ListOfCharts.ChartList[i].PrimaryYaxisTitle = reader.ReadString();
                    ListOfCharts.ChartList[i].SecondaryYaxisTitle = reader.ReadString();
                    ListOfCharts.ChartList[i].FootNote = reader.ReadString();
                    ListOfCharts.ChartList[i].ShowLegend = reader.ReadBoolean();
                    ListOfCharts.ChartList[i].IgnoreZeroValues = reader.ReadBoolean();
                    ListOfCharts.ChartList[i].SortXValues = reader.ReadBoolean();
                    ListOfCharts.ChartList[i].ShowMinorGridLines = reader.ReadBoolean();
                    ListOfCharts.ChartList[i].ShowDateTimeinTitle = reader.ReadBoolean();
                    ListOfCharts.ChartList[i].ShowContour = reader.ReadInt32();
                    ListOfCharts.ChartList[i].ShowLabelsFile = reader.ReadBoolean();
                    ListOfCharts.ChartList[i].UseFileLine = reader.ReadBoolean();
                    ListOfCharts.ChartList[i].XaxisColumnNo = reader.ReadInt32();
                    // Same blocks of four as the writer: column numbers, then primary-axis values,
                    // then line types, each for series 0 to 3.
                    ListOfCharts.ChartList[i].SeriesColumnNo[0] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].SeriesColumnNo[1] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].SeriesColumnNo[2] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].SeriesColumnNo[3] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].SeriesPrimaryYaxis[0] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].SeriesPrimaryYaxis[1] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].SeriesPrimaryYaxis[2] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].SeriesPrimaryYaxis[3] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].SeriesLineType[0] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].SeriesLineType[1] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].SeriesLineType[2] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].SeriesLineType[3] = reader.ReadInt32();
                    // Same interleaving as the writer: low, column, high and legend for each
                    // series in turn.
                    ListOfCharts.ChartList[i].SeriesPlotLow[0] = reader.ReadString();
                    ListOfCharts.ChartList[i].SeriesPlotColumnNo[0] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].SeriesPlotHigh[0] = reader.ReadString();
                    ListOfCharts.ChartList[i].SeriesPlotLegend[0] = reader.ReadString();
                    ListOfCharts.ChartList[i].SeriesPlotLow[1] = reader.ReadString();
                    ListOfCharts.ChartList[i].SeriesPlotColumnNo[1] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].SeriesPlotHigh[1] = reader.ReadString();
                    ListOfCharts.ChartList[i].SeriesPlotLegend[1] = reader.ReadString();
                    ListOfCharts.ChartList[i].SeriesPlotLow[2] = reader.ReadString();
                    ListOfCharts.ChartList[i].SeriesPlotColumnNo[2] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].SeriesPlotHigh[2] = reader.ReadString();
                    ListOfCharts.ChartList[i].SeriesPlotLegend[2] = reader.ReadString();
                    ListOfCharts.ChartList[i].SeriesPlotLow[3] = reader.ReadString();
                    ListOfCharts.ChartList[i].SeriesPlotColumnNo[3] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].SeriesPlotHigh[3] = reader.ReadString();
                    ListOfCharts.ChartList[i].SeriesPlotLegend[3] = reader.ReadString();
                    // Axis limits come back as strings in the order X, primary Y, secondary Y, min
                    // before max.
                    ListOfCharts.ChartList[i].AxisXmin = reader.ReadString();
                    ListOfCharts.ChartList[i].AxisXmax = reader.ReadString();
                    ListOfCharts.ChartList[i].AxisY1min = reader.ReadString();
                    ListOfCharts.ChartList[i].AxisY1max = reader.ReadString();
                    ListOfCharts.ChartList[i].AxisY2min = reader.ReadString();
                    ListOfCharts.ChartList[i].AxisY2max = reader.ReadString();
                    // Moving-average block: the flag, the point count and the show-both flag, for
                    // each series in turn.
                    ListOfCharts.ChartList[i].CalculateMovingAverageSeries[0] = reader.ReadBoolean();
                    ListOfCharts.ChartList[i].MovingAveragePointsSeries[0] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].ShowBothSeriesandMA[0] = reader.ReadBoolean();
                    ListOfCharts.ChartList[i].CalculateMovingAverageSeries[1] = reader.ReadBoolean();
                    ListOfCharts.ChartList[i].MovingAveragePointsSeries[1] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].ShowBothSeriesandMA[1] = reader.ReadBoolean();
                    ListOfCharts.ChartList[i].CalculateMovingAverageSeries[2] = reader.ReadBoolean();
                    ListOfCharts.ChartList[i].MovingAveragePointsSeries[2] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].ShowBothSeriesandMA[2] = reader.ReadBoolean();
                    ListOfCharts.ChartList[i].CalculateMovingAverageSeries[3] = reader.ReadBoolean();
                    ListOfCharts.ChartList[i].MovingAveragePointsSeries[3] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].ShowBothSeriesandMA[3] = reader.ReadBoolean();
                    // Colour settings finish the chart: four SingleColor flags, then four
                    // ColumnForColor ints.
                    ListOfCharts.ChartList[i].SeriesPlotSingleColor[0] = reader.ReadBoolean();
                    ListOfCharts.ChartList[i].SeriesPlotSingleColor[1] = reader.ReadBoolean();
                    ListOfCharts.ChartList[i].SeriesPlotSingleColor[2] = reader.ReadBoolean();
                    ListOfCharts.ChartList[i].SeriesPlotSingleColor[3] = reader.ReadBoolean();
                    ListOfCharts.ChartList[i].SeriesPlotColumnForColor[0] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].SeriesPlotColumnForColor[1] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].SeriesPlotColumnForColor[2] = reader.ReadInt32();
                    ListOfCharts.ChartList[i].SeriesPlotColumnForColor[3] = reader.ReadInt32();
                }
                EnableChartData(true);
                // The handler is also called directly because a ComboBox raises no
                // SelectedIndexChanged event when the index does not change. If the index was
                // already 0, this call is the only thing that runs the handler.
                comboBox2.SelectedIndex = 0;
                comboBox2_SelectedIndexChanged(sender, e);
            }

            //Update Project page using new data
            ShowProjectData();

            //Close file
            input.Close();
            // ShowProjectData above has already run, so the path changes below are made after the
            // project page was filled from the values as read.
            reader.Close();

            // Rewriting needs both the flag stored in the file and MasterMode; if either is false,
            // every path stays exactly as read. Each path is passed to
            // Project.UpdateUserNameInPath and replaced by what it returns.
            if (Project.ReplaceUserNameInFilename && MasterMode)
            {
                //Update Project Data
                for (i = 0; i <= Project.ListOfLogFilenames.Count - 1; i++)
                {
                    // Log filenames are rewritten in place by index, so the list keeps its order
                    // and count.
                    Project.ListOfLogFilenames[i] = Project.UpdateUserNameInPath(Project.ListOfLogFilenames[i]);
                }
                Project.ContourFilename1 = Project.UpdateUserNameInPath(Project.ContourFilename1);
                Project.ContourFilename2 = Project.UpdateUserNameInPath(Project.ContourFilename2);
                Project.ContourFilename3 = Project.UpdateUserNameInPath(Project.ContourFilename3);
                Project.LabelsFilename = Project.UpdateUserNameInPath(Project.LabelsFilename);
                Project.SurveyFile1 = Project.UpdateUserNameInPath(Project.SurveyFile1);
                Project.SurveyFile2 = Project.UpdateUserNameInPath(Project.SurveyFile2);
            }

            //Restore status bar
            toolStripProgressBar1.Value = 101;
            // Same closing sequence as the writer: 101, then MaxColumns, then the bar is hidden.
            toolStripProgressBar1.Value = MaxColumns;
            toolStripProgressBar1.Visible = false;

        }


    }


}

/*
 * Checks the whole project setup, which is held in the shared Project, ListOfColumns and
 * ListOfCharts objects, and returns true only when no error was found. It reads one combo box and
 * writes every problem it finds as a line in richTextBox1. It does not stop at the first problem;
 * each check runs and sets one shared error flag, so the user sees all errors in one pass. It
 * checks in this order: the chart to switch to, the log files, the column definitions, the
 * per-chart settings, and the contour and label files. Then it checks the Proximity Tool settings.
 * A single message box at the end reports that errors exist, and the text box holds the details.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;


namespace EVSABEX
{
    public partial class Form1 : Form
    {
        #region Allgemeines
        /// <summary>
        /// Returns true when every check passes and false otherwise. As a side effect it sets
        /// Project.DefaultChart from comboBox19 even when other checks fail. It also needs the
        /// parallel lists to line up: ListOfNumberOfLinesInLogFile needs an entry for each log
        /// file, and each chart's per-series arrays need at least four entries.
        /// </summary>
        private bool CheckAllInputData()
        {
            // Holds true once any error has been written, which is the reverse of the return
            // value. It starts false and is only ever set to true, so a later passing check can
            // never clear an earlier failure.
            bool ReturnValue = false;
            // Receives the result of each double.TryParse. Most checks only use the success flag;
            // the parsed number matters only in the min/max axis comparisons further down.
            double VarA;

            // SelectedIndex is -1 when nothing is selected, so DefaultChart becomes 0, which the
            // check below rejects. Selecting the third entry (index 2) gives chart 3.
            Project.DefaultChart = comboBox19.SelectedIndex + 1;

            // The chart to switch to is only required when the user is not staying on the current
            // page. The assignment above still happens in both cases.
            if (!(Project.StayOnThisPage))
            {
                if (Project.DefaultChart < 1)
                {
                    richTextBox1.AppendText("Error: No chart number selected to switch to after processing.\n");
                    ReturnValue = true;
                }
            }


            // Datenfile
            if (ListOfColumns.ColumnList.Count == 0)
            {
                richTextBox1.AppendText("Error: No columns specified.\n");
                ReturnValue = true;
            }


            // An empty list is reported here, and the loop below then runs zero times, so no
            // per-file messages follow.
            if (Project.ListOfLogFilenames.Count() == 0)
            {
                richTextBox1.AppendText("Error: There must be at least one logfile name specified.\n");
                ReturnValue = true;
            }

            // Each log file is checked on its own, so one bad file does not hide problems in the
            // others.
            for (int VarB = 0; VarB <= Project.ListOfLogFilenames.Count - 1; VarB++)
            {
                // A null or empty name is also reported as not found by the File.Exists test that
                // follows, because File.Exists returns false for such input. Such an entry
                // therefore produces two messages.
                if (string.IsNullOrEmpty(Project.ListOfLogFilenames[VarB]))
                {
                    richTextBox1.AppendText("Error: No name specified for logfile #" + GUI(VarB) + ".\n");
                    ReturnValue = true;
                }
                if (!(File.Exists(Project.ListOfLogFilenames[VarB])))
                {
                    richTextBox1.AppendText("Error: File \"" + Path.GetFileName(Project.ListOfLogFilenames[VarB]) + "\" not found.\n");
                    ReturnValue = true;
                }
                else
                {
                    // The accessibility test only runs for files that exist, so a missing file is
                    // reported once as not found and never as locked.
                    if (Project.CheckIfFileIsAccessible(Project.ListOfLogFilenames[VarB]) == false)
                    {
                        richTextBox1.AppendText("Error: Logfile \"" + Path.GetFileName(Project.ListOfLogFilenames[VarB]) + "\" is locked by another program or process.\n");
                        ReturnValue = true;
                    }
                }
                // The skip count may exceed the file's line count by up to two. With 100 lines,
                // skipping 102 passes and skipping 103 is an error. The index VarB assumes the
                // line-count list is in the same order as the filename list.
                if (Project.SkipLines > Project.ListOfNumberOfLinesInLogFile[VarB] + 2)
                {
                    richTextBox1.AppendText("Error: Number of lines in file " + Project.ListOfLogFilenames[VarB] + " is too small for specified number of lines to skip at beginning of logfile.\n");
                    ReturnValue = true;
                }
            }
            // Column numbers in the messages are shown one-based (VarB + 1), while every stored
            // column reference elsewhere is a zero-based index into ColumnList.
            for (int VarB = 0; VarB <= ListOfColumns.ColumnList.Count - 1; VarB++)
            {
                if (string.IsNullOrEmpty(ListOfColumns.ColumnList[VarB].Name))
                {
                    richTextBox1.AppendText("Error: No name specified for column " + (VarB + 1) + ".\n");
                    ReturnValue = true;
                }
                // The data type is only checked for named columns, so a column with no name gets
                // one message rather than two.
                if (!string.IsNullOrEmpty(ListOfColumns.ColumnList[VarB].Name))
                {
                    // A DataType of -1 means no type was chosen.
                    if (ListOfColumns.ColumnList[VarB].DataType == -1)
                    {
                        richTextBox1.AppendText("Error: No DataType specifified for colummn " + (VarB + 1) + ".\n");
                        ReturnValue = true;
                    }
                }
                // An empty multiplication factor is allowed: TryParse fails on it, but the inner
                // test keeps it from counting as an error. Only non-empty text that does not parse
                // as a double in the current culture is rejected. The offset field below follows
                // the same rule.
                if (!(double.TryParse(ListOfColumns.ColumnList[VarB].Multiplication, out VarA)))
                {
                    if (!string.IsNullOrEmpty(ListOfColumns.ColumnList[VarB].Multiplication))
                    {
                        richTextBox1.AppendText("Error: Invalid value specified for multiplication factor for colummn " + (VarB + 1) + ".\n");
                        ReturnValue = true;
                    }
                }
                if (!(double.TryParse(ListOfColumns.ColumnList[VarB].Offset, out VarA)))
                {
                    if (!string.IsNullOrEmpty(ListOfColumns.ColumnList[VarB].Offset))
                    {
                        richTextBox1.AppendText("Error: Invalid value specified for offset value for colummn " + (VarB + 1) + ".\n");
                        ReturnValue = true;
                    }
                }
                // The order of tests is reversed compared with the factor check, but the rule is
                // the same: an empty step limit is allowed and non-empty text must parse.
                if (!string.IsNullOrEmpty(ListOfColumns.ColumnList[VarB].FlagStepMinimum))
                {
                    if (!(double.TryParse(ListOfColumns.ColumnList[VarB].FlagStepMinimum, out VarA)))
                    {
                        richTextBox1.AppendText("Error: Invalid value specified for minimum step in warning limits of column " + (VarB + 1) + ".\n");
                        ReturnValue = true;
                    }
                }
                if (!string.IsNullOrEmpty(ListOfColumns.ColumnList[VarB].FlagStepMaximum))
                {
                    if (!(double.TryParse(ListOfColumns.ColumnList[VarB].FlagStepMaximum, out VarA)))
                    {
                        richTextBox1.AppendText("Error: Invalid value specified for maximum step in wanring limits of column " + (VarB + 1) + ".\n");
                        ReturnValue = true;
                    }
                }
            }


            // Charts
            bool CheckContourFile1 = false, CheckContourFile2 = false, CheckContourFile3 = false, CheckDataLabelFile = false;
            for (int VarB = 0; VarB <= ListOfCharts.ChartList.Count - 1; VarB++)
            {
                // Series are only required when an X-axis column is set. A chart using the file
                // line as X with no series passes this check.
                if (ListOfCharts.ChartList[VarB].XaxisColumnNo > -1)
                {
                    // The non-short-circuit & evaluates all four slots. It is an error only when
                    // every one of the four series slots is -1.
                    if (ListOfCharts.ChartList[VarB].SeriesColumnNo[0] == -1 & ListOfCharts.ChartList[VarB].SeriesColumnNo[1] == -1 & ListOfCharts.ChartList[VarB].SeriesColumnNo[2] == -1 & ListOfCharts.ChartList[VarB].SeriesColumnNo[3] == -1)
                    {
                        richTextBox1.AppendText("Error: No series specified for chart " + (VarB + 1) + ".\n");
                        ReturnValue = true;
                    }
                }
                // An X-axis column of -1 is only acceptable when the chart uses the file line
                // instead.
                if (ListOfCharts.ChartList[VarB].XaxisColumnNo == -1)
                {
                    if (!(ListOfCharts.ChartList[VarB].UseFileLine))
                    {
                        richTextBox1.AppendText("Error: No column specified for X-axis in chart " + (VarB + 1) + ".\n");
                        ReturnValue = true;
                    }
                }
                if (ListOfCharts.ChartList[VarB].XaxisColumnNo >= 0)
                {
                    // XaxisColumnNo is used directly as an index into ColumnList. DataType 3 is
                    // the type the message calls Dummy.
                    if (ListOfColumns.ColumnList[ListOfCharts.ChartList[VarB].XaxisColumnNo].DataType == 3)
                    {
                        richTextBox1.AppendText("Error: A data colummn of datatype Dummy can not be specified for X-axis in chart " + (VarB + 1) + ".\n");
                        ReturnValue = true;
                    }
                }
                // Each chart has four series slots, numbered 0 to 3 here and 1 to 4 in the
                // messages.
                for (int VarC = 0; VarC <= 3; VarC++)
                {
                    // Series columns must not be of DataType 3, 1 or 2. This block and the next
                    // two each reject one of those types.
                    if (ListOfCharts.ChartList[VarB].SeriesColumnNo[VarC] >= 0)
                    {
                        if (ListOfColumns.ColumnList[ListOfCharts.ChartList[VarB].SeriesColumnNo[VarC]].DataType == 3)
                        {
                            richTextBox1.AppendText("Error: A data colummn of datatype Dummy can not be specified for series " + (VarC + 1) + " in chart " + (VarB + 1) + ".\n");
                            ReturnValue = true;
                        }
                    }
                    if (ListOfCharts.ChartList[VarB].SeriesColumnNo[VarC] >= 0)
                    {
                        if (ListOfColumns.ColumnList[ListOfCharts.ChartList[VarB].SeriesColumnNo[VarC]].DataType == 1)
                        {
                            richTextBox1.AppendText("Error: A data colummn of datatype DateTime can not be specified for series " + (VarC + 1) + " in chart " + (VarB + 1) + ".\n");
                            ReturnValue = true;
                        }
                    }
                    if (ListOfCharts.ChartList[VarB].SeriesColumnNo[VarC] >= 0)
                    {
                        if (ListOfColumns.ColumnList[ListOfCharts.ChartList[VarB].SeriesColumnNo[VarC]].DataType == 2)
                        {
                            richTextBox1.AppendText("Error: A data colummn of datatype DateTime can not be specified for series " + (VarC + 1) + " in chart " + (VarB + 1) + ".\n");
                            ReturnValue = true;
                        }
                    }
                    // The Y-axis and line type are only demanded for slots that have a series
                    // column. In both fields, -1 means nothing was chosen.
                    if (ListOfCharts.ChartList[VarB].SeriesColumnNo[VarC] >= 0)
                    {
                        if (ListOfCharts.ChartList[VarB].SeriesPrimaryYaxis[VarC] == -1)
                        {
                            richTextBox1.AppendText("Error: No Y-axis specified for series " + (VarC + 1) + " in chart " + (VarB + 1) + ".\n");
                            ReturnValue = true;
                        }
                    }
                    if (ListOfCharts.ChartList[VarB].SeriesColumnNo[VarC] >= 0)
                    {
                        if (ListOfCharts.ChartList[VarB].SeriesLineType[VarC] == -1)
                        {
                            richTextBox1.AppendText("Error: No linetype specified for series " + (VarC + 1) + " in chart " + (VarB + 1) + ".\n");
                            ReturnValue = true;
                        }
                    }
                    // The low and high bounds are parsed for every slot, even one with no series.
                    // Empty bounds are allowed and non-empty ones must parse.
                    if (!(double.TryParse(ListOfCharts.ChartList[VarB].SeriesPlotLow[VarC], out VarA)))
                    {
                        if (!string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].SeriesPlotLow[VarC]))
                        {
                            richTextBox1.AppendText("Error: Invalid value specified for low value in conditional plotting of series " + (VarC + 1) + " of chart " + (VarB + 1) + ".\n");
                            ReturnValue = true;
                        }
                    }
                    if (!(double.TryParse(ListOfCharts.ChartList[VarB].SeriesPlotHigh[VarC], out VarA)))
                    {
                        if (!string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].SeriesPlotHigh[VarC]))
                        {
                            richTextBox1.AppendText("Error: Invalid value specified for high value in conditional plotting of series " + (VarC + 1) + " of chart " + (VarB + 1) + ".\n");
                            ReturnValue = true;
                        }
                    }
                    // The non-short-circuit | tests both bounds. If either bound is set, a
                    // condition column is required, and it must be of DataType 0, the type the
                    // message calls Number.
                    if (!(string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].SeriesPlotLow[VarC])) | !(string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].SeriesPlotHigh[VarC])))
                    {
                        if (ListOfCharts.ChartList[VarB].SeriesPlotColumnNo[VarC] == -1)
                        {
                            richTextBox1.AppendText("Error: No column specified in conditional plotting of series " + (VarC + 1) + " of chart " + (VarB + 1) + ".\n");
                            ReturnValue = true;
                        }
                        else
                        {
                            if (ListOfColumns.ColumnList[ListOfCharts.ChartList[VarB].SeriesPlotColumnNo[VarC]].DataType != 0)
                            {
                                richTextBox1.AppendText("Error: Column specified in conditional plotting of series " + (VarC + 1) + " of chart " + (VarB + 1) + " must be of type Number.\n");
                                ReturnValue = true;
                            }
                        }
                    }
                    // A moving average needs a series to average, so this is an error when the
                    // slot's column is -1.
                    if (ListOfCharts.ChartList[VarB].CalculateMovingAverageSeries[VarC] == true)
                    {
                        if (ListOfCharts.ChartList[VarB].SeriesColumnNo[VarC] == -1)
                        {
                            richTextBox1.AppendText("Error: Moving average specified for chart " + GUI(VarB) + ",series " + GUI(VarC) + " but no series specified.\n");
                            ReturnValue = true;
                        }
                    }
                    // Every log file is compared with the point count, so a moving average that
                    // fits one file but not another yields one message per file that is too short.
                    for (int VarD = 0; VarD <= Project.ListOfLogFilenames.Count - 1; VarD++)
                    {
                        if (ListOfCharts.ChartList[VarB].CalculateMovingAverageSeries[VarC] == true)
                        {
                            // The point count must be strictly less than the file's line count.
                            // With 50 points, a 50-line file is an error and a 51-line file
                            // passes. The comparison uses the raw line count from
                            // ListOfNumberOfLinesInLogFile.
                            if (!(ListOfCharts.ChartList[VarB].MovingAveragePointsSeries[VarC] < Project.ListOfNumberOfLinesInLogFile[VarD]))
                            {
                                richTextBox1.AppendText("Error: Specified number of points (" + ListOfCharts.ChartList[VarB].MovingAveragePointsSeries[VarC] + ") for moving average for chart " + GUI(VarB) + ", series " + GUI(VarC) + " is larger than total number of points in file (" + Project.ListOfLogFilenames[VarD] + ").\n");
                                ReturnValue = true;
                            }
                        }
                    }
                    if (ListOfCharts.ChartList[VarB].CalculateMovingAverageSeries[VarC] == true)
                    {
                        // The && guard skips the type lookup for empty slots, which the check
                        // above already reports. A moving average is only allowed on columns of
                        // DataType 0 or 4.
                        if (ListOfCharts.ChartList[VarB].SeriesColumnNo[VarC] >= 0 && !(ListOfColumns.ColumnList[ListOfCharts.ChartList[VarB].SeriesColumnNo[VarC]].DataType == 0 | ListOfColumns.ColumnList[ListOfCharts.ChartList[VarB].SeriesColumnNo[VarC]].DataType == 4))
                        {
                            richTextBox1.AppendText("Error: Moving average specified for chart " + GUI(VarB) + ",series " + GUI(VarC) + " is for a series not consisting of numbers.\n");
                            ReturnValue = true;
                        }
                    }
                }
                // The X-axis limits must be given as a pair or not at all. A minimum of "0" with
                // an empty maximum gives the "maximum missing" message from the next check.
                if (string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].AxisXmin) & !string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].AxisXmax))
                {
                    richTextBox1.AppendText("Error: Value for minimum X-axis in chart " + (VarB + 1) + " missing.\n");
                    ReturnValue = true;
                }
                if (!string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].AxisXmin) & string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].AxisXmax))
                {
                    richTextBox1.AppendText("Error: Value for maximum X-axis in chart " + (VarB + 1) + " missing.\n");
                    ReturnValue = true;
                }
                // An empty limit is allowed here, because the pair checks above already handle a
                // half-filled range. Only non-empty text that does not parse is reported.
                if (!(double.TryParse(ListOfCharts.ChartList[VarB].AxisXmin, out VarA)))
                {
                    if (!string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].AxisXmin))
                    {
                        richTextBox1.AppendText("Error: Invalid value specified for minimum X-axis in chart " + (VarB + 1) + ".\n");
                        ReturnValue = true;
                    }
                }
                if (!(double.TryParse(ListOfCharts.ChartList[VarB].AxisXmax, out VarA)))
                {
                    if (!string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].AxisXmax))
                    {
                        richTextBox1.AppendText("Error: Invalid value specified for maximum X-axis in chart " + (VarB + 1) + ".\n");
                        ReturnValue = true;
                    }
                }
                // The & operator makes both TryParse calls run, so both limits are parsed before
                // the comparison. VarB2 is declared by this out variable and stays in scope for
                // the rest of the loop body, where the Y1 and Y2 checks reuse it.
                if ((double.TryParse(ListOfCharts.ChartList[VarB].AxisXmin, out VarA)) & (double.TryParse(ListOfCharts.ChartList[VarB].AxisXmax, out double VarB2)))
                {
                    // Equal limits are also rejected. A minimum of "10" with a maximum of "10" is
                    // an error, because the range would be empty.
                    if (VarA >= VarB2)
                    {
                        richTextBox1.AppendText("Error: Minimum X-axis value must be less than maximum X-axis value in chart " + (VarB + 1) + ".\n");
                        ReturnValue = true;
                    }
                }
                // The Y1 and Y2 axes repeat the X-axis rules in the same order: both limits or
                // neither, each non-empty limit must parse, and the minimum must be strictly less
                // than the maximum.
                if (string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].AxisY1min) & !string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].AxisY1max))
                {
                    richTextBox1.AppendText("Error: Value for minimum Y1-axis in chart " + (VarB + 1) + " missing.\n");
                    ReturnValue = true;
                }
                if (!string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].AxisY1min) & string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].AxisY1max))
                {
                    richTextBox1.AppendText("Error: Value for maximum Y1-axis in chart " + (VarB + 1) + " missing.\n");
                    ReturnValue = true;
                }
                if (!(double.TryParse(ListOfCharts.ChartList[VarB].AxisY1min, out VarA)))
                {
                    if (!string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].AxisY1min))
                    {
                        richTextBox1.AppendText("Error: Invalid value specified for minimum Y1-axis in chart " + (VarB + 1) + ".\n");
                        ReturnValue = true;
                    }
                }
                if (!(double.TryParse(ListOfCharts.ChartList[VarB].AxisY1max, out VarA)))
                {
                    if (!string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].AxisY1max))
                    {
                        richTextBox1.AppendText("Error: Invalid value specified for maximum Y1-axis in chart " + (VarB + 1) + ".\n");
                        ReturnValue = true;
                    }
                }
                if ((double.TryParse(ListOfCharts.ChartList[VarB].AxisY1min, out VarA)) & (double.TryParse(ListOfCharts.ChartList[VarB].AxisY1max, out VarB2)))
                {
                    if (VarA >= VarB2)
                    {
                        richTextBox1.AppendText("Error: Minimum Y1-axis value must be less than maximum Y1-axis value in chart " + (VarB + 1) + ".\n");
                        ReturnValue = true;
                    }
                }
                if (string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].AxisY2min) & !string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].AxisY2max))
                {
                    richTextBox1.AppendText("Error: Value for minimum Y2-axis in chart " + (VarB + 1) + " missing.\n");
                    ReturnValue = true;
                }
                if (!string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].AxisY2min) & string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].AxisY2max))
                {
                    richTextBox1.AppendText("Error: Value for maximum Y2-axis in chart " + (VarB + 1) + " missing.\n");
                    ReturnValue = true;
                }
                if (!(double.TryParse(ListOfCharts.ChartList[VarB].AxisY2min, out VarA)))
                {
                    if (!string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].AxisY2min))
                    {
                        richTextBox1.AppendText("Error: Invalid value specified for minimum Y2-axis in chart " + (VarB + 1) + ".\n");
                        ReturnValue = true;
                    }
                }
                if (!(double.TryParse(ListOfCharts.ChartList[VarB].AxisY2max, out VarA)))
                {
                    if (!string.IsNullOrEmpty(ListOfCharts.ChartList[VarB].AxisY2max))
                    {
                        richTextBox1.AppendText("Error: Invalid value specified for maximum Y2-axis in chart " + (VarB + 1) + ".\n");
                        ReturnValue = true;
                    }
                }
                if ((double.TryParse(ListOfCharts.ChartList[VarB].AxisY2min, out VarA)) & (double.TryParse(ListOfCharts.ChartList[VarB].AxisY2max, out VarB2)))
                {
                    if (VarA >= VarB2)
                    {
                        richTextBox1.AppendText("Error: Minimum Y2-axis value must be less than maximum Y2-axis value in chart " + (VarB + 1) + ".\n");
                        ReturnValue = true;
                    }
                }

                // Falls für ein Chart notwendig, setzt die jeweilige Variable auf TRUE, falls diese Variable vorher FALSE war
                // Falls für ein Chart kein Contour notwendig ist, lässt die jeweiligen Contour-Variablen unverändert
                if (ListOfCharts.ChartList[VarB].ShowContour != 0)
                {
                    if (ListOfCharts.ChartList[VarB].ShowContour == 1)
                    {
                        CheckContourFile1 = true;
                    }
                    if (ListOfCharts.ChartList[VarB].ShowContour == 2)
                    {
                        CheckContourFile2 = true;
                    }
                    if (ListOfCharts.ChartList[VarB].ShowContour == 3)
                    {
                        CheckContourFile3 = true;
                    }
                }
                // Any chart that shows labels from a file makes the labels file required.
                if (ListOfCharts.ChartList[VarB].ShowLabelsFile)
                {
                    if (ListOfCharts.ChartList[VarB].ShowLabelsFile)
                    {
                        CheckDataLabelFile = true;
                    }
                }          
            }

            // A needed contour file must exist and be accessible. A file that does not exist is
            // reported only as not found, and only an existing file gets the locked test.
            if (CheckContourFile1)
            {
                if (!(File.Exists(Project.ContourFilename1)))
                {
                    richTextBox1.AppendText("Error: Contour file 1 \"" + Path.GetFileName(Project.ContourFilename1) + "\" not found.\n");
                    ReturnValue = true;
                }
                else
                {
                    if (Project.CheckIfFileIsAccessible(Project.ContourFilename1) == false)
                    {
                        richTextBox1.AppendText("Error: Contour file 1 \"" + Path.GetFileName(Project.ContourFilename1) + "\" is locked by another program or process.\n");
                        ReturnValue = true;
                    }
                }
            }

            if (CheckContourFile2)
            {
                if (!(File.Exists(Project.ContourFilename2)))
                {
                    richTextBox1.AppendText("Error: Contour file 2 \"" + Path.GetFileName(Project.ContourFilename2) + "\" not found.\n");
                    ReturnValue = true;
                }
                else
                {
                    if (Project.CheckIfFileIsAccessible(Project.ContourFilename2) == false)
                    {
                        richTextBox1.AppendText("Error: Contour file 2 \"" + Path.GetFileName(Project.ContourFilename2) + "\" is locked by another program or process.\n");
                        ReturnValue = true;
                    }
                }
            }

            if (CheckContourFile3)
            {
                if (!(File.Exists(Project.ContourFilename3)))
                {
                    richTextBox1.AppendText("Error: Contour file 3 \"" + Path.GetFileName(Project.ContourFilename3) + "\" not found.\n");
                    ReturnValue = true;
                }
                else
                {
                    if (Project.CheckIfFileIsAccessible(Project.ContourFilename3) == false)
                    {
                        richTextBox1.AppendText("Error: Contour file 3 \"" + Path.GetFileName(Project.ContourFilename3) + "\" is locked by another program or process.\n");
                        ReturnValue = true;
                    }
                }
            }

            // The labels file follows the same rule as the contour files and is only checked when
            // at least one chart uses it.
            if (CheckDataLabelFile)
            {
                if (!(File.Exists(Project.LabelsFilename)))
                {
                    richTextBox1.AppendText("Error: Labels file \"" + Path.GetFileName(Project.LabelsFilename) + "\" not found.\n");
                    ReturnValue = true;
                }
                else
                {
                    if (Project.CheckIfFileIsAccessible(Project.LabelsFilename) == false)
                    {
                        richTextBox1.AppendText("Error: Labels file \"" + Path.GetFileName(Project.LabelsFilename) + "\" is locked by another program or process.\n");
                        ReturnValue = true;
                    }
                }
            }


            // Proximity Tool
            if (Project.RunPCTDuringProcessing)
            {
                if (string.IsNullOrEmpty(Project.SurveyFile1))
                {
                    richTextBox1.AppendText("Error: No Survey File #1 specified.\n");
                    ReturnValue = true;
                }
                else
                {
                    // The || operator stops after a failed File.Exists, so CheckIfFileIsAccessible
                    // is only called on an existing file. Both a missing file and a locked file
                    // produce the same message.
                    if (!(File.Exists(Project.SurveyFile1)) || Project.CheckIfFileIsAccessible(Project.SurveyFile1) == false)
                    {
                        richTextBox1.AppendText("Error: Survey File \"" + Path.GetFileName(Project.SurveyFile1) + "\" is locked by another program or process.\n");
                        ReturnValue = true;
                    }
                    // Survey File 2 is optional. It is only checked when it has a name, and only
                    // when Survey File 1 is named.
                    if (!(string.IsNullOrEmpty(Project.SurveyFile2)))
                    {
                        if (!(File.Exists(Project.SurveyFile2)) || Project.CheckIfFileIsAccessible(Project.SurveyFile2) == false)
                        {
                            richTextBox1.AppendText("Error: Survey File \"" + Path.GetFileName(Project.SurveyFile2) + "\" is locked by another program or process.\n");
                            ReturnValue = true;
                        }
                    }
                }
                // The Easting and Northing columns are both required: -1 means not chosen, and an
                // index past the end of ColumnList is rejected. With 5 columns, index 5 is
                // rejected and index 4 passes.
                if (Project.EastingColumn == -1)
                {
                    richTextBox1.AppendText("Error: Proximity Tool: no value for Easting Data Column specified.\n");
                    ReturnValue = true;
                }
                if (Project.EastingColumn > ListOfColumns.ColumnList.Count - 1)
                {
                    richTextBox1.AppendText("Error: Proximity Tool: Invalid value for Easting Data Column specified.\n");
                    ReturnValue = true;
                }

                if (Project.NorthingColumn == -1)
                {
                    richTextBox1.AppendText("Error: Proximity Tool: no value for Northing Data Column specified.\n");
                    ReturnValue = true;
                }
                if (Project.NorthingColumn > ListOfColumns.ColumnList.Count - 1)
                {
                    richTextBox1.AppendText("Error: Proximity Tool: Invalid value for Northern Data Column specified.\n");
                    ReturnValue = true;
                }
                // An out-of-range depth column only produces a warning. It does not set the error
                // flag, so it cannot block processing, and -1 is accepted as "no depth column".
                if (Project.DepthColumn > ListOfColumns.ColumnList.Count - 1)
                {
                    richTextBox1.AppendText("Warning: Proximity Tool: Invalid value for Depth Data Column specified.\n");
                }
            }

            // One modal box summarises all errors, which avoids a popup for each check. The
            // details stay in richTextBox1.
            if (ReturnValue == true)
            {
                MessageBox.Show("Errors found. Check output to correct the problem.", "Error(s)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            // Inverted so that callers get true when the setup is valid.
            return !(ReturnValue);
        }
        #endregion
    }
}

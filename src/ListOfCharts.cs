/*
 * Keeps one shared, static list of chart specifications and runs operations over it, passing each
 * chart its position in the list as its chart number. Two methods walk the list and hand work to
 * each ChartSpec: one transfers column data and one adds moving averages. ShowProperties writes a
 * fixed-width text report of every chart's settings into the main form's text box through
 * Form1._Form1.AddToRTB. It resolves series column indices to names through
 * ListOfColumns.ColumnList, so those indices must point into that list or be -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EVSABEX
{
    public static class ListOfCharts
    {
        /// <summary>
        /// Public, static and mutable, so any code can add or remove specs; a spec's index here is
        /// the chart number passed to the per-chart methods and shown in the report.
        /// </summary>
        public static List<ChartSpec> ChartList = new List<ChartSpec>();

        /// <summary>
        /// Process all chart specifications
        /// </summary>
        public static void TransferColumnDataToAllCharts()
        {
            // The bound is Count() - 1 inclusive, so an empty list gives -1 and the loop body
            // never runs.
            for (int ChartNumber = 0; ChartNumber <= ChartList.Count() - 1; ChartNumber++)
            {
                // The index is passed so the chart can act as the chart with that number.
                ChartList[ChartNumber].TransferColumnDataToMyChart(ChartNumber);
            }
        }
        
        /// <summary>
        /// Same traversal as TransferColumnDataToAllCharts, but each chart runs
        /// AddMovingAverageToMyChartMethod2 with its own index, in list order.
        /// </summary>
        public static void AddMovingAverageToAllChart()
        {
            for (int ChartNumber = 0; ChartNumber <= ChartList.Count() - 1; ChartNumber++)
            {
                ChartList[ChartNumber].AddMovingAverageToMyChartMethod2(ChartNumber);
            }
        }

        /// <summary>
        /// Display chart properties in RTB1
        /// </summary>
        public static void ShowProperties()
        {

            // With no specs, only the error line at the end is written.
            if (ChartList.Count() >= 1)
            {
                Form1._Form1.AddToRTB("\n* Chart(s) Specification:\n\n");
                for (int ChartNumber = 0; ChartNumber <= ChartList.Count() - 1; ChartNumber++)
                {
                    // The heading shows the chart number as returned by Form1._Form1.GUI, not the
                    // raw list index.
                    string MyLine = "Specification of Chart " + Form1._Form1.GUI(ChartNumber) + ":";
                    Form1._Form1.AddToRTB(MyLine + "\n");
                    // Underlines the heading with one dash per character, so if GUI gives "1" the
                    // 25-character heading "Specification of Chart 1:" gets 25 dashes.
                    for (int i = 0; i < MyLine.Length; i++) Form1._Form1.AddToRTB("-");
                    Form1._Form1.AddToRTB("\n\n");

                    Form1._Form1.AddToRTB("Title                      : " + ChartList[ChartNumber].Title + "\n");
                    Form1._Form1.AddToRTB("X-axis Title               : " + ChartList[ChartNumber].XaxisTitle + "\n");
                    Form1._Form1.AddToRTB("Primary Y-axis Title       : " + ChartList[ChartNumber].PrimaryYaxisTitle + "\n");
                    Form1._Form1.AddToRTB("Secondary Y-axis Title     : " + ChartList[ChartNumber].SecondaryYaxisTitle + "\n");

                    Form1._Form1.AddToRTB("X-axis Minimum             : " + ChartList[ChartNumber].AxisXmin + "\n");
                    Form1._Form1.AddToRTB("       Maximum             : " + ChartList[ChartNumber].AxisXmax + "\n");
                    Form1._Form1.AddToRTB("Primary Y-axis Minimum     : " + ChartList[ChartNumber].AxisY1min + "\n");
                    Form1._Form1.AddToRTB("               Maximum     : " + ChartList[ChartNumber].AxisY1max + "\n");
                    Form1._Form1.AddToRTB("Secondary Y-axis Minimum   : " + ChartList[ChartNumber].AxisY2min + "\n");
                    Form1._Form1.AddToRTB("                 Maximum   : " + ChartList[ChartNumber].AxisY2max + "\n");

                    // UseFileLine picks the X source: the line number in the data file when true,
                    // a data column when false.
                    if (ChartList[ChartNumber].UseFileLine == true)
                    {
                        Form1._Form1.AddToRTB("X-axis Data Source         : Use Line Number in Datafile\n");
                    }
                    else
                    {
                        Form1._Form1.AddToRTB("X-axis Data Source         : Column Data\n");
                    }

                    Form1._Form1.AddToRTB("Sort X Values              : " + ChartList[ChartNumber].SortXValues + "\n");
                    Form1._Form1.AddToRTB("Show Legend                : " + ChartList[ChartNumber].ShowLegend + "\n");
                    Form1._Form1.AddToRTB("Ignore zero values         : " + ChartList[ChartNumber].IgnoreZeroValues + "\n");
                    Form1._Form1.AddToRTB("Show Contour File (0=none) : " + ChartList[ChartNumber].ShowContour + "\n");
                    Form1._Form1.AddToRTB("Footnote                   : " + ChartList[ChartNumber].FootNote + "\n");

                    Form1._Form1.AddToRTB("\n");

                    // The header and every row label below are the same width, and each cell is 15
                    // characters plus a space, so values line up under their column headings.
                    Form1._Form1.AddToRTB("                            X-Axis          Series 1        Series 2        Series 3        Series  4\n");

                    MyLine = "Name                      : ";
                    Form1._Form1.AddToRTB(MyLine);

                    string Field;
                    // With line numbers as X source, the X cell shows the fixed text "Line Number"
                    // in place of the axis title.
                    if (ChartList[ChartNumber].UseFileLine)
                    {
                        Field = "Line Number";
                        if (Field.Length < 15) Field = Field.PadRight(15);
                        else Field = ChartList[ChartNumber].XaxisTitle.Substring(0, 15);
                    }
                    else
                    {
                        // Titles shorter than 15 characters are padded to 15 and longer ones cut
                        // to their first 15, so "Time" becomes "Time" plus 11 spaces and
                        // "Temperature in Celsius" becomes "Temperature in ".
                        Field = ChartList[ChartNumber].XaxisTitle;
                        if (Field.Length < 15) Field = Field.PadRight(15);
                        else Field = ChartList[ChartNumber].XaxisTitle.Substring(0, 15);
                    }
                    Form1._Form1.AddToRTB(Field + " ");

                    // Each chart has four series slots, indices 0 to 3, matching the four Series
                    // headings.
                    for (int iSeries = 0; iSeries <= 3; iSeries++)
                    {
                        int k = ChartList[ChartNumber].SeriesColumnNo[iSeries];
                        // A column number of -1 marks an unused slot, which prints as a blank
                        // 15-character cell; any other value is used directly as an index into
                        // ListOfColumns.ColumnList.
                        if (k == -1)
                        {
                            Field = "";
                            Field = Field.PadRight(15);
                        }
                        else
                        {
                            Field = ListOfColumns.ColumnList[k].Name;
                            if (Field.Length < 15) Field = Field.PadRight(15);
                            else Field = ListOfColumns.ColumnList[k].Name.Substring(0, 15);
                        }
                        Form1._Form1.AddToRTB(Field + " ");
                    }
                    Form1._Form1.AddToRTB("\n");

                    MyLine = "Col number                : ";
                    Form1._Form1.AddToRTB(MyLine);

                    // No X column number applies when file line numbers are the X source.
                    if (ChartList[ChartNumber].UseFileLine) Field = "n.a.";
                    else Field = Form1._Form1.GUI(ChartList[ChartNumber].XaxisColumnNo).ToString();

                    Field = Field.PadRight(15);
                    Form1._Form1.AddToRTB(Field + " ");

                    for (int iSeries = 0; iSeries <= 3; iSeries++)
                    {
                        // Unlike the name row, this row does not treat -1 specially; the slot's
                        // value goes through GUI like any other.
                        Field = Form1._Form1.GUI(ChartList[ChartNumber].SeriesColumnNo[iSeries]).ToString();
                        Field = Field.PadRight(15);
                        Form1._Form1.AddToRTB(Field + " ");
                    }
                    Form1._Form1.AddToRTB("\n");

                    MyLine = "Prim/Sec Y-axis           : ";
                    Form1._Form1.AddToRTB(MyLine);

                    // The settings in the rows below belong to series only, so the X-axis cell in
                    // each of them holds "n.a.".
                    Field = "n.a.";
                    Field = Field.PadRight(15);
                    Form1._Form1.AddToRTB(Field + " ");

                    for (int iSeries = 0; iSeries <= 3; iSeries++)
                    {
                        // A value of 0 means the series is drawn against the primary Y axis and 1
                        // means the secondary.
                        if (ChartList[ChartNumber].SeriesPrimaryYaxis[iSeries] == 0) Field = "Primary";
                        if (ChartList[ChartNumber].SeriesPrimaryYaxis[iSeries] == 1) Field = "Secondary";
                        Field = Field.PadRight(15);
                        Form1._Form1.AddToRTB(Field + " ");
                    }
                    Form1._Form1.AddToRTB("\n");

                    MyLine = "Series Plot Condition Col : ";
                    Form1._Form1.AddToRTB(MyLine);

                    Field = "n.a.";
                    Field = Field.PadRight(15);
                    Form1._Form1.AddToRTB(Field + " ");

                    for (int iSeries = 0; iSeries <= 3; iSeries++)
                    {
                        // Shows the column whose values decide whether a series point is plotted,
                        // converted for display by GUI.
                        Field = Form1._Form1.GUI(ChartList[ChartNumber].SeriesPlotColumnNo[iSeries]).ToString();
                        Field = Field.PadRight(15);
                        Form1._Form1.AddToRTB(Field + " ");
                    }
                    Form1._Form1.AddToRTB("\n");

                    MyLine = "                      Min : ";
                    Form1._Form1.AddToRTB(MyLine);

                    Field = "n.a.";
                    Field = Field.PadRight(15);
                    Form1._Form1.AddToRTB(Field + " ");

                    for (int iSeries = 0; iSeries <= 3; iSeries++)
                    {
                        // The low and high limits are stored as strings and printed as they are;
                        // PadRight lengthens short ones to 15 characters but does not cut longer
                        // ones.
                        Field = ChartList[ChartNumber].SeriesPlotLow[iSeries];
                        Field = Field.PadRight(15);
                        Form1._Form1.AddToRTB(Field + " ");
                    }
                    Form1._Form1.AddToRTB("\n");

                    MyLine = "                      Max : ";
                    Form1._Form1.AddToRTB(MyLine);

                    Field = "n.a.";
                    Field = Field.PadRight(15);
                    Form1._Form1.AddToRTB(Field + " ");

                    for (int iSeries = 0; iSeries <= 3; iSeries++)
                    {
                        Field = ChartList[ChartNumber].SeriesPlotHigh[iSeries];
                        Field = Field.PadRight(15);
                        Form1._Form1.AddToRTB(Field + " ");
                    }
                    Form1._Form1.AddToRTB("\n");

                    MyLine = "             Single Color : ";
                    Form1._Form1.AddToRTB(MyLine);

                    Field = "n.a.";
                    Field = Field.PadRight(15);
                    Form1._Form1.AddToRTB(Field + " ");

                    for (int iSeries = 0; iSeries <= 3; iSeries++)
                    {
                        // The single-colour setting is shown through its own ToString, padded to
                        // the cell width.
                        Field = ChartList[ChartNumber].SeriesPlotSingleColor[iSeries].ToString();
                        Field = Field.PadRight(15);
                        Form1._Form1.AddToRTB(Field + " ");
                    }
                    Form1._Form1.AddToRTB("\n");

                    MyLine = "        Color Data Column : ";
                    Form1._Form1.AddToRTB(MyLine);

                    Field = "n.a.";
                    Field = Field.PadRight(15);
                    Form1._Form1.AddToRTB(Field + " ");

                    for (int iSeries = 0; iSeries <= 3; iSeries++)
                    {
                        // Shows the column that supplies colour data for each series, converted
                        // for display by GUI.
                        Field = Form1._Form1.GUI(ChartList[ChartNumber].SeriesPlotColumnForColor[iSeries]).ToString();
                        Field = Field.PadRight(15);
                        Form1._Form1.AddToRTB(Field + " ");
                    }
                    Form1._Form1.AddToRTB("\n");

                    MyLine = "Calculate Moving Average  : ";
                    Form1._Form1.AddToRTB(MyLine);

                    Field = "n.a.";
                    Field = Field.PadRight(15);
                    Form1._Form1.AddToRTB(Field + " ");

                    for (int iSeries = 0; iSeries <= 3; iSeries++)
                    {
                        // Each series has its own flag, printed as "Yes" or "No".
                        if (ChartList[ChartNumber].CalculateMovingAverageSeries[iSeries]) Field = "Yes";
                        else Field = "No";
                        Field = Field.PadRight(15);
                        Form1._Form1.AddToRTB(Field + " ");
                    }
                    Form1._Form1.AddToRTB("\n");

                    MyLine = "Show Both MA and Raw Data : ";
                    Form1._Form1.AddToRTB(MyLine);

                    Field = "n.a.";
                    Field = Field.PadRight(15);
                    Form1._Form1.AddToRTB(Field + " ");

                    for (int iSeries = 0; iSeries <= 3; iSeries++)
                    {
                        // When true, both the raw series and its moving average are shown; when
                        // false, only the moving average is shown.
                        if (ChartList[ChartNumber].ShowBothSeriesandMA[iSeries]) Field = "Both";
                        else Field = "Only M.A.";
                        Field = Field.PadRight(15);
                        Form1._Form1.AddToRTB(Field + " ");
                    }
                    Form1._Form1.AddToRTB("\n");


                    // Ends each chart's block with a blank line so consecutive charts stay
                    // visually separate.
                    Form1._Form1.AddToRTB("\n");
                }
            }

            else Form1._Form1.AddToRTB("Error: No charts specified.\n");
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;
using System.Drawing;

namespace EVSABEX

{
    public class ChartSpec
    {
        public string Title = "Title";
        public string XaxisTitle = "";
        public string PrimaryYaxisTitle = "";
        public string SecondaryYaxisTitle = "";
        public string FootNote = "";
        public bool ShowLegend = true;
        public bool IgnoreZeroValues = false;
        public bool SortXValues = false;
        public bool ShowMinorGridLines = false;
        public bool ShowDateTimeinTitle = false;
        public int ShowContour = 0;  // 0 = do not show contours. 1 = display lines.  2 = show shading only.  3 = show lines and shading.
        public bool ShowLabelsFile = false;
        public bool UseFileLine = true;  //if true, read chart data directly from the opened files, not from the repository

        public int XaxisColumnNo = -1;   //added -1 values for no plot value, added in a check from form1.actioncalled
        /// <summary>
        /// -1 marks a series with no column; such series are skipped when plotting.
        /// </summary>
        public int[] SeriesColumnNo = new int[] { -1, -1, -1, -1 };
        public int[] SeriesPrimaryYaxis = new int[4];
        public int[] SeriesLineType = new int[4];
        public string[] SeriesPlotLow = new string[4] { "", "", "", "" };
        public int[] SeriesPlotColumnNo = new int[] { -1, -1, -1, -1 };
        public string[] SeriesPlotHigh = new string[4] { "", "", "", "" };
        public string[] SeriesPlotLegend = new string[4] { "Legend text", "Legend text", "Legend text", "Legend text" };

        public bool[] SeriesPlotSingleColor = new bool[4] { true, true, true, true };  //if false, use column dependent color
        public int[] SeriesPlotColumnForColor = new int[4] { -1, -1, -1, -1 };  //a column number of values to base the color on
        public double[] MinValue = new double[4];  //for column dependent color, minimum column data value
        public double[] MaxValue = new double[4];  //for column dependent color, maximum column data value
        /// <summary>
        /// Ten steps from blue to red, one for each tenth of the scaled colour value.
        /// </summary>
        public Color[] myRGBColor = new Color[10] {
            Color.FromArgb(0, 0, 255),
            Color.FromArgb(31, 0, 227),
            Color.FromArgb(59, 0, 199),
            Color.FromArgb(87, 0, 171),
            Color.FromArgb(115, 0, 143),
            Color.FromArgb(143, 0, 115),
            Color.FromArgb(171, 0, 87),
            Color.FromArgb(199, 0, 59),
            Color.FromArgb(227, 0, 31),
            Color.FromArgb(255, 0, 0),
        };
        public string AxisXmin = "";
        public string AxisXmax = "";
        public string AxisY1min = "";
        public string AxisY1max = "";
        public string AxisY2min = "";
        public string AxisY2max = "";

        //moving average filters
        public bool[] CalculateMovingAverageSeries = new bool[] { false, false, false, false };
        public int[] MovingAveragePointsSeries = new int[] { 2, 2, 2, 2 };  //number of points to be averaged in moving average, passed in from form based on rounding down tab_right.textbox11
        public bool[] ShowBothSeriesandMA = new bool[] { true, true, true, true };  //for displaying both original data and moving averages.  Always true at this time.


        // Constructors

        public ChartSpec()
        { }

        /// <summary>
        /// Returns one of the ten myRGBColor entries for the colour column's value, scaled between
        /// Min and Max.
        /// </summary>
        private Color GetColumnDependentColor(int Column, int Index, double Min, double Max)
        {
            // The value is scaled to 0..1 between Min and Max, then mapped to one of ten bands.
            // For example, with Min 10, Max 30 and value 17, (17-10)/(30-10) = 0.35 gives band 3,
            // myRGBColor[3].
            double ColumnDataValue = ListOfColumns.ColumnList[Column].ColumnData[Index];
            // When Max equals Min every point falls in band 0, the first colour, and no division
            // by zero occurs.
            if (Max - Min != 0)
            { ColumnDataValue = Math.Abs((ColumnDataValue - Min) / (Max - Min)); }
            else
            { ColumnDataValue = 0; }

            // A scaled value above 1 matches no band, so the point keeps this default Color.
            Color Output = new Color();
            if (ColumnDataValue >= 0 && ColumnDataValue < 0.1)
            { Output = myRGBColor[0]; }
            if (ColumnDataValue >= 0.1 && ColumnDataValue < 0.2)
            { Output = myRGBColor[1]; }
            if (ColumnDataValue >= 0.2 && ColumnDataValue < 0.3)
            { Output = myRGBColor[2]; }
            if (ColumnDataValue >= 0.3 && ColumnDataValue < 0.4)
            { Output = myRGBColor[3]; }
            if (ColumnDataValue >= 0.4 && ColumnDataValue < 0.5)
            { Output = myRGBColor[4]; }
            if (ColumnDataValue >= 0.5 && ColumnDataValue < 0.6)
            { Output = myRGBColor[5]; }
            if (ColumnDataValue >= 0.6 && ColumnDataValue < 0.7)
            { Output = myRGBColor[6]; }
            if (ColumnDataValue >= 0.7 && ColumnDataValue < 0.8)
            { Output = myRGBColor[7]; }
            if (ColumnDataValue >= 0.8 && ColumnDataValue < 0.9)
            { Output = myRGBColor[8]; }
            // The top band includes 1, so a value equal to Max still gets the last colour.
            if (ColumnDataValue >= 0.9 && ColumnDataValue <= 1)
            { Output = myRGBColor[9]; }

            return (Output);
        }



        /// <summary>
        /// Fills series 0-3 of chart i from the loaded columns, applying zero skipping, point
        /// checks, low/high limits and optional per-point colour.
        /// </summary>
        public void TransferColumnDataToMyChart(int i)
        {
            Form1._Form1.AddToRTB("* Transferring column data to chart " + Form1._Form1.GUI(i) + "...");
            //for each series within the chart object that is column dependent, determine minimum and maximum column values

            //I has been passed in as the array position manipulated with the GUI(i) function

            for (int n = 0; n <= 3; n++)
            {
                // The colour settings are read from this instance, while the limits and columns
                // below are read from ListOfCharts.ChartList[i].
                if (SeriesPlotSingleColor[n] == false)
                {
                    // Min and Max of an empty column throw InvalidOperationException. They are
                    // computed once per call so every point in a series is scaled against the same
                    // range.
                    MinValue[n] = ListOfColumns.ColumnList[SeriesPlotColumnForColor[n]].ColumnData.AsQueryable().Min();
                    MaxValue[n] = ListOfColumns.ColumnList[SeriesPlotColumnForColor[n]].ColumnData.AsQueryable().Max();
                }
            }



            //transfer column as defined in ListOfCharts to current chart
            //new column values will be added
            //updated to include column dependent color values, though not full complement of columns

            bool[] UsePlotLow = new bool[4] { false, false, false, false };
            bool[] UsePlotHigh = new bool[4] { false, false, false, false };
            double[] PlotLow = new double[4];
            double[] PlotHigh = new double[4];
            //determine values for PlotLow and PlotHigh, if new
            for (int n = 0; n <= 3; n++)
            {
                // An empty or unparsable limit string leaves that limit switched off. Only a
                // string that parses as a number takes part in filtering.
                if (ListOfCharts.ChartList[i].SeriesPlotLow[n].Equals("") == false)
                {
                    if (Double.TryParse(ListOfCharts.ChartList[i].SeriesPlotLow[n], out PlotLow[n]) == true)
                    {
                        UsePlotLow[n] = true;
                    }
                }
                if (ListOfCharts.ChartList[i].SeriesPlotHigh[n].Equals("") == false)
                {
                    if (Double.TryParse(ListOfCharts.ChartList[i].SeriesPlotHigh[n], out PlotHigh[n]) == true)
                    {
                        UsePlotHigh[n] = true;
                    }
                }
            }

            Chart myChart = Form1._Form1.GetChartObjectReference(i);
            // Points are added in row order, so each series keeps the log's order. Points are
            // appended to whatever the series already holds.
            for (int n = 0; n <= Logfile.num_rows - 1; n++)   //n is the row
            {
                // dynamic lets AddXY take either a double column value or the int row number as X.
                dynamic XitsValue;
                double YitsValue;
                for (int j = 0; j <= 3; j++) //j is the series
                {

                    bool ToBePlotted = false;
                    if (ListOfCharts.ChartList[i].SeriesColumnNo[j] != -1)
                    {
                        // With IgnoreZeroValues set, a row is dropped when the series' own Y value
                        // is exactly 0.
                        if (ListOfCharts.ChartList[i].IgnoreZeroValues == false || (ListOfCharts.ChartList[i].IgnoreZeroValues == true && ListOfColumns.ColumnList[ListOfCharts.ChartList[i].SeriesColumnNo[j]].ColumnData[n] != 0))
                        {
                            // When reading from the repository, both the X and Y columns are
                            // checked. When reading file lines, X is the row number, so only Y is
                            // checked.
                            if (ListOfCharts.ChartList[i].UseFileLine == false)
                            {
                                if (Form1._Form1.IsPointOk(ListOfCharts.ChartList[i].XaxisColumnNo, ListOfCharts.ChartList[i].SeriesColumnNo[j], n))
                                {
                                    ToBePlotted = true;
                                }
                            }
                            else
                            {
                                if (Form1._Form1.IsYcoordinateOk(ListOfCharts.ChartList[i].SeriesColumnNo[j], n))
                                {
                                    ToBePlotted = true;
                                }
                            }
                        }
                        if (ToBePlotted == true)
                        {
                            if (ListOfCharts.ChartList[i].UseFileLine == false) //actual plot data
                            {
                                // XaxisColumnNo must point to a real column here, because -1 would
                                // fail the list lookup.
                                XitsValue = ListOfColumns.ColumnList[ListOfCharts.ChartList[i].XaxisColumnNo].ColumnData[n];
                            }
                            else
                            {
                                XitsValue = n; //the row being evaluated as a file line 
                            }
                            YitsValue = ListOfColumns.ColumnList[ListOfCharts.ChartList[i].SeriesColumnNo[j]].ColumnData[n];
                            // With no limits set, every point that passed the checks above is
                            // added without testing SeriesPlotColumnNo, which may then be -1.
                            if (UsePlotLow[j] == false & UsePlotHigh[j] == false)
                            {
                                myChart.Series[j].Points.AddXY(XitsValue, YitsValue);
                                if (SeriesPlotSingleColor[j] == false)
                                {
                                    //Add column dependent color to series
                                    int LastItem = myChart.Series[j].Points.Count() - 1;
                                    // The colour comes from the colour column at the point's own
                                    // row n, so skipped rows do not shift it.
                                    Color MyPointColor = GetColumnDependentColor(SeriesPlotColumnForColor[j], n, MinValue[j], MaxValue[j]);
                                    myChart.Series[j].Points[LastItem].Color = MyPointColor;
                                    myChart.Series[j].Points[LastItem].MarkerColor = MyPointColor;
                                }
                            }
                            else
                            {
                                bool ItHasBeenAdded = true;
                                // The limits test SeriesPlotColumnNo, which can be a different
                                // column from the plotted Y. Both limits are exclusive: a value
                                // equal to PlotLow or PlotHigh is dropped.
                                if (UsePlotLow[j] == true && ListOfColumns.ColumnList[ListOfCharts.ChartList[i].SeriesPlotColumnNo[j]].ColumnData[n] <= PlotLow[j])
                                {
                                    ItHasBeenAdded = false;
                                }
                                if (UsePlotHigh[j] == true && ListOfColumns.ColumnList[ListOfCharts.ChartList[i].SeriesPlotColumnNo[j]].ColumnData[n] >= PlotHigh[j])
                                {
                                    ItHasBeenAdded = false;
                                }
                                if (ItHasBeenAdded == true)
                                {
                                    myChart.Series[j].Points.AddXY(XitsValue, YitsValue);
                                    if (SeriesPlotSingleColor[j] == false)
                                    {
                                        //Add column dependent color to series
                                        int LastItem = myChart.Series[j].Points.Count - 1;
                                        Color MyPointColor = GetColumnDependentColor(SeriesPlotColumnForColor[j], n, MinValue[j], MaxValue[j]);
                                        myChart.Series[j].Points[LastItem].Color = MyPointColor;
                                        myChart.Series[j].Points[LastItem].MarkerColor = MyPointColor;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            Form1._Form1.AddToRTB("Done.\n");
        }


        /// <summary>
        /// Builds a moving average from the points already plotted in each selected series and
        /// writes it to series n + 5.
        /// </summary>
        public void AddMovingAverageToMyChartMethod2(int i) //i is the current chart being evaluated

        {
            //look at each of four series, determine whether or not to calculate moving average
            Chart myChart = Form1._Form1.GetChartObjectReference(i);

            //first loop through the four series to determine which series have averages calculated
            for (int n = 0; n <= 3; n++)
            {
                if (ListOfCharts.ChartList[i].CalculateMovingAverageSeries[n] == true) //if chart n is to be calculated for the current chart being worked on ...
                {
                    int NumberToAverage = ListOfCharts.ChartList[i].MovingAveragePointsSeries[n];
                    // At least NumberToAverage + 1 points are needed. With fewer, an error is
                    // logged and series n + 5 is left untouched.
                    if (myChart.Series[n].Points.Count >= NumberToAverage + 1)  // if this chart currently has at least the number of points for availablebox11 + 1, which it should
                    {
                        List<double> PastVals = new List<double>();
                        Form1._Form1.AddToRTB("* Calculating moving average for Chart " + Form1._Form1.GUI(i) + ", series " + Form1._Form1.GUI(n) + "...");
                        // The average series is cleared first, so calling this again replaces the
                        // averages instead of appending to them.
                        myChart.Series[n + 5].Points.Clear();
                        double SumOfPastVals = 0;
                        for (int j = 0; j <= NumberToAverage - 1; j++)
                        {
                            // The averages are taken from the points already in series n, so
                            // limits and skipped zeros applied when filling the series also shape
                            // the average.
                            double NewPoint = myChart.Series[n].Points[j].YValues[0];   ///added +5 for movingavg charts--does not add 5 to col for y val of orig series though, since orig data in this instance are cols 1-4
                            PastVals.Add(NewPoint);
                            SumOfPastVals = SumOfPastVals + NewPoint;
                        }

                        // The first average sits at the X of the last point in the first window.
                        // For example, with 3 points and Y values 1, 2, 3, 4, it is placed at X of
                        // point 2 with value 2, and the next is (2+3+4)/3 = 3.
                        myChart.Series[n + 5].Points.AddXY(myChart.Series[n].Points[NumberToAverage - 1].XValue, SumOfPastVals / NumberToAverage);
                        for (int j = NumberToAverage; j <= myChart.Series[n].Points.Count - 1; j++)
                        {
                            // A running sum drops the oldest value and adds the newest, so each
                            // step costs the same however large the window is.
                            double PointToRemove = PastVals[0];
                            PastVals.RemoveAt(0);
                            double PointToAdd = myChart.Series[n].Points[j].YValues[0];
                            PastVals.Add(PointToAdd);
                            SumOfPastVals = SumOfPastVals + PointToAdd - PointToRemove;
                            myChart.Series[n + 5].Points.AddXY(myChart.Series[n].Points[j].XValue, SumOfPastVals / NumberToAverage);   // also a +5
                        }
                        Form1._Form1.AddToRTB("Done.\n");
                    }
                    else
                    {
                        Form1._Form1.AddToRTB("* Error: Series " + Form1._Form1.GUI(n) + " of CHart " + Form1._Form1.GUI(i) + " contains insufficient points to calculate moving average.\n");
                    }
                }
            }
        }

        /// <summary>
        /// Builds a moving average straight from the column data, skipping rows that fail
        /// IsPointOk, and writes it to series n + 5.
        /// </summary>
        public void AddMovingAverageToMyChartMethod1(int i)
        {
            //look at each of four series, determine whether or not to calculate moving average
            Chart myChart = Form1._Form1.GetChartObjectReference(i);

            for (int n = 0; n <= 3; n++)
            {
                if (ListOfCharts.ChartList[i].CalculateMovingAverageSeries[n] == true) //if chart n is to be calculated for the current chart being worked on ...
                {
                    Form1._Form1.AddToRTB("* Calculating moving average for Chart " + Form1._Form1.GUI(i) + ", series " + Form1._Form1.GUI(n) + "...");
                    int NumberToAverage = ListOfCharts.ChartList[i].MovingAveragePointsSeries[n];   //pick up 2 here for box11 default
                    int XaxisColumnNo = ListOfCharts.ChartList[i].XaxisColumnNo;
                    int ColumnNo = ListOfCharts.ChartList[i].SeriesColumnNo[n];
                    int j = 0;
                    int PointToPlot = -1;
                    // A window starts at every row j. It sums the first NumberToAverage rows from
                    // j on that pass IsPointOk, skipping rows that fail, and plots at the X of the
                    // last row used.
                    while (j + NumberToAverage <= Logfile.num_rows)
                    {
                        double SumOfPastVals = 0;
                        int k = 0;
                        int kk = 0;
                        // The search stops after the last row, so a window that runs out of rows
                        // before collecting enough points is never plotted.
                        while (k <= NumberToAverage - 1 && j + kk < Logfile.num_rows)
                        {
                            if (Form1._Form1.IsPointOk(XaxisColumnNo, ColumnNo, j + kk) == true)
                            {
                                SumOfPastVals = SumOfPastVals + ListOfColumns.ColumnList[ColumnNo].ColumnData[j + kk];
                                if (k == NumberToAverage - 1)
                                {
                                    // Neighbouring start rows can end on the same last good row
                                    // when rows are skipped. PointToPlot keeps that row from being
                                    // plotted twice in a row.
                                    if (j + kk != PointToPlot)
                                    {
                                        // Averages go to series n + 5. This method does not clear
                                        // that series first, so each call appends to the points
                                        // already there.
                                        myChart.Series[n + 5].Points.AddXY(ListOfColumns.ColumnList[XaxisColumnNo].ColumnData[j + kk], SumOfPastVals / NumberToAverage);
                                        PointToPlot = j + kk;
                                    }
                                }
                                k = k + 1;
                            }
                            else
                            {
                                //point is not ok
                            }
                            kk = kk + 1;
                        }
                        j = j + 1;
                    }
                    Form1._Form1.AddToRTB("Done.\n");
                }
            }
        }


    }
}

/*
 * Prepares the charts for plotting by choosing each chart's X value type from its settings and X
 * column type, clearing and re-enabling its series, and checking whether a data cell holds a
 * usable value. ListOfCharts.ChartList is the per-chart configuration, and index i maps to a chart
 * control through GetChartObjectReference. ListOfColumns.ColumnList holds the column data that the
 * chart settings point to by column number. SetXaxisTypeOfCharts is meant to run before
 * ResetAllSeriesData. The two coordinate checks treat a cell holding the type's MinValue as an
 * empty or bad value.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.Integration;
using System.Linq;
using ComboBox = System.Windows.Forms.ComboBox;
using CheckBox = System.Windows.Forms.CheckBox;
#pragma warning disable CS8602 // Dereference of a possibly null reference.
#pragma warning disable CS8632 // The annotation for nullable reference types should only be used in code within a '#nullable' annotations context.
#pragma warning disable CS8625 // Cannot convert null literal to non-nullable reference type.
#pragma warning disable CS8600 // Converting null literal or possible null value to non-nullable type.
#pragma warning disable CS8618 // Non-nullable variable must contain a non-null value when exiting constructor. Consider declaring as nullable.
#pragma warning disable IDE0060 // Remove unused parameter
namespace EVSABEX
{
    public partial class Form1 : Form
    {
        /// <summary>
        ///  Sets the xvalue type of the chart x axis. if column data type is either doar/time etc
        /// </summary>
        private void SetXaxisTypeOfCharts()
        {
            // Visits every configured chart by index, so ChartList and the charts returned by
            // GetChartObjectReference must stay aligned in count and order.
            for (int i = 0; i <= ListOfCharts.ChartList.Count - 1; i++)
            {
                Chart c1 = GetChartObjectReference(i);

                // if UseFileLine is set then set the XAxis to double
                if (ListOfCharts.ChartList[i].UseFileLine)
                {
                    // UseFileLine takes precedence over the X column's data type, and series 0 to
                    // 3 and 5 all get the same type; series 4 is left unchanged by this method.
                    c1.Series[0].XValueType = ChartValueType.Double;
                    c1.Series[1].XValueType = ChartValueType.Double;
                    c1.Series[2].XValueType = ChartValueType.Double;
                    c1.Series[3].XValueType = ChartValueType.Double;
                    c1.Series[5].XValueType = ChartValueType.Double; // for range subplot
                }
                else
                {
                    // if data type is double
                    if (ListOfColumns.ColumnList[ListOfCharts.ChartList[i].XaxisColumnNo].DataType == (int)RawColumnData.DataTypes.doard)
                    {
                        // A doard X column is plotted on a numeric axis.
                        c1.Series[0].XValueType = ChartValueType.Double;
                        c1.Series[1].XValueType = ChartValueType.Double;
                        c1.Series[2].XValueType = ChartValueType.Double;
                        c1.Series[3].XValueType = ChartValueType.Double;
                        c1.Series[5].XValueType = ChartValueType.Double; // for range subplot
                    }

                    // if data type is time
                    if (ListOfColumns.ColumnList[ListOfCharts.ChartList[i].XaxisColumnNo].DataType == (int)RawColumnData.DataTypes.timeArray)
                    {
                        // A timeArray X column is plotted on a date and time axis.
                        c1.Series[0].XValueType = ChartValueType.DateTime;
                        c1.Series[1].XValueType = ChartValueType.DateTime;
                        c1.Series[2].XValueType = ChartValueType.DateTime;
                        c1.Series[3].XValueType = ChartValueType.DateTime;
                        c1.Series[5].XValueType = ChartValueType.DateTime; // for range subplot
                    }

                    // if data type is count
                    if (ListOfColumns.ColumnList[ListOfCharts.ChartList[i].XaxisColumnNo].DataType == (int)RawColumnData.DataTypes.count)
                    {
                        // Count columns get a DateTime axis just like time arrays, which matches
                        // IsXcoordinateOk comparing count cells against DateTime.MinValue.
                        c1.Series[0].XValueType = ChartValueType.DateTime;
                        c1.Series[1].XValueType = ChartValueType.DateTime;
                        c1.Series[2].XValueType = ChartValueType.DateTime;
                        c1.Series[3].XValueType = ChartValueType.DateTime;
                        c1.Series[5].XValueType = ChartValueType.DateTime; // for range subplot
                    }

                    // These four checks are independent ifs on one DataType value, so at most one
                    // applies. An X column of any other type leaves the series X value types as
                    // they already were.
                    if (ListOfColumns.ColumnList[ListOfCharts.ChartList[i].XaxisColumnNo].DataType == (int)RawColumnData.DataTypes.filedatemmssff)
                    {
                        c1.Series[0].XValueType = ChartValueType.Double;
                        c1.Series[1].XValueType = ChartValueType.Double;
                        c1.Series[2].XValueType = ChartValueType.Double;
                        c1.Series[3].XValueType = ChartValueType.Double;
                        c1.Series[5].XValueType = ChartValueType.Double; // for range subplot
                    }
                }
            }
        }

        /// <summary>
        ///  adds or modifies the chart series data using the point references saved
        /// </summary>
        private void ResetAllSeriesData()
        {
            // Empties all ten series of every chart, then switches each of the first four on or
            // off according to whether a column is assigned to it.
            for (int i = 0; i <= ListOfCharts.ChartList.Count() - 1; i++)
            {
                // add data to each series, the Xvalue type must be set first

                Chart xc1 = GetChartObjectReference(i);

                // clear each series using a work around
                xc1.Series[0].Points.SuspendUpdates();
                // Removal starts from the last index, so each RemoveAt drops the tail and no
                // remaining points have to shift. Wrapping the loop in SuspendUpdates and
                // ResumeUpdates makes the chart redraw once instead of after every removal.
                while (xc1.Series[0].Points.Count > 0)
                    xc1.Series[0].Points.RemoveAt(xc1.Series[0].Points.Count - 1);
                xc1.Series[0].Points.ResumeUpdates();
                xc1.Series[1].Points.SuspendUpdates();
                while (xc1.Series[1].Points.Count > 0)
                    xc1.Series[1].Points.RemoveAt(xc1.Series[1].Points.Count - 1);
                xc1.Series[1].Points.ResumeUpdates();
                xc1.Series[2].Points.SuspendUpdates();
                while (xc1.Series[2].Points.Count > 0)
                    xc1.Series[2].Points.RemoveAt(xc1.Series[2].Points.Count - 1);
                xc1.Series[2].Points.ResumeUpdates();
                xc1.Series[3].Points.SuspendUpdates();
                while (xc1.Series[3].Points.Count > 0)
                    xc1.Series[3].Points.RemoveAt(xc1.Series[3].Points.Count - 1);
                xc1.Series[3].Points.ResumeUpdates();
                xc1.Series[4].Points.SuspendUpdates();
                while (xc1.Series[4].Points.Count > 0)
                    xc1.Series[4].Points.RemoveAt(xc1.Series[4].Points.Count - 1);
                xc1.Series[4].Points.ResumeUpdates();

                // Series 5 to 9 are emptied as well, even though the loop below only enables or
                // disables series 0 to 3. Series 5 is the range subplot typed in
                // SetXaxisTypeOfCharts.
                xc1.Series[5].Points.SuspendUpdates();
                while (xc1.Series[5].Points.Count > 0)
                    xc1.Series[5].Points.RemoveAt(xc1.Series[5].Points.Count - 1);
                xc1.Series[5].Points.ResumeUpdates();

                xc1.Series[6].Points.SuspendUpdates();
                while (xc1.Series[6].Points.Count > 0)
                    xc1.Series[6].Points.RemoveAt(xc1.Series[6].Points.Count - 1);
                xc1.Series[6].Points.ResumeUpdates();

                xc1.Series[7].Points.SuspendUpdates();
                while (xc1.Series[7].Points.Count > 0)
                    xc1.Series[7].Points.RemoveAt(xc1.Series[7].Points.Count - 1);
                xc1.Series[7].Points.ResumeUpdates();

                xc1.Series[8].Points.SuspendUpdates();
                while (xc1.Series[8].Points.Count > 0)
                    xc1.Series[8].Points.RemoveAt(xc1.Series[8].Points.Count - 1);
                xc1.Series[8].Points.ResumeUpdates();

                xc1.Series[9].Points.SuspendUpdates();
                while (xc1.Series[9].Points.Count > 0)
                    xc1.Series[9].Points.RemoveAt(xc1.Series[9].Points.Count - 1);
                xc1.Series[9].Points.ResumeUpdates();

                // SeriesColumnNo has at least four entries, one per data series. A negative value
                // means no column is assigned. For example, values {3, 7, -1, -1} enable series 0
                // and 1 and disable series 2 and 3.
                for (int j = 0; j <= 3; j++)
                {
                    if (ListOfCharts.ChartList[i].SeriesColumnNo[j] >= 0)
                    {
                        xc1.Series[j].Enabled = true;
                        // SetSeriesParameters receives the chart control, the chart's index in
                        // ChartList and the series index, so it can read that series' settings
                        // from the same configuration.
                        SetSeriesParameters(xc1, i, j);
                    }
                    else
                    {
                        xc1.Series[j].Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the X column has one of the four handled data types and the cell
        /// at rowno is not that type's MinValue marker. Both indices must be in range for
        /// ColumnList and ColumnData.
        /// </summary>
        public bool IsXcoordinateOk(int xcolno, int rowno)
        {
            bool retval = false;

            // Numeric columns use double.MinValue to mark a missing or unparsable cell.
            if (ListOfColumns.ColumnList[xcolno].DataType == (int)RawColumnData.DataTypes.doard)
            {
                if (ListOfColumns.ColumnList[xcolno].ColumnData[rowno] != double.MinValue)
                {
                    retval = true;
                }
            }

            // Time columns use DateTime.MinValue as their empty marker instead.
            if (ListOfColumns.ColumnList[xcolno].DataType == (int)RawColumnData.DataTypes.timeArray)
            {
                if (ListOfColumns.ColumnList[xcolno].ColumnData[rowno] != DateTime.MinValue)
                {
                    retval = true;
                }
            }

            // Count columns are compared against DateTime.MinValue, the same as time columns.
            if (ListOfColumns.ColumnList[xcolno].DataType == (int)RawColumnData.DataTypes.count)
            {
                if (ListOfColumns.ColumnList[xcolno].ColumnData[rowno] != DateTime.MinValue)
                {
                    retval = true;
                }
            }

            // filedatemmssff cells are compared against double.MinValue, like doard cells.
            if (ListOfColumns.ColumnList[xcolno].DataType == (int)RawColumnData.DataTypes.filedatemmssff)
            {
                if (ListOfColumns.ColumnList[xcolno].ColumnData[rowno] != double.MinValue)
                {
                    retval = true;
                }
            }
            // retval starts as false, so a column whose data type matches none of the four checks
            // is always reported as not usable.
            return retval;

        }

        /// <summary>
        /// Checks a Y cell against double.MinValue without looking at the column's data type, so it
        /// assumes Y columns hold doubles.
        /// </summary>
        public bool IsYcoordinateOk(int ycolno, int rowno)
        {
            bool retval = false;

            // A cell of 12.5 gives true, while a cell stored as double.MinValue gives false, and
            // the row should then be skipped for this series.
            if (ListOfColumns.ColumnList[ycolno].ColumnData[rowno] != double.MinValue)
            {
                retval = true;
            }

            return retval;

        }

    }
}
#pragma warning restore CS8602 // Dereference of a possibly null reference.
#pragma warning restore CS8632 
#pragma warning restore CS8625 
#pragma warning restore CS8600 // Converting null literal or possible null value to non-nullable type.
#pragma warning restore CS8618 // Non-nullable variable must contain a non-null value when exiting constructor. Consider declaring as nullable.
#pragma warning restore IDE0060 // Remove unused parameter

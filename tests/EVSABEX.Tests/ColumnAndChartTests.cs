/*
 * Drives Form1 through its private handlers to check three things: charts keep pointing at the
 * right columns when columns are inserted or deleted, double-clicking tabs moves the chart
 * selection, and a new project resets the columns and charts. Each test starts from
 * TestSupport.NewForm and reads the shared static lists ListOfColumns and ListOfCharts directly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EVSABEX.Tests
{
    /// <summary>
    /// Shares one xUnit collection with the other classes that touch static project state, so their
    /// tests never run in parallel.
    /// </summary>
    [Collection("Static state")]
    public class ColumnAndChartTests
    {
        [Fact]
        public void AddingAndDeletingColumnsKeepsChartReferencesRight()
        {
            Form1 form = TestSupport.NewForm();
            // Columns added by the test come before the four result columns, so A, B and C take
            // indices 0 to 2 and Depth#2 is index 5.
            TestSupport.AddColumn(form, "A", 0);
            TestSupport.AddColumn(form, "B", 0);
            TestSupport.AddColumn(form, "C", 0);
            TestSupport.Click(form, "addChartButton_Click");
            ChartSpec chart = ListOfCharts.ChartList[0];
            chart.XaxisColumnNo = 2;
            // Entry 1 points at B, which is deleted below, and entry 5 points at Depth#2; -1 marks
            // a series with no column.
            chart.SeriesColumnNo = new[] { 0, 1, 5, -1 };
            chart.SeriesPlotColumnNo = new[] { 2, -1, -1, -1 };
            chart.SeriesPlotColumnForColor = new[] { 1, -1, -1, -1 };
            TestSupport.Call(form, "comboBox2_SelectedIndexChanged", form, EventArgs.Empty);

            TestSupport.Control<ComboBox>(form, "comboBox1").SelectedIndex = 1;
            // Deleting B at index 1 lowers every reference above 1 by one and turns references to
            // 1 into -1. For example, the X axis goes from 2 to 1 and series 5 goes to 4.
            TestSupport.Click(form, "deleteColumnButton_Click");

            Assert.Equal(new[] { "A", "C", "Depth#1", "Proximity#1", "Depth#2", "Proximity#2" }, ListOfColumns.ColumnList.Select(c => c.Name));
            Assert.Equal(1, chart.XaxisColumnNo);
            Assert.Equal(new[] { 0, -1, 4, -1 }, chart.SeriesColumnNo);
            Assert.Equal(1, chart.SeriesPlotColumnNo[0]);
            Assert.Equal(-1, chart.SeriesPlotColumnForColor[0]);
            Assert.Equal("C", TestSupport.Control<ComboBox>(form, "comboBox5").Text);
            Assert.Equal("Depth#2", TestSupport.Control<ComboBox>(form, "comboBox8").Text);

            // Inserting at index 0 shifts every valid reference up by one, while -1 entries stay
            // -1.
            TestSupport.Call(form, "AddAColumn", 0, "New");

            Assert.Equal(2, chart.XaxisColumnNo);
            Assert.Equal(new[] { 1, -1, 5, -1 }, chart.SeriesColumnNo);
            Assert.Equal("A", TestSupport.Control<ComboBox>(form, "comboBox6").Text);

            // Index 3 is now Depth#1, a result column, and the count of 7 staying the same shows
            // it is not deleted.
            TestSupport.Control<ComboBox>(form, "comboBox1").SelectedIndex = 3;
            TestSupport.Click(form, "deleteColumnButton_Click");
            Assert.Equal(7, ListOfColumns.ColumnList.Count);
        }

        [Fact]
        public void DoubleClickOnAChartTabSelectsItsChartAndOnTheSettingsTabKeepsTheSelection()
        {
            Form1 form = TestSupport.NewForm();
            TestSupport.AddColumn(form, "A", 0);
            TestSupport.Click(form, "addChartButton_Click");
            TestSupport.Click(form, "addChartButton_Click");
            TestSupport.Control<ComboBox>(form, "comboBox2").SelectedIndex = 0;
            TabControl tabs = TestSupport.Control<TabControl>(form, "tabControl1");

            // Tab 0 holds the settings and tabs 1 and 2 hold the two charts, so a double-click on
            // tab 2 is expected to open the settings with the second chart selected.
            tabs.SelectedIndex = 2;
            TestSupport.Click(form, "tabControl1_DoubleClick");
            Assert.Equal(0, tabs.SelectedIndex);
            Assert.Equal(1, TestSupport.Control<ComboBox>(form, "comboBox2").SelectedIndex);

            // A double-click while the settings tab is shown keeps chart 1 selected, so the edit
            // to comboBox6 lands in the second chart.
            TestSupport.Click(form, "tabControl1_DoubleClick");
            TestSupport.Control<ComboBox>(form, "comboBox6").SelectedIndex = 0;
            Assert.Equal(0, ListOfCharts.ChartList[1].SeriesColumnNo[0]);
        }

        [Fact]
        public void NewProjectLeavesOnlyTheFourResultColumnsAndNoCharts()
        {
            Form1 form = TestSupport.NewForm();
            TestSupport.AddColumn(form, "A", 1);
            TestSupport.Click(form, "addChartButton_Click");
            Project.Name = "Old";

            TestSupport.Click(form, "newMenuItem_Click");

            Assert.Equal(new[] { "Depth#1", "Proximity#1", "Depth#2", "Proximity#2" }, ListOfColumns.ColumnList.Select(c => c.Name));
            Assert.All(ListOfColumns.ColumnList, c => Assert.Equal(0, c.DataType));
            Assert.Empty(ListOfCharts.ChartList);
            Assert.Single(TestSupport.Control<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>());
            Assert.Equal("", Project.Name);
            Assert.False(form.isModified);
        }
    }
}

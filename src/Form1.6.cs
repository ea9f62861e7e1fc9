/*
 * Keeps the project's columns and charts in step with the settings page of the main window. Each
 * column sits at the same index in ListOfColumns.ColumnList and in every column combo box. Chart i
 * sits at index i in ListOfCharts.ChartList, in comboBox2 and in comboBox19, and owns tab page i +
 * 1, because tab 0 is the settings page. Inserting or deleting a column shifts the column numbers
 * held by every chart. Methods that only show stored values in controls save the change flags and
 * write them back afterwards, because setting a control fires its change handler. ResetProgram
 * runs from the constructor, from New and from Open.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace EVSABEX
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Limits passed to ShrinkPathName: the project file path in the window title gets at most
        /// 80 characters, and each file path in the project labels at most 40.
        /// </summary>
        public const int MaxPathScriptfile = 80;
        public const int MaxPathDatafile = 40;

        /// <summary>
        /// The one main window; the data columns, charts and the proximity tool write their output
        /// through it.
        /// </summary>
        public static Form1 _Form1;
        /// <summary>
        /// Set by the edit handlers and cleared by reset, open and save; isDataProcessed is also
        /// cleared when a column or survey file changes.
        /// </summary>
        public bool isModified;
        public bool isDataProcessed;

        /// <summary>
        /// Names of the four proximity result columns, which always stand at the end of the column
        /// list.
        /// </summary>
        private static readonly string[] ResultColumnNames = { "Depth#1", "Proximity#1", "Depth#2", "Proximity#2" };

        /// <summary>
        /// InitializeComponent must run before ResetProgram, which clears and fills the controls it
        /// creates.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            _Form1 = this;
            ResetProgram();
        }

        /// <summary>
        /// Turns a zero-based index into the one-based number the user sees, so chart index 0 is
        /// shown as "Chart 1".
        /// </summary>
        public int GUI(int i)
        {
            return i + 1;
        }

        public void AddToRTB(string Text)
        {
            richTextBox1.AppendText(Text);
        }

        /// <summary>
        /// Shortens a long path to its last characters, so it is at most Max characters long.
        /// </summary>
        public string ShrinkPathName(string Path, int Max)
        {
            if (Path.Length <= Max) return Path;
            // Keeps the last Max - 3 characters behind the three dots. For example, a 50-character
            // path with Max 40 starts the substring at 50 - 40 + 3 = 13, which keeps 37
            // characters; with the dots that makes 40.
            return "..." + Path.Substring(Path.Length - Max + 3);
        }

        public string ProgramNameandVersion(string Name, double Version, int Decimals)
        {
            // InvariantCulture always gives a dot as the decimal separator; version 1.5 with 2
            // decimals becomes "1.50". The name is joined with no separator added.
            return Name + Version.ToString("F" + Decimals, CultureInfo.InvariantCulture);
        }

        public bool IsPointOk(int xcolno, int ycolno, int rowno)
        {
            // The point passes only when both coordinates pass; because && short-circuits, the Y
            // check runs only if the X check succeeds.
            return IsXcoordinateOk(xcolno, rowno) && IsYcoordinateOk(ycolno, rowno);
        }

        /// <summary>
        /// Starts a new project: default settings, no charts, and only the four proximity result
        /// columns.
        /// </summary>
        private void ResetProgram()
        {
            Project.Reset();
            ListOfCharts.ChartList.Clear();
            ListOfColumns.ColumnList.Clear();
            comboBox2.Items.Clear();
            comboBox19.Items.Clear();
            // Disposing a tab page removes it from TabPages, so the loop ends once only the
            // settings page at index 0 is left.
            while (tabControl1.TabPages.Count > 1)
            {
                tabControl1.TabPages[1].Dispose();
            }
            foreach (ComboBox combo in ColumnComboBoxes())
            {
                combo.Items.Clear();
            }
            comboBox3.SelectedIndex = -1;
            textBox1.Text = "";
            textBox4.Text = "";
            textBox5.Text = "";
            textBox6.Text = "";
            // The chart list is already empty, so MoveColumnReferences has nothing to shift.
            // Inserting at Count appends the four result columns in array order.
            foreach (string name in ResultColumnNames)
            {
                AddAColumn(ListOfColumns.ColumnList.Count, name);
            }
            // Leaves only the two Add buttons enabled until a column or chart exists.
            EnableColumnData(false);
            EnableChartData(false);
            ShowProjectData();
            richTextBox1.Clear();
            Text = ProgramNameandVersion(ProgramName, ProgramVersion, 2);
            // The flags are cleared last, which undoes anything the change handlers set while the
            // controls were being filled above.
            isModified = false;
            isDataProcessed = false;
        }

        private ComboBox[] ColumnComboBoxes()
        {
            // Items in these boxes share their indexes with ColumnList: comboBox1 picks the column
            // to edit, comboBox5 the X-axis column, and comboBox6 to comboBox9 the columns of
            // series 1 to 4.
            return new ComboBox[] { comboBox1, comboBox5, comboBox6, comboBox7, comboBox8, comboBox9 };
        }

        /// <summary>
        /// Inserts a column at index, with its item in every column list.
        /// </summary>
        private void AddAColumn(int index, string name)
        {
            ListOfColumns.ColumnList.Insert(index, new DataColumn { Name = name });
            // Runs after the insert, so chart references to the new index and above move up by
            // one.
            MoveColumnReferences(index, 1);
            foreach (ComboBox combo in ColumnComboBoxes())
            {
                combo.Items.Insert(index, name);
            }
            // Shows the selected chart again so its combo boxes pick up the shifted column
            // numbers; returns at once when no chart is selected.
            comboBox2_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Removes a user column and its items. The four proximity result columns at the end are
        /// left alone.
        /// </summary>
        private void DeleteAColumn(int index)
        {
            // Only user columns can be removed. With six columns (two user columns and four result
            // columns) the accepted indexes are 0 and 1.
            if (index < 0 || index >= ListOfColumns.ColumnList.Count - ResultColumnNames.Length) return;
            ListOfColumns.ColumnList.RemoveAt(index);
            MoveColumnReferences(index, -1);
            foreach (ComboBox combo in ColumnComboBoxes())
            {
                combo.Items.RemoveAt(index);
            }
            comboBox2_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Keeps the column numbers of every chart pointing at the same columns after a column is
        /// inserted (Step 1) or removed (Step -1) at index; a reference to a removed column
        /// becomes -1.
        /// </summary>
        private void MoveColumnReferences(int index, int Step)
        {
            // Covers the X-axis column and, for each of the four series, the data, plot and colour
            // column numbers.
            foreach (ChartSpec spec in ListOfCharts.ChartList)
            {
                spec.XaxisColumnNo = MoveColumnReference(spec.XaxisColumnNo, index, Step);
                for (int j = 0; j <= 3; j++)
                {
                    spec.SeriesColumnNo[j] = MoveColumnReference(spec.SeriesColumnNo[j], index, Step);
                    spec.SeriesPlotColumnNo[j] = MoveColumnReference(spec.SeriesPlotColumnNo[j], index, Step);
                    spec.SeriesPlotColumnForColor[j] = MoveColumnReference(spec.SeriesPlotColumnForColor[j], index, Step);
                }
            }
        }

        private static int MoveColumnReference(int Reference, int index, int Step)
        {
            // Example with index 2: inserting (Step 1) turns 2 into 3 and 5 into 6 and keeps 1;
            // removing (Step -1) turns 2 into -1, 5 into 4 and keeps 1. A reference of -1 stays -1
            // because it is below any index.
            if (Step < 0 && Reference == index) return -1;
            return Reference >= index ? Reference + Step : Reference;
        }

        /// <summary>
        /// Inserts a chart at index: its ChartSpec, its tab with a chart of ten series (0-3 the
        /// data, 4 the contour, 5-8 the moving averages of 0-3, 9 the labels) and its items in the
        /// chart lists. A name given becomes the chart's title.
        /// </summary>
        private void AddAChart(int index, string name)
        {
            ChartSpec spec = new ChartSpec();
            // With an empty name the title stays as ChartSpec sets it.
            if (name != "") spec.Title = name;
            ListOfCharts.ChartList.Insert(index, spec);

            Chart chart = new Chart();
            chart.Dock = DockStyle.Fill;
            chart.ChartAreas.Add(new ChartArea("ChartArea1"));
            chart.Legends.Add(new Legend("Legend1"));
            for (int k = 0; k <= 9; k++)
            {
                chart.Series.Add(new Series("Series" + k));
            }
            // Series 4 and 9 are the only ones not tied to a column, so they get fixed legend
            // texts here.
            chart.Series[4].LegendText = "Contour";
            chart.Series[9].LegendText = "Labels";
            chart.Series[9].ChartType = SeriesChartType.Point;
            TabPage page = new TabPage();
            page.Controls.Add(chart);
            // Chart index + 1, because tab 0 is the settings page.
            tabControl1.TabPages.Insert(index + 1, page);
            // Empty items hold the place at the right index; NumberCharts then fills in their
            // text.
            comboBox2.Items.Insert(index, "");
            comboBox19.Items.Insert(index, "");
            NumberCharts();
        }

        /// <summary>
        /// Labels the chart tabs and the items of the chart lists with the chart numbers.
        /// </summary>
        private void NumberCharts()
        {
            // Every chart is renumbered, because inserting or deleting a chart changes the numbers
            // of all charts after it.
            for (int i = 0; i <= ListOfCharts.ChartList.Count - 1; i++)
            {
                comboBox2.Items[i] = "Chart " + GUI(i);
                comboBox19.Items[i] = "Chart " + GUI(i);
                tabControl1.TabPages[i + 1].Text = "Chart " + GUI(i);
            }
        }

        public Chart GetChartObjectReference(int i)
        {
            // Takes the index of the chart, not of the tab; the first control on that tab is the
            // Chart that AddAChart put there.
            return (Chart)tabControl1.TabPages[i + 1].Controls[0];
        }

        private void EnableColumnData(bool Enable)
        {
            foreach (Control control in groupBoxDataColumn.Controls)
            {
                // The Add button always stays enabled, so the first column can be created from an
                // empty project.
                control.Enabled = Enable || control == addColumnButton;
            }
        }

        private void EnableChartData(bool Enable)
        {
            foreach (Control control in groupBoxChart.Controls)
            {
                control.Enabled = Enable || control == addChartButton;
            }
        }

        /// <summary>
        /// Selects column i and shows its name and type. Showing them does not count as a change.
        /// </summary>
        private void SetSelectedIndexCombobox1(int i)
        {
            // Selecting the column and setting the text and type fire those controls' change
            // handlers, which may set the flags. The flags are saved here and written back at the
            // end.
            bool modified = isModified, processed = isDataProcessed;
            comboBox1.SelectedIndex = i;
            textBox1.Text = ListOfColumns.ColumnList[i].Name;
            // DataType is the index into the type list of comboBox3, from "Number" onward.
            comboBox3.SelectedIndex = ListOfColumns.ColumnList[i].DataType;
            isModified = modified;
            isDataProcessed = processed;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.SelectedIndex >= 0) SetSelectedIndexCombobox1(comboBox1.SelectedIndex);
        }

        /// <summary>
        /// Renames the selected column, in the column list and in every column list box.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            int index = comboBox1.SelectedIndex;
            // Returns when no column is selected. It also returns when the text equals the stored
            // name, which is the case when SetSelectedIndexCombobox1 only shows the name, so
            // showing it neither counts as a change nor rewrites the items.
            if (index < 0 || ListOfColumns.ColumnList[index].Name == textBox1.Text) return;
            ListOfColumns.ColumnList[index].Name = textBox1.Text;
            foreach (ComboBox combo in ColumnComboBoxes())
            {
                combo.Items[index] = textBox1.Text;
            }
            isModified = true;
        }

        /// <summary>
        /// Shows the settings of the chart selected in comboBox2. Showing them does not count as a
        /// change.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.SelectedIndex < 0) return;
            bool modified = isModified;
            ChartSpec spec = ListOfCharts.ChartList[comboBox2.SelectedIndex];
            // The value is taken before the radio buttons are set, and it is written back
            // afterwards, so any change their handlers make while one button unchecks and the
            // other checks is undone.
            bool UseFileLine = spec.UseFileLine;
            textBox4.Text = spec.Title;
            textBox5.Text = spec.XaxisTitle;
            textBox6.Text = spec.PrimaryYaxisTitle;
            // A column reference of -1 clears the selection.
            comboBox5.SelectedIndex = spec.XaxisColumnNo;
            radioButton1.Checked = !UseFileLine;
            radioButton2.Checked = UseFileLine;
            spec.UseFileLine = UseFileLine;
            ComboBox[] columns = { comboBox6, comboBox7, comboBox8, comboBox9 };
            ComboBox[] axes = { comboBox10, comboBox11, comboBox12, comboBox13 };
            ComboBox[] lineTypes = { comboBox14, comboBox15, comboBox16, comboBox17 };
            // Selection index 1 means Secondary for the axis boxes and Point for the line type
            // boxes, matching SetSeriesParameters.
            for (int j = 0; j <= 3; j++)
            {
                columns[j].SelectedIndex = spec.SeriesColumnNo[j];
                axes[j].SelectedIndex = spec.SeriesPrimaryYaxis[j];
                lineTypes[j].SelectedIndex = spec.SeriesLineType[j];
            }
            // Only isModified is restored here; it undoes what textBox4 to textBox6 set while the
            // settings were being shown.
            isModified = modified;
        }

        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            // Ignored while no chart is selected, as happens when ResetProgram clears the text
            // boxes.
            if (comboBox2.SelectedIndex < 0) return;
            ListOfCharts.ChartList[comboBox2.SelectedIndex].Title = textBox4.Text;
            isModified = true;
        }

        private void textBox5_TextChanged(object sender, EventArgs e)
        {
            if (comboBox2.SelectedIndex < 0) return;
            ListOfCharts.ChartList[comboBox2.SelectedIndex].XaxisTitle = textBox5.Text;
            isModified = true;
        }

        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            if (comboBox2.SelectedIndex < 0) return;
            ListOfCharts.ChartList[comboBox2.SelectedIndex].PrimaryYaxisTitle = textBox6.Text;
            isModified = true;
        }

        /// <summary>
        /// Shows the project settings in the controls of the project group.
        /// </summary>
        private void ShowProjectData()
        {
            // Both settings are read first and written back at the end, so setting radioButton3
            // and radioButton4, whose change handlers run, leaves them as they were.
            bool StayOnThisPage = Project.StayOnThisPage;
            int DefaultChart = Project.DefaultChart;
            textBox3.Text = Project.Name;
            label8.Text = Project.ListOfLogFilenames.Count + " log file(s)";
            label7.Text = ShrinkPathName(Project.ContourFilename1, MaxPathDatafile);
            label10.Text = ShrinkPathName(Project.ContourFilename2, MaxPathDatafile);
            label14.Text = ShrinkPathName(Project.ContourFilename3, MaxPathDatafile);
            label25.Text = ShrinkPathName(Project.LabelsFilename, MaxPathDatafile);
            label26.Text = ShrinkPathName(Project.SurveyFile1, MaxPathDatafile);
            label27.Text = ShrinkPathName(Project.SurveyFile2, MaxPathDatafile);
            checkBox1.Checked = Project.RunPCTDuringProcessing;
            // DefaultChart is one-based, and 0 or a number past the last chart shows no selection.
            // For example, DefaultChart 2 with three charts selects item 1, "Chart 2", while
            // DefaultChart 5 clears the selection.
            comboBox19.SelectedIndex = DefaultChart >= 1 && DefaultChart <= comboBox19.Items.Count ? DefaultChart - 1 : -1;
            radioButton3.Checked = StayOnThisPage;
            radioButton4.Checked = !StayOnThisPage;
            Project.StayOnThisPage = StayOnThisPage;
            Project.DefaultChart = DefaultChart;
        }

        /// <summary>
        /// Sets series j of chart i, and its moving average series j + 5, from the chart's
        /// settings.
        /// </summary>
        private void SetSeriesParameters(Chart chart, int i, int j)
        {
            ChartSpec spec = ListOfCharts.ChartList[i];
            // Line type 1 means Point and axis 1 means Secondary; every other value falls back to
            // Line and Primary.
            chart.Series[j].ChartType = spec.SeriesLineType[j] == 1 ? SeriesChartType.Point : SeriesChartType.Line;
            chart.Series[j].YAxisType = spec.SeriesPrimaryYaxis[j] == 1 ? AxisType.Secondary : AxisType.Primary;
            // SeriesColumnNo[j] must be a valid column index; -1 would fail the list lookup.
            chart.Series[j].LegendText = ListOfColumns.ColumnList[spec.SeriesColumnNo[j]].Name;
            // The moving average series j + 5 follows the axis of its series and takes its legend
            // with a suffix.
            chart.Series[j + 5].YAxisType = chart.Series[j].YAxisType;
            chart.Series[j + 5].LegendText = chart.Series[j].LegendText + " (moving average)";
        }

        private void addColumnButton_Click(object sender, EventArgs e)
        {
            // A new user column goes just before the four result columns; with six columns it
            // lands at index 2 and is named "Column 3".
            int index = ListOfColumns.ColumnList.Count - ResultColumnNames.Length;
            AddAColumn(index, "Column " + GUI(index));
            EnableColumnData(true);
            SetSelectedIndexCombobox1(index);
            isModified = true;
            isDataProcessed = false;
        }

        private void deleteColumnButton_Click(object sender, EventArgs e)
        {
            int index = comboBox1.SelectedIndex;
            if (index < 0 || index >= ListOfColumns.ColumnList.Count - ResultColumnNames.Length) return;
            DeleteAColumn(index);
            // After the removal the same index points at the column that followed, which keeps the
            // selection on a neighbour of the deleted one.
            SetSelectedIndexCombobox1(Math.Min(index, ListOfColumns.ColumnList.Count - 1));
            isModified = true;
            isDataProcessed = false;
        }

        private void addChartButton_Click(object sender, EventArgs e)
        {
            int index = ListOfCharts.ChartList.Count;
            AddAChart(index, "Chart " + GUI(index));
            EnableChartData(true);
            // Selecting the chart fires comboBox2_SelectedIndexChanged, which shows its settings;
            // isModified is set only after that, because that handler restores the earlier value.
            comboBox2.SelectedIndex = index;
            isModified = true;
        }

        private void deleteChartButton_Click(object sender, EventArgs e)
        {
            int index = comboBox2.SelectedIndex;
            if (index < 0) return;
            // The ChartSpec, its tab and both combo items are removed at the same index, so chart
            // i and tab i + 1 stay paired.
            ListOfCharts.ChartList.RemoveAt(index);
            tabControl1.TabPages[index + 1].Dispose();
            comboBox2.Items.RemoveAt(index);
            comboBox19.Items.RemoveAt(index);
            NumberCharts();
            if (ListOfCharts.ChartList.Count > 0)
            {
                // Selects the chart that moved into the freed index, or the last chart when the
                // deleted one was last.
                comboBox2.SelectedIndex = Math.Min(index, ListOfCharts.ChartList.Count - 1);
            }
            else
            {
                EnableChartData(false);
            }
            isModified = true;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // ShowProjectData also fires this handler when it sets the box; during a reset the
            // flag is cleared again at the end.
            Project.RunPCTDuringProcessing = checkBox1.Checked;
            isModified = true;
        }

        private void proximityToolButton_Click(object sender, EventArgs e)
        {
            // The dialog is disposed once its modal loop ends; its result is not used.
            using (DlgProximityTool dialog = new DlgProximityTool())
            {
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Lets the user pick a file; returns the file picked, or Filename when cancelled.
        /// </summary>
        private static string OpenFilename(string Title, string Filename)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = Title;
                dialog.Filter = "All files|*.*|csv files|*.csv|txt files|*.txt";
                // Returning the old name on cancel lets callers detect that nothing changed by
                // comparing names.
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : Filename;
            }
        }

        private void labelsFileButton_Click(object sender, EventArgs e)
        {
            Project.LabelsFilename = OpenFilename("Open Labels File", Project.LabelsFilename);
            label25.Text = ShrinkPathName(Project.LabelsFilename, MaxPathDatafile);
        }

        private void surveyFile1Button_Click(object sender, EventArgs e)
        {
            string Filename = OpenFilename("Open Survey File #1", Project.SurveyFile1);
            // Cancelling or picking the same file leaves the project and flags untouched. A new
            // file marks the project changed and its processed data outdated.
            if (Filename == Project.SurveyFile1) return;
            Project.SurveyFile1 = Filename;
            label26.Text = ShrinkPathName(Filename, MaxPathDatafile);
            isModified = true;
            isDataProcessed = false;
        }

        private void surveyFile2Button_Click(object sender, EventArgs e)
        {
            string Filename = OpenFilename("Open Survey File #2", Project.SurveyFile2);
            if (Filename == Project.SurveyFile2) return;
            Project.SurveyFile2 = Filename;
            label27.Text = ShrinkPathName(Filename, MaxPathDatafile);
            isModified = true;
            isDataProcessed = false;
        }

        private void newMenuItem_Click(object sender, EventArgs e)
        {
            ResetProgram();
        }

        private void ShowScriptfileInTitle()
        {
            // When MasterMode is set, a marker goes between the version and the path; the path is
            // shortened to at most 80 characters.
            Text = ProgramNameandVersion(ProgramName, ProgramVersion, 2) + (MasterMode ? " - Master Version  - " : " - ") + ShrinkPathName(Project.ScriptFilename, MaxPathScriptfile);
        }

        /// <summary>
        /// Opens a project file as Form1_Shown does with one given on the command line.
        /// </summary>
        private void openMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "Open Project";
                dialog.Filter = "Equipment Performance Review files|*.evsabex|All files|*.*";
                if (dialog.ShowDialog() != DialogResult.OK) return;
                // The reset happens only after the user confirms, so cancelling keeps the current
                // project. The file name is set after the reset, which resets Project.
                ResetProgram();
                Project.ScriptFilename = dialog.FileName;
            }
            ShowScriptfileInTitle();
            ReadEVSABEXFile(sender, e);
            // Cleared after reading, because filling the controls from the file fires handlers
            // that set the flag.
            isModified = false;
        }

        /// <summary>
        /// Save, and Save As, which always asks for a file name; Save asks only when the project
        /// has none yet.
        /// </summary>
        private void saveScriptfileMenuItem_Click(object sender, EventArgs e)
        {
            // Save and Save As share this handler, and the sender tells them apart. Cancelling the
            // dialog returns before writing, so isModified stays set.
            if (sender == saveAsMenuItem || string.IsNullOrEmpty(Project.ScriptFilename))
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Title = "Save Project";
                    dialog.Filter = "Equipment Performance Review files|*.evsabex";
                    dialog.DefaultExt = "evsabex";
                    if (dialog.ShowDialog() != DialogResult.OK) return;
                    Project.ScriptFilename = dialog.FileName;
                }
                ShowScriptfileInTitle();
            }
            WriteEVSABEXFile();
            isModified = false;
        }
    }
}

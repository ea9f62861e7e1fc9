/*
 * Event handlers for the main form that move user edits between controls, option dialogs and the
 * shared Project, ListOfCharts and ListOfColumns objects. Most handlers write a new value into the
 * chart picked in comboBox2, or the column picked in comboBox1, and set isModified, which the
 * closing handler checks before offering to save. Changes to how input files are described
 * (data-file options, column data types and contour file choices) also clear isDataProcessed.
 * Dialog edits follow one pattern: fill the dialog from the stored settings, and only on OK
 * compare each returned value with the stored one and copy it back. Contour files are picked and
 * then scanned line by line to report either a point count or a parse error.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace EVSABEX
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Opens the chart options dialog for the chart picked in comboBox2, filled from that
        /// chart's stored settings. On OK every value is read back, compared with the stored one to
        /// decide whether isModified must be set, and then written over the stored settings.
        /// Cancelling leaves both the chart and isModified untouched.
        /// </summary>
        private void chartOptionsButton1_Click(object sender, EventArgs e)
        {
            DlgChartOptions myDlg = new DlgChartOptions();
            // chartSelection indexes ListOfCharts.ChartList; comboBox2 reports -1 when nothing is
            // selected, and the guard below then skips the whole method.
            int chartSelection = comboBox2.SelectedIndex;
            if (chartSelection >= 0)
            {
                // The dialog caption uses a 1-based number: chart index 0 is shown as "Chart 1"
                // and index 2 as "Chart 3".
                myDlg.Series = "Chart " + (chartSelection + 1).ToString();
                myDlg.AxisXMin = ListOfCharts.ChartList[chartSelection].AxisXmin;
                myDlg.AxisXMax = ListOfCharts.ChartList[chartSelection].AxisXmax;
                myDlg.AxisY1Min = ListOfCharts.ChartList[chartSelection].AxisY1min;
                myDlg.AxisY1Max = ListOfCharts.ChartList[chartSelection].AxisY1max;
                myDlg.AxisY2Min = ListOfCharts.ChartList[chartSelection].AxisY2min;
                myDlg.AxisY2Max = ListOfCharts.ChartList[chartSelection].AxisY2max;
                myDlg.ShowLegend = ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowLegend;
                myDlg.IgnoreZeroValues = ListOfCharts.ChartList[comboBox2.SelectedIndex].IgnoreZeroValues;
                myDlg.SortXValues = ListOfCharts.ChartList[comboBox2.SelectedIndex].SortXValues;
                myDlg.ShowMinorGridLines = ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowMinorGridLines;
                myDlg.ShowDateTimeinTitle = ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowDateTimeinTitle;
                myDlg.ShowLabelsFile = ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowLabelsFile;
                myDlg.ShowContour = ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowContour;
                myDlg.SecondaryYaxisTitle = ListOfCharts.ChartList[comboBox2.SelectedIndex].SecondaryYaxisTitle;
                myDlg.FootNote = ListOfCharts.ChartList[comboBox2.SelectedIndex].FootNote;
                // Per-series settings are four-element arrays with one slot per data series: slot
                // 0 feeds the dialog's Series1 property and slot 3 its Series4 property, so each
                // array must hold at least four entries.
                myDlg.CalculateMovingAverageSeries1 = ListOfCharts.ChartList[chartSelection].CalculateMovingAverageSeries[0];
                myDlg.CalculateMovingAverageSeries2 = ListOfCharts.ChartList[chartSelection].CalculateMovingAverageSeries[1];
                myDlg.CalculateMovingAverageSeries3 = ListOfCharts.ChartList[chartSelection].CalculateMovingAverageSeries[2];
                myDlg.CalculateMovingAverageSeries4 = ListOfCharts.ChartList[chartSelection].CalculateMovingAverageSeries[3];
                myDlg.MovingAveragePointsSeries1 = ListOfCharts.ChartList[chartSelection].MovingAveragePointsSeries[0];
                myDlg.MovingAveragePointsSeries2 = ListOfCharts.ChartList[chartSelection].MovingAveragePointsSeries[1];
                myDlg.MovingAveragePointsSeries3 = ListOfCharts.ChartList[chartSelection].MovingAveragePointsSeries[2];
                myDlg.MovingAveragePointsSeries4 = ListOfCharts.ChartList[chartSelection].MovingAveragePointsSeries[3];
                myDlg.ShowBothSeries1andMA = ListOfCharts.ChartList[chartSelection].ShowBothSeriesandMA[0];
                myDlg.ShowBothSeries2andMA = ListOfCharts.ChartList[chartSelection].ShowBothSeriesandMA[1];
                myDlg.ShowBothSeries3andMA = ListOfCharts.ChartList[chartSelection].ShowBothSeriesandMA[2];
                myDlg.ShowBothSeries4andMA = ListOfCharts.ChartList[chartSelection].ShowBothSeriesandMA[3];


                // ShowDialog is modal, so the code below runs only after the dialog has closed;
                // any result other than OK discards everything the user entered.
                if (myDlg.ShowDialog() == DialogResult.OK)
                {
                    // Results go into locals first so that the stored values stay intact for the
                    // comparisons below; writing them back earlier would make every comparison
                    // equal.
                    bool TempShowLegend = myDlg.ShowLegend;
                    bool TempIgnoreZeroValues = myDlg.IgnoreZeroValues;
                    bool TempSortXValues = myDlg.SortXValues;
                    bool TempShowMinorGridLines = myDlg.ShowMinorGridLines;
                    bool TempShowDateTimeinTitle = myDlg.ShowDateTimeinTitle;
                    bool TempShowLabelsFile = myDlg.ShowLabelsFile;
                    bool TempCalculateMovingAverageSeries1 = myDlg.CalculateMovingAverageSeries1;
                    bool TempCalculateMovingAverageSeries2 = myDlg.CalculateMovingAverageSeries2;
                    bool TempCalculateMovingAverageSeries3 = myDlg.CalculateMovingAverageSeries3;
                    bool TempCalculateMovingAverageSeries4 = myDlg.CalculateMovingAverageSeries4;
                    bool TempShowBothSeries1andMA = myDlg.ShowBothSeries1andMA;
                    bool TempShowBothSeries2andMA = myDlg.ShowBothSeries2andMA;
                    bool TempShowBothSeries3andMA = myDlg.ShowBothSeries3andMA;
                    bool TempShowBothSeries4andMA = myDlg.ShowBothSeries4andMA;
                    int TempShowContour = myDlg.ShowContour;
                    string TempAxisXMin = myDlg.AxisXMin;
                    string TempAxisXMax = myDlg.AxisXMax;
                    string TempAxisY1Min = myDlg.AxisY1Min;
                    string TempAxisY1Max = myDlg.AxisY1Max;
                    string TempAxisY2Min = myDlg.AxisY2Min;
                    string TempAxisY2Max = myDlg.AxisY2Max;
                    string TempSecondaryYaxisTitle = myDlg.SecondaryYaxisTitle;
                    string TempFootNote = myDlg.FootNote;
                    int TempMovingAveragePointsSeries1 = myDlg.MovingAveragePointsSeries1;
                    int TempMovingAveragePointsSeries2 = myDlg.MovingAveragePointsSeries2;
                    int TempMovingAveragePointsSeries3 = myDlg.MovingAveragePointsSeries3;
                    int TempMovingAveragePointsSeries4 = myDlg.MovingAveragePointsSeries4;


                    // Each test can only set isModified to true and never clears it, so one
                    // changed field is enough and an earlier unsaved change stays flagged.
                    if (ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowLegend != TempShowLegend)
                    {
                        isModified = true;
                    }

                    if (ListOfCharts.ChartList[comboBox2.SelectedIndex].IgnoreZeroValues != TempIgnoreZeroValues)
                    {
                        isModified = true;
                    }
                    if (ListOfCharts.ChartList[comboBox2.SelectedIndex].SortXValues != TempSortXValues)
                    {
                        isModified = true;
                    }
                    if (ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowMinorGridLines != TempShowMinorGridLines)
                    {
                        isModified = true;
                    }
                    if (ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowDateTimeinTitle != TempShowDateTimeinTitle)
                    {
                        isModified = true;
                    }
                    if (ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowLabelsFile != TempShowLabelsFile)
                    {
                        isModified = true;
                    }
                    // Array slots are compared one at a time; slot n here belongs to the dialog's
                    // Series n+1 property.
                    if (ListOfCharts.ChartList[comboBox2.SelectedIndex].CalculateMovingAverageSeries[0] != TempCalculateMovingAverageSeries1)
                    {
                        isModified = true;
                    }

                    if (ListOfCharts.ChartList[comboBox2.SelectedIndex].CalculateMovingAverageSeries[1] != TempCalculateMovingAverageSeries2)
                    {
                        isModified = true;
                    }
                    if (ListOfCharts.ChartList[comboBox2.SelectedIndex].CalculateMovingAverageSeries[2] != TempCalculateMovingAverageSeries3)
                    {
                        isModified = true;
                    }
                    if (ListOfCharts.ChartList[comboBox2.SelectedIndex].CalculateMovingAverageSeries[3] != TempCalculateMovingAverageSeries4)
                    {
                        isModified = true;
                    }

                    if (ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowBothSeriesandMA[0] != TempShowBothSeries1andMA)
                    {
                        isModified = true;
                    }

                    if (ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowBothSeriesandMA[1] != TempShowBothSeries2andMA)
                    {
                        isModified = true;
                    }
                    if (ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowBothSeriesandMA[2] != TempShowBothSeries3andMA)
                    {
                        isModified = true;
                    }
                    if (ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowBothSeriesandMA[3] != TempShowBothSeries4andMA)
                    {
                        isModified = true;
                    }

                    if (ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowContour != TempShowContour)
                    {
                        isModified = true;
                    }

                    // Axis limits are kept as text, so != compares the strings: editing a limit
                    // from "10" to "10.0" counts as a change even though the number is the same.
                    if (ListOfCharts.ChartList[chartSelection].AxisXmin != TempAxisXMin)
                    {
                        isModified = true;
                    }
                    if (ListOfCharts.ChartList[chartSelection].AxisXmax != TempAxisXMax)
                    {
                        isModified = true;
                    }
                    if (ListOfCharts.ChartList[chartSelection].AxisY1min != TempAxisY1Min)
                    {
                        isModified = true;
                    }
                    if (ListOfCharts.ChartList[chartSelection].AxisY1max != TempAxisY1Max)
                    {
                        isModified = true;
                    }
                    if (ListOfCharts.ChartList[chartSelection].AxisY2min != TempAxisY2Min)
                    {
                        isModified = true;
                    }
                    if (ListOfCharts.ChartList[chartSelection].AxisY2max != TempAxisY2Max)
                    {
                        isModified = true;
                    }
                    if (ListOfCharts.ChartList[comboBox2.SelectedIndex].SecondaryYaxisTitle != TempSecondaryYaxisTitle)
                    {
                        isModified = true;
                    }

                    if (ListOfCharts.ChartList[comboBox2.SelectedIndex].FootNote != TempFootNote)
                    {
                        isModified = true;
                    }

                    if (ListOfCharts.ChartList[chartSelection].MovingAveragePointsSeries[0] != TempMovingAveragePointsSeries1)
                    {
                        isModified = true;
                    }
                    if (ListOfCharts.ChartList[chartSelection].MovingAveragePointsSeries[1] != TempMovingAveragePointsSeries2)
                    {
                        isModified = true;
                    }
                    if (ListOfCharts.ChartList[chartSelection].MovingAveragePointsSeries[2] != TempMovingAveragePointsSeries3)
                    {
                        isModified = true;
                    }
                    if (ListOfCharts.ChartList[chartSelection].MovingAveragePointsSeries[3] != TempMovingAveragePointsSeries4)
                    {
                        isModified = true;
                    }

                    // The write-back runs whether or not anything changed, so after OK the stored
                    // settings always equal what the dialog returned.
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowLegend = TempShowLegend;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].IgnoreZeroValues = TempIgnoreZeroValues;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].SortXValues = TempSortXValues;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowMinorGridLines = TempShowMinorGridLines;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowDateTimeinTitle = TempShowDateTimeinTitle;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowLabelsFile = TempShowLabelsFile;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].CalculateMovingAverageSeries[0] = TempCalculateMovingAverageSeries1;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].CalculateMovingAverageSeries[1] = TempCalculateMovingAverageSeries2;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].CalculateMovingAverageSeries[2] = TempCalculateMovingAverageSeries3;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].CalculateMovingAverageSeries[3] = TempCalculateMovingAverageSeries4;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowBothSeriesandMA[0] = TempShowBothSeries1andMA;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowBothSeriesandMA[1] = TempShowBothSeries2andMA;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowBothSeriesandMA[2] = TempShowBothSeries3andMA;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowBothSeriesandMA[3] = TempShowBothSeries4andMA;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].ShowContour = TempShowContour;
                    ListOfCharts.ChartList[chartSelection].AxisXmin = TempAxisXMin;
                    ListOfCharts.ChartList[chartSelection].AxisXmax = TempAxisXMax;
                    ListOfCharts.ChartList[chartSelection].AxisY1min = TempAxisY1Min;
                    ListOfCharts.ChartList[chartSelection].AxisY1max = TempAxisY1Max;
                    ListOfCharts.ChartList[chartSelection].AxisY2min = TempAxisY2Min;
                    ListOfCharts.ChartList[chartSelection].AxisY2max = TempAxisY2Max;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].SecondaryYaxisTitle = TempSecondaryYaxisTitle;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].FootNote = TempFootNote;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].MovingAveragePointsSeries[0] = TempMovingAveragePointsSeries1;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].MovingAveragePointsSeries[1] = TempMovingAveragePointsSeries2;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].MovingAveragePointsSeries[2] = TempMovingAveragePointsSeries3;
                    ListOfCharts.ChartList[comboBox2.SelectedIndex].MovingAveragePointsSeries[3] = TempMovingAveragePointsSeries4;

                }
            }

        }

        /// <summary>
        /// Runs when the form is about to close. If there are unsaved changes the user picks one of
        /// three answers: Yes calls saveScriptfileMenuItem_Click, No closes without saving, and
        /// Cancel sets e.Cancel so the form stays open.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.isModified == true)
            {
                DialogResult result = MessageBox.Show("Do you want to save changes before closing?", "Save Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (result)
                {
                    case DialogResult.Yes:
                        saveScriptfileMenuItem_Click(sender, e);
                        break;

                    case DialogResult.No:
                        break;

                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }

            // When a script file name is known, it is written as the only line of a .dat file in
            // the user's temporary folder. A null or empty name skips the write.
            if (!string.IsNullOrEmpty(Project.ScriptFilename))
            {
                string tempPath = Path.GetTempPath();
                // Path.GetTempPath ends with a directory separator, so plain concatenation gives a
                // file inside that folder; StreamWriter opened on a path replaces an existing
                // file, so the file holds just the latest name.
                StreamWriter tempStreamWriter = new StreamWriter(tempPath + "Equipment Performance Review " + ".dat");
                tempStreamWriter.WriteLine(Project.ScriptFilename);
                tempStreamWriter.Close();
            }
        }

        /// <summary>
        /// TextChanged also fires when code assigns Text, so refreshing this label from code marks
        /// the project modified as well.
        /// </summary>
        private void label25_TextChanged(object sender, EventArgs e)
        {
            isModified = true;
        }

        /// <summary>
        /// Only the flag is set; the combo box text is not copied anywhere here.
        /// </summary>
        private void comboBox4_TextChanged(object sender, EventArgs e)
        {
            isModified = true;
        }

        private void comboBox18_TextChanged(object sender, EventArgs e)
        {
            isModified = true;
        }

        /// <summary>
        /// The whole text is copied on every change, so Project.Name follows each keystroke.
        /// </summary>
        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            Project.Name = textBox3.Text;
            this.isModified = true;
        }

        /// <summary>
        /// Opens the data-file options dialog, filled from Project. On OK, each changed option sets
        /// isModified and clears isDataProcessed, and then all five values are copied into Project;
        /// Cancel changes nothing.
        /// </summary>
        private void DataFileOptionsButton_Click(object sender, EventArgs e)
        {
            DlgDatafileOptions myDlg = new DlgDatafileOptions();
            myDlg.SkipLines = Project.SkipLines;
            myDlg.Separator = Project.Separator;
            myDlg.DateTimeString1 = Project.DateTimeString1;
            myDlg.DateTimeString2 = Project.DateTimeString2;
            myDlg.ReplaceUserNameInFilename = Project.ReplaceUserNameInFilename;

            if (myDlg.ShowDialog() == DialogResult.OK)
            {
                // Check if the data in the dialog box has changed.
                int TempSkipLines = Project.SkipLines;
                char TempSeparator = Project.Separator;
                string TempDateTimeString1 = Project.DateTimeString1;
                string TempDateTimeString2 = Project.DateTimeString2;
                bool TempReplaceUserNameInFilename = Project.ReplaceUserNameInFilename;

                // Equal values leave both flags as they were, so pressing OK without any edits
                // neither marks the project modified nor clears isDataProcessed.
                if (!Project.SkipLines.Equals(myDlg.SkipLines))
                {
                    this.isModified = true;
                    this.isDataProcessed = false;
                }

                // Separator is a single char, so Equals compares characters: switching from ',' to
                // ';' counts as a change.
                if (!Project.Separator.Equals(myDlg.Separator))
                {
                    this.isModified = true;
                    this.isDataProcessed = false;
                }

                if (!Project.DateTimeString1.Equals(myDlg.DateTimeString1))
                {
                    this.isModified = true;
                    this.isDataProcessed = false;
                }

                if (!Project.DateTimeString2.Equals(myDlg.DateTimeString2))
                {
                    this.isModified = true;
                    this.isDataProcessed = false;
                }

                if (!Project.ReplaceUserNameInFilename.Equals(myDlg.ReplaceUserNameInFilename))
                {
                    this.isModified = true;
                    this.isDataProcessed = false;
                }


                // Values are copied back even when unchanged, which keeps Project identical to
                // what the dialog returned.
                Project.SkipLines = myDlg.SkipLines;
                Project.Separator = myDlg.Separator;
                Project.DateTimeString1 = myDlg.DateTimeString1;
                Project.DateTimeString2 = myDlg.DateTimeString2;
                Project.ReplaceUserNameInFilename = myDlg.ReplaceUserNameInFilename;
            }
        }

        /// <summary>
        /// MasterMode selects the Master manual; otherwise the standard one is used. The name has
        /// no folder, so File.Exists and Process.Start resolve it against the current working
        /// directory. If no such file is found there, an error box names the file instead.
        /// </summary>
        private void helpIndexMenuItem_Click(object sender, EventArgs e)
        {
            string ManualFilename = "EVSABEX Users Manual.pdf";
            if (MasterMode)
                ManualFilename = "EVSABEX Users Manual - Master.pdf";

            if (File.Exists(ManualFilename))
            {
                Process.Start(ManualFilename);
            }
            else
            {
                MessageBox.Show("File " + ManualFilename + " not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lets the user choose the first contour file, stores its path in Project.ContourFilename1
        /// and shows it in label7. The file is then scanned, and the user is told either how many
        /// lines it has or that a field failed to parse. Choosing a path different from the old one
        /// sets isModified and clears isDataProcessed.
        /// </summary>
        private void OpenContourFile1Button_Click(object sender, EventArgs e)
        {
            OpenFileDialog MyOpenFileDialog = new OpenFileDialog();
            MyOpenFileDialog.Title = "Open Contour File";
            MyOpenFileDialog.Filter = "All files|*.*|csv files|*.csv|txt files|*.txt";
            MyOpenFileDialog.FilterIndex = 0;
            MyOpenFileDialog.Multiselect = false;

            if (MyOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The old path is kept so that the check at the end can still compare old and new
                // names after Project has been updated.
                string TempContourFilename1 = Project.ContourFilename1;

                Project.ContourFilename1 = MyOpenFileDialog.FileName;
                // The label shows whatever ShrinkPathName returns for the full path with
                // MaxPathDatafile as its limit, while Project keeps the full path.
                this.label7.Text = ShrinkPathName(Project.ContourFilename1, MaxPathDatafile);

                // Check if file is available.
                if (File.Exists(Project.ContourFilename1) && Project.CheckIfFileIsAccessible(Project.ContourFilename1))
                {
                    // Read contour file
                    string TempLine = "";
                    String[] TempLineArray = null;
                    double TempDouble = 0;
                    // TempContourPoints counts every line read, blank or malformed ones included,
                    // and it is the number reported to the user.
                    int TempContourPoints = 0;
                    // TempError becomes true at the first field that fails to parse and is never
                    // reset, so the report is all or nothing.
                    bool TempError = false;

                    using (StreamReader sr = new StreamReader(Project.ContourFilename1))
                    {
                        // ReadLine returns null at end of file, which ends the loop; an empty file
                        // gives a count of zero and no error.
                        while ((TempLine = sr.ReadLine()) != null)
                        {
                            TempContourPoints++;

                            // Fields are split on commas only. "1.5,2.0" gives two fields and is
                            // checked, while "1.5;2.0" or a blank line gives one field and "1,2,3"
                            // gives three, so those lines are counted but never parsed.
                            TempLineArray = TempLine.Split(',');

                            // TryParse reads each field in the current culture's number format.
                            // The parsed value is discarded because only success matters.
                            if (TempLineArray.Count() == 2)
                            {
                                // Check that the values are numeric.
                                if (double.TryParse(TempLineArray[0], out TempDouble) == false)
                                    TempError = true;


                                // The second field is tested even if the first has already failed;
                                // the outcome is the same because TempError stays true.
                                if (double.TryParse(TempLineArray[1], out TempDouble) == false)
                                    TempError = true;
                            }

                        }
                        sr.Close();
                    }


                    // The count comes straight from the loop: a file of 120 lines, each "x,y", is
                    // reported as containing 120 contour points.
                    if (TempError == false)
                    {
                        MessageBox.Show("File " + Path.GetFileName(Project.ContourFilename1) + " contains " + TempContourPoints.ToString() + " contour points.", "Message", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("Errors found in contour points in file " + Path.GetFileName(Project.ContourFilename1) + " lines.", "Message", MessageBoxButtons.OK);
                    }
                }
                else
                {
                    // This branch runs when the file is missing or CheckIfFileIsAccessible returns
                    // false. The problem is written to richTextBox1 and shown in an error box, and
                    // the new path stays in Project.
                    richTextBox1.Text = "Problem encountered with file " + Path.GetFileName(Project.ContourFilename1) + ". File not found or file locked by another process or program.";
                    MessageBox.Show("Problem encountered with file " + Path.GetFileName(Project.ContourFilename1) + ". File not found or locked by another process or program.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


                // The flags depend only on whether the chosen path differs from the old one, not
                // on whether the file could be read. Picking the same file again leaves both flags
                // alone.
                if (!TempContourFilename1.Equals(Project.ContourFilename1))
                {
                    this.isModified = true;
                    this.isDataProcessed = false;
                }
            }
            // The dialog is created afresh on each click and disposed here whether or not the user
            // pressed OK.
            MyOpenFileDialog.Dispose();
        }

        /// <summary>
        /// label7 holds the first contour path, so any text change here marks the project modified.
        /// </summary>
        private void label7_TextChanged(object sender, EventArgs e)
        {
            isModified = true;
        }

        /// <summary>
        /// Stores comboBox5's index as the X axis column of the chart picked in comboBox2. The
        /// guard only checks that comboBox2 has items, and the stored value is -1 when comboBox5
        /// has no selection.
        /// </summary>
        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.Items.Count > 0)
            {
                ListOfCharts.ChartList[comboBox2.SelectedIndex].XaxisColumnNo = comboBox5.SelectedIndex;
                this.isModified = true;
            }
        }

        /// <summary>
        /// comboBox6 to comboBox9 fill SeriesColumnNo slots 0 to 3 of the current chart, one combo
        /// box per series, so slot n belongs to series n+1.
        /// </summary>
        private void comboBox6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.Items.Count > 0)
            {
                ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesColumnNo[0] = comboBox6.SelectedIndex;
                this.isModified = true;
            }
        }

        private void comboBox7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.Items.Count > 0)
            {
                ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesColumnNo[1] = comboBox7.SelectedIndex;
                this.isModified = true;
            }
        }

        private void comboBox8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.Items.Count > 0)
            {
                ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesColumnNo[2] = comboBox8.SelectedIndex;
                this.isModified = true;
            }
        }

        private void comboBox9_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.Items.Count > 0)
            {
                ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesColumnNo[3] = comboBox9.SelectedIndex;
                this.isModified = true;
            }
        }

        /// <summary>
        /// comboBox10 to comboBox13 store list indices in SeriesPrimaryYaxis slots 0 to 3. Each
        /// stored number means whatever item sits at that position in the combo box.
        /// </summary>
        private void comboBox10_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.Items.Count > 0)
            {
                ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPrimaryYaxis[0] = comboBox10.SelectedIndex;
                this.isModified = true;
            }
        }

        private void comboBox11_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.Items.Count > 0)
            {
                ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPrimaryYaxis[1] = comboBox11.SelectedIndex;
                this.isModified = true;
            }
        }

        private void comboBox12_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.Items.Count > 0)
            {
                ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPrimaryYaxis[2] = comboBox12.SelectedIndex;
                this.isModified = true;
            }
        }

        private void comboBox13_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.Items.Count > 0)
            {
                ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesPrimaryYaxis[3] = comboBox13.SelectedIndex;
                this.isModified = true;
            }
        }

        /// <summary>
        /// comboBox14 to comboBox17 store the chosen line type index of series 1 to 4 in
        /// SeriesLineType slots 0 to 3.
        /// </summary>
        private void comboBox14_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.Items.Count > 0)
            {
                ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesLineType[0] = comboBox14.SelectedIndex;
                this.isModified = true;
            }
        }

        private void comboBox15_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.Items.Count > 0)
            {
                ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesLineType[1] = comboBox15.SelectedIndex;
                this.isModified = true;
            }
        }

        private void comboBox16_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.Items.Count > 0)
            {
                ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesLineType[2] = comboBox16.SelectedIndex;
                this.isModified = true;
            }
        }

        private void comboBox17_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.Items.Count > 0)
            {
                ListOfCharts.ChartList[comboBox2.SelectedIndex].SeriesLineType[3] = comboBox17.SelectedIndex;
                this.isModified = true;
            }
        }

        /// <summary>
        /// Setting SelectedIndex to -1 clears comboBox5's selection. When an item was selected,
        /// this raises SelectedIndexChanged, and a handler attached to that event then sees -1.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            comboBox5.SelectedIndex = -1;
        }

        /// <summary>
        /// The handler does not test Checked, so it runs for both checking and unchecking this
        /// button. Each time it sets UseFileLine to false for the chart in comboBox2, if one is
        /// selected.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e) // Use Average.
        {
            if (comboBox2.SelectedIndex != -1)
            {
                ListOfCharts.ChartList[comboBox2.SelectedIndex].UseFileLine = false;
                isModified = true;
            }
        }

        /// <summary>
        /// Counterpart of the handler above: it writes true, again without testing Checked, and
        /// only when a chart is selected.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e) // Use File line.
        {
            if (comboBox2.SelectedIndex != -1)
            {
                ListOfCharts.ChartList[comboBox2.SelectedIndex].UseFileLine = true;
                isModified = true;
            }
        }

        /// <summary>
        /// Sets the data type of the column picked in comboBox1 to comboBox3's index. Besides
        /// isModified it also clears isDataProcessed, as the data-file options do, whereas the
        /// chart combo boxes above leave that flag unchanged.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.Items.Count > 0)
            {
                ListOfColumns.ColumnList[comboBox1.SelectedIndex].DataType = comboBox3.SelectedIndex;
                this.isModified = true;
                this.isDataProcessed = false;
            }
        }

        /// <summary>
        /// Tab 0 holds the settings and each later tab shows one chart. So tab n matches chart
        /// index n - 1: for example, double-clicking tab 3 selects chart index 2 and returns to the
        /// settings tab. The checks skip this until charts exist, and on the settings tab itself.
        /// </summary>
        private void tabControl1_DoubleClick(object sender, EventArgs e)
        {
            if (ListOfCharts.ChartList.Count() >= 1 && tabControl1.SelectedIndex >= 1) // Data has been processed.
            {
                comboBox2.SelectedIndex = tabControl1.SelectedIndex - 1;
                tabControl1.SelectTab(0);
            }
        }

        /// <summary>
        /// Runs on every Checked change of radioButton3 and sets StayOnThisPage to true each time.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            Project.StayOnThisPage = true;
            this.isModified = true;
        }

        /// <summary>
        /// DefaultChart is 1-based: the first entry of comboBox19 (index 0) stores 1 and the third
        /// stores 3, while an empty selection stores 0.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            Project.StayOnThisPage = false;
            Project.DefaultChart = comboBox19.SelectedIndex + 1;
            this.isModified = true;
        }

        /// <summary>
        /// label10 holds the second contour path, so any text change marks the project modified.
        /// </summary>
        private void label10_TextChanged(object sender, EventArgs e)
        {
            this.isModified = true;
        }

        /// <summary>
        /// label14 holds the third contour path and follows the same rule.
        /// </summary>
        private void label14_TextChanged(object sender, EventArgs e)
        {
            this.isModified = true;
        }

        /// <summary>
        /// Same steps as the first contour button, here for Project.ContourFilename2 and label10:
        /// store the chosen path, show it shortened, count the lines and test two-field lines for
        /// numbers, then set the flags if the path changed.
        /// </summary>
        private void OpenContourFile2button_Click(object sender, EventArgs e)
        {
            OpenFileDialog MyOpenFileDialog = new OpenFileDialog();
            MyOpenFileDialog.Title = "Open Contour File";
            MyOpenFileDialog.Filter = "All files|*.*|csv files|*.csv|txt files|*.txt";
            MyOpenFileDialog.FilterIndex = 0;
            MyOpenFileDialog.Multiselect = false;

            if (MyOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                string TempContourFilename2 = Project.ContourFilename2;

                Project.ContourFilename2 = MyOpenFileDialog.FileName;
                this.label10.Text = ShrinkPathName(Project.ContourFilename2, MaxPathDatafile);

                // Check if file is available.
                if (File.Exists(Project.ContourFilename2) && Project.CheckIfFileIsAccessible(Project.ContourFilename2))
                {
                    // Read contour file
                    string TempLine = "";
                    String[] TempLineArray = null;
                    double TempDouble = 0;
                    int TempContourPoints = 0;
                    bool TempError = false;

                    using (StreamReader sr = new StreamReader(Project.ContourFilename2))
                    {
                        while ((TempLine = sr.ReadLine()) != null)
                        {
                            TempContourPoints++;
                            TempLineArray = TempLine.Split(',');

                            if (TempLineArray.Count() == 2)
                            {
                                // Check that the values are numeric.
                                if (double.TryParse(TempLineArray[0], out TempDouble) == false)
                                    TempError = true;


                                if (double.TryParse(TempLineArray[1], out TempDouble) == false)
                                    TempError = true;
                            }

                        }
                        sr.Close();
                    }


                    if (TempError == false)
                    {
                        MessageBox.Show("File " + Path.GetFileName(Project.ContourFilename2) + " contains " + TempContourPoints.ToString() + " contour points.", "Message", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("Errors found in contour points in file " + Path.GetFileName(Project.ContourFilename2) + " lines.", "Message", MessageBoxButtons.OK);
                    }
                }
                else
                {
                    richTextBox1.Text = "Problem encountered with file " + Path.GetFileName(Project.ContourFilename2) + ". File not found or file locked by another process or program.";
                    MessageBox.Show("Problem encountered with file " + Path.GetFileName(Project.ContourFilename2) + ". File not found or locked by another process or program.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // String.Equals is case-sensitive, so the same file returned with different letter
                // case counts as a change.
                if (!TempContourFilename2.Equals(Project.ContourFilename2))
                {
                    this.isModified = true;
                    this.isDataProcessed = false;
                }
            }
            MyOpenFileDialog.Dispose();
        }

        /// <summary>
        /// Third copy of the same procedure, here for Project.ContourFilename3 and label14. Each
        /// copy is separate, so a change made to one of the three is not picked up by the others.
        /// </summary>
        private void OpenContourFile3uton_Click(object sender, EventArgs e)
        {
            OpenFileDialog MyOpenFileDialog = new OpenFileDialog();
            MyOpenFileDialog.Title = "Open Contour File";
            MyOpenFileDialog.Filter = "All files|*.*|csv files|*.csv|txt files|*.txt";
            MyOpenFileDialog.FilterIndex = 0;
            MyOpenFileDialog.Multiselect = false;

            if (MyOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                string TempContourFilename3 = Project.ContourFilename3;

                Project.ContourFilename3 = MyOpenFileDialog.FileName;
                this.label14.Text = ShrinkPathName(Project.ContourFilename3, MaxPathDatafile);

                // Check if file is available.
                if (File.Exists(Project.ContourFilename3) && Project.CheckIfFileIsAccessible(Project.ContourFilename3))
                {
                    // Read contour file
                    string TempLine = "";
                    String[] TempLineArray = null;
                    double TempDouble = 0;
                    int TempContourPoints = 0;
                    bool TempError = false;

                    using (StreamReader sr = new StreamReader(Project.ContourFilename3))
                    {
                        while ((TempLine = sr.ReadLine()) != null)
                        {
                            TempContourPoints++;
                            TempLineArray = TempLine.Split(',');

                            if (TempLineArray.Count() == 2)
                            {
                                // Check that the values are numeric.
                                if (double.TryParse(TempLineArray[0], out TempDouble) == false)
                                    TempError = true;


                                if (double.TryParse(TempLineArray[1], out TempDouble) == false)
                                    TempError = true;
                            }

                        }
                        sr.Close();
                    }


                    if (TempError == false)
                    {
                        MessageBox.Show("File " + Path.GetFileName(Project.ContourFilename3) + " contains " + TempContourPoints.ToString() + " contour points.", "Message", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("Errors found in contour points in file " + Path.GetFileName(Project.ContourFilename3) + " lines.", "Message", MessageBoxButtons.OK);
                    }
                }
                else
                {
                    richTextBox1.Text = "Problem encountered with file " + Path.GetFileName(Project.ContourFilename3) + ". File not found or file locked by another process or program.";
                    MessageBox.Show("Problem encountered with file " + Path.GetFileName(Project.ContourFilename3) + ". File not found or locked by another process or program.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if (!TempContourFilename3.Equals(Project.ContourFilename3))
                {
                    this.isModified = true;
                    this.isDataProcessed = false;
                }
            }
            MyOpenFileDialog.Dispose();
        }

        private void chart1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Places the three group boxes at fixed pixel positions and sizes richTextBox1 to fill the
        /// rest of tabPage1. For a 1000 by 700 tab page the box becomes 983 wide and 363 high.
        /// Starting at left 8 and top 316, it ends at 991 and 679, leaving 9 pixels on the right
        /// and 21 at the bottom.
        /// </summary>
        private void ControlInterfaceElements(object sender, EventArgs e)
        {
            groupBox1.Left = 8;
            groupBox1.Top = 6;

            groupBoxDataColumn.Left = 8;
            groupBoxDataColumn.Top = 197;

            groupBoxChart.Left = 521;
            groupBoxChart.Top = 6;

            richTextBox1.Left = 8;
            richTextBox1.Top = 316;
            richTextBox1.Width = tabPage1.Width - 17;
            richTextBox1.Height = tabPage1.Height - 337;
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
        }

        private void tabPage1_Resize(object sender, EventArgs e)
        {
        }

        private void chart2_Click(object sender, EventArgs e)
        {

        }
    }
}

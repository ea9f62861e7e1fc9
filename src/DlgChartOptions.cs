/*
 * A modal Windows Forms dialog whose public properties read and write the controls directly, so
 * the form keeps no separate copy of the options and each getter returns the control's current
 * state. The constructor builds the controls and then selects the first contour entry. The OK and
 * Cancel buttons close the dialog through their DialogResult values, with no event handlers. Axis
 * limits and titles pass through as typed. The contour index and the four moving-average counts
 * are forced into their controls' ranges when set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVSABEX
{
    /// <summary>
    /// Options of one chart: axis limits, titles, display switches, contour file and the moving
    /// average of each of the four series. The caller sets the properties, shows the dialog and
    /// reads them back only on OK.
    /// </summary>
    public class DlgChartOptions : Form
    {
        /// <summary>
        /// Container for non-control components; Dispose releases it only when it is not null, so a
        /// null value is allowed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DlgChartOptions()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, because the items are added there; without it
            // SelectedIndex stays -1, the box shows nothing, and ShowContour would return -1 until
            // the caller sets it.
            this.comboBoxContour.SelectedIndex = 0;
        }

        /// <summary>
        /// Caption of the chart being edited, e.g. "Chart 2"; shown in a label and the title bar.
        /// </summary>
        public string Series
        {
            // Returns only the label text, not the title bar text: after setting "Chart 2" this
            // reads back "Chart 2", not "Chart Options - Chart 2".
            get { return this.labelSeries.Text; }
            set
            {
                this.labelSeries.Text = value;
                // Replaces the "Chart Options" caption that InitializeComponent set, so the title
                // names the chart being edited.
                this.Text = "Chart Options - " + value;
            }
        }

        /// <summary>
        /// X axis minimum; empty leaves it unset.
        /// </summary>
        public string AxisXMin
        {
            // Returned exactly as typed, with no parsing or trimming; the caller decides how to
            // read the number and what counts as empty. The other five axis-limit properties
            // behave the same way.
            get { return this.textBoxAxisXMin.Text; }
            set { this.textBoxAxisXMin.Text = value; }
        }

        /// <summary>
        /// X axis maximum; empty leaves it unset.
        /// </summary>
        public string AxisXMax
        {
            get { return this.textBoxAxisXMax.Text; }
            set { this.textBoxAxisXMax.Text = value; }
        }

        /// <summary>
        /// Primary Y axis minimum; empty leaves it unset.
        /// </summary>
        public string AxisY1Min
        {
            get { return this.textBoxAxisY1Min.Text; }
            set { this.textBoxAxisY1Min.Text = value; }
        }

        /// <summary>
        /// Primary Y axis maximum; empty leaves it unset.
        /// </summary>
        public string AxisY1Max
        {
            get { return this.textBoxAxisY1Max.Text; }
            set { this.textBoxAxisY1Max.Text = value; }
        }

        /// <summary>
        /// Secondary Y axis minimum; empty leaves it unset.
        /// </summary>
        public string AxisY2Min
        {
            get { return this.textBoxAxisY2Min.Text; }
            set { this.textBoxAxisY2Min.Text = value; }
        }

        /// <summary>
        /// Secondary Y axis maximum; empty leaves it unset.
        /// </summary>
        public string AxisY2Max
        {
            get { return this.textBoxAxisY2Max.Text; }
            set { this.textBoxAxisY2Max.Text = value; }
        }

        /// <summary>
        /// Title of the secondary Y axis.
        /// </summary>
        public string SecondaryYaxisTitle
        {
            get { return this.textBoxSecondaryYaxisTitle.Text; }
            set { this.textBoxSecondaryYaxisTitle.Text = value; }
        }

        /// <summary>
        /// Foot note of the chart.
        /// </summary>
        public string FootNote
        {
            get { return this.textBoxFootNote.Text; }
            set { this.textBoxFootNote.Text = value; }
        }

        /// <summary>
        /// Show the legend.
        /// </summary>
        public bool ShowLegend
        {
            // Check box properties pass Checked straight through; InitializeComponent leaves every
            // box unchecked, so an option the caller never sets reads back false.
            get { return this.checkBoxShowLegend.Checked; }
            set { this.checkBoxShowLegend.Checked = value; }
        }

        /// <summary>
        /// Leave zero values out of the chart.
        /// </summary>
        public bool IgnoreZeroValues
        {
            get { return this.checkBoxIgnoreZeroValues.Checked; }
            set { this.checkBoxIgnoreZeroValues.Checked = value; }
        }

        /// <summary>
        /// Sort the points by X value.
        /// </summary>
        public bool SortXValues
        {
            get { return this.checkBoxSortXValues.Checked; }
            set { this.checkBoxSortXValues.Checked = value; }
        }

        /// <summary>
        /// Show minor grid lines.
        /// </summary>
        public bool ShowMinorGridLines
        {
            get { return this.checkBoxShowMinorGridLines.Checked; }
            set { this.checkBoxShowMinorGridLines.Checked = value; }
        }

        /// <summary>
        /// Show the date and time in the chart title.
        /// </summary>
        public bool ShowDateTimeinTitle
        {
            get { return this.checkBoxShowDateTimeinTitle.Checked; }
            set { this.checkBoxShowDateTimeinTitle.Checked = value; }
        }

        /// <summary>
        /// Show the labels file on the chart.
        /// </summary>
        public bool ShowLabelsFile
        {
            get { return this.checkBoxShowLabelsFile.Checked; }
            set { this.checkBoxShowLabelsFile.Checked = value; }
        }

        /// <summary>
        /// Contour file shown on the chart: 0 none, 1 to 3 the contour file; other values select none.
        /// </summary>
        public int ShowContour
        {
            get { return this.comboBoxContour.SelectedIndex; }
            // The list holds four entries, so 4 or -1 become 0 ("None") while 2 selects "Contour
            // file 2". The range check avoids the ArgumentOutOfRangeException that ComboBox raises
            // for an index outside its items.
            set { this.comboBoxContour.SelectedIndex = (value >= 0 && value < this.comboBoxContour.Items.Count) ? value : 0; }
        }

        /// <summary>
        /// Calculate a moving average of series 1.
        /// </summary>
        public bool CalculateMovingAverageSeries1
        {
            get { return this.checkBoxMovingAverage1.Checked; }
            set { this.checkBoxMovingAverage1.Checked = value; }
        }

        /// <summary>
        /// Number of points averaged for series 1, 2 to 10000; values outside are clamped.
        /// </summary>
        public int MovingAveragePointsSeries1
        {
            // Value is a decimal, and the cast to int drops any fraction; the result lies between
            // the 2 and 10000 fixed in InitializeComponent.
            get { return (int)this.numericUpDownPoints1.Value; }
            // Clamps before assigning, because NumericUpDown throws ArgumentOutOfRangeException
            // for a value outside Minimum..Maximum; for example, 1 becomes 2 and 50000 becomes
            // 10000. Series 2 to 4 repeat this with their own controls.
            set { this.numericUpDownPoints1.Value = Math.Max(this.numericUpDownPoints1.Minimum, Math.Min(this.numericUpDownPoints1.Maximum, value)); }
        }

        /// <summary>
        /// Plot series 1 as well as its moving average.
        /// </summary>
        public bool ShowBothSeries1andMA
        {
            get { return this.checkBoxShowBoth1.Checked; }
            set { this.checkBoxShowBoth1.Checked = value; }
        }

        /// <summary>
        /// Calculate a moving average of series 2.
        /// </summary>
        public bool CalculateMovingAverageSeries2
        {
            get { return this.checkBoxMovingAverage2.Checked; }
            set { this.checkBoxMovingAverage2.Checked = value; }
        }

        /// <summary>
        /// Number of points averaged for series 2, 2 to 10000; values outside are clamped.
        /// </summary>
        public int MovingAveragePointsSeries2
        {
            get { return (int)this.numericUpDownPoints2.Value; }
            set { this.numericUpDownPoints2.Value = Math.Max(this.numericUpDownPoints2.Minimum, Math.Min(this.numericUpDownPoints2.Maximum, value)); }
        }

        /// <summary>
        /// Plot series 2 as well as its moving average.
        /// </summary>
        public bool ShowBothSeries2andMA
        {
            get { return this.checkBoxShowBoth2.Checked; }
            set { this.checkBoxShowBoth2.Checked = value; }
        }

        /// <summary>
        /// Calculate a moving average of series 3.
        /// </summary>
        public bool CalculateMovingAverageSeries3
        {
            get { return this.checkBoxMovingAverage3.Checked; }
            set { this.checkBoxMovingAverage3.Checked = value; }
        }

        /// <summary>
        /// Number of points averaged for series 3, 2 to 10000; values outside are clamped.
        /// </summary>
        public int MovingAveragePointsSeries3
        {
            get { return (int)this.numericUpDownPoints3.Value; }
            set { this.numericUpDownPoints3.Value = Math.Max(this.numericUpDownPoints3.Minimum, Math.Min(this.numericUpDownPoints3.Maximum, value)); }
        }

        /// <summary>
        /// Plot series 3 as well as its moving average.
        /// </summary>
        public bool ShowBothSeries3andMA
        {
            get { return this.checkBoxShowBoth3.Checked; }
            set { this.checkBoxShowBoth3.Checked = value; }
        }

        /// <summary>
        /// Calculate a moving average of series 4.
        /// </summary>
        public bool CalculateMovingAverageSeries4
        {
            get { return this.checkBoxMovingAverage4.Checked; }
            set { this.checkBoxMovingAverage4.Checked = value; }
        }

        /// <summary>
        /// Number of points averaged for series 4, 2 to 10000; values outside are clamped.
        /// </summary>
        public int MovingAveragePointsSeries4
        {
            get { return (int)this.numericUpDownPoints4.Value; }
            set { this.numericUpDownPoints4.Value = Math.Max(this.numericUpDownPoints4.Minimum, Math.Min(this.numericUpDownPoints4.Maximum, value)); }
        }

        /// <summary>
        /// Plot series 4 as well as its moving average.
        /// </summary>
        public bool ShowBothSeries4andMA
        {
            get { return this.checkBoxShowBoth4.Checked; }
            set { this.checkBoxShowBoth4.Checked = value; }
        }

        /// <summary>
        /// Releases the components container only on explicit disposal; base.Dispose then disposes
        /// the form and the controls added to it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, nests each in its group box, and fixes positions, ranges and
        /// texts. SuspendLayout and BeginInit come first so that layout runs once at the end and
        /// each NumericUpDown takes Minimum, Maximum and Value together; the matching ResumeLayout
        /// and EndInit calls close this. AcceptButton and CancelButton make Enter and Escape act
        /// like OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelSeries = new Label();
            this.groupBoxAxes = new GroupBox();
            this.labelMinimum = new Label();
            this.labelMaximum = new Label();
            this.labelAxisX = new Label();
            this.textBoxAxisXMin = new TextBox();
            this.textBoxAxisXMax = new TextBox();
            this.labelAxisY1 = new Label();
            this.textBoxAxisY1Min = new TextBox();
            this.textBoxAxisY1Max = new TextBox();
            this.labelAxisY2 = new Label();
            this.textBoxAxisY2Min = new TextBox();
            this.textBoxAxisY2Max = new TextBox();
            this.groupBoxTitles = new GroupBox();
            this.labelSecondaryYaxisTitle = new Label();
            this.textBoxSecondaryYaxisTitle = new TextBox();
            this.labelFootNote = new Label();
            this.textBoxFootNote = new TextBox();
            this.groupBoxDisplay = new GroupBox();
            this.checkBoxShowLegend = new CheckBox();
            this.checkBoxIgnoreZeroValues = new CheckBox();
            this.checkBoxSortXValues = new CheckBox();
            this.checkBoxShowMinorGridLines = new CheckBox();
            this.checkBoxShowDateTimeinTitle = new CheckBox();
            this.checkBoxShowLabelsFile = new CheckBox();
            this.labelContour = new Label();
            this.comboBoxContour = new ComboBox();
            this.groupBoxSeries1 = new GroupBox();
            this.checkBoxMovingAverage1 = new CheckBox();
            this.labelPoints1 = new Label();
            this.numericUpDownPoints1 = new NumericUpDown();
            this.checkBoxShowBoth1 = new CheckBox();
            this.groupBoxSeries2 = new GroupBox();
            this.checkBoxMovingAverage2 = new CheckBox();
            this.labelPoints2 = new Label();
            this.numericUpDownPoints2 = new NumericUpDown();
            this.checkBoxShowBoth2 = new CheckBox();
            this.groupBoxSeries3 = new GroupBox();
            this.checkBoxMovingAverage3 = new CheckBox();
            this.labelPoints3 = new Label();
            this.numericUpDownPoints3 = new NumericUpDown();
            this.checkBoxShowBoth3 = new CheckBox();
            this.groupBoxSeries4 = new GroupBox();
            this.checkBoxMovingAverage4 = new CheckBox();
            this.labelPoints4 = new Label();
            this.numericUpDownPoints4 = new NumericUpDown();
            this.checkBoxShowBoth4 = new CheckBox();
            this.buttonCancel = new Button();
            this.buttonOk = new Button();
            this.groupBoxAxes.SuspendLayout();
            this.groupBoxTitles.SuspendLayout();
            this.groupBoxDisplay.SuspendLayout();
            this.groupBoxSeries1.SuspendLayout();
            this.groupBoxSeries2.SuspendLayout();
            this.groupBoxSeries3.SuspendLayout();
            this.groupBoxSeries4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPoints1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPoints2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPoints3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPoints4)).BeginInit();
            this.SuspendLayout();
            // 
            // labelSeries
            // 
            this.labelSeries.AutoSize = true;
            this.labelSeries.Location = new Point(15, 12);
            this.labelSeries.Name = "labelSeries";
            this.labelSeries.Size = new Size(32, 13);
            this.labelSeries.TabIndex = 0;
            this.labelSeries.Text = "Chart";
            // 
            // groupBoxAxes
            // 
            this.groupBoxAxes.Controls.Add(this.textBoxAxisY2Max);
            this.groupBoxAxes.Controls.Add(this.textBoxAxisY2Min);
            this.groupBoxAxes.Controls.Add(this.labelAxisY2);
            this.groupBoxAxes.Controls.Add(this.textBoxAxisY1Max);
            this.groupBoxAxes.Controls.Add(this.textBoxAxisY1Min);
            this.groupBoxAxes.Controls.Add(this.labelAxisY1);
            this.groupBoxAxes.Controls.Add(this.textBoxAxisXMax);
            this.groupBoxAxes.Controls.Add(this.textBoxAxisXMin);
            this.groupBoxAxes.Controls.Add(this.labelAxisX);
            this.groupBoxAxes.Controls.Add(this.labelMaximum);
            this.groupBoxAxes.Controls.Add(this.labelMinimum);
            this.groupBoxAxes.Location = new Point(15, 35);
            this.groupBoxAxes.Name = "groupBoxAxes";
            this.groupBoxAxes.Size = new Size(330, 125);
            this.groupBoxAxes.TabIndex = 1;
            this.groupBoxAxes.TabStop = false;
            this.groupBoxAxes.Text = "Axis Limits";
            // 
            // labelMinimum
            // 
            this.labelMinimum.AutoSize = true;
            this.labelMinimum.Location = new Point(122, 22);
            this.labelMinimum.Name = "labelMinimum";
            this.labelMinimum.Size = new Size(48, 13);
            this.labelMinimum.TabIndex = 0;
            this.labelMinimum.Text = "Minimum";
            // 
            // labelMaximum
            // 
            this.labelMaximum.AutoSize = true;
            this.labelMaximum.Location = new Point(222, 22);
            this.labelMaximum.Name = "labelMaximum";
            this.labelMaximum.Size = new Size(51, 13);
            this.labelMaximum.TabIndex = 1;
            this.labelMaximum.Text = "Maximum";
            // 
            // labelAxisX
            // 
            this.labelAxisX.AutoSize = true;
            this.labelAxisX.Location = new Point(15, 45);
            this.labelAxisX.Name = "labelAxisX";
            this.labelAxisX.Size = new Size(88, 13);
            this.labelAxisX.TabIndex = 2;
            this.labelAxisX.Text = "X axis";
            // 
            // textBoxAxisXMin
            // 
            this.textBoxAxisXMin.Location = new Point(120, 42);
            this.textBoxAxisXMin.Name = "textBoxAxisXMin";
            this.textBoxAxisXMin.Size = new Size(93, 20);
            this.textBoxAxisXMin.TabIndex = 3;
            // 
            // textBoxAxisXMax
            // 
            this.textBoxAxisXMax.Location = new Point(222, 42);
            this.textBoxAxisXMax.Name = "textBoxAxisXMax";
            this.textBoxAxisXMax.Size = new Size(93, 20);
            this.textBoxAxisXMax.TabIndex = 4;
            // 
            // labelAxisY1
            // 
            this.labelAxisY1.AutoSize = true;
            this.labelAxisY1.Location = new Point(15, 71);
            this.labelAxisY1.Name = "labelAxisY1";
            this.labelAxisY1.Size = new Size(88, 13);
            this.labelAxisY1.TabIndex = 5;
            this.labelAxisY1.Text = "Primary Y axis";
            // 
            // textBoxAxisY1Min
            // 
            this.textBoxAxisY1Min.Location = new Point(120, 68);
            this.textBoxAxisY1Min.Name = "textBoxAxisY1Min";
            this.textBoxAxisY1Min.Size = new Size(93, 20);
            this.textBoxAxisY1Min.TabIndex = 6;
            // 
            // textBoxAxisY1Max
            // 
            this.textBoxAxisY1Max.Location = new Point(222, 68);
            this.textBoxAxisY1Max.Name = "textBoxAxisY1Max";
            this.textBoxAxisY1Max.Size = new Size(93, 20);
            this.textBoxAxisY1Max.TabIndex = 7;
            // 
            // labelAxisY2
            // 
            this.labelAxisY2.AutoSize = true;
            this.labelAxisY2.Location = new Point(15, 97);
            this.labelAxisY2.Name = "labelAxisY2";
            this.labelAxisY2.Size = new Size(88, 13);
            this.labelAxisY2.TabIndex = 8;
            this.labelAxisY2.Text = "Secondary Y axis";
            // 
            // textBoxAxisY2Min
            // 
            this.textBoxAxisY2Min.Location = new Point(120, 94);
            this.textBoxAxisY2Min.Name = "textBoxAxisY2Min";
            this.textBoxAxisY2Min.Size = new Size(93, 20);
            this.textBoxAxisY2Min.TabIndex = 9;
            // 
            // textBoxAxisY2Max
            // 
            this.textBoxAxisY2Max.Location = new Point(222, 94);
            this.textBoxAxisY2Max.Name = "textBoxAxisY2Max";
            this.textBoxAxisY2Max.Size = new Size(93, 20);
            this.textBoxAxisY2Max.TabIndex = 10;
            // 
            // groupBoxTitles
            // 
            this.groupBoxTitles.Controls.Add(this.textBoxFootNote);
            this.groupBoxTitles.Controls.Add(this.labelFootNote);
            this.groupBoxTitles.Controls.Add(this.textBoxSecondaryYaxisTitle);
            this.groupBoxTitles.Controls.Add(this.labelSecondaryYaxisTitle);
            this.groupBoxTitles.Location = new Point(15, 170);
            this.groupBoxTitles.Name = "groupBoxTitles";
            this.groupBoxTitles.Size = new Size(330, 80);
            this.groupBoxTitles.TabIndex = 2;
            this.groupBoxTitles.TabStop = false;
            this.groupBoxTitles.Text = "Titles";
            // 
            // labelSecondaryYaxisTitle
            // 
            this.labelSecondaryYaxisTitle.AutoSize = true;
            this.labelSecondaryYaxisTitle.Location = new Point(15, 25);
            this.labelSecondaryYaxisTitle.Name = "labelSecondaryYaxisTitle";
            this.labelSecondaryYaxisTitle.Size = new Size(112, 13);
            this.labelSecondaryYaxisTitle.TabIndex = 0;
            this.labelSecondaryYaxisTitle.Text = "Secondary Y-axis title";
            // 
            // textBoxSecondaryYaxisTitle
            // 
            this.textBoxSecondaryYaxisTitle.Location = new Point(140, 22);
            this.textBoxSecondaryYaxisTitle.Name = "textBoxSecondaryYaxisTitle";
            this.textBoxSecondaryYaxisTitle.Size = new Size(175, 20);
            this.textBoxSecondaryYaxisTitle.TabIndex = 1;
            // 
            // labelFootNote
            // 
            this.labelFootNote.AutoSize = true;
            this.labelFootNote.Location = new Point(15, 51);
            this.labelFootNote.Name = "labelFootNote";
            this.labelFootNote.Size = new Size(52, 13);
            this.labelFootNote.TabIndex = 2;
            this.labelFootNote.Text = "Foot note";
            // 
            // textBoxFootNote
            // 
            this.textBoxFootNote.Location = new Point(140, 48);
            this.textBoxFootNote.Name = "textBoxFootNote";
            this.textBoxFootNote.Size = new Size(175, 20);
            this.textBoxFootNote.TabIndex = 3;
            // 
            // groupBoxDisplay
            // 
            this.groupBoxDisplay.Controls.Add(this.comboBoxContour);
            this.groupBoxDisplay.Controls.Add(this.labelContour);
            this.groupBoxDisplay.Controls.Add(this.checkBoxShowLabelsFile);
            this.groupBoxDisplay.Controls.Add(this.checkBoxShowDateTimeinTitle);
            this.groupBoxDisplay.Controls.Add(this.checkBoxShowMinorGridLines);
            this.groupBoxDisplay.Controls.Add(this.checkBoxSortXValues);
            this.groupBoxDisplay.Controls.Add(this.checkBoxIgnoreZeroValues);
            this.groupBoxDisplay.Controls.Add(this.checkBoxShowLegend);
            this.groupBoxDisplay.Location = new Point(15, 260);
            this.groupBoxDisplay.Name = "groupBoxDisplay";
            this.groupBoxDisplay.Size = new Size(330, 200);
            this.groupBoxDisplay.TabIndex = 3;
            this.groupBoxDisplay.TabStop = false;
            this.groupBoxDisplay.Text = "Display";
            // 
            // checkBoxShowLegend
            // 
            this.checkBoxShowLegend.AutoSize = true;
            this.checkBoxShowLegend.Location = new Point(15, 22);
            this.checkBoxShowLegend.Name = "checkBoxShowLegend";
            this.checkBoxShowLegend.Size = new Size(86, 17);
            this.checkBoxShowLegend.TabIndex = 0;
            this.checkBoxShowLegend.Text = "Show legend";
            this.checkBoxShowLegend.UseVisualStyleBackColor = true;
            // 
            // checkBoxIgnoreZeroValues
            // 
            this.checkBoxIgnoreZeroValues.AutoSize = true;
            this.checkBoxIgnoreZeroValues.Location = new Point(15, 46);
            this.checkBoxIgnoreZeroValues.Name = "checkBoxIgnoreZeroValues";
            this.checkBoxIgnoreZeroValues.Size = new Size(128, 17);
            this.checkBoxIgnoreZeroValues.TabIndex = 1;
            this.checkBoxIgnoreZeroValues.Text = "Ignore zero values";
            this.checkBoxIgnoreZeroValues.UseVisualStyleBackColor = true;
            // 
            // checkBoxSortXValues
            // 
            this.checkBoxSortXValues.AutoSize = true;
            this.checkBoxSortXValues.Location = new Point(15, 70);
            this.checkBoxSortXValues.Name = "checkBoxSortXValues";
            this.checkBoxSortXValues.Size = new Size(98, 17);
            this.checkBoxSortXValues.TabIndex = 2;
            this.checkBoxSortXValues.Text = "Sort X values";
            this.checkBoxSortXValues.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowMinorGridLines
            // 
            this.checkBoxShowMinorGridLines.AutoSize = true;
            this.checkBoxShowMinorGridLines.Location = new Point(15, 94);
            this.checkBoxShowMinorGridLines.Name = "checkBoxShowMinorGridLines";
            this.checkBoxShowMinorGridLines.Size = new Size(146, 17);
            this.checkBoxShowMinorGridLines.TabIndex = 3;
            this.checkBoxShowMinorGridLines.Text = "Show minor grid lines";
            this.checkBoxShowMinorGridLines.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowDateTimeinTitle
            // 
            this.checkBoxShowDateTimeinTitle.AutoSize = true;
            this.checkBoxShowDateTimeinTitle.Location = new Point(15, 118);
            this.checkBoxShowDateTimeinTitle.Name = "checkBoxShowDateTimeinTitle";
            this.checkBoxShowDateTimeinTitle.Size = new Size(158, 17);
            this.checkBoxShowDateTimeinTitle.TabIndex = 4;
            this.checkBoxShowDateTimeinTitle.Text = "Show date/time in title";
            this.checkBoxShowDateTimeinTitle.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowLabelsFile
            // 
            this.checkBoxShowLabelsFile.AutoSize = true;
            this.checkBoxShowLabelsFile.Location = new Point(15, 142);
            this.checkBoxShowLabelsFile.Name = "checkBoxShowLabelsFile";
            this.checkBoxShowLabelsFile.Size = new Size(116, 17);
            this.checkBoxShowLabelsFile.TabIndex = 5;
            this.checkBoxShowLabelsFile.Text = "Show labels file";
            this.checkBoxShowLabelsFile.UseVisualStyleBackColor = true;
            // 
            // labelContour
            // 
            this.labelContour.AutoSize = true;
            this.labelContour.Location = new Point(15, 170);
            this.labelContour.Name = "labelContour";
            this.labelContour.Size = new Size(71, 13);
            this.labelContour.TabIndex = 6;
            this.labelContour.Text = "Show contour";
            // 
            // comboBoxContour
            // 
            this.comboBoxContour.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxContour.FormattingEnabled = true;
            this.comboBoxContour.Items.AddRange(new object[] {
            "None",
            "Contour file 1",
            "Contour file 2",
            "Contour file 3"});
            this.comboBoxContour.Location = new Point(140, 167);
            this.comboBoxContour.Name = "comboBoxContour";
            this.comboBoxContour.Size = new Size(175, 21);
            this.comboBoxContour.TabIndex = 7;
            // 
            // groupBoxSeries1
            // 
            this.groupBoxSeries1.Controls.Add(this.checkBoxShowBoth1);
            this.groupBoxSeries1.Controls.Add(this.numericUpDownPoints1);
            this.groupBoxSeries1.Controls.Add(this.labelPoints1);
            this.groupBoxSeries1.Controls.Add(this.checkBoxMovingAverage1);
            this.groupBoxSeries1.Location = new Point(360, 35);
            this.groupBoxSeries1.Name = "groupBoxSeries1";
            this.groupBoxSeries1.Size = new Size(330, 100);
            this.groupBoxSeries1.TabIndex = 4;
            this.groupBoxSeries1.TabStop = false;
            this.groupBoxSeries1.Text = "Series 1 Moving Average";
            // 
            // checkBoxMovingAverage1
            // 
            this.checkBoxMovingAverage1.AutoSize = true;
            this.checkBoxMovingAverage1.Location = new Point(15, 22);
            this.checkBoxMovingAverage1.Name = "checkBoxMovingAverage1";
            this.checkBoxMovingAverage1.Size = new Size(148, 17);
            this.checkBoxMovingAverage1.TabIndex = 0;
            this.checkBoxMovingAverage1.Text = "Calculate moving average";
            this.checkBoxMovingAverage1.UseVisualStyleBackColor = true;
            // 
            // labelPoints1
            // 
            this.labelPoints1.AutoSize = true;
            this.labelPoints1.Location = new Point(15, 50);
            this.labelPoints1.Name = "labelPoints1";
            this.labelPoints1.Size = new Size(91, 13);
            this.labelPoints1.TabIndex = 1;
            this.labelPoints1.Text = "Points to average";
            // 
            // numericUpDownPoints1
            // 
            this.numericUpDownPoints1.Location = new Point(150, 48);
            this.numericUpDownPoints1.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownPoints1.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDownPoints1.Name = "numericUpDownPoints1";
            this.numericUpDownPoints1.Size = new Size(80, 20);
            this.numericUpDownPoints1.TabIndex = 2;
            this.numericUpDownPoints1.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // checkBoxShowBoth1
            // 
            this.checkBoxShowBoth1.AutoSize = true;
            this.checkBoxShowBoth1.Location = new Point(15, 74);
            this.checkBoxShowBoth1.Name = "checkBoxShowBoth1";
            this.checkBoxShowBoth1.Size = new Size(203, 17);
            this.checkBoxShowBoth1.TabIndex = 3;
            this.checkBoxShowBoth1.Text = "Show both series and moving average";
            this.checkBoxShowBoth1.UseVisualStyleBackColor = true;
            // 
            // groupBoxSeries2
            // 
            this.groupBoxSeries2.Controls.Add(this.checkBoxShowBoth2);
            this.groupBoxSeries2.Controls.Add(this.numericUpDownPoints2);
            this.groupBoxSeries2.Controls.Add(this.labelPoints2);
            this.groupBoxSeries2.Controls.Add(this.checkBoxMovingAverage2);
            this.groupBoxSeries2.Location = new Point(360, 143);
            this.groupBoxSeries2.Name = "groupBoxSeries2";
            this.groupBoxSeries2.Size = new Size(330, 100);
            this.groupBoxSeries2.TabIndex = 5;
            this.groupBoxSeries2.TabStop = false;
            this.groupBoxSeries2.Text = "Series 2 Moving Average";
            // 
            // checkBoxMovingAverage2
            // 
            this.checkBoxMovingAverage2.AutoSize = true;
            this.checkBoxMovingAverage2.Location = new Point(15, 22);
            this.checkBoxMovingAverage2.Name = "checkBoxMovingAverage2";
            this.checkBoxMovingAverage2.Size = new Size(148, 17);
            this.checkBoxMovingAverage2.TabIndex = 0;
            this.checkBoxMovingAverage2.Text = "Calculate moving average";
            this.checkBoxMovingAverage2.UseVisualStyleBackColor = true;
            // 
            // labelPoints2
            // 
            this.labelPoints2.AutoSize = true;
            this.labelPoints2.Location = new Point(15, 50);
            this.labelPoints2.Name = "labelPoints2";
            this.labelPoints2.Size = new Size(91, 13);
            this.labelPoints2.TabIndex = 1;
            this.labelPoints2.Text = "Points to average";
            // 
            // numericUpDownPoints2
            // 
            this.numericUpDownPoints2.Location = new Point(150, 48);
            this.numericUpDownPoints2.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownPoints2.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDownPoints2.Name = "numericUpDownPoints2";
            this.numericUpDownPoints2.Size = new Size(80, 20);
            this.numericUpDownPoints2.TabIndex = 2;
            this.numericUpDownPoints2.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // checkBoxShowBoth2
            // 
            this.checkBoxShowBoth2.AutoSize = true;
            this.checkBoxShowBoth2.Location = new Point(15, 74);
            this.checkBoxShowBoth2.Name = "checkBoxShowBoth2";
            this.checkBoxShowBoth2.Size = new Size(203, 17);
            this.checkBoxShowBoth2.TabIndex = 3;
            this.checkBoxShowBoth2.Text = "Show both series and moving average";
            this.checkBoxShowBoth2.UseVisualStyleBackColor = true;
            // 
            // groupBoxSeries3
            // 
            this.groupBoxSeries3.Controls.Add(this.checkBoxShowBoth3);
            this.groupBoxSeries3.Controls.Add(this.numericUpDownPoints3);
            this.groupBoxSeries3.Controls.Add(this.labelPoints3);
            this.groupBoxSeries3.Controls.Add(this.checkBoxMovingAverage3);
            this.groupBoxSeries3.Location = new Point(360, 251);
            this.groupBoxSeries3.Name = "groupBoxSeries3";
            this.groupBoxSeries3.Size = new Size(330, 100);
            this.groupBoxSeries3.TabIndex = 6;
            this.groupBoxSeries3.TabStop = false;
            this.groupBoxSeries3.Text = "Series 3 Moving Average";
            // 
            // checkBoxMovingAverage3
            // 
            this.checkBoxMovingAverage3.AutoSize = true;
            this.checkBoxMovingAverage3.Location = new Point(15, 22);
            this.checkBoxMovingAverage3.Name = "checkBoxMovingAverage3";
            this.checkBoxMovingAverage3.Size = new Size(148, 17);
            this.checkBoxMovingAverage3.TabIndex = 0;
            this.checkBoxMovingAverage3.Text = "Calculate moving average";
            this.checkBoxMovingAverage3.UseVisualStyleBackColor = true;
            // 
            // labelPoints3
            // 
            this.labelPoints3.AutoSize = true;
            this.labelPoints3.Location = new Point(15, 50);
            this.labelPoints3.Name = "labelPoints3";
            this.labelPoints3.Size = new Size(91, 13);
            this.labelPoints3.TabIndex = 1;
            this.labelPoints3.Text = "Points to average";
            // 
            // numericUpDownPoints3
            // 
            this.numericUpDownPoints3.Location = new Point(150, 48);
            this.numericUpDownPoints3.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownPoints3.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDownPoints3.Name = "numericUpDownPoints3";
            this.numericUpDownPoints3.Size = new Size(80, 20);
            this.numericUpDownPoints3.TabIndex = 2;
            this.numericUpDownPoints3.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // checkBoxShowBoth3
            // 
            this.checkBoxShowBoth3.AutoSize = true;
            this.checkBoxShowBoth3.Location = new Point(15, 74);
            this.checkBoxShowBoth3.Name = "checkBoxShowBoth3";
            this.checkBoxShowBoth3.Size = new Size(203, 17);
            this.checkBoxShowBoth3.TabIndex = 3;
            this.checkBoxShowBoth3.Text = "Show both series and moving average";
            this.checkBoxShowBoth3.UseVisualStyleBackColor = true;
            // 
            // groupBoxSeries4
            // 
            this.groupBoxSeries4.Controls.Add(this.checkBoxShowBoth4);
            this.groupBoxSeries4.Controls.Add(this.numericUpDownPoints4);
            this.groupBoxSeries4.Controls.Add(this.labelPoints4);
            this.groupBoxSeries4.Controls.Add(this.checkBoxMovingAverage4);
            this.groupBoxSeries4.Location = new Point(360, 359);
            this.groupBoxSeries4.Name = "groupBoxSeries4";
            this.groupBoxSeries4.Size = new Size(330, 100);
            this.groupBoxSeries4.TabIndex = 7;
            this.groupBoxSeries4.TabStop = false;
            this.groupBoxSeries4.Text = "Series 4 Moving Average";
            // 
            // checkBoxMovingAverage4
            // 
            this.checkBoxMovingAverage4.AutoSize = true;
            this.checkBoxMovingAverage4.Location = new Point(15, 22);
            this.checkBoxMovingAverage4.Name = "checkBoxMovingAverage4";
            this.checkBoxMovingAverage4.Size = new Size(148, 17);
            this.checkBoxMovingAverage4.TabIndex = 0;
            this.checkBoxMovingAverage4.Text = "Calculate moving average";
            this.checkBoxMovingAverage4.UseVisualStyleBackColor = true;
            // 
            // labelPoints4
            // 
            this.labelPoints4.AutoSize = true;
            this.labelPoints4.Location = new Point(15, 50);
            this.labelPoints4.Name = "labelPoints4";
            this.labelPoints4.Size = new Size(91, 13);
            this.labelPoints4.TabIndex = 1;
            this.labelPoints4.Text = "Points to average";
            // 
            // numericUpDownPoints4
            // 
            this.numericUpDownPoints4.Location = new Point(150, 48);
            this.numericUpDownPoints4.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownPoints4.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDownPoints4.Name = "numericUpDownPoints4";
            this.numericUpDownPoints4.Size = new Size(80, 20);
            this.numericUpDownPoints4.TabIndex = 2;
            this.numericUpDownPoints4.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // checkBoxShowBoth4
            // 
            this.checkBoxShowBoth4.AutoSize = true;
            this.checkBoxShowBoth4.Location = new Point(15, 74);
            this.checkBoxShowBoth4.Name = "checkBoxShowBoth4";
            this.checkBoxShowBoth4.Size = new Size(203, 17);
            this.checkBoxShowBoth4.TabIndex = 3;
            this.checkBoxShowBoth4.Text = "Show both series and moving average";
            this.checkBoxShowBoth4.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(15, 472);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(615, 472);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 8;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // DlgChartOptions
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(705, 507);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxSeries4);
            this.Controls.Add(this.groupBoxSeries3);
            this.Controls.Add(this.groupBoxSeries2);
            this.Controls.Add(this.groupBoxSeries1);
            this.Controls.Add(this.groupBoxDisplay);
            this.Controls.Add(this.groupBoxTitles);
            this.Controls.Add(this.groupBoxAxes);
            this.Controls.Add(this.labelSeries);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgChartOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Chart Options";
            this.groupBoxAxes.ResumeLayout(false);
            this.groupBoxAxes.PerformLayout();
            this.groupBoxTitles.ResumeLayout(false);
            this.groupBoxTitles.PerformLayout();
            this.groupBoxDisplay.ResumeLayout(false);
            this.groupBoxDisplay.PerformLayout();
            this.groupBoxSeries1.ResumeLayout(false);
            this.groupBoxSeries1.PerformLayout();
            this.groupBoxSeries2.ResumeLayout(false);
            this.groupBoxSeries2.PerformLayout();
            this.groupBoxSeries3.ResumeLayout(false);
            this.groupBoxSeries3.PerformLayout();
            this.groupBoxSeries4.ResumeLayout(false);
            this.groupBoxSeries4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPoints1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPoints2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPoints3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPoints4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds the chart caption; its text is also what the Series getter returns.
        /// </summary>
        private Label labelSeries;

        private GroupBox groupBoxAxes;

        private Label labelMinimum;

        private Label labelMaximum;

        private Label labelAxisX;

        private TextBox textBoxAxisXMin;

        private TextBox textBoxAxisXMax;

        private Label labelAxisY1;

        private TextBox textBoxAxisY1Min;

        private TextBox textBoxAxisY1Max;

        private Label labelAxisY2;

        private TextBox textBoxAxisY2Min;

        private TextBox textBoxAxisY2Max;

        private GroupBox groupBoxTitles;

        private Label labelSecondaryYaxisTitle;

        private TextBox textBoxSecondaryYaxisTitle;

        private Label labelFootNote;

        private TextBox textBoxFootNote;

        private GroupBox groupBoxDisplay;

        private CheckBox checkBoxShowLegend;

        private CheckBox checkBoxIgnoreZeroValues;

        private CheckBox checkBoxSortXValues;

        private CheckBox checkBoxShowMinorGridLines;

        private CheckBox checkBoxShowDateTimeinTitle;

        private CheckBox checkBoxShowLabelsFile;

        private Label labelContour;

        /// <summary>
        /// The item order defines the ShowContour index: 0 is None, then contour files 1 to 3.
        /// </summary>
        private ComboBox comboBoxContour;

        private GroupBox groupBoxSeries1;

        private CheckBox checkBoxMovingAverage1;

        private Label labelPoints1;

        /// <summary>
        /// Its Minimum and Maximum of 2 and 10000 are the bounds that MovingAveragePointsSeries1
        /// clamps to, so changing them in InitializeComponent changes the accepted range.
        /// </summary>
        private NumericUpDown numericUpDownPoints1;

        private CheckBox checkBoxShowBoth1;

        private GroupBox groupBoxSeries2;

        private CheckBox checkBoxMovingAverage2;

        private Label labelPoints2;

        private NumericUpDown numericUpDownPoints2;

        private CheckBox checkBoxShowBoth2;

        private GroupBox groupBoxSeries3;

        private CheckBox checkBoxMovingAverage3;

        private Label labelPoints3;

        private NumericUpDown numericUpDownPoints3;

        private CheckBox checkBoxShowBoth3;

        private GroupBox groupBoxSeries4;

        private CheckBox checkBoxMovingAverage4;

        private Label labelPoints4;

        private NumericUpDown numericUpDownPoints4;

        private CheckBox checkBoxShowBoth4;

        /// <summary>
        /// DialogResult Cancel makes a click close the dialog and tells the caller to leave the
        /// options unread.
        /// </summary>
        private Button buttonCancel;

        /// <summary>
        /// DialogResult OK closes the dialog with the result that the caller checks before reading
        /// the options back.
        /// </summary>
        private Button buttonOk;
    }
}

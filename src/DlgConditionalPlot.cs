/*
 * A modal dialog for one series' conditional-plot settings that keeps every value in its controls:
 * each property reads or writes a control directly, so nothing outlives the form. FillComboBox
 * adds names to both column lists. ColumnNo and ColumnForColor then select by position in those
 * lists and clamp against the current item count, so setting them before the lists are filled
 * gives -1. OK and Cancel close the dialog through their DialogResult values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVSABEX
{
    /// <summary>
    /// Conditional plotting of one chart series: the condition column with its low and high
    /// limits, the colouring and the legend text. The caller fills the column lists first, then
    /// sets the other properties, shows the dialog and reads them back only on OK.
    /// </summary>
    public class DlgConditionalPlot : Form
    {
        private System.ComponentModel.IContainer components = null;

        public DlgConditionalPlot()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each set appends one column name to both the condition and the colour column lists.
        /// </summary>
        public string FillComboBox
        {
            set
            {
                // Both lists get the name at the same position, so one index means the same column
                // in either list; a name added twice appears twice.
                this.comboBoxColumn.Items.Add(value);
                this.comboBoxColorColumn.Items.Add(value);
            }
        }

        /// <summary>
        /// Caption of the series being edited, e.g. "Series 1"; shown in a label and the title bar.
        /// </summary>
        public string Series
        {
            get { return this.labelSeries.Text; }
            set
            {
                this.labelSeries.Text = value;
                // With "Series 1" the title becomes "Conditional Plot - Series 1". The getter
                // reads the label, so it returns only the plain value.
                this.Text = "Conditional Plot - " + value;
            }
        }

        /// <summary>
        /// Lower limit of the condition column.
        /// </summary>
        public string Low
        {
            get { return this.textBoxLow.Text; }
            set { this.textBoxLow.Text = value; }
        }

        /// <summary>
        /// Upper limit of the condition column.
        /// </summary>
        public string High
        {
            get { return this.textBoxHigh.Text; }
            set { this.textBoxHigh.Text = value; }
        }

        /// <summary>
        /// Legend text of the series.
        /// </summary>
        public string LegendText
        {
            get { return this.textBoxLegendText.Text; }
            set { this.textBoxLegendText.Text = value; }
        }

        /// <summary>
        /// Index of the condition column, -1 for none. An index outside the list selects none.
        /// </summary>
        public int ColumnNo
        {
            get { return this.comboBoxColumn.SelectedIndex; }
            // With three columns, 2 selects the third and 3 or -2 select none; without this check
            // SelectedIndex would throw ArgumentOutOfRangeException outside -1 to Count-1.
            set { this.comboBoxColumn.SelectedIndex = (value >= 0 && value < this.comboBoxColumn.Items.Count) ? value : -1; }
        }

        /// <summary>
        /// True plots the series in a single colour; false colours it by the colour column.
        /// </summary>
        public bool SingleColor
        {
            get { return this.radioButtonSingleColor.Checked; }
            set
            {
                this.radioButtonSingleColor.Checked = value;
                // Setting only the first button to false would leave neither button checked, so
                // both are set to keep exactly one checked.
                this.radioButtonColumnColor.Checked = !value;
            }
        }

        /// <summary>
        /// Index of the column whose value sets the colour, -1 for none. An index outside the list
        /// selects none.
        /// </summary>
        public int ColumnForColor
        {
            get { return this.comboBoxColorColumn.SelectedIndex; }
            // This uses the same clamp as ColumnNo, applied to the colour list, which FillComboBox
            // fills in step with the condition list.
            set { this.comboBoxColorColumn.SelectedIndex = (value >= 0 && value < this.comboBoxColorColumn.Items.Count) ? value : -1; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both combo boxes use DropDownList, so only listed columns can be chosen. Single colour
        /// starts checked, and layout is suspended while children are added so it runs once at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelSeries = new Label();
            this.groupBox1 = new GroupBox();
            this.textBoxHigh = new TextBox();
            this.label3 = new Label();
            this.textBoxLow = new TextBox();
            this.label2 = new Label();
            this.comboBoxColumn = new ComboBox();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.comboBoxColorColumn = new ComboBox();
            this.label4 = new Label();
            this.radioButtonColumnColor = new RadioButton();
            this.radioButtonSingleColor = new RadioButton();
            this.groupBox3 = new GroupBox();
            this.textBoxLegendText = new TextBox();
            this.label5 = new Label();
            this.buttonCancel = new Button();
            this.buttonOk = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSeries
            // 
            this.labelSeries.AutoSize = true;
            this.labelSeries.Location = new Point(15, 12);
            this.labelSeries.Name = "labelSeries";
            this.labelSeries.Size = new Size(36, 13);
            this.labelSeries.TabIndex = 0;
            this.labelSeries.Text = "Series";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxHigh);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBoxLow);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBoxColumn);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(15, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(360, 110);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Condition";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(88, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Condition column";
            // 
            // comboBoxColumn
            // 
            this.comboBoxColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxColumn.FormattingEnabled = true;
            this.comboBoxColumn.Location = new Point(140, 22);
            this.comboBoxColumn.Name = "comboBoxColumn";
            this.comboBoxColumn.Size = new Size(205, 21);
            this.comboBoxColumn.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(15, 54);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Low value";
            // 
            // textBoxLow
            // 
            this.textBoxLow.Location = new Point(140, 51);
            this.textBoxLow.Name = "textBoxLow";
            this.textBoxLow.Size = new Size(120, 20);
            this.textBoxLow.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(15, 80);
            this.label3.Name = "label3";
            this.label3.Size = new Size(55, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "High value";
            // 
            // textBoxHigh
            // 
            this.textBoxHigh.Location = new Point(140, 77);
            this.textBoxHigh.Name = "textBoxHigh";
            this.textBoxHigh.Size = new Size(120, 20);
            this.textBoxHigh.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBoxColorColumn);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.radioButtonColumnColor);
            this.groupBox2.Controls.Add(this.radioButtonSingleColor);
            this.groupBox2.Location = new Point(15, 155);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(360, 105);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Colour";
            // 
            // radioButtonSingleColor
            // 
            this.radioButtonSingleColor.AutoSize = true;
            this.radioButtonSingleColor.Checked = true;
            this.radioButtonSingleColor.Location = new Point(15, 22);
            this.radioButtonSingleColor.Name = "radioButtonSingleColor";
            this.radioButtonSingleColor.Size = new Size(89, 17);
            this.radioButtonSingleColor.TabIndex = 0;
            this.radioButtonSingleColor.TabStop = true;
            this.radioButtonSingleColor.Text = "Single colour";
            this.radioButtonSingleColor.UseVisualStyleBackColor = true;
            // 
            // radioButtonColumnColor
            // 
            this.radioButtonColumnColor.AutoSize = true;
            this.radioButtonColumnColor.Location = new Point(15, 46);
            this.radioButtonColumnColor.Name = "radioButtonColumnColor";
            this.radioButtonColumnColor.Size = new Size(140, 17);
            this.radioButtonColumnColor.TabIndex = 1;
            this.radioButtonColumnColor.Text = "Colour by column value";
            this.radioButtonColumnColor.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(15, 75);
            this.label4.Name = "label4";
            this.label4.Size = new Size(74, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Colour column";
            // 
            // comboBoxColorColumn
            // 
            this.comboBoxColorColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxColorColumn.FormattingEnabled = true;
            this.comboBoxColorColumn.Location = new Point(140, 72);
            this.comboBoxColorColumn.Name = "comboBoxColorColumn";
            this.comboBoxColorColumn.Size = new Size(205, 21);
            this.comboBoxColorColumn.TabIndex = 3;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBoxLegendText);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Location = new Point(15, 270);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(360, 55);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Legend";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(15, 25);
            this.label5.Name = "label5";
            this.label5.Size = new Size(61, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Legend text";
            // 
            // textBoxLegendText
            // 
            this.textBoxLegendText.Location = new Point(140, 22);
            this.textBoxLegendText.Name = "textBoxLegendText";
            this.textBoxLegendText.Size = new Size(205, 20);
            this.textBoxLegendText.TabIndex = 1;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(15, 338);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(300, 338);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // DlgConditionalPlot
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(390, 373);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelSeries);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgConditionalPlot";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Conditional Plot";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labelSeries;

        private GroupBox groupBox1;

        private Label label1;

        /// <summary>
        /// Its items come only from FillComboBox, and its SelectedIndex is what ColumnNo exposes.
        /// </summary>
        private ComboBox comboBoxColumn;

        private Label label2;

        private TextBox textBoxLow;

        private Label label3;

        private TextBox textBoxHigh;

        private GroupBox groupBox2;

        /// <summary>
        /// It starts checked, so SingleColor reads true until the caller sets it.
        /// </summary>
        private RadioButton radioButtonSingleColor;

        private RadioButton radioButtonColumnColor;

        private Label label4;

        private ComboBox comboBoxColorColumn;

        private GroupBox groupBox3;

        private Label label5;

        private TextBox textBoxLegendText;

        private Button buttonCancel;

        private Button buttonOk;
    }
}

/*
 * A modal options dialog whose properties map straight onto its controls, so the values exist only
 * while the form lives. The skip count is held in a NumericUpDown with the range 0 to 1000000. The
 * separator is stored as one of three radio buttons and turned back into a char when read. The
 * format strings and the path option pass through as entered, and OK and Cancel return through
 * DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVSABEX
{
    /// <summary>
    /// How log files are read: header lines skipped, column separator, date/time formats and the
    /// user-name replacement in file paths. The caller sets the properties, shows the dialog and
    /// reads them back only on OK.
    /// </summary>
    public class DlgDatafileOptions : Form
    {
        private System.ComponentModel.IContainer components = null;

        public DlgDatafileOptions()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Number of lines skipped at the start of each file, 0 to 1000000; values outside are
        /// clamped.
        /// </summary>
        public int SkipLines
        {
            // The cast cannot overflow because the control's range fits in an int.
            get { return (int)this.numericUpDownSkipLines.Value; }
            // Clamping is done before assignment because NumericUpDown.Value throws outside
            // Minimum to Maximum; for example -5 becomes 0 and 2000000 becomes 1000000.
            set { this.numericUpDownSkipLines.Value = Math.Max(this.numericUpDownSkipLines.Minimum, Math.Min(this.numericUpDownSkipLines.Maximum, value)); }
        }

        /// <summary>
        /// Column separator: ',', ' ' or '\t'. Any other character selects comma.
        /// </summary>
        public char Separator
        {
            get
            {
                // Space is tested before tab and comma is the fallback, so the getter returns ','
                // even if no button were checked.
                if (this.radioButtonSpace.Checked)
                {
                    return ' ';
                }
                if (this.radioButtonTab.Checked)
                {
                    return '\t';
                }
                return ',';
            }
            set
            {
                if (value == ' ')
                {
                    // Checking one radio button unchecks the others in the same group box
                    // automatically, so only the chosen button is set.
                    this.radioButtonSpace.Checked = true;
                }
                else if (value == '\t')
                {
                    this.radioButtonTab.Checked = true;
                }
                else
                {
                    // Any other character, such as ';', lands here, so reading it back gives ','
                    // rather than the value set.
                    this.radioButtonComma.Checked = true;
                }
            }
        }

        /// <summary>
        /// First .NET custom date/time format given to DateTime.TryParseExact.
        /// </summary>
        public string DateTimeString1
        {
            get { return this.textBoxDateTimeString1.Text; }
            set { this.textBoxDateTimeString1.Text = value; }
        }

        /// <summary>
        /// Second .NET custom date/time format given to DateTime.TryParseExact.
        /// </summary>
        public string DateTimeString2
        {
            get { return this.textBoxDateTimeString2.Text; }
            set { this.textBoxDateTimeString2.Text = value; }
        }

        /// <summary>
        /// Rewrite the user name in the project's file paths when it is loaded (master version only).
        /// </summary>
        public bool ReplaceUserNameInFilename
        {
            get { return this.checkBoxReplaceUserName.Checked; }
            set { this.checkBoxReplaceUserName.Checked = value; }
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
        /// BeginInit and EndInit bracket the NumericUpDown so its value checks wait until Maximum
        /// is set. Comma starts checked, so a fresh dialog reads separator ',' and skip count 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.numericUpDownSkipLines = new NumericUpDown();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.radioButtonTab = new RadioButton();
            this.radioButtonSpace = new RadioButton();
            this.radioButtonComma = new RadioButton();
            this.groupBox3 = new GroupBox();
            this.label4 = new Label();
            this.textBoxDateTimeString2 = new TextBox();
            this.label3 = new Label();
            this.textBoxDateTimeString1 = new TextBox();
            this.label2 = new Label();
            this.groupBox4 = new GroupBox();
            this.checkBoxReplaceUserName = new CheckBox();
            this.buttonCancel = new Button();
            this.buttonOk = new Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSkipLines)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numericUpDownSkipLines);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(15, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(360, 55);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Header";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(137, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Lines to skip at start of file";
            // 
            // numericUpDownSkipLines
            // 
            this.numericUpDownSkipLines.Location = new Point(200, 22);
            this.numericUpDownSkipLines.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownSkipLines.Name = "numericUpDownSkipLines";
            this.numericUpDownSkipLines.Size = new Size(90, 20);
            this.numericUpDownSkipLines.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonTab);
            this.groupBox2.Controls.Add(this.radioButtonSpace);
            this.groupBox2.Controls.Add(this.radioButtonComma);
            this.groupBox2.Location = new Point(15, 77);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(360, 55);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Separator";
            // 
            // radioButtonComma
            // 
            this.radioButtonComma.AutoSize = true;
            this.radioButtonComma.Checked = true;
            this.radioButtonComma.Location = new Point(15, 23);
            this.radioButtonComma.Name = "radioButtonComma";
            this.radioButtonComma.Size = new Size(60, 17);
            this.radioButtonComma.TabIndex = 0;
            this.radioButtonComma.TabStop = true;
            this.radioButtonComma.Text = "Comma";
            this.radioButtonComma.UseVisualStyleBackColor = true;
            // 
            // radioButtonSpace
            // 
            this.radioButtonSpace.AutoSize = true;
            this.radioButtonSpace.Location = new Point(120, 23);
            this.radioButtonSpace.Name = "radioButtonSpace";
            this.radioButtonSpace.Size = new Size(56, 17);
            this.radioButtonSpace.TabIndex = 1;
            this.radioButtonSpace.Text = "Space";
            this.radioButtonSpace.UseVisualStyleBackColor = true;
            // 
            // radioButtonTab
            // 
            this.radioButtonTab.AutoSize = true;
            this.radioButtonTab.Location = new Point(225, 23);
            this.radioButtonTab.Name = "radioButtonTab";
            this.radioButtonTab.Size = new Size(44, 17);
            this.radioButtonTab.TabIndex = 2;
            this.radioButtonTab.Text = "Tab";
            this.radioButtonTab.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.textBoxDateTimeString2);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.textBoxDateTimeString1);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new Point(15, 142);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(360, 105);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Date/Time Formats";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(15, 25);
            this.label2.Name = "label2";
            this.label2.Size = new Size(102, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Date/Time format 1";
            // 
            // textBoxDateTimeString1
            // 
            this.textBoxDateTimeString1.Location = new Point(140, 22);
            this.textBoxDateTimeString1.Name = "textBoxDateTimeString1";
            this.textBoxDateTimeString1.Size = new Size(205, 20);
            this.textBoxDateTimeString1.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(15, 51);
            this.label3.Name = "label3";
            this.label3.Size = new Size(102, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Date/Time format 2";
            // 
            // textBoxDateTimeString2
            // 
            this.textBoxDateTimeString2.Location = new Point(140, 48);
            this.textBoxDateTimeString2.Name = "textBoxDateTimeString2";
            this.textBoxDateTimeString2.Size = new Size(205, 20);
            this.textBoxDateTimeString2.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(15, 78);
            this.label4.Name = "label4";
            this.label4.Size = new Size(252, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = ".NET custom format, e.g. dd/MM/yyyy HH:mm:ss";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBoxReplaceUserName);
            this.groupBox4.Location = new Point(15, 257);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(360, 55);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "File Paths";
            // 
            // checkBoxReplaceUserName
            // 
            this.checkBoxReplaceUserName.AutoSize = true;
            this.checkBoxReplaceUserName.Location = new Point(15, 23);
            this.checkBoxReplaceUserName.Name = "checkBoxReplaceUserName";
            this.checkBoxReplaceUserName.Size = new Size(263, 17);
            this.checkBoxReplaceUserName.TabIndex = 0;
            this.checkBoxReplaceUserName.Text = "Replace user name in file paths (Master version)";
            this.checkBoxReplaceUserName.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(15, 325);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(300, 325);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // DlgDatafileOptions
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(390, 360);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgDatafileOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Data File Options";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSkipLines)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }

        private GroupBox groupBox1;

        private Label label1;

        /// <summary>
        /// Minimum keeps the control default of 0, which is the lower bound the SkipLines setter
        /// clamps to.
        /// </summary>
        private NumericUpDown numericUpDownSkipLines;

        private GroupBox groupBox2;

        /// <summary>
        /// It is checked at construction, which matches the comma fallback in both the Separator
        /// getter and setter.
        /// </summary>
        private RadioButton radioButtonComma;

        private RadioButton radioButtonSpace;

        private RadioButton radioButtonTab;

        private GroupBox groupBox3;

        private Label label2;

        private TextBox textBoxDateTimeString1;

        private Label label3;

        private TextBox textBoxDateTimeString2;

        private Label label4;

        private GroupBox groupBox4;

        private CheckBox checkBoxReplaceUserName;

        private Button buttonCancel;

        private Button buttonOk;
    }
}

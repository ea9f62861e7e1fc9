/*
 * A modal Windows Forms dialog that edits one log column's quality-check and scaling settings.
 * Each public property reads or writes a control directly, so the dialog keeps no separate copy of
 * the values, and anything set before showing appears in the controls. The limit and scaling
 * properties pass raw text through without parsing, so checking numbers is left to the caller.
 * When the dialog is shown modally, the OK and Cancel buttons close it with the matching
 * DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVSABEX
{
    /// <summary>
    /// Quality-check and scaling options of one log file column. The caller sets the properties,
    /// shows the dialog and reads them back only on OK.
    /// </summary>
    public class DlgColumnOptions : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before any property is used, because every property
        /// dereferences a control that is null until then.
        /// </summary>
        public DlgColumnOptions()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Caption of the column being edited, e.g. "Column 3"; shown in a label and the title bar.
        /// </summary>
        public string Column
        {
            get { return this.labelColumn.Text; }
            set
            {
                this.labelColumn.Text = value;
                // The title is built from the value, but the getter returns only the label text.
                // For example, setting "Column 3" gives the title "Column Options - Column 3",
                // while Column still reads back "Column 3".
                this.Text = "Column Options - " + value;
            }
        }

        /// <summary>
        /// Warn when a value cannot be converted to the column's data type.
        /// </summary>
        public bool DataTypeWarning
        {
            get { return this.checkBoxDataTypeWarning.Checked; }
            set { this.checkBoxDataTypeWarning.Checked = value; }
        }

        /// <summary>
        /// Flag identical consecutive values.
        /// </summary>
        public bool FlagIdenticalValues
        {
            get { return this.checkBoxFlagIdenticalValues.Checked; }
            set { this.checkBoxFlagIdenticalValues.Checked = value; }
        }

        /// <summary>
        /// Generate statistics for the column.
        /// </summary>
        public bool GenerateStatistics
        {
            get { return this.checkBoxGenerateStatistics.Checked; }
            set { this.checkBoxGenerateStatistics.Checked = value; }
        }

        /// <summary>
        /// Values at or above this are flagged; empty means no limit.
        /// </summary>
        public string FlagMinimum
        {
            // The text comes back exactly as typed, spaces included, and no numeric check happens
            // here.
            get { return this.textBoxFlagMinimum.Text; }
            set { this.textBoxFlagMinimum.Text = value; }
        }

        /// <summary>
        /// Values at or below this are flagged; empty means no limit.
        /// </summary>
        public string FlagMaximum
        {
            get { return this.textBoxFlagMaximum.Text; }
            set { this.textBoxFlagMaximum.Text = value; }
        }

        /// <summary>
        /// Steps between consecutive values at or above this are flagged; empty means no limit.
        /// </summary>
        public string FlagStepMinimum
        {
            get { return this.textBoxFlagStepMinimum.Text; }
            set { this.textBoxFlagStepMinimum.Text = value; }
        }

        /// <summary>
        /// Steps between consecutive values at or below this are flagged; empty means no limit.
        /// </summary>
        public string FlagStepMaximum
        {
            get { return this.textBoxFlagStepMaximum.Text; }
            set { this.textBoxFlagStepMaximum.Text = value; }
        }

        /// <summary>
        /// Factor each value is multiplied by.
        /// </summary>
        public string Multiplication
        {
            get { return this.textBoxMultiplication.Text; }
            set { this.textBoxMultiplication.Text = value; }
        }

        /// <summary>
        /// Offset added to each value.
        /// </summary>
        public string Offset
        {
            get { return this.textBoxOffset.Text; }
            set { this.textBoxOffset.Text = value; }
        }

        /// <summary>
        /// The shown code never assigns components, so it stays null and only the base disposal
        /// runs.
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
        /// Layout is suspended on the form and each group box while their children are added, then
        /// resumed, so positions are computed once. AcceptButton and CancelButton bind Enter to OK
        /// and Esc to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelColumn = new Label();
            this.groupBox1 = new GroupBox();
            this.checkBoxGenerateStatistics = new CheckBox();
            this.checkBoxFlagIdenticalValues = new CheckBox();
            this.checkBoxDataTypeWarning = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.textBoxFlagStepMaximum = new TextBox();
            this.label4 = new Label();
            this.textBoxFlagStepMinimum = new TextBox();
            this.label3 = new Label();
            this.textBoxFlagMaximum = new TextBox();
            this.label2 = new Label();
            this.textBoxFlagMinimum = new TextBox();
            this.label1 = new Label();
            this.groupBox3 = new GroupBox();
            this.textBoxOffset = new TextBox();
            this.label6 = new Label();
            this.textBoxMultiplication = new TextBox();
            this.label5 = new Label();
            this.buttonCancel = new Button();
            this.buttonOk = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelColumn
            // 
            this.labelColumn.AutoSize = true;
            this.labelColumn.Location = new Point(15, 12);
            this.labelColumn.Name = "labelColumn";
            this.labelColumn.Size = new Size(42, 13);
            this.labelColumn.TabIndex = 0;
            this.labelColumn.Text = "Column";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxGenerateStatistics);
            this.groupBox1.Controls.Add(this.checkBoxFlagIdenticalValues);
            this.groupBox1.Controls.Add(this.checkBoxDataTypeWarning);
            this.groupBox1.Location = new Point(15, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(330, 98);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Quality Check";
            // 
            // checkBoxDataTypeWarning
            // 
            this.checkBoxDataTypeWarning.AutoSize = true;
            this.checkBoxDataTypeWarning.Location = new Point(15, 22);
            this.checkBoxDataTypeWarning.Name = "checkBoxDataTypeWarning";
            this.checkBoxDataTypeWarning.Size = new Size(212, 17);
            this.checkBoxDataTypeWarning.TabIndex = 0;
            this.checkBoxDataTypeWarning.Text = "Warn on data type conversion errors";
            this.checkBoxDataTypeWarning.UseVisualStyleBackColor = true;
            // 
            // checkBoxFlagIdenticalValues
            // 
            this.checkBoxFlagIdenticalValues.AutoSize = true;
            this.checkBoxFlagIdenticalValues.Location = new Point(15, 46);
            this.checkBoxFlagIdenticalValues.Name = "checkBoxFlagIdenticalValues";
            this.checkBoxFlagIdenticalValues.Size = new Size(190, 17);
            this.checkBoxFlagIdenticalValues.TabIndex = 1;
            this.checkBoxFlagIdenticalValues.Text = "Flag identical consecutive values";
            this.checkBoxFlagIdenticalValues.UseVisualStyleBackColor = true;
            // 
            // checkBoxGenerateStatistics
            // 
            this.checkBoxGenerateStatistics.AutoSize = true;
            this.checkBoxGenerateStatistics.Location = new Point(15, 70);
            this.checkBoxGenerateStatistics.Name = "checkBoxGenerateStatistics";
            this.checkBoxGenerateStatistics.Size = new Size(116, 17);
            this.checkBoxGenerateStatistics.TabIndex = 2;
            this.checkBoxGenerateStatistics.Text = "Generate statistics";
            this.checkBoxGenerateStatistics.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxFlagStepMaximum);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.textBoxFlagStepMinimum);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.textBoxFlagMaximum);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.textBoxFlagMinimum);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new Point(15, 143);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(330, 132);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Flag Limits";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(73, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Minimum flag";
            // 
            // textBoxFlagMinimum
            // 
            this.textBoxFlagMinimum.Location = new Point(150, 22);
            this.textBoxFlagMinimum.Name = "textBoxFlagMinimum";
            this.textBoxFlagMinimum.Size = new Size(165, 20);
            this.textBoxFlagMinimum.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(15, 51);
            this.label2.Name = "label2";
            this.label2.Size = new Size(76, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Maximum flag";
            // 
            // textBoxFlagMaximum
            // 
            this.textBoxFlagMaximum.Location = new Point(150, 48);
            this.textBoxFlagMaximum.Name = "textBoxFlagMaximum";
            this.textBoxFlagMaximum.Size = new Size(165, 20);
            this.textBoxFlagMaximum.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(15, 77);
            this.label3.Name = "label3";
            this.label3.Size = new Size(98, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Minimum step flag";
            // 
            // textBoxFlagStepMinimum
            // 
            this.textBoxFlagStepMinimum.Location = new Point(150, 74);
            this.textBoxFlagStepMinimum.Name = "textBoxFlagStepMinimum";
            this.textBoxFlagStepMinimum.Size = new Size(165, 20);
            this.textBoxFlagStepMinimum.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(15, 103);
            this.label4.Name = "label4";
            this.label4.Size = new Size(101, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Maximum step flag";
            // 
            // textBoxFlagStepMaximum
            // 
            this.textBoxFlagStepMaximum.Location = new Point(150, 100);
            this.textBoxFlagStepMaximum.Name = "textBoxFlagStepMaximum";
            this.textBoxFlagStepMaximum.Size = new Size(165, 20);
            this.textBoxFlagStepMaximum.TabIndex = 7;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBoxOffset);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.textBoxMultiplication);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Location = new Point(15, 285);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(330, 80);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Scaling";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(15, 25);
            this.label5.Name = "label5";
            this.label5.Size = new Size(112, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Multiplication factor";
            // 
            // textBoxMultiplication
            // 
            this.textBoxMultiplication.Location = new Point(150, 22);
            this.textBoxMultiplication.Name = "textBoxMultiplication";
            this.textBoxMultiplication.Size = new Size(165, 20);
            this.textBoxMultiplication.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(15, 51);
            this.label6.Name = "label6";
            this.label6.Size = new Size(35, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Offset";
            // 
            // textBoxOffset
            // 
            this.textBoxOffset.Location = new Point(150, 48);
            this.textBoxOffset.Name = "textBoxOffset";
            this.textBoxOffset.Size = new Size(165, 20);
            this.textBoxOffset.TabIndex = 3;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(15, 378);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(270, 378);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // DlgColumnOptions
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(360, 413);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelColumn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgColumnOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Column Options";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds the caption that the Column property reads and writes.
        /// </summary>
        private Label labelColumn;

        private GroupBox groupBox1;

        private CheckBox checkBoxDataTypeWarning;

        private CheckBox checkBoxFlagIdenticalValues;

        private CheckBox checkBoxGenerateStatistics;

        private GroupBox groupBox2;

        private Label label1;

        private TextBox textBoxFlagMinimum;

        private Label label2;

        private TextBox textBoxFlagMaximum;

        private Label label3;

        private TextBox textBoxFlagStepMinimum;

        private Label label4;

        private TextBox textBoxFlagStepMaximum;

        private GroupBox groupBox3;

        private Label label5;

        private TextBox textBoxMultiplication;

        private Label label6;

        private TextBox textBoxOffset;

        /// <summary>
        /// Its DialogResult of Cancel closes the dialog without the caller reading the values back.
        /// </summary>
        private Button buttonCancel;

        /// <summary>
        /// OK has TabIndex 4 and Cancel has 5, so tabbing reaches OK first even though Cancel sits
        /// on the left.
        /// </summary>
        private Button buttonOk;
    }
}

/*
 * A modal settings dialog for proximity-tool options kept in static Project fields: two export
 * flags, the log-file column indices for easting, northing and depth, and whether each survey
 * file's depth is negated. The field initializers snapshot the current Project values before the
 * constructor fills three drop-downs from ListOfColumns.ColumnList and sets every control from
 * Project. The Ok handler copies every control back into Project. It then compares each value with
 * its snapshot and, on any difference, marks the main form modified and its data unprocessed. The
 * Cancel button has no handler, so it writes nothing to Project.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EVSABEX
{
    public class DlgProximityTool : Form
    {
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the Project values as
        /// they were when the dialog was created; button1_Click compares against them.
        /// </summary>
        private bool OldProjectExportTriangulationData = Project.ExportTriangulationData;

        private bool OldProjectGenerateProximityDataFile = Project.GenerateProximityDataFile;

        private int OldProjectEastingColumn = Project.EastingColumn;

        private int OldProjectNorthinhColumn = Project.NorthingColumn;

        private int OldProjectDepthColumn = Project.DepthColumn;

        private bool OldProjectSeabed1FileNegativeDepth = Project.Seabed1FileNegativeDepth;

        private bool OldProjectSeabed2FileNegativeDepth = Project.Seabed2FileNegativeDepth;

        private System.ComponentModel.IContainer components = null;

        public DlgProximityTool()
        {
            this.InitializeComponent();
            // Only the editing controls depend on MasterMode; Ok and Cancel stay enabled, so
            // outside master mode Ok writes back the values shown unchanged.
            this.comboBox1.Enabled = Form1._Form1.MasterMode;
            this.comboBox2.Enabled = Form1._Form1.MasterMode;
            this.comboBox3.Enabled = Form1._Form1.MasterMode;
            this.button7.Enabled = Form1._Form1.MasterMode;
            this.radioButton1.Enabled = Form1._Form1.MasterMode;
            this.radioButton2.Enabled = Form1._Form1.MasterMode;
            this.radioButton3.Enabled = Form1._Form1.MasterMode;
            this.radioButton4.Enabled = Form1._Form1.MasterMode;
            this.checkBox1.Enabled = Form1._Form1.MasterMode;
            this.checkBox2.Enabled = Form1._Form1.MasterMode;
            this.checkBox1.Checked = Project.ExportTriangulationData;
            this.checkBox2.Checked = Project.GenerateProximityDataFile;
            int num = ListOfColumns.ColumnList.Count();
            if (ListOfColumns.ColumnList.Count() > 0)
            {
                // Items are added in list order, so combo index i names ColumnList[i]; the Project
                // column fields store that index.
                for (int i = 0; i <= num - 1; i++)
                {
                    this.comboBox1.Items.Add(ListOfColumns.ColumnList[i].Name);
                    this.comboBox2.Items.Add(ListOfColumns.ColumnList[i].Name);
                    this.comboBox3.Items.Add(ListOfColumns.ColumnList[i].Name);
                }
                // A stored index past the end, e.g. 5 with only 3 columns, is skipped because
                // setting SelectedIndex out of range throws; the combo then has no selection, so
                // Ok stores -1 and counts that as a change.
                if (Project.EastingColumn != -1 && Project.EastingColumn <= num - 1)
                {
                    this.comboBox1.SelectedIndex = Project.EastingColumn;
                }
                if (Project.NorthingColumn != -1 && Project.NorthingColumn <= num - 1)
                {
                    this.comboBox2.SelectedIndex = Project.NorthingColumn;
                }
                if (Project.DepthColumn != -1 && Project.DepthColumn <= num - 1)
                {
                    this.comboBox3.SelectedIndex = Project.DepthColumn;
                }
            }
            // Each pair shares a group box, so checking the "multiply by -1" button (2 or 4)
            // leaves its "original value" partner (1 or 3) unchecked.
            if (Project.Seabed1FileNegativeDepth)
            {
                this.radioButton2.Checked = true;
            }
            else
            {
                this.radioButton1.Checked = true;
            }
            if (Project.Seabed2FileNegativeDepth)
            {
                this.radioButton4.Checked = true;
            }
            else
            {
                this.radioButton3.Checked = true;
            }
        }

        /// <summary>
        /// Handler for Ok2button, attached in InitializeComponent.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Project.ExportTriangulationData = this.checkBox1.Checked;
            Project.GenerateProximityDataFile = this.checkBox2.Checked;
            // SelectedIndex is -1 when nothing is selected, so an unset column is stored as -1.
            Project.EastingColumn = this.comboBox1.SelectedIndex;
            Project.NorthingColumn = this.comboBox2.SelectedIndex;
            Project.DepthColumn = this.comboBox3.SelectedIndex;
            Project.Seabed1FileNegativeDepth = this.radioButton2.Checked;
            Project.Seabed2FileNegativeDepth = this.radioButton4.Checked;
            // bool.Parse(ToString()) yields the same bool, so this is a plain inequality test.
            bool flag = !bool.Parse(this.OldProjectExportTriangulationData.ToString()).Equals(Project.ExportTriangulationData);
            if (flag)
            {
                // All seven checks set the same two flags and never clear them, so unchanged
                // settings leave the main form's state as it was.
                Form1._Form1.isModified = true;
                Form1._Form1.isDataProcessed = false;
            }
            bool flag2 = !bool.Parse(this.OldProjectGenerateProximityDataFile.ToString()).Equals(Project.GenerateProximityDataFile);
            if (flag2)
            {
                Form1._Form1.isModified = true;
                Form1._Form1.isDataProcessed = false;
            }
            bool flag3 = !this.OldProjectEastingColumn.Equals(Project.EastingColumn);
            if (flag3)
            {
                Form1._Form1.isModified = true;
                Form1._Form1.isDataProcessed = false;
            }
            bool flag4 = !this.OldProjectNorthinhColumn.Equals(Project.NorthingColumn);
            if (flag4)
            {
                Form1._Form1.isModified = true;
                Form1._Form1.isDataProcessed = false;
            }
            bool flag5 = !this.OldProjectDepthColumn.Equals(Project.DepthColumn);
            if (flag5)
            {
                Form1._Form1.isModified = true;
                Form1._Form1.isDataProcessed = false;
            }
            bool flag6 = !this.OldProjectSeabed1FileNegativeDepth.Equals(Project.Seabed1FileNegativeDepth);
            if (flag6)
            {
                Form1._Form1.isModified = true;
                Form1._Form1.isDataProcessed = false;
            }
            bool flag7 = !this.OldProjectSeabed2FileNegativeDepth.Equals(Project.Seabed2FileNegativeDepth);
            if (flag7)
            {
                Form1._Form1.isModified = true;
                Form1._Form1.isDataProcessed = false;
            }
            // Returns OK to the ShowDialog caller.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Writes -1 into Project at once rather than on Ok, and Cancel does not restore it;
        /// setting SelectedIndex to -1 clears the combo's selection.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            Project.DepthColumn = -1;
            this.comboBox3.SelectedIndex = Project.DepthColumn;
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
        /// Ok2button is the AcceptButton (Enter) and Cancel2Button the CancelButton (Esc);
        /// Cancel2Button's DialogResult.Cancel closes the dialog without a handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgProximityTool));
            this.groupBox2 = new GroupBox();
            this.comboBox3 = new ComboBox();
            this.comboBox2 = new ComboBox();
            this.label7 = new Label();
            this.comboBox1 = new ComboBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.groupBox8 = new GroupBox();
            this.checkBox2 = new CheckBox();
            this.checkBox1 = new CheckBox();
            this.Cancel2Button = new Button();
            this.Ok2button = new Button();
            this.groupBox5 = new GroupBox();
            this.radioButton4 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.groupBox4 = new GroupBox();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.button7 = new Button();
            this.groupBox2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button7);
            this.groupBox2.Controls.Add(this.comboBox3);
            this.groupBox2.Controls.Add(this.comboBox2);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new Point(15, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(406, 109);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Logfile Coordinates and Depth";
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new Point(159, 76);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(232, 21);
            this.comboBox3.TabIndex = 43;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new Point(159, 52);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(232, 21);
            this.comboBox2.TabIndex = 33;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(18, 81);
            this.label7.Name = "label7";
            this.label7.Size = new Size(74, 13);
            this.label7.TabIndex = 32;
            this.label7.Text = "Depth Column";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(159, 25);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(232, 21);
            this.comboBox1.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(18, 55);
            this.label6.Name = "label6";
            this.label6.Size = new Size(132, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Northing Column (required)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(18, 31);
            this.label5.Name = "label5";
            this.label5.Size = new Size(127, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Easting Column (required)";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.checkBox2);
            this.groupBox8.Controls.Add(this.checkBox1);
            this.groupBox8.Location = new Point(15, 218);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(406, 95);
            this.groupBox8.TabIndex = 15;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Tirangulation Data";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(15, 61);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(194, 17);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "Export all proximity data to ASCII file";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(15, 28);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(203, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Export triangulation data to ASCII files";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // Cancel2Button
            // 
            this.Cancel2Button.DialogResult = DialogResult.Cancel;
            this.Cancel2Button.Location = new Point(15, 337);
            this.Cancel2Button.Name = "Cancel2Button";
            this.Cancel2Button.Size = new Size(75, 23);
            this.Cancel2Button.TabIndex = 16;
            this.Cancel2Button.Text = "Cancel";
            this.Cancel2Button.UseVisualStyleBackColor = true;
            // 
            // Ok2button
            // 
            this.Ok2button.Location = new Point(346, 336);
            this.Ok2button.Name = "Ok2button";
            this.Ok2button.Size = new Size(75, 23);
            this.Ok2button.TabIndex = 17;
            this.Ok2button.Text = "Ok";
            this.Ok2button.UseVisualStyleBackColor = true;
            this.Ok2button.Click += new EventHandler(this.button1_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioButton4);
            this.groupBox5.Controls.Add(this.radioButton3);
            this.groupBox5.Location = new Point(220, 127);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(201, 85);
            this.groupBox5.TabIndex = 18;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Survey File #2";
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new Point(9, 56);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new Size(126, 17);
            this.radioButton4.TabIndex = 8;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "Multiply Depth with -1";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new Point(9, 29);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(112, 17);
            this.radioButton3.TabIndex = 7;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Use Original Value";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButton2);
            this.groupBox4.Controls.Add(this.radioButton1);
            this.groupBox4.Location = new Point(15, 127);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(199, 85);
            this.groupBox4.TabIndex = 18;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Survey File #1";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(13, 56);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(126, 17);
            this.radioButton2.TabIndex = 8;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Multiply Depth with -1";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new Point(13, 29);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(112, 17);
            this.radioButton1.TabIndex = 7;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Use Original Value";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // button7
            // 
            this.button7.Location = new Point(111, 76);
            this.button7.Name = "button7";
            this.button7.Size = new Size(42, 23);
            this.button7.TabIndex = 44;
            this.button7.Text = "Clear";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new EventHandler(this.button7_Click);
            // 
            // DlgProximityTool
            // 
            this.AcceptButton = this.Ok2button;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Cancel2Button;
            this.ClientSize = new Size(432, 371);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.Ok2button);
            this.Controls.Add(this.Cancel2Button);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox2);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Name = "DlgProximityTool";
            this.Text = "Proximity Tool Settings";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }

        private GroupBox groupBox2;

        /// <summary>
        /// Depth column choice; the only column with a Clear button.
        /// </summary>
        private ComboBox comboBox3;

        private ComboBox comboBox2;

        private Label label7;

        /// <summary>
        /// Easting column choice, index into ListOfColumns.ColumnList.
        /// </summary>
        private ComboBox comboBox1;

        private Label label6;

        private Label label5;

        private GroupBox groupBox8;

        private CheckBox checkBox2;

        private CheckBox checkBox1;

        private Button Cancel2Button;

        private Button Ok2button;

        private GroupBox groupBox5;

        private RadioButton radioButton4;

        private RadioButton radioButton3;

        private GroupBox groupBox4;

        private RadioButton radioButton2;

        private RadioButton radioButton1;

        /// <summary>
        /// Clear button for the depth column.
        /// </summary>
        private Button button7;
    }
}

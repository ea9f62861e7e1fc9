namespace EVSABEX
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveScriptfileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpIndexMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.DatafileButton = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.OpenContourFile1Button = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.OpenContourFile2button = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.OpenContourFile3uton = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.labelsFileButton = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.DataFileOptionsButton = new System.Windows.Forms.Button();
            this.proximityToolButton = new System.Windows.Forms.Button();
            this.surveyFile1Button = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.surveyFile2Button = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.comboBox19 = new System.Windows.Forms.ComboBox();
            this.processButton = new System.Windows.Forms.Button();
            this.groupBoxDataColumn = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.addColumnButton = new System.Windows.Forms.Button();
            this.deleteColumnButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.columnOptionsButton = new System.Windows.Forms.Button();
            this.groupBoxChart = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.addChartButton = new System.Windows.Forms.Button();
            this.deleteChartButton = new System.Windows.Forms.Button();
            this.chartOptionsButton1 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.clearSeries1 = new System.Windows.Forms.Button();
            this.comboBox10 = new System.Windows.Forms.ComboBox();
            this.comboBox14 = new System.Windows.Forms.ComboBox();
            this.Series1ConditionButton = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.clearSeries2 = new System.Windows.Forms.Button();
            this.comboBox11 = new System.Windows.Forms.ComboBox();
            this.comboBox15 = new System.Windows.Forms.ComboBox();
            this.Series2ConditionButton = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.clearSeries3 = new System.Windows.Forms.Button();
            this.comboBox12 = new System.Windows.Forms.ComboBox();
            this.comboBox16 = new System.Windows.Forms.ComboBox();
            this.Series3ConditionButton = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.comboBox9 = new System.Windows.Forms.ComboBox();
            this.clearSeries4 = new System.Windows.Forms.Button();
            this.comboBox13 = new System.Windows.Forms.ComboBox();
            this.comboBox17 = new System.Windows.Forms.ComboBox();
            this.Series4ConditionButton = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxDataColumn.SuspendLayout();
            this.groupBoxChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.helpMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1010, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMenuItem,
            this.openMenuItem,
            this.saveScriptfileMenuItem,
            this.saveAsMenuItem,
            this.toolStripSeparator1,
            this.printMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Text = "&File";
            // 
            // newMenuItem
            // 
            this.newMenuItem.Name = "newMenuItem";
            this.newMenuItem.Text = "&New";
            this.newMenuItem.Click += new System.EventHandler(this.newMenuItem_Click);
            // 
            // openMenuItem
            // 
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.Text = "&Open...";
            this.openMenuItem.Click += new System.EventHandler(this.openMenuItem_Click);
            // 
            // saveScriptfileMenuItem
            // 
            this.saveScriptfileMenuItem.Name = "saveScriptfileMenuItem";
            this.saveScriptfileMenuItem.Text = "&Save";
            this.saveScriptfileMenuItem.Click += new System.EventHandler(this.saveScriptfileMenuItem_Click);
            // 
            // saveAsMenuItem
            // 
            this.saveAsMenuItem.Name = "saveAsMenuItem";
            this.saveAsMenuItem.Text = "Save &As...";
            this.saveAsMenuItem.Click += new System.EventHandler(this.saveScriptfileMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // printMenuItem
            // 
            this.printMenuItem.Name = "printMenuItem";
            this.printMenuItem.Text = "&Print...";
            this.printMenuItem.Click += new System.EventHandler(this.printMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpIndexMenuItem});
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Text = "&Help";
            // 
            // helpIndexMenuItem
            // 
            this.helpIndexMenuItem.Name = "helpIndexMenuItem";
            this.helpIndexMenuItem.Text = "&User Manual";
            this.helpIndexMenuItem.Click += new System.EventHandler(this.helpIndexMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 678);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1010, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(1010, 654);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.DoubleClick += new System.EventHandler(this.tabControl1_DoubleClick);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBoxDataColumn);
            this.tabPage1.Controls.Add(this.groupBoxChart);
            this.tabPage1.Controls.Add(this.richTextBox1);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1002, 628);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Settings";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox3);
            this.groupBox1.Controls.Add(this.DatafileButton);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.OpenContourFile1Button);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.OpenContourFile2button);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.OpenContourFile3uton);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.labelsFileButton);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.DataFileOptionsButton);
            this.groupBox1.Controls.Add(this.proximityToolButton);
            this.groupBox1.Controls.Add(this.surveyFile1Button);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.surveyFile2Button);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.radioButton3);
            this.groupBox1.Controls.Add(this.radioButton4);
            this.groupBox1.Controls.Add(this.comboBox19);
            this.groupBox1.Controls.Add(this.processButton);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(505, 185);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "Project";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(105, 19);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(145, 20);
            this.textBox3.TabIndex = 1;
            this.textBox3.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            // 
            // DatafileButton
            // 
            this.DatafileButton.UseVisualStyleBackColor = true;
            this.DatafileButton.Location = new System.Drawing.Point(6, 44);
            this.DatafileButton.Name = "DatafileButton";
            this.DatafileButton.Size = new System.Drawing.Size(95, 23);
            this.DatafileButton.TabIndex = 2;
            this.DatafileButton.Text = "Log Files...";
            this.DatafileButton.Click += new System.EventHandler(this.DatafileButton_Click);
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.Location = new System.Drawing.Point(105, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(145, 17);
            this.label8.TabIndex = 3;
            this.label8.Text = "No log files";
            // 
            // OpenContourFile1Button
            // 
            this.OpenContourFile1Button.UseVisualStyleBackColor = true;
            this.OpenContourFile1Button.Location = new System.Drawing.Point(6, 70);
            this.OpenContourFile1Button.Name = "OpenContourFile1Button";
            this.OpenContourFile1Button.Size = new System.Drawing.Size(95, 23);
            this.OpenContourFile1Button.TabIndex = 4;
            this.OpenContourFile1Button.Text = "Contour File 1...";
            this.OpenContourFile1Button.Click += new System.EventHandler(this.OpenContourFile1Button_Click);
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.Location = new System.Drawing.Point(105, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(145, 17);
            this.label7.TabIndex = 5;
            this.label7.Text = "";
            this.label7.TextChanged += new System.EventHandler(this.label7_TextChanged);
            // 
            // OpenContourFile2button
            // 
            this.OpenContourFile2button.UseVisualStyleBackColor = true;
            this.OpenContourFile2button.Location = new System.Drawing.Point(6, 96);
            this.OpenContourFile2button.Name = "OpenContourFile2button";
            this.OpenContourFile2button.Size = new System.Drawing.Size(95, 23);
            this.OpenContourFile2button.TabIndex = 6;
            this.OpenContourFile2button.Text = "Contour File 2...";
            this.OpenContourFile2button.Click += new System.EventHandler(this.OpenContourFile2button_Click);
            // 
            // label10
            // 
            this.label10.AutoEllipsis = true;
            this.label10.Location = new System.Drawing.Point(105, 99);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(145, 17);
            this.label10.TabIndex = 7;
            this.label10.Text = "";
            this.label10.TextChanged += new System.EventHandler(this.label10_TextChanged);
            // 
            // OpenContourFile3uton
            // 
            this.OpenContourFile3uton.UseVisualStyleBackColor = true;
            this.OpenContourFile3uton.Location = new System.Drawing.Point(6, 122);
            this.OpenContourFile3uton.Name = "OpenContourFile3uton";
            this.OpenContourFile3uton.Size = new System.Drawing.Size(95, 23);
            this.OpenContourFile3uton.TabIndex = 8;
            this.OpenContourFile3uton.Text = "Contour File 3...";
            this.OpenContourFile3uton.Click += new System.EventHandler(this.OpenContourFile3uton_Click);
            // 
            // label14
            // 
            this.label14.AutoEllipsis = true;
            this.label14.Location = new System.Drawing.Point(105, 125);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(145, 17);
            this.label14.TabIndex = 9;
            this.label14.Text = "";
            this.label14.TextChanged += new System.EventHandler(this.label14_TextChanged);
            // 
            // labelsFileButton
            // 
            this.labelsFileButton.UseVisualStyleBackColor = true;
            this.labelsFileButton.Location = new System.Drawing.Point(6, 148);
            this.labelsFileButton.Name = "labelsFileButton";
            this.labelsFileButton.Size = new System.Drawing.Size(95, 23);
            this.labelsFileButton.TabIndex = 10;
            this.labelsFileButton.Text = "Labels File...";
            this.labelsFileButton.Click += new System.EventHandler(this.labelsFileButton_Click);
            // 
            // label25
            // 
            this.label25.AutoEllipsis = true;
            this.label25.Location = new System.Drawing.Point(105, 151);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(145, 17);
            this.label25.TabIndex = 11;
            this.label25.Text = "";
            this.label25.TextChanged += new System.EventHandler(this.label25_TextChanged);
            // 
            // DataFileOptionsButton
            // 
            this.DataFileOptionsButton.UseVisualStyleBackColor = true;
            this.DataFileOptionsButton.Location = new System.Drawing.Point(255, 18);
            this.DataFileOptionsButton.Name = "DataFileOptionsButton";
            this.DataFileOptionsButton.Size = new System.Drawing.Size(120, 23);
            this.DataFileOptionsButton.TabIndex = 12;
            this.DataFileOptionsButton.Text = "Log File Options...";
            this.DataFileOptionsButton.Click += new System.EventHandler(this.DataFileOptionsButton_Click);
            // 
            // proximityToolButton
            // 
            this.proximityToolButton.UseVisualStyleBackColor = true;
            this.proximityToolButton.Location = new System.Drawing.Point(380, 18);
            this.proximityToolButton.Name = "proximityToolButton";
            this.proximityToolButton.Size = new System.Drawing.Size(119, 23);
            this.proximityToolButton.TabIndex = 13;
            this.proximityToolButton.Text = "Proximity Tool...";
            this.proximityToolButton.Click += new System.EventHandler(this.proximityToolButton_Click);
            // 
            // surveyFile1Button
            // 
            this.surveyFile1Button.UseVisualStyleBackColor = true;
            this.surveyFile1Button.Location = new System.Drawing.Point(255, 44);
            this.surveyFile1Button.Name = "surveyFile1Button";
            this.surveyFile1Button.Size = new System.Drawing.Size(95, 23);
            this.surveyFile1Button.TabIndex = 14;
            this.surveyFile1Button.Text = "Survey File 1...";
            this.surveyFile1Button.Click += new System.EventHandler(this.surveyFile1Button_Click);
            // 
            // label26
            // 
            this.label26.AutoEllipsis = true;
            this.label26.Location = new System.Drawing.Point(354, 47);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(145, 17);
            this.label26.TabIndex = 15;
            this.label26.Text = "";
            // 
            // surveyFile2Button
            // 
            this.surveyFile2Button.UseVisualStyleBackColor = true;
            this.surveyFile2Button.Location = new System.Drawing.Point(255, 70);
            this.surveyFile2Button.Name = "surveyFile2Button";
            this.surveyFile2Button.Size = new System.Drawing.Size(95, 23);
            this.surveyFile2Button.TabIndex = 16;
            this.surveyFile2Button.Text = "Survey File 2...";
            this.surveyFile2Button.Click += new System.EventHandler(this.surveyFile2Button_Click);
            // 
            // label27
            // 
            this.label27.AutoEllipsis = true;
            this.label27.Location = new System.Drawing.Point(354, 73);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(145, 17);
            this.label27.TabIndex = 17;
            this.label27.Text = "";
            // 
            // checkBox1
            // 
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Location = new System.Drawing.Point(255, 99);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(244, 17);
            this.checkBox1.TabIndex = 18;
            this.checkBox1.Text = "Run proximity tool during processing";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Location = new System.Drawing.Point(255, 125);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(150, 17);
            this.radioButton3.TabIndex = 19;
            this.radioButton3.Text = "Stay on this page";
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.Location = new System.Drawing.Point(255, 151);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(95, 17);
            this.radioButton4.TabIndex = 20;
            this.radioButton4.Text = "Switch to";
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // comboBox19
            // 
            this.comboBox19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox19.FormattingEnabled = true;
            this.comboBox19.Location = new System.Drawing.Point(350, 149);
            this.comboBox19.Name = "comboBox19";
            this.comboBox19.Size = new System.Drawing.Size(70, 21);
            this.comboBox19.TabIndex = 21;
            // 
            // processButton
            // 
            this.processButton.UseVisualStyleBackColor = true;
            this.processButton.Location = new System.Drawing.Point(425, 122);
            this.processButton.Name = "processButton";
            this.processButton.Size = new System.Drawing.Size(74, 49);
            this.processButton.TabIndex = 22;
            this.processButton.Text = "Process";
            this.processButton.Click += new System.EventHandler(this.processButton_Click);
            // 
            // groupBoxDataColumn
            // 
            this.groupBoxDataColumn.Controls.Add(this.label2);
            this.groupBoxDataColumn.Controls.Add(this.comboBox1);
            this.groupBoxDataColumn.Controls.Add(this.addColumnButton);
            this.groupBoxDataColumn.Controls.Add(this.deleteColumnButton);
            this.groupBoxDataColumn.Controls.Add(this.label3);
            this.groupBoxDataColumn.Controls.Add(this.textBox1);
            this.groupBoxDataColumn.Controls.Add(this.label4);
            this.groupBoxDataColumn.Controls.Add(this.comboBox3);
            this.groupBoxDataColumn.Controls.Add(this.columnOptionsButton);
            this.groupBoxDataColumn.Location = new System.Drawing.Point(8, 197);
            this.groupBoxDataColumn.Name = "groupBoxDataColumn";
            this.groupBoxDataColumn.Size = new System.Drawing.Size(505, 113);
            this.groupBoxDataColumn.TabIndex = 1;
            this.groupBoxDataColumn.Text = "Data Columns";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Column";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(70, 20);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(180, 21);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // addColumnButton
            // 
            this.addColumnButton.UseVisualStyleBackColor = true;
            this.addColumnButton.Location = new System.Drawing.Point(260, 19);
            this.addColumnButton.Name = "addColumnButton";
            this.addColumnButton.Size = new System.Drawing.Size(75, 23);
            this.addColumnButton.TabIndex = 2;
            this.addColumnButton.Text = "Add";
            this.addColumnButton.Click += new System.EventHandler(this.addColumnButton_Click);
            // 
            // deleteColumnButton
            // 
            this.deleteColumnButton.UseVisualStyleBackColor = true;
            this.deleteColumnButton.Location = new System.Drawing.Point(340, 19);
            this.deleteColumnButton.Name = "deleteColumnButton";
            this.deleteColumnButton.Size = new System.Drawing.Size(75, 23);
            this.deleteColumnButton.TabIndex = 3;
            this.deleteColumnButton.Text = "Delete";
            this.deleteColumnButton.Click += new System.EventHandler(this.deleteColumnButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Name";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(70, 48);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(180, 20);
            this.textBox1.TabIndex = 5;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(260, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Type";
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] { "Number", "Date/Time format 1", "Date/Time format 2", "Dummy", "Number (file date mmssff)" });
            this.comboBox3.Location = new System.Drawing.Point(300, 48);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(195, 21);
            this.comboBox3.TabIndex = 7;
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // columnOptionsButton
            // 
            this.columnOptionsButton.UseVisualStyleBackColor = true;
            this.columnOptionsButton.Location = new System.Drawing.Point(70, 76);
            this.columnOptionsButton.Name = "columnOptionsButton";
            this.columnOptionsButton.Size = new System.Drawing.Size(180, 23);
            this.columnOptionsButton.TabIndex = 8;
            this.columnOptionsButton.Text = "Column Options...";
            this.columnOptionsButton.Click += new System.EventHandler(this.columnOptionsButton_Click);
            // 
            // groupBoxChart
            // 
            this.groupBoxChart.Controls.Add(this.label5);
            this.groupBoxChart.Controls.Add(this.comboBox2);
            this.groupBoxChart.Controls.Add(this.addChartButton);
            this.groupBoxChart.Controls.Add(this.deleteChartButton);
            this.groupBoxChart.Controls.Add(this.chartOptionsButton1);
            this.groupBoxChart.Controls.Add(this.label6);
            this.groupBoxChart.Controls.Add(this.textBox4);
            this.groupBoxChart.Controls.Add(this.label9);
            this.groupBoxChart.Controls.Add(this.textBox5);
            this.groupBoxChart.Controls.Add(this.label11);
            this.groupBoxChart.Controls.Add(this.textBox6);
            this.groupBoxChart.Controls.Add(this.label12);
            this.groupBoxChart.Controls.Add(this.radioButton1);
            this.groupBoxChart.Controls.Add(this.comboBox5);
            this.groupBoxChart.Controls.Add(this.button2);
            this.groupBoxChart.Controls.Add(this.radioButton2);
            this.groupBoxChart.Controls.Add(this.label13);
            this.groupBoxChart.Controls.Add(this.label15);
            this.groupBoxChart.Controls.Add(this.label16);
            this.groupBoxChart.Controls.Add(this.label17);
            this.groupBoxChart.Controls.Add(this.label18);
            this.groupBoxChart.Controls.Add(this.comboBox6);
            this.groupBoxChart.Controls.Add(this.clearSeries1);
            this.groupBoxChart.Controls.Add(this.comboBox10);
            this.groupBoxChart.Controls.Add(this.comboBox14);
            this.groupBoxChart.Controls.Add(this.Series1ConditionButton);
            this.groupBoxChart.Controls.Add(this.label19);
            this.groupBoxChart.Controls.Add(this.comboBox7);
            this.groupBoxChart.Controls.Add(this.clearSeries2);
            this.groupBoxChart.Controls.Add(this.comboBox11);
            this.groupBoxChart.Controls.Add(this.comboBox15);
            this.groupBoxChart.Controls.Add(this.Series2ConditionButton);
            this.groupBoxChart.Controls.Add(this.label20);
            this.groupBoxChart.Controls.Add(this.comboBox8);
            this.groupBoxChart.Controls.Add(this.clearSeries3);
            this.groupBoxChart.Controls.Add(this.comboBox12);
            this.groupBoxChart.Controls.Add(this.comboBox16);
            this.groupBoxChart.Controls.Add(this.Series3ConditionButton);
            this.groupBoxChart.Controls.Add(this.label21);
            this.groupBoxChart.Controls.Add(this.comboBox9);
            this.groupBoxChart.Controls.Add(this.clearSeries4);
            this.groupBoxChart.Controls.Add(this.comboBox13);
            this.groupBoxChart.Controls.Add(this.comboBox17);
            this.groupBoxChart.Controls.Add(this.Series4ConditionButton);
            this.groupBoxChart.Location = new System.Drawing.Point(521, 6);
            this.groupBoxChart.Name = "groupBoxChart";
            this.groupBoxChart.Size = new System.Drawing.Size(465, 304);
            this.groupBoxChart.TabIndex = 2;
            this.groupBoxChart.Text = "Charts";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Chart";
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(70, 18);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(100, 21);
            this.comboBox2.TabIndex = 1;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // addChartButton
            // 
            this.addChartButton.UseVisualStyleBackColor = true;
            this.addChartButton.Location = new System.Drawing.Point(176, 17);
            this.addChartButton.Name = "addChartButton";
            this.addChartButton.Size = new System.Drawing.Size(60, 23);
            this.addChartButton.TabIndex = 2;
            this.addChartButton.Text = "Add";
            this.addChartButton.Click += new System.EventHandler(this.addChartButton_Click);
            // 
            // deleteChartButton
            // 
            this.deleteChartButton.UseVisualStyleBackColor = true;
            this.deleteChartButton.Location = new System.Drawing.Point(240, 17);
            this.deleteChartButton.Name = "deleteChartButton";
            this.deleteChartButton.Size = new System.Drawing.Size(60, 23);
            this.deleteChartButton.TabIndex = 3;
            this.deleteChartButton.Text = "Delete";
            this.deleteChartButton.Click += new System.EventHandler(this.deleteChartButton_Click);
            // 
            // chartOptionsButton1
            // 
            this.chartOptionsButton1.UseVisualStyleBackColor = true;
            this.chartOptionsButton1.Location = new System.Drawing.Point(330, 17);
            this.chartOptionsButton1.Name = "chartOptionsButton1";
            this.chartOptionsButton1.Size = new System.Drawing.Size(125, 23);
            this.chartOptionsButton1.TabIndex = 4;
            this.chartOptionsButton1.Text = "Chart Options...";
            this.chartOptionsButton1.Click += new System.EventHandler(this.chartOptionsButton1_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Title";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(70, 45);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(385, 20);
            this.textBox4.TabIndex = 6;
            this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 75);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "X-axis title";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(70, 71);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(385, 20);
            this.textBox5.TabIndex = 8;
            this.textBox5.TextChanged += new System.EventHandler(this.textBox5_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 101);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 13);
            this.label11.TabIndex = 9;
            this.label11.Text = "Y-axis title";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(70, 97);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(385, 20);
            this.textBox6.TabIndex = 10;
            this.textBox6.TextChanged += new System.EventHandler(this.textBox6_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 127);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(38, 13);
            this.label12.TabIndex = 11;
            this.label12.Text = "X-axis";
            // 
            // radioButton1
            // 
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Location = new System.Drawing.Point(70, 125);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(65, 17);
            this.radioButton1.TabIndex = 12;
            this.radioButton1.Text = "Column";
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // comboBox5
            // 
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Location = new System.Drawing.Point(140, 123);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(150, 21);
            this.comboBox5.TabIndex = 13;
            this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
            // 
            // button2
            // 
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Location = new System.Drawing.Point(295, 122);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(50, 23);
            this.button2.TabIndex = 14;
            this.button2.Text = "Clear";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Location = new System.Drawing.Point(355, 125);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(100, 17);
            this.radioButton2.TabIndex = 15;
            this.radioButton2.Text = "Line number";
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(70, 153);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(42, 13);
            this.label13.TabIndex = 16;
            this.label13.Text = "Column";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(230, 153);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(38, 13);
            this.label15.TabIndex = 17;
            this.label15.Text = "Y-axis";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(320, 153);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(51, 13);
            this.label16.TabIndex = 18;
            this.label16.Text = "Line type";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(395, 153);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(51, 13);
            this.label17.TabIndex = 19;
            this.label17.Text = "Condition";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 174);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(45, 13);
            this.label18.TabIndex = 20;
            this.label18.Text = "Series 1";
            // 
            // comboBox6
            // 
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Location = new System.Drawing.Point(70, 170);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(125, 21);
            this.comboBox6.TabIndex = 21;
            this.comboBox6.SelectedIndexChanged += new System.EventHandler(this.comboBox6_SelectedIndexChanged);
            // 
            // clearSeries1
            // 
            this.clearSeries1.UseVisualStyleBackColor = true;
            this.clearSeries1.Location = new System.Drawing.Point(198, 169);
            this.clearSeries1.Name = "clearSeries1";
            this.clearSeries1.Size = new System.Drawing.Size(26, 23);
            this.clearSeries1.TabIndex = 22;
            this.clearSeries1.Text = "X";
            this.clearSeries1.Click += new System.EventHandler(this.clearSeries1_Click);
            // 
            // comboBox10
            // 
            this.comboBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox10.FormattingEnabled = true;
            this.comboBox10.Items.AddRange(new object[] { "Primary", "Secondary" });
            this.comboBox10.Location = new System.Drawing.Point(230, 170);
            this.comboBox10.Name = "comboBox10";
            this.comboBox10.Size = new System.Drawing.Size(85, 21);
            this.comboBox10.TabIndex = 23;
            this.comboBox10.SelectedIndexChanged += new System.EventHandler(this.comboBox10_SelectedIndexChanged);
            // 
            // comboBox14
            // 
            this.comboBox14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox14.FormattingEnabled = true;
            this.comboBox14.Items.AddRange(new object[] { "Line", "Point" });
            this.comboBox14.Location = new System.Drawing.Point(320, 170);
            this.comboBox14.Name = "comboBox14";
            this.comboBox14.Size = new System.Drawing.Size(70, 21);
            this.comboBox14.TabIndex = 24;
            this.comboBox14.SelectedIndexChanged += new System.EventHandler(this.comboBox14_SelectedIndexChanged);
            // 
            // Series1ConditionButton
            // 
            this.Series1ConditionButton.UseVisualStyleBackColor = true;
            this.Series1ConditionButton.Location = new System.Drawing.Point(395, 169);
            this.Series1ConditionButton.Name = "Series1ConditionButton";
            this.Series1ConditionButton.Size = new System.Drawing.Size(60, 23);
            this.Series1ConditionButton.TabIndex = 25;
            this.Series1ConditionButton.Text = "...";
            this.Series1ConditionButton.Click += new System.EventHandler(this.Series1ConditionButton_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 200);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(45, 13);
            this.label19.TabIndex = 26;
            this.label19.Text = "Series 2";
            // 
            // comboBox7
            // 
            this.comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox7.FormattingEnabled = true;
            this.comboBox7.Location = new System.Drawing.Point(70, 196);
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.Size = new System.Drawing.Size(125, 21);
            this.comboBox7.TabIndex = 27;
            this.comboBox7.SelectedIndexChanged += new System.EventHandler(this.comboBox7_SelectedIndexChanged);
            // 
            // clearSeries2
            // 
            this.clearSeries2.UseVisualStyleBackColor = true;
            this.clearSeries2.Location = new System.Drawing.Point(198, 195);
            this.clearSeries2.Name = "clearSeries2";
            this.clearSeries2.Size = new System.Drawing.Size(26, 23);
            this.clearSeries2.TabIndex = 28;
            this.clearSeries2.Text = "X";
            this.clearSeries2.Click += new System.EventHandler(this.clearSeries2_Click);
            // 
            // comboBox11
            // 
            this.comboBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox11.FormattingEnabled = true;
            this.comboBox11.Items.AddRange(new object[] { "Primary", "Secondary" });
            this.comboBox11.Location = new System.Drawing.Point(230, 196);
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.Size = new System.Drawing.Size(85, 21);
            this.comboBox11.TabIndex = 29;
            this.comboBox11.SelectedIndexChanged += new System.EventHandler(this.comboBox11_SelectedIndexChanged);
            // 
            // comboBox15
            // 
            this.comboBox15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox15.FormattingEnabled = true;
            this.comboBox15.Items.AddRange(new object[] { "Line", "Point" });
            this.comboBox15.Location = new System.Drawing.Point(320, 196);
            this.comboBox15.Name = "comboBox15";
            this.comboBox15.Size = new System.Drawing.Size(70, 21);
            this.comboBox15.TabIndex = 30;
            this.comboBox15.SelectedIndexChanged += new System.EventHandler(this.comboBox15_SelectedIndexChanged);
            // 
            // Series2ConditionButton
            // 
            this.Series2ConditionButton.UseVisualStyleBackColor = true;
            this.Series2ConditionButton.Location = new System.Drawing.Point(395, 195);
            this.Series2ConditionButton.Name = "Series2ConditionButton";
            this.Series2ConditionButton.Size = new System.Drawing.Size(60, 23);
            this.Series2ConditionButton.TabIndex = 31;
            this.Series2ConditionButton.Text = "...";
            this.Series2ConditionButton.Click += new System.EventHandler(this.Series2ConditionButton_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 226);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(45, 13);
            this.label20.TabIndex = 32;
            this.label20.Text = "Series 3";
            // 
            // comboBox8
            // 
            this.comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.Location = new System.Drawing.Point(70, 222);
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new System.Drawing.Size(125, 21);
            this.comboBox8.TabIndex = 33;
            this.comboBox8.SelectedIndexChanged += new System.EventHandler(this.comboBox8_SelectedIndexChanged);
            // 
            // clearSeries3
            // 
            this.clearSeries3.UseVisualStyleBackColor = true;
            this.clearSeries3.Location = new System.Drawing.Point(198, 221);
            this.clearSeries3.Name = "clearSeries3";
            this.clearSeries3.Size = new System.Drawing.Size(26, 23);
            this.clearSeries3.TabIndex = 34;
            this.clearSeries3.Text = "X";
            this.clearSeries3.Click += new System.EventHandler(this.clearSeries3_Click);
            // 
            // comboBox12
            // 
            this.comboBox12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox12.FormattingEnabled = true;
            this.comboBox12.Items.AddRange(new object[] { "Primary", "Secondary" });
            this.comboBox12.Location = new System.Drawing.Point(230, 222);
            this.comboBox12.Name = "comboBox12";
            this.comboBox12.Size = new System.Drawing.Size(85, 21);
            this.comboBox12.TabIndex = 35;
            this.comboBox12.SelectedIndexChanged += new System.EventHandler(this.comboBox12_SelectedIndexChanged);
            // 
            // comboBox16
            // 
            this.comboBox16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox16.FormattingEnabled = true;
            this.comboBox16.Items.AddRange(new object[] { "Line", "Point" });
            this.comboBox16.Location = new System.Drawing.Point(320, 222);
            this.comboBox16.Name = "comboBox16";
            this.comboBox16.Size = new System.Drawing.Size(70, 21);
            this.comboBox16.TabIndex = 36;
            this.comboBox16.SelectedIndexChanged += new System.EventHandler(this.comboBox16_SelectedIndexChanged);
            // 
            // Series3ConditionButton
            // 
            this.Series3ConditionButton.UseVisualStyleBackColor = true;
            this.Series3ConditionButton.Location = new System.Drawing.Point(395, 221);
            this.Series3ConditionButton.Name = "Series3ConditionButton";
            this.Series3ConditionButton.Size = new System.Drawing.Size(60, 23);
            this.Series3ConditionButton.TabIndex = 37;
            this.Series3ConditionButton.Text = "...";
            this.Series3ConditionButton.Click += new System.EventHandler(this.Series3ConditionButton_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 252);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(45, 13);
            this.label21.TabIndex = 38;
            this.label21.Text = "Series 4";
            // 
            // comboBox9
            // 
            this.comboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox9.FormattingEnabled = true;
            this.comboBox9.Location = new System.Drawing.Point(70, 248);
            this.comboBox9.Name = "comboBox9";
            this.comboBox9.Size = new System.Drawing.Size(125, 21);
            this.comboBox9.TabIndex = 39;
            this.comboBox9.SelectedIndexChanged += new System.EventHandler(this.comboBox9_SelectedIndexChanged);
            // 
            // clearSeries4
            // 
            this.clearSeries4.UseVisualStyleBackColor = true;
            this.clearSeries4.Location = new System.Drawing.Point(198, 247);
            this.clearSeries4.Name = "clearSeries4";
            this.clearSeries4.Size = new System.Drawing.Size(26, 23);
            this.clearSeries4.TabIndex = 40;
            this.clearSeries4.Text = "X";
            this.clearSeries4.Click += new System.EventHandler(this.clearSeries4_Click);
            // 
            // comboBox13
            // 
            this.comboBox13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox13.FormattingEnabled = true;
            this.comboBox13.Items.AddRange(new object[] { "Primary", "Secondary" });
            this.comboBox13.Location = new System.Drawing.Point(230, 248);
            this.comboBox13.Name = "comboBox13";
            this.comboBox13.Size = new System.Drawing.Size(85, 21);
            this.comboBox13.TabIndex = 41;
            this.comboBox13.SelectedIndexChanged += new System.EventHandler(this.comboBox13_SelectedIndexChanged);
            // 
            // comboBox17
            // 
            this.comboBox17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox17.FormattingEnabled = true;
            this.comboBox17.Items.AddRange(new object[] { "Line", "Point" });
            this.comboBox17.Location = new System.Drawing.Point(320, 248);
            this.comboBox17.Name = "comboBox17";
            this.comboBox17.Size = new System.Drawing.Size(70, 21);
            this.comboBox17.TabIndex = 42;
            this.comboBox17.SelectedIndexChanged += new System.EventHandler(this.comboBox17_SelectedIndexChanged);
            // 
            // Series4ConditionButton
            // 
            this.Series4ConditionButton.UseVisualStyleBackColor = true;
            this.Series4ConditionButton.Location = new System.Drawing.Point(395, 247);
            this.Series4ConditionButton.Name = "Series4ConditionButton";
            this.Series4ConditionButton.Size = new System.Drawing.Size(60, 23);
            this.Series4ConditionButton.TabIndex = 43;
            this.Series4ConditionButton.Text = "...";
            this.Series4ConditionButton.Click += new System.EventHandler(this.Series4ConditionButton_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.WordWrap = false;
            this.richTextBox1.Location = new System.Drawing.Point(8, 316);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(985, 291);
            this.richTextBox1.TabIndex = 3;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Maximum = 101;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(300, 16);
            this.toolStripProgressBar1.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1010, 700);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(1026, 600);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.ControlInterfaceElements);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.Resize += new System.EventHandler(this.ControlInterfaceElements);
            this.groupBoxChart.ResumeLayout(false);
            this.groupBoxChart.PerformLayout();
            this.groupBoxDataColumn.ResumeLayout(false);
            this.groupBoxDataColumn.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveScriptfileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem printMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpIndexMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button DatafileButton;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button OpenContourFile1Button;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button OpenContourFile2button;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button OpenContourFile3uton;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button labelsFileButton;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button DataFileOptionsButton;
        private System.Windows.Forms.Button proximityToolButton;
        private System.Windows.Forms.Button surveyFile1Button;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button surveyFile2Button;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.ComboBox comboBox19;
        private System.Windows.Forms.Button processButton;
        private System.Windows.Forms.GroupBox groupBoxDataColumn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button addColumnButton;
        private System.Windows.Forms.Button deleteColumnButton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Button columnOptionsButton;
        private System.Windows.Forms.GroupBox groupBoxChart;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button addChartButton;
        private System.Windows.Forms.Button deleteChartButton;
        private System.Windows.Forms.Button chartOptionsButton1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button clearSeries1;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.ComboBox comboBox14;
        private System.Windows.Forms.Button Series1ConditionButton;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button clearSeries2;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.ComboBox comboBox15;
        private System.Windows.Forms.Button Series2ConditionButton;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button clearSeries3;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.ComboBox comboBox16;
        private System.Windows.Forms.Button Series3ConditionButton;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button clearSeries4;
        private System.Windows.Forms.ComboBox comboBox13;
        private System.Windows.Forms.ComboBox comboBox17;
        private System.Windows.Forms.Button Series4ConditionButton;
        private System.Windows.Forms.RichTextBox richTextBox1;
    }
}

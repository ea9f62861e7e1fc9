/*
 * Builds a maximized form on the BaseToolBar base, hiding several inherited toolbar buttons and
 * panels; on load it fills a tab page with a ucModTypeList and assigns that list to IToolBar.
 */
namespace EVSABEX
{
    using Crownwood.Magic.Controls;
    using zalribex.Common.Forms;
    using zalribex.neuFC.Interface;
    using System;
    using System.ComponentModel;

    public class frmModTypeSetting : BaseToolBar
    {
        private TabPage tabPage1;
        private System.ComponentModel.Container components = null;

        public frmModTypeSetting()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs from the Load handler wired at the end of InitializeComponent, so tabPage1 already
        /// exists.
        /// </summary>
        private void frmModTypeSetting_Load(object sender, EventArgs e)
        {
            // tabPage1 is created in InitializeComponent but joins tabControl1 only here.
            this.tabControl1.TabPages.Add(this.tabPage1);
            ucModTypeList list = new ucModTypeList();
            list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage1.Controls.Add(list);
            
            this.IToolBar = list;
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmModTypeSetting));
            this.tabPage1 = new TabPage();
            this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar1.ImageList = this.imageList32;
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.Size = new System.Drawing.Size(0x1f8, 0x39);
            this.tbAdd.ImageIndex = 0;
            this.tbSave.ImageIndex = 2;
            this.tbDel.ImageIndex = 1;
            this.tbRetrieve.ImageIndex = 11;
            this.tbSearch.Visible = false;
            this.toolBarButton1.Visible = false;
            this.tbPrint.ImageIndex = 12;
            this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.tbAuditing.Visible = false;
            this.tbPre.Visible = false;
            this.tbNext.Visible = false;
            this.toolBarButton2.Visible = false;
            this.tbHelp.Visible = false;
            this.panel1.Location = new System.Drawing.Point(0, 0x39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0x1f8, 0x164);
            this.tvPatientList1.Name = "tvPatientList1";
            this.tvPatientList1.Size = new System.Drawing.Size(0xb8, 0x164);
            this.tvPatientList1.Visible = false;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(320, 0x164);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(8, 0x164);
            this.splitter1.Visible = false;
            this.imageList32.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList32.ImageStream");
            this.statusBar1.Location = new System.Drawing.Point(0, 0x19d);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(0x1f8, 0x20);
            this.tabPage1.Location = new System.Drawing.Point(0, 0x19);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Selected = false;
            this.tabPage1.Size = new System.Drawing.Size(320, 0x14b);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Title = "浏览";
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(0x1f8, 0x1bd);
            base.Name = "frmModTypeSetting";
            this.Text = "模块设置";
            base.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            base.Load += new EventHandler(this.frmModTypeSetting_Load);
        }
    }
}

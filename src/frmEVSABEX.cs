/*
 * Runs the doctor workstation: a docked patient tree, a record loader that shows the chosen
 * patient's electronic records, and toolbar and menu actions for save, print preview, zoom,
 * background image, annotation, sign, seal, unseal and quality-control data. The Load handler
 * builds the docking pads and fills the patient tree. It then restores the saved layout, creates
 * the loader and calls init. Selecting a patient calls ReadPatientEVSABEX, which reloads the
 * loader for the record kind in curType; on the first call only, it also docks the template and
 * user-text pads. The docking layout is saved to a user file on closing and read back from it, or
 * from a default file, on load.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using zalribex.neuFC.Interface.Controls;
using zalribex.neuFC.Interface.Forms;
using zalribex.neuFC.Object;
using zalribex.neuFC.Management;

using zalribex.HISFC.Object.RADT;
using zalribex.HISFC.Management.RADT;
using zalribex.HISFC.Object.Registration;
using zalribex.HISFC.Object.Base;
using zalribex.Common.Class;
using zalribex.neuFC.Interface.Classes;
using UtilityLibrary.Menus;

namespace EVSABEX
{
	/// <summary>
	/// frmEVSABEX 的摘要说明。
	/// </summary>
    public class frmEVSABEX : zalribex.neuFC.Interface.Forms.BaseMagic
    {
        /// <summary>
        /// Folder below the application start path, with backslashes on both ends, so StartupPath +
        /// this + a file name is a full path; SetBKMenu lists it, and mi_Click and SetBk rebuild
        /// paths from it.
        /// </summary>
        public const string ConstBackGroudFolder = @"\BKImage\";
        /// <summary>
        /// User layout file in StartupPath\tmp; it is written on closing, and loadConfig prefers it
        /// when it exists.
        /// </summary>
        const string CONFIGFILENAME = "layout_user_evsabex.xml";
        /// <summary>
        /// Default layout in StartupPath\profile; loadConfig uses it when there is no user file,
        /// and the 列表 button loads it through loadDefaultConfig.
        /// </summary>
        const string DEFAULTCONFIGFILENAME = "layout_default_evsabex.xml";
        /// <summary>
        /// Created in the Load handler, not in InitializeComponent, so it stays null until Load has
        /// run; the handlers that use it rely on that.
        /// </summary>
        private TemplateDesignerApplication.ucDataFileLoader ucDataFileLoader1;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.ToolBar toolBar1;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        private System.Windows.Forms.ToolBarButton tbEMR;
        private System.Windows.Forms.ToolBarButton tbNurseTend;
        private System.Windows.Forms.ToolBarButton toolBarButton2;
        private System.Windows.Forms.ToolBarButton tbSave;
        private System.Windows.Forms.ToolBarButton tbExit;
        private System.Windows.Forms.ToolBarButton toolBarButton3;
        private System.Windows.Forms.ToolBarButton tbShowModual;
        private System.Windows.Forms.ToolBarButton toolBarButton5;
        private System.Windows.Forms.ToolBarButton tbShowPatient;
        private System.Windows.Forms.ToolBarButton tbPrint;
        private System.Windows.Forms.ToolBarButton tbBkImage;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolBarButton tbTW;
        private System.Windows.Forms.ComboBox cmbRate;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Its AfterSelect handler is attached and its alPatients list is filled in the Load
        /// handler.
        /// </summary>
        private zalribex.Common.Controls.tvPatientList tvPatientList1 = new zalribex.Common.Controls.tvPatientList();
        /// <summary>
        /// Set only by tree selection; mnuEMRManager_Click and mnuQCData_Click return early while
        /// it is still null.
        /// </summary>
        protected zalribex.HISFC.Object.RADT.PatientInfo curPatient = null;//当前患者
        /// <summary>
        /// The toolbar sets 0, 1 or 2 (2 for the 体温单 button); it reaches the loader's Init and
        /// ucEMRManager as a string.
        /// </summary>
        protected int curType = 0;//当前采集的电子病历类型0 病历 1护理记录
        private System.Windows.Forms.ToolBarButton tbShowUsrText;
        /// <summary>
        /// Holds a plain Control until the first ReadPatientEVSABEX, which replaces it with the
        /// loader's ucTemplateSelect and docks that in cModual.
        /// </summary>
        private System.Windows.Forms.Control ucModual=new System.Windows.Forms.Control();
        private zalribex.Common.Controls.ucUserText ucUserText=new zalribex.Common.Controls.ucUserText();
        private zalribex.Common.Controls.ucUserCommonText ucCommonText=new zalribex.Common.Controls.ucUserCommonText();

        private Crownwood.Magic.Docking.Content cModual = null;//病历模板
        private Crownwood.Magic.Docking.Content cPatientList = null;//患者列表
        private Crownwood.Magic.Docking.Content cUserText = null;//数据模板
        private Crownwood.Magic.Docking.Content cUserCommonText = null;//常用数据
        private System.Windows.Forms.ImageList imageList32;
        /// <summary>
        /// Lets the template and user-text pads be added, shown and placed from the layout once
        /// only, on the first patient read.
        /// </summary>
        protected bool bFirst = true;//第一次载入内容控件
        /// <summary>
        /// Zoom factor equal to the percent divided by 100, so choosing "75" gives 0.75; the print
        /// button resets the combo to 100 when this is not 1.
        /// </summary>
        protected float rate = 1.0f;
        private System.Windows.Forms.MainMenu mainMenu1;
        private MenuItemEx menuItem1;
        private MenuItemEx mnuEMRManager;
        private MenuItemEx mnuTip;
        private MenuItemEx menuItem2;

        /// <summary>
        /// Hidden until the 批注 menu checks it; Load adds it to the form itself, not to panelMain,
        /// docked at the top.
        /// </summary>
        private ucTextToolBar ucTextToolBar1 = new ucTextToolBar();
        private MenuItemEx mnuSign;
        private MenuItemEx menuItem5;
        private MenuItemEx mnuSeal;
        private MenuItemEx mnuUnseal;
        private MenuItemEx menuItem8;
        private MenuItemEx mnuExit;
        private System.Windows.Forms.Label lblTip;
        private MenuItemEx mnuQC;
        private MenuItemEx mnuQCData;
        private zalribex.HISFC.Management.EVSABEX.QC QcManager = new zalribex.HISFC.Management.EVSABEX.QC();
        private System.Windows.Forms.ToolBarButton tbList;
        private System.Windows.Forms.ToolBarButton toolBarButton4;

        public frmEVSABEX()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        public frmEVSABEX(zalribex.neuFC.Interface.BaseVar var)
            :base(var)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; the base Dispose runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEVSABEX));
            this.panelMain = new System.Windows.Forms.Panel();
            this.cmbRate = new System.Windows.Forms.ComboBox();
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.tbEMR = new System.Windows.Forms.ToolBarButton();
            this.tbNurseTend = new System.Windows.Forms.ToolBarButton();
            this.tbTW = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.tbSave = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
            this.tbShowPatient = new System.Windows.Forms.ToolBarButton();
            this.tbShowModual = new System.Windows.Forms.ToolBarButton();
            this.tbShowUsrText = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
            this.tbBkImage = new System.Windows.Forms.ToolBarButton();
            this.tbPrint = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
            this.tbList = new System.Windows.Forms.ToolBarButton();
            this.tbExit = new System.Windows.Forms.ToolBarButton();
            this.imageList32 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTip = new System.Windows.Forms.Label();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new UtilityLibrary.Menus.MenuItemEx();
            this.mnuTip = new UtilityLibrary.Menus.MenuItemEx();
            this.menuItem2 = new UtilityLibrary.Menus.MenuItemEx();
            this.mnuEMRManager = new UtilityLibrary.Menus.MenuItemEx();
            this.menuItem5 = new UtilityLibrary.Menus.MenuItemEx();
            this.mnuSign = new UtilityLibrary.Menus.MenuItemEx();
            this.mnuSeal = new UtilityLibrary.Menus.MenuItemEx();
            this.mnuUnseal = new UtilityLibrary.Menus.MenuItemEx();
            this.menuItem8 = new UtilityLibrary.Menus.MenuItemEx();
            this.mnuExit = new UtilityLibrary.Menus.MenuItemEx();
            this.mnuQC = new UtilityLibrary.Menus.MenuItemEx();
            this.mnuQCData = new UtilityLibrary.Menus.MenuItemEx();
            this.panelMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.SystemColors.Control;
            this.panelMain.Controls.Add(this.cmbRate);
            this.panelMain.Controls.Add(this.toolBar1);
            this.panelMain.Controls.Add(this.panel1);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(680, 477);
            this.panelMain.TabIndex = 5;
            // 
            // cmbRate
            // 
            this.cmbRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRate.Items.AddRange(new object[] {
            "200",
            "100",
            "90",
            "80",
            "75",
            "65",
            "50",
            "40"});
            this.cmbRate.Location = new System.Drawing.Point(8, 456);
            this.cmbRate.Name = "cmbRate";
            this.cmbRate.Size = new System.Drawing.Size(64, 20);
            this.cmbRate.TabIndex = 6;
            this.cmbRate.SelectedIndexChanged += new System.EventHandler(this.cmbRate_SelectedIndexChanged);
            // 
            // toolBar1
            // 
            this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton1,
            this.tbEMR,
            this.tbNurseTend,
            this.tbTW,
            this.toolBarButton2,
            this.tbSave,
            this.toolBarButton3,
            this.tbShowPatient,
            this.tbShowModual,
            this.tbShowUsrText,
            this.toolBarButton5,
            this.tbBkImage,
            this.tbPrint,
            this.toolBarButton4,
            this.tbList,
            this.tbExit});
            this.toolBar1.ButtonSize = new System.Drawing.Size(31, 15);
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.ImageList = this.imageList32;
            this.toolBar1.Location = new System.Drawing.Point(0, 0);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new System.Drawing.Size(680, 57);
            this.toolBar1.TabIndex = 5;
            this.toolBar1.Wrappable = false;
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.toolBarButton1.Visible = false;
            // 
            // tbEMR
            // 
            this.tbEMR.ImageIndex = 18;
            this.tbEMR.Text = "病历";
            this.tbEMR.ToolTipText = "病历";
            this.tbEMR.Visible = false;
            // 
            // tbNurseTend
            // 
            this.tbNurseTend.ImageIndex = 23;
            this.tbNurseTend.Text = "护理";
            this.tbNurseTend.ToolTipText = "护理";
            this.tbNurseTend.Visible = false;
            // 
            // tbTW
            // 
            this.tbTW.ImageIndex = 27;
            this.tbTW.Text = "体温单";
            this.tbTW.ToolTipText = "体温单";
            this.tbTW.Visible = false;
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbSave
            // 
            this.tbSave.ImageIndex = 2;
            this.tbSave.Text = "保存";
            this.tbSave.ToolTipText = "保存";
            // 
            // toolBarButton3
            // 
            this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbShowPatient
            // 
            this.tbShowPatient.ImageIndex = 31;
            this.tbShowPatient.Text = "显示患者";
            this.tbShowPatient.ToolTipText = "显示患者";
            // 
            // tbShowModual
            // 
            this.tbShowModual.ImageIndex = 28;
            this.tbShowModual.Text = "显示模板";
            this.tbShowModual.ToolTipText = "显示模板";
            // 
            // tbShowUsrText
            // 
            this.tbShowUsrText.ImageIndex = 36;
            this.tbShowUsrText.Text = "组套";
            this.tbShowUsrText.ToolTipText = "用户组套";
            // 
            // toolBarButton5
            // 
            this.toolBarButton5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbBkImage
            // 
            this.tbBkImage.ImageIndex = 29;
            this.tbBkImage.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.tbBkImage.Text = "背景";
            // 
            // tbPrint
            // 
            this.tbPrint.ImageIndex = 12;
            this.tbPrint.Text = "打印";
            // 
            // toolBarButton4
            // 
            this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbList
            // 
            this.tbList.ImageIndex = 22;
            this.tbList.Text = "列表";
            this.tbList.ToolTipText = "显示全部列表";
            // 
            // tbExit
            // 
            this.tbExit.ImageIndex = 14;
            this.tbExit.Text = "退出";
            this.tbExit.ToolTipText = "退出";
            // 
            // imageList32
            // 
            this.imageList32.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList32.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList32.ImageStream")));
            this.imageList32.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblTip);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 453);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(680, 24);
            this.panel1.TabIndex = 7;
            // 
            // lblTip
            // 
            this.lblTip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTip.ForeColor = System.Drawing.Color.Blue;
            this.lblTip.Location = new System.Drawing.Point(72, 8);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(512, 16);
            this.lblTip.TabIndex = 0;
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.mnuQC});
            // 
            // menuItem1
            // 
            this.menuItem1.ClickHandler = null;
            this.menuItem1.Icon = null;
            this.menuItem1.ImageIndex = -1;
            this.menuItem1.ImageList = null;
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuTip,
            this.menuItem2,
            this.mnuEMRManager,
            this.menuItem5,
            this.mnuSign,
            this.mnuSeal,
            this.mnuUnseal,
            this.menuItem8,
            this.mnuExit});
            this.menuItem1.OwnerDraw = true;
            this.menuItem1.ShortcutText = "";
            this.menuItem1.Text = "功能";
            this.menuItem1.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            // 
            // mnuTip
            // 
            this.mnuTip.ClickHandler = null;
            this.mnuTip.Icon = null;
            this.mnuTip.ImageIndex = -1;
            this.mnuTip.ImageList = null;
            this.mnuTip.Index = 0;
            this.mnuTip.OwnerDraw = true;
            this.mnuTip.ShortcutText = "";
            this.mnuTip.Text = "批注";
            this.mnuTip.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnuTip.Click += new System.EventHandler(this.mnuTip_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.ClickHandler = null;
            this.menuItem2.Icon = null;
            this.menuItem2.ImageIndex = -1;
            this.menuItem2.ImageList = null;
            this.menuItem2.Index = 1;
            this.menuItem2.OwnerDraw = true;
            this.menuItem2.ShortcutText = "";
            this.menuItem2.Text = "-";
            this.menuItem2.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            // 
            // mnuEMRManager
            // 
            this.mnuEMRManager.ClickHandler = null;
            this.mnuEMRManager.Icon = null;
            this.mnuEMRManager.ImageIndex = -1;
            this.mnuEMRManager.ImageList = null;
            this.mnuEMRManager.Index = 2;
            this.mnuEMRManager.OwnerDraw = true;
            this.mnuEMRManager.ShortcutText = "";
            this.mnuEMRManager.Text = "病历管理";
            this.mnuEMRManager.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnuEMRManager.Click += new System.EventHandler(this.mnuEMRManager_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.ClickHandler = null;
            this.menuItem5.Icon = null;
            this.menuItem5.ImageIndex = -1;
            this.menuItem5.ImageList = null;
            this.menuItem5.Index = 3;
            this.menuItem5.OwnerDraw = true;
            this.menuItem5.ShortcutText = "";
            this.menuItem5.Text = "-";
            this.menuItem5.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            // 
            // mnuSign
            // 
            this.mnuSign.ClickHandler = null;
            this.mnuSign.Icon = null;
            this.mnuSign.ImageIndex = -1;
            this.mnuSign.ImageList = null;
            this.mnuSign.Index = 4;
            this.mnuSign.OwnerDraw = true;
            this.mnuSign.ShortcutText = "";
            this.mnuSign.Text = "签名";
            this.mnuSign.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnuSign.Click += new System.EventHandler(this.mnuSign_Click);
            // 
            // mnuSeal
            // 
            this.mnuSeal.ClickHandler = null;
            this.mnuSeal.Icon = null;
            this.mnuSeal.ImageIndex = -1;
            this.mnuSeal.ImageList = null;
            this.mnuSeal.Index = 5;
            this.mnuSeal.OwnerDraw = true;
            this.mnuSeal.ShortcutText = "";
            this.mnuSeal.Text = "封存";
            this.mnuSeal.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnuSeal.Click += new System.EventHandler(this.mnuSeal_Click);
            // 
            // mnuUnseal
            // 
            this.mnuUnseal.ClickHandler = null;
            this.mnuUnseal.Icon = null;
            this.mnuUnseal.ImageIndex = -1;
            this.mnuUnseal.ImageList = null;
            this.mnuUnseal.Index = 6;
            this.mnuUnseal.OwnerDraw = true;
            this.mnuUnseal.ShortcutText = "";
            this.mnuUnseal.Text = "解封";
            this.mnuUnseal.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnuUnseal.Click += new System.EventHandler(this.mnuUnseal_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.ClickHandler = null;
            this.menuItem8.Icon = null;
            this.menuItem8.ImageIndex = -1;
            this.menuItem8.ImageList = null;
            this.menuItem8.Index = 7;
            this.menuItem8.OwnerDraw = true;
            this.menuItem8.ShortcutText = "";
            this.menuItem8.Text = "-";
            this.menuItem8.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            // 
            // mnuExit
            // 
            this.mnuExit.ClickHandler = null;
            this.mnuExit.Icon = null;
            this.mnuExit.ImageIndex = -1;
            this.mnuExit.ImageList = null;
            this.mnuExit.Index = 8;
            this.mnuExit.OwnerDraw = true;
            this.mnuExit.ShortcutText = "";
            this.mnuExit.Text = "退出(&X)";
            this.mnuExit.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuQC
            // 
            this.mnuQC.ClickHandler = null;
            this.mnuQC.Icon = null;
            this.mnuQC.ImageIndex = -1;
            this.mnuQC.ImageList = null;
            this.mnuQC.Index = 1;
            this.mnuQC.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuQCData});
            this.mnuQC.OwnerDraw = true;
            this.mnuQC.ShortcutText = "";
            this.mnuQC.Text = "质控";
            this.mnuQC.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            // 
            // mnuQCData
            // 
            this.mnuQCData.ClickHandler = null;
            this.mnuQCData.Icon = null;
            this.mnuQCData.ImageIndex = -1;
            this.mnuQCData.ImageList = null;
            this.mnuQCData.Index = 0;
            this.mnuQCData.OwnerDraw = true;
            this.mnuQCData.ShortcutText = "";
            this.mnuQCData.Text = "质控数据";
            this.mnuQCData.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.mnuQCData.Click += new System.EventHandler(this.mnuQCData_Click);
            // 
            // frmEVSABEX
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(680, 477);
            this.Controls.Add(this.panelMain);
            this.Menu = this.mainMenu1;
            this.Name = "frmEVSABEX";
            this.Text = "医生工作站";
            this.Load += new System.EventHandler(this.frmEVSABEX_Load);
            this.panelMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region 方法
        /// <summary>
        /// A node loads records only when its Tag is exactly PatientInfo (GetType equality, so
        /// subclasses do not match); nodes with a null or other Tag are ignored.
        /// </summary>
        private void tvPatientList1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                if (e.Node.Tag.GetType() == typeof(zalribex.HISFC.Object.RADT.PatientInfo))
                {
                    this.curPatient = (zalribex.HISFC.Object.RADT.PatientInfo)e.Node.Tag;
                    // The record kind loaded depends on the current value of curType.
                    ReadPatientEVSABEX(curPatient);
                }
            }
        }
        #endregion

        private void frmEVSABEX_Load(object sender, System.EventArgs e)
        {

            // Load order matters: the docking manager is needed before the Content pads, and the
            // layout load needs the pads.
            this.WindowState = FormWindowState.Maximized;

            // The inherited docking manager must exist before Content objects are built on it and
            // before loadConfig uses it.
            this._initDockingManager();
            this._setInOrOut(this.panelMain, 0);

            cPatientList = new Crownwood.Magic.Docking.Content(_dockingManager);
            cModual = new Crownwood.Magic.Docking.Content(_dockingManager);
            cUserText = new Crownwood.Magic.Docking.Content(_dockingManager);
            cUserCommonText = new Crownwood.Magic.Docking.Content(_dockingManager);


            // Title and FullTitle are set to the same caption for each pad.
            cPatientList.Title = "患者列表";
            cPatientList.FullTitle = "患者列表";
            cModual.Title = "模板列表";
            cModual.FullTitle = "模板列表";
            cUserText.Title = "组套列表";
            cUserText.FullTitle = "组套列表";
            cUserCommonText.Title = "常用列表";
            cUserCommonText.FullTitle = "常用列表";


            this.tvPatientList1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvPatientList1_AfterSelect);
            try
            {
                zalribex.HISFC.Management.RADT.InPatient inpatientManager = new zalribex.HISFC.Management.RADT.InPatient();
                // Flat list given to the tree: each "caption|key" string is followed by the
                // PatientInfo objects found for that group, in the order of the four groups below.
                ArrayList al = new ArrayList();
                VisitStatus valid = new VisitStatus();
                al.Add("分管患者|patient");
                // Only visits with status In are queried, both for the house-doctor group and the
                // department group.
                valid.ID = VisitStatus.enuVisitStatus.In;
                // 查询分管病人
                {
                    ArrayList alTempPatientList = new ArrayList();
                    try
                    {
                        alTempPatientList = new ArrayList();
                        // Each group query has its own try block, so a failure shows a message and
                        // leaves that header with no patients, while the later groups still load.
                        alTempPatientList = inpatientManager.PatientQueryHouseDoc(inpatientManager.Operator, valid, ((zalribex.HISFC.Object.RADT.Person)inpatientManager.Operator).Dept.ID);
                        foreach (PatientInfo obj in alTempPatientList)
                        {
                            al.Add(obj);
                        }
                    }
                    catch (Exception i)
                    {
                        MessageBox.Show("查找分管患者出错\n！" + i.Message + inpatientManager.Err);

                    }
                }

                al.Add("本科室患者|DeptPatient");
                // addPatientList appends the department patients right after their header and
                // handles its own errors.
                this.addPatientList(al, valid);
                al.Add("会诊患者|ConsultationPatient");
                {
                    ArrayList alTempPatientList = new ArrayList();
                    try
                    {
                        alTempPatientList = new ArrayList();
                        // The window is the current server day: a server time of 14:30 gives 00:00
                        // that day up to 00:00 the next day.
                        DateTime now = inpatientManager.GetDateTimeFromSysDateTime();
                        DateTime newTime = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0, 0);//检索时间段
                        DateTime newTime2 = newTime.AddDays(1);
                        alTempPatientList = inpatientManager.PatientQueryConsultation(inpatientManager.Operator, "0", newTime, newTime2);
                        foreach (PatientInfo obj in alTempPatientList)
                        {
                            al.Add(obj);
                        }
                    }
                    catch (Exception i)
                    {
                        MessageBox.Show("查找会诊患者出错\n！" + i.Message + inpatientManager.Err);

                    }
                }
                al.Add("授权患者|PermissionPatient");
                //加入授权病人
                {
                    ArrayList alTempPatientList = new ArrayList();
                    try
                    {
                        alTempPatientList = new ArrayList();
                        alTempPatientList = inpatientManager.PatientQueryByPermission(inpatientManager.Operator.ID);
                        foreach (PatientInfo obj in alTempPatientList)
                        {
                            al.Add(obj);
                        }
                    }
                    catch (Exception i)
                    {
                        MessageBox.Show("查找授权患者出错\n！" + i.Message + inpatientManager.Err);

                    }
                }
                // Assigned only after all four groups are collected.
                this.tvPatientList1.alPatients = al;
                // The patient tree is docked with an initial size of 80 by 200.
                this._addPad(cPatientList, this.tvPatientList1, new Size(80, 200));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Registers the layout save that runs when the form closes.
            this.Closing += new CancelEventHandler(frmEVSABEX_Closing);
            // Runs before the loader exists; ReadPatientEVSABEX calls it again once the later pads
            // have been added.
            loadConfig();

            this.ucDataFileLoader1 = new TemplateDesignerApplication.ucDataFileLoader();
            this.ucDataFileLoader1.Dock = DockStyle.Fill;


            // The control brought to the front docks last, so this Fill control takes the space
            // left between toolBar1 at the top and panel1 at the bottom.
            this.panelMain.Controls.Add(ucDataFileLoader1);
            ucDataFileLoader1.BringToFront();

            this._showAllPad();

            // Must follow the loader's creation because it sets loader properties.
            init();
            this.SetBKMenu();
            ucTextToolBar1.Visible = false;
            this.Controls.Add(this.ucTextToolBar1);
            ucTextToolBar1.Dock = DockStyle.Top;

            // Lets the annotation toolbar follow whichever loader control the user enters.
            ucDataFileLoader1.ControlEnter += new EventHandler(ucDataFileLoader1_ControlEnter);



        }
        /// <summary>
        /// 载入患者列表
        /// </summary>
        /// <param name="al"></param>
        /// <param name="Status"></param>
        private void addPatientList(ArrayList al, VisitStatus Status)
        {
            // If the query throws, this stays empty and nothing is appended after the header.
            ArrayList alTempPatientList = new ArrayList();
            //设定患者状态
            InPatient p1Manager = new InPatient();
            try
            {
                // The `as` cast yields null when the operator is not a Person; the resulting
                // exception on Dept is caught below.
                zalribex.HISFC.Object.RADT.Person p1 = zalribex.neuFC.Management.Connection.Operator as zalribex.HISFC.Object.RADT.Person;
                alTempPatientList = p1Manager.PatientQuery(p1.Dept.ID, Status);
            }
            catch (Exception ex1)
            {
                MessageBox.Show("查找科室患者出错\n！" + ex1.Message + p1Manager.Err);
            }
            foreach (PatientInfo obj in alTempPatientList)
            {
                al.Add(obj);
            }
        }
        /// <summary>
        /// The user file in tmp wins over the default in profile; any load error is swallowed and
        /// the current layout is kept.
        /// </summary>
        private void loadConfig()
        {
            try
            {

                if (System.IO.File.Exists(Application.StartupPath + "\\tmp\\" + CONFIGFILENAME))
                    this._dockingManager.LoadConfigFromFile(System.Windows.Forms.Application.StartupPath + "\\tmp\\" + CONFIGFILENAME);
                else
                    this._dockingManager.LoadConfigFromFile(System.Windows.Forms.Application.StartupPath + "\\profile\\" + DEFAULTCONFIGFILENAME);
            }
            catch
            { }
        }
        /// <summary>
        /// Called by the 列表 button to drop the user arrangement in favour of the default one.
        /// </summary>
        protected void loadDefaultConfig()
        {
            try
            {
                this._dockingManager.LoadConfigFromFile(System.Windows.Forms.Application.StartupPath + "\\profile\\" + DEFAULTCONFIGFILENAME);
            }
            catch
            { }
        }
        /// <summary>
        /// Setting Text on a DropDownList combo selects the matching item, which raises
        /// SelectedIndexChanged and sets the zoom to 1.0.
        /// </summary>
        private void init()
        {
            this.cmbRate.Text = "100";
            ucDataFileLoader1.IsShowInterface = true;
            // The interface definition path is built as system folder + setting folder + separator
            // + "interface.xml".
            ucDataFileLoader1.InterfaceFileName = zalribex.Common.Class.Main.FileInfo.SystemFolderHeader + zalribex.Common.Class.Main.FileInfo.SettingFolderName + zalribex.Common.Class.Main.FileInfo.SysFolderBar + "interface.xml";

        }
        /// <summary>
        /// 读取患者电子病历
        /// </summary>
        /// <param name="PatientInfo"></param>
        public void ReadPatientEVSABEX(zalribex.HISFC.Object.RADT.PatientInfo PatientInfo)
        {

            // InitSql receives the operator ID and the patient ID, while Init receives only the
            // patient ID, with the record kind as a string.
            string[] arg;
            string[] tmp = { zalribex.neuFC.Management.Connection.Operator.ID, PatientInfo.ID };
            arg = tmp;
            // ISql is assigned before InitSql, and Init comes before RefreshForm; index1 and
            // index2 carry the patient's ID and name.
            ucDataFileLoader1.ISql = zalribex.Common.Class.Function.ISql;
            ucDataFileLoader1.InitSql("", arg);
            string[] args = { PatientInfo.ID };
            ucDataFileLoader1.Init(curType.ToString(), args);

            ucDataFileLoader1.index1 = PatientInfo.ID;
            ucDataFileLoader1.index2 = PatientInfo.Name;
            //设置是否显示界面
            if (curType == 0)
                ucDataFileLoader1.IsShowInterface = true;
            else
                ucDataFileLoader1.IsShowInterface = false;

            // Only record kind 0 shows the loader interface; kinds 1 and 2 hide it.
            ucDataFileLoader1.RefreshForm();

            // The template pad needs the loader's ucTemplateSelect, which is only used here after
            // the first Init.
            if (this.bFirst)
            {
                this.ucModual = ucDataFileLoader1.ucTemplateSelect;
                ucDataFileLoader1.ControlDBClick += new EventHandler(this.ucDataFileLoader1_ControlDBClick);
                ucDataFileLoader1.PageSelectedChanged += new EventHandler(ucDataFileLoader1_PageSelectedChanged);

                this._addPad(cModual, this.ucModual);


                // The user-text pad is given a fixed group with ID "rybl".
                zalribex.neuFC.Object.neuObject obj = new neuObject();
                obj.ID = "rybl";
                obj.Name = "住院病历";
                this.ucUserText.GroupInfo = obj;
                this._addPad(cUserText, this.ucUserText);
                this._addPad(cUserCommonText, this.ucCommonText);
                this._dockingManager.ShowContent(this.cModual);
                this._dockingManager.ShowContent(this.cUserText);
                this._dockingManager.ShowContent(this.cUserCommonText);
                // Loaded again so the newly added pads take their saved positions.
                loadConfig();
                bFirst = false;
            }
            // Runs on every read; it relies on the loader's DataFile after Init, and it also
            // reloads the common-text list for this patient.
            this.ucCommonText.SetPatient(PatientInfo.ID, ucDataFileLoader1.DataFile.DataFileParam.Name, ucDataFileLoader1.ISql);

        }
        /// <summary>
        /// Builds a new Interface on each call by reading PATIENTINFO.xml from the system folder.
        /// </summary>
        private zalribex.neuFC.Management.Interface ISql()
        {
            zalribex.neuFC.Management.Interface ii = new zalribex.neuFC.Management.Interface();

            string fileName = zalribex.Common.Class.Main.FileInfo.SystemFolderHeader + "PATIENTINFO.xml";
            ii.ReadXML(fileName);
            return ii;
        }

        private void ucDataFileLoader1_ControlDBClick(object sender, EventArgs e)
        {
        }

        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Each record-kind button sets curType and reloads the current patient, if one is
            // selected; the main menu is shown only for kind 0.
            if (e.Button == tbEMR)
            {
                this.curType = 0;
                this.Menu = this.mainMenu1;
                if (this.curPatient != null)
                    this.ReadPatientEVSABEX(this.curPatient);
            }
            else if (e.Button == this.tbNurseTend)
            {
                this.curType = 1;
                this.Menu = null;
                if (this.curPatient != null)
                    this.ReadPatientEVSABEX(this.curPatient);
            }
            else if (e.Button == this.tbTW)
            {
                this.curType = 2;
                this.Menu = null;
                if (this.curPatient != null)
                    this.ReadPatientEVSABEX(this.curPatient);
            }
            else if (e.Button == tbSave)
            {
                //保存电子病历到数据库
                if (ucDataFileLoader1.Save() == 0)
                {
                    //设置保存后自动刷新数据模板列表的功能列
                    this.ucCommonText.RefreshList();
                }
            }
            else if (e.Button == this.tbPrint)
            {
                // Printing always uses 100 percent zoom; setting the text runs ChangeRate through
                // the combo event.
                if (this.rate != 1f)
                    this.cmbRate.Text = "100";
                Print print = new zalribex.neuFC.Interface.Classes.Print();
                // The background image is left out of the preview of the loader's current panel.
                print.IsPrintBackImage = false;

                print.PrintPreview(this.ucDataFileLoader1.CurrntPanel);

            }
            else if (e.Button == this.tbShowPatient)
            {
                // These buttons only reshow pads that the user may have closed.
                this._dockingManager.ShowContent(this.cPatientList);
            }
            else if (e.Button == this.tbShowModual)
            {
                this._dockingManager.ShowContent(this.cModual);
            }
            else if (e.Button == this.tbShowUsrText)
            {
                this._dockingManager.ShowContent(this.cUserText);
                this._dockingManager.ShowContent(this.cUserCommonText);
            }
            else if (e.Button == this.tbExit)
            {
                this.Close();
            }
            else if (e.Button == this.tbBkImage)
            {
            }
            else if (e.Button == this.tbList)
            {
                // The 列表 button restores the default pad arrangement.
                this.loadDefaultConfig();
            }
        }

        private void frmEVSABEX_Closing(object sender, CancelEventArgs e)
        {
            // Whatever the layout is at closing becomes the user file that loadConfig prefers next
            // time.
            this._dockingManager.SaveConfigToFile(System.Windows.Forms.Application.StartupPath + "\\tmp\\" + CONFIGFILENAME);
        }

        protected void SetBKMenu()
        {
            ContextMenu cm = new System.Windows.Forms.ContextMenu();
            // GetFiles is outside any try block, so a missing folder throws out of the Load
            // handler.
            string[] files = System.IO.Directory.GetFiles(System.Windows.Forms.Application.StartupPath + frmEVSABEX.ConstBackGroudFolder);
            // "(无)" is always the first entry; SetBk treats it as "remove the background".
            MenuItem temp = new MenuItem("(无)");
            temp.Click += new EventHandler(mi_Click);
            cm.MenuItems.Add(temp);
            for (int i = 0; i < files.Length; i++)
            {
                string head = System.Windows.Forms.Application.StartupPath + frmEVSABEX.ConstBackGroudFolder;
                // Strips the folder prefix: StartupPath\BKImage\paper.jpg becomes "paper.jpg",
                // which is the menu text.
                string shortName = files[i].Substring(head.Length);
                MenuItem mi = new MenuItem(shortName);
                mi.Click += new EventHandler(mi_Click);
                cm.MenuItems.Add(mi);
            }
            this.tbBkImage.DropDownMenu = cm;
        }
        private void mi_Click(object sender, EventArgs e)
        {
            MenuItem mi = sender as MenuItem;
            string fileName;
            // For "(无)" this yields folder + "(无)", the exact string SetBk compares against.
            fileName = Application.StartupPath + frmEVSABEX.ConstBackGroudFolder + mi.Text;
            SetBk(fileName);
        }
        protected void SetBk(string fileName)
        {
            try
            {
                // The old image is disposed only after the panel no longer refers to it.
                if (fileName == Application.StartupPath + frmEVSABEX.ConstBackGroudFolder + "(无)")
                {
                    Image OldImage = this.ucDataFileLoader1.CurrntPanel.BackgroundImage;
                    this.ucDataFileLoader1.CurrntPanel.BackgroundImage = null;
                    if (OldImage != null) OldImage.Dispose();
                    return;
                }
            }
            catch { }

            try
            {
                Image OldImage = this.ucDataFileLoader1.CurrntPanel.BackgroundImage;
                // Image.FromFile keeps the file open until the image is disposed, which happens
                // when the next background replaces it.
                this.ucDataFileLoader1.CurrntPanel.BackgroundImage = Image.FromFile(fileName);
                if (OldImage != null) OldImage.Dispose();
                // Child controls are made transparent so the new background shows through them; a
                // control that refuses transparency is skipped.
                foreach (Control lb in this.ucDataFileLoader1.CurrntPanel.Controls)
                {
                    if (lb != null)
                    {
                        try
                        {
                            lb.BackColor = Color.Transparent;
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
               
            }
            return;


        }

        private void cmbRate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.ChangeRate(this.cmbRate.Text);
        }

        protected void ChangeRate(string strRate)
        {
            // The combo items are all numeric, so "200" gives 2.0 and "40" gives 0.4.
            float f = (float.Parse(strRate));
            this.rate = f / 100.0f;
            try
            {
                // Errors are swallowed, for example when init sets the zoom before any patient has
                // been loaded.
                ucDataFileLoader1.CurrentLoader.iScale = this.rate;
            }
            catch { }
        }

        private void ucDataFileLoader1_PageSelectedChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender is cast to IContainer for the user-text pad; a failing cast shows its
                // message.
                this.ucUserText.SetControl((System.ComponentModel.IContainer)sender);

                try
                {
                    // The annotation toolbar follows the newly selected page's panel.
                    ucTextToolBar1.CurrentPanel = ucDataFileLoader1.CurrentLoader.loader.currentPanel;
                }
                catch { }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
        }

        private void mnuEMRManager_Click(object sender, EventArgs e)
        {
            if (this.curPatient == null)
            {
                return;
            }
            // The record manager is opened for the current record kind and patient; rename and
            // delete events are passed back to the loader's pages by index.
            ucEMRManager c = new ucEMRManager(this.curType.ToString());
            c.NameChangedEvent += new NameChangedHandler(c_NameChangedEvent);
            c.DeleteEvent += new DeleteHandler(c_DeleteEvent);
            c.InpatientNo = this.curPatient.ID;
            zalribex.neuFC.Interface.Classes.Function.PopShowControl(c);

        }

        private void c_NameChangedEvent(int index, string newName)
        {
            // The index is the page index given by the manager's event.
            ucDataFileLoader1.ChangePageName(index, newName);
        }

        private void c_DeleteEvent(int index)
        {
            ucDataFileLoader1.DeletePage(index);

        }

        private void mnuTip_Click(object sender, EventArgs e)
        {
            // Toggles annotation mode: when on, the annotation toolbar targets the current panel;
            // when off, it is reset.
            this.mnuTip.Checked = !this.mnuTip.Checked;
            if (this.mnuTip.Checked == true)
            {
                ucTextToolBar1.CurrentPanel = ucDataFileLoader1.CurrentLoader.loader.currentPanel; 
            }
            else
            {
                ucTextToolBar1.Reset();
            }
            ucTextToolBar1.Visible = this.mnuTip.Checked;
            
            // The main toolbar is hidden while the annotation toolbar is visible, so only one of
            // them shows.
            ucDataFileLoader1.BringToFront();
            this.toolBar1.Visible = !this.mnuTip.Checked;
        }

        private void ucDataFileLoader1_ControlEnter(object sender, EventArgs e)
        {
            // The sender is the loader control that raised ControlEnter.
            this.ucTextToolBar1.CurrentControl = sender;
        }

        private void mnuSign_Click(object sender, EventArgs e)
        {
            // Signing passes the current patient and the current loader's dt.
            TemplateDesignerHost.Function.SignEMR(curPatient, ucDataFileLoader1.CurrentLoader.dt);
        }

        private void mnuSeal_Click(object sender, EventArgs e)
        {
            // Sealing and unsealing take only the current patient.
            TemplateDesignerHost.Function.SealEMR(curPatient);
        }

        private void mnuUnseal_Click(object sender, EventArgs e)
        {
            TemplateDesignerHost.Function.UnSealEMR(curPatient);

        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mnuQCData_Click(object sender, EventArgs e)
        {
            if (this.curPatient == null)
            {
                return;
            }
            // Shows QC data for the current patient's ID in a popup control.
            EVSABEX.QC.ucQCInfo ucQC = new EVSABEX.QC.ucQCInfo();

            ucQC.ShowQCData(this.curPatient.ID);

            zalribex.neuFC.Interface.Classes.Function.PopShowControl(ucQC);
        }


    }
}

namespace CPS
{
    partial class FormMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.btn_delet = new System.Windows.Forms.Button();
            this.btn_add = new System.Windows.Forms.Button();
            this.btn_nextest = new System.Windows.Forms.Button();
            this.btn_next = new System.Windows.Forms.Button();
            this.btn_back = new System.Windows.Forms.Button();
            this.btn_backest = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mS_File = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_File_New = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_File_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_File_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_File_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_File_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_Edit_ChannelInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_Edit_SystemInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_Edit_DTMF = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_Edit_RadioInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_Program = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_Program_Write = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_Program_Read = new System.Windows.Forms.ToolStripMenuItem();
            this.导入导出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_Import_Linker = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_Export_Linker = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_Import_Channel = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_Export_Channel = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_Import_CallGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_Export_CallGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_Setting = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_Setting_CommunicationPort = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_Setting_LanguageSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_Help_About = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtn_New = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_Open = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtn_SysInfo = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_DTMFInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtn_Read = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_Write = new System.Windows.Forms.ToolStripButton();
            this.串口设置 = new System.Windows.Forms.ToolStripButton();
            this.简体中文 = new System.Windows.Forms.ToolStripButton();
            this.繁体中文 = new System.Windows.Forms.ToolStripButton();
            this.英语 = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_model = new System.Windows.Forms.Label();
            this.label_Date = new System.Windows.Forms.Label();
            this.label_Empty = new System.Windows.Forms.Label();
            this.label_FreqRange = new System.Windows.Forms.Label();
            this.label_Port = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.btn_delet);
            this.splitContainer2.Panel2.Controls.Add(this.btn_add);
            this.splitContainer2.Panel2.Controls.Add(this.btn_nextest);
            this.splitContainer2.Panel2.Controls.Add(this.btn_next);
            this.splitContainer2.Panel2.Controls.Add(this.btn_back);
            this.splitContainer2.Panel2.Controls.Add(this.btn_backest);
            this.splitContainer2.Panel2.Controls.Add(this.btn_close);
            this.splitContainer2.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer2_Panel2_Paint);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            this.tabControl1.DoubleClick += new System.EventHandler(this.tabControl1_DoubleClick);
            this.tabControl1.Leave += new System.EventHandler(this.tabControl1_Leave);
            // 
            // btn_delet
            // 
            resources.ApplyResources(this.btn_delet, "btn_delet");
            this.btn_delet.Name = "btn_delet";
            this.btn_delet.UseVisualStyleBackColor = true;
            this.btn_delet.Click += new System.EventHandler(this.btn_delet_Click);
            // 
            // btn_add
            // 
            resources.ApplyResources(this.btn_add, "btn_add");
            this.btn_add.Name = "btn_add";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_nextest
            // 
            resources.ApplyResources(this.btn_nextest, "btn_nextest");
            this.btn_nextest.Name = "btn_nextest";
            this.btn_nextest.UseVisualStyleBackColor = true;
            this.btn_nextest.Click += new System.EventHandler(this.btn_nextest_Click);
            // 
            // btn_next
            // 
            resources.ApplyResources(this.btn_next, "btn_next");
            this.btn_next.Name = "btn_next";
            this.btn_next.UseVisualStyleBackColor = true;
            this.btn_next.Click += new System.EventHandler(this.btn_next_Click);
            // 
            // btn_back
            // 
            resources.ApplyResources(this.btn_back, "btn_back");
            this.btn_back.Name = "btn_back";
            this.btn_back.UseVisualStyleBackColor = true;
            this.btn_back.Click += new System.EventHandler(this.btn_back_Click);
            // 
            // btn_backest
            // 
            resources.ApplyResources(this.btn_backest, "btn_backest");
            this.btn_backest.Name = "btn_backest";
            this.btn_backest.UseVisualStyleBackColor = true;
            this.btn_backest.Click += new System.EventHandler(this.btn_backest_Click);
            // 
            // btn_close
            // 
            this.btn_close.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btn_close, "btn_close");
            this.btn_close.Name = "btn_close";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
            // 
            // treeView1
            // 
            resources.ApplyResources(this.treeView1, "treeView1");
            this.treeView1.Name = "treeView1";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeView1.Nodes")))});
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            // 
            // menuStrip
            // 
            this.menuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mS_File,
            this.mS_Edit,
            this.mS_Program,
            this.导入导出ToolStripMenuItem,
            this.mS_Setting,
            this.mS_Help});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip_ItemClicked);
            this.menuStrip.Click += new System.EventHandler(this.menuStrip_Click);
            // 
            // mS_File
            // 
            this.mS_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mS_File_New,
            this.mS_File_Open,
            this.mS_File_Save,
            this.mS_File_SaveAs,
            this.mS_File_Exit});
            this.mS_File.Name = "mS_File";
            resources.ApplyResources(this.mS_File, "mS_File");
            this.mS_File.Click += new System.EventHandler(this.mS_File_Click);
            // 
            // mS_File_New
            // 
            this.mS_File_New.Name = "mS_File_New";
            resources.ApplyResources(this.mS_File_New, "mS_File_New");
            this.mS_File_New.Click += new System.EventHandler(this.mS_File_New_Click);
            // 
            // mS_File_Open
            // 
            this.mS_File_Open.Name = "mS_File_Open";
            resources.ApplyResources(this.mS_File_Open, "mS_File_Open");
            this.mS_File_Open.Click += new System.EventHandler(this.mS_File_Open_Click);
            // 
            // mS_File_Save
            // 
            this.mS_File_Save.Name = "mS_File_Save";
            resources.ApplyResources(this.mS_File_Save, "mS_File_Save");
            this.mS_File_Save.Click += new System.EventHandler(this.mS_File_Save_Click);
            // 
            // mS_File_SaveAs
            // 
            this.mS_File_SaveAs.Name = "mS_File_SaveAs";
            resources.ApplyResources(this.mS_File_SaveAs, "mS_File_SaveAs");
            this.mS_File_SaveAs.Click += new System.EventHandler(this.mS_File_SaveAs_Click);
            // 
            // mS_File_Exit
            // 
            this.mS_File_Exit.Name = "mS_File_Exit";
            resources.ApplyResources(this.mS_File_Exit, "mS_File_Exit");
            this.mS_File_Exit.Click += new System.EventHandler(this.mS_File_Exit_Click);
            // 
            // mS_Edit
            // 
            this.mS_Edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mS_Edit_ChannelInfo,
            this.mS_Edit_SystemInfo,
            this.mS_Edit_DTMF,
            this.mS_Edit_RadioInfo});
            this.mS_Edit.Name = "mS_Edit";
            resources.ApplyResources(this.mS_Edit, "mS_Edit");
            // 
            // mS_Edit_ChannelInfo
            // 
            this.mS_Edit_ChannelInfo.Name = "mS_Edit_ChannelInfo";
            resources.ApplyResources(this.mS_Edit_ChannelInfo, "mS_Edit_ChannelInfo");
            this.mS_Edit_ChannelInfo.Click += new System.EventHandler(this.mS_Edit_ChannelInfo_Click);
            // 
            // mS_Edit_SystemInfo
            // 
            this.mS_Edit_SystemInfo.Name = "mS_Edit_SystemInfo";
            resources.ApplyResources(this.mS_Edit_SystemInfo, "mS_Edit_SystemInfo");
            this.mS_Edit_SystemInfo.Click += new System.EventHandler(this.mS_Edit_SystemInfo_Click);
            // 
            // mS_Edit_DTMF
            // 
            this.mS_Edit_DTMF.Name = "mS_Edit_DTMF";
            resources.ApplyResources(this.mS_Edit_DTMF, "mS_Edit_DTMF");
            this.mS_Edit_DTMF.Click += new System.EventHandler(this.mS_Edit_DTMF_Click);
            // 
            // mS_Edit_RadioInfo
            // 
            this.mS_Edit_RadioInfo.Name = "mS_Edit_RadioInfo";
            resources.ApplyResources(this.mS_Edit_RadioInfo, "mS_Edit_RadioInfo");
            this.mS_Edit_RadioInfo.Click += new System.EventHandler(this.mS_Edit_RadioInfo_Click);
            // 
            // mS_Program
            // 
            this.mS_Program.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mS_Program_Write,
            this.mS_Program_Read});
            this.mS_Program.Name = "mS_Program";
            resources.ApplyResources(this.mS_Program, "mS_Program");
            this.mS_Program.Click += new System.EventHandler(this.mS_Program_Click);
            // 
            // mS_Program_Write
            // 
            this.mS_Program_Write.Name = "mS_Program_Write";
            resources.ApplyResources(this.mS_Program_Write, "mS_Program_Write");
            this.mS_Program_Write.Click += new System.EventHandler(this.mS_Program_Write_Click);
            // 
            // mS_Program_Read
            // 
            this.mS_Program_Read.Name = "mS_Program_Read";
            resources.ApplyResources(this.mS_Program_Read, "mS_Program_Read");
            this.mS_Program_Read.Click += new System.EventHandler(this.mS_Program_Read_Click);
            // 
            // 导入导出ToolStripMenuItem
            // 
            this.导入导出ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ms_Import_Linker,
            this.ms_Export_Linker,
            this.ms_Import_Channel,
            this.ms_Export_Channel,
            this.ms_Import_CallGroup,
            this.ms_Export_CallGroup});
            this.导入导出ToolStripMenuItem.Name = "导入导出ToolStripMenuItem";
            resources.ApplyResources(this.导入导出ToolStripMenuItem, "导入导出ToolStripMenuItem");
            // 
            // ms_Import_Linker
            // 
            this.ms_Import_Linker.Name = "ms_Import_Linker";
            resources.ApplyResources(this.ms_Import_Linker, "ms_Import_Linker");
            this.ms_Import_Linker.Click += new System.EventHandler(this.ms_Import_Linker_Click);
            // 
            // ms_Export_Linker
            // 
            this.ms_Export_Linker.Name = "ms_Export_Linker";
            resources.ApplyResources(this.ms_Export_Linker, "ms_Export_Linker");
            this.ms_Export_Linker.Click += new System.EventHandler(this.ms_Export_Linker_Click);
            // 
            // ms_Import_Channel
            // 
            this.ms_Import_Channel.Name = "ms_Import_Channel";
            resources.ApplyResources(this.ms_Import_Channel, "ms_Import_Channel");
            this.ms_Import_Channel.Click += new System.EventHandler(this.ms_Import_Channel_Click);
            // 
            // ms_Export_Channel
            // 
            this.ms_Export_Channel.Name = "ms_Export_Channel";
            resources.ApplyResources(this.ms_Export_Channel, "ms_Export_Channel");
            this.ms_Export_Channel.Click += new System.EventHandler(this.ms_Export_Channel_Click);
            // 
            // ms_Import_CallGroup
            // 
            this.ms_Import_CallGroup.Name = "ms_Import_CallGroup";
            resources.ApplyResources(this.ms_Import_CallGroup, "ms_Import_CallGroup");
            this.ms_Import_CallGroup.Click += new System.EventHandler(this.ms_Import_CallGroup_Click);
            // 
            // ms_Export_CallGroup
            // 
            this.ms_Export_CallGroup.Name = "ms_Export_CallGroup";
            resources.ApplyResources(this.ms_Export_CallGroup, "ms_Export_CallGroup");
            this.ms_Export_CallGroup.Click += new System.EventHandler(this.ms_Export_CallGroup_Click);
            // 
            // mS_Setting
            // 
            this.mS_Setting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mS_Setting_CommunicationPort,
            this.mS_Setting_LanguageSelect});
            this.mS_Setting.Name = "mS_Setting";
            resources.ApplyResources(this.mS_Setting, "mS_Setting");
            this.mS_Setting.Click += new System.EventHandler(this.mS_Setting_Click);
            // 
            // mS_Setting_CommunicationPort
            // 
            this.mS_Setting_CommunicationPort.Name = "mS_Setting_CommunicationPort";
            resources.ApplyResources(this.mS_Setting_CommunicationPort, "mS_Setting_CommunicationPort");
            this.mS_Setting_CommunicationPort.Click += new System.EventHandler(this.mS_Setting_CommunicationPort_Click);
            // 
            // mS_Setting_LanguageSelect
            // 
            this.mS_Setting_LanguageSelect.Name = "mS_Setting_LanguageSelect";
            resources.ApplyResources(this.mS_Setting_LanguageSelect, "mS_Setting_LanguageSelect");
            this.mS_Setting_LanguageSelect.Click += new System.EventHandler(this.mS_Setting_LanguageSelect_Click);
            // 
            // mS_Help
            // 
            this.mS_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mS_Help_About});
            this.mS_Help.Name = "mS_Help";
            resources.ApplyResources(this.mS_Help, "mS_Help");
            // 
            // mS_Help_About
            // 
            this.mS_Help_About.Name = "mS_Help_About";
            resources.ApplyResources(this.mS_Help_About, "mS_Help_About");
            this.mS_Help_About.Click += new System.EventHandler(this.mS_Help_About_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtn_New,
            this.tsBtn_Open,
            this.tsBtn_Save,
            this.toolStripButton4,
            this.tsBtn_SysInfo,
            this.tsBtn_DTMFInfo,
            this.toolStripButton7,
            this.tsBtn_Read,
            this.tsBtn_Write,
            this.串口设置,
            this.简体中文,
            this.繁体中文,
            this.英语});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_ItemClicked);
            this.toolStrip.Click += new System.EventHandler(this.menuStrip_Click);
            // 
            // tsBtn_New
            // 
            this.tsBtn_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtn_New, "tsBtn_New");
            this.tsBtn_New.Name = "tsBtn_New";
            this.tsBtn_New.Click += new System.EventHandler(this.mS_File_New_Click);
            // 
            // tsBtn_Open
            // 
            this.tsBtn_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtn_Open, "tsBtn_Open");
            this.tsBtn_Open.Name = "tsBtn_Open";
            this.tsBtn_Open.Click += new System.EventHandler(this.mS_File_Open_Click);
            // 
            // tsBtn_Save
            // 
            this.tsBtn_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtn_Save, "tsBtn_Save");
            this.tsBtn_Save.Name = "tsBtn_Save";
            this.tsBtn_Save.Click += new System.EventHandler(this.mS_File_Save_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Name = "toolStripButton4";
            resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
            // 
            // tsBtn_SysInfo
            // 
            this.tsBtn_SysInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtn_SysInfo, "tsBtn_SysInfo");
            this.tsBtn_SysInfo.Name = "tsBtn_SysInfo";
            this.tsBtn_SysInfo.Click += new System.EventHandler(this.mS_Edit_SystemInfo_Click);
            // 
            // tsBtn_DTMFInfo
            // 
            this.tsBtn_DTMFInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtn_DTMFInfo, "tsBtn_DTMFInfo");
            this.tsBtn_DTMFInfo.Name = "tsBtn_DTMFInfo";
            this.tsBtn_DTMFInfo.Click += new System.EventHandler(this.mS_Edit_DTMF_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Name = "toolStripButton7";
            resources.ApplyResources(this.toolStripButton7, "toolStripButton7");
            // 
            // tsBtn_Read
            // 
            this.tsBtn_Read.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtn_Read, "tsBtn_Read");
            this.tsBtn_Read.Name = "tsBtn_Read";
            this.tsBtn_Read.Click += new System.EventHandler(this.mS_Program_Read_Click);
            // 
            // tsBtn_Write
            // 
            this.tsBtn_Write.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtn_Write, "tsBtn_Write");
            this.tsBtn_Write.Name = "tsBtn_Write";
            this.tsBtn_Write.Click += new System.EventHandler(this.mS_Program_Write_Click);
            // 
            // 串口设置
            // 
            this.串口设置.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.串口设置, "串口设置");
            this.串口设置.Name = "串口设置";
            this.串口设置.Click += new System.EventHandler(this.串口设置_Click);
            // 
            // 简体中文
            // 
            this.简体中文.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.简体中文, "简体中文");
            this.简体中文.Name = "简体中文";
            this.简体中文.Click += new System.EventHandler(this.简体中文_Click);
            // 
            // 繁体中文
            // 
            this.繁体中文.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.繁体中文, "繁体中文");
            this.繁体中文.Name = "繁体中文";
            this.繁体中文.Click += new System.EventHandler(this.繁体中文_Click);
            // 
            // 英语
            // 
            this.英语.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.英语, "英语");
            this.英语.Name = "英语";
            this.英语.Click += new System.EventHandler(this.英语_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_model);
            this.panel1.Controls.Add(this.label_Date);
            this.panel1.Controls.Add(this.label_Empty);
            this.panel1.Controls.Add(this.label_FreqRange);
            this.panel1.Controls.Add(this.label_Port);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label_model
            // 
            resources.ApplyResources(this.label_model, "label_model");
            this.label_model.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_model.Name = "label_model";
            // 
            // label_Date
            // 
            resources.ApplyResources(this.label_Date, "label_Date");
            this.label_Date.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Date.Name = "label_Date";
            this.label_Date.Click += new System.EventHandler(this.label_Date_Click);
            // 
            // label_Empty
            // 
            resources.ApplyResources(this.label_Empty, "label_Empty");
            this.label_Empty.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Empty.Name = "label_Empty";
            // 
            // label_FreqRange
            // 
            resources.ApplyResources(this.label_FreqRange, "label_FreqRange");
            this.label_FreqRange.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_FreqRange.Name = "label_FreqRange";
            // 
            // label_Port
            // 
            resources.ApplyResources(this.label_Port, "label_Port");
            this.label_Port.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Port.Name = "label_Port";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FormMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Click += new System.EventHandler(this.FormMain_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormMain_KeyPress);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mS_File;
        private System.Windows.Forms.ToolStripMenuItem mS_File_New;
        private System.Windows.Forms.ToolStripMenuItem mS_File_Open;
        private System.Windows.Forms.ToolStripMenuItem mS_File_Save;
        private System.Windows.Forms.ToolStripMenuItem mS_File_SaveAs;
        private System.Windows.Forms.ToolStripMenuItem mS_File_Exit;
        private System.Windows.Forms.ToolStripMenuItem mS_Edit;
        private System.Windows.Forms.ToolStripMenuItem mS_Edit_ChannelInfo;
        private System.Windows.Forms.ToolStripMenuItem mS_Edit_SystemInfo;
        private System.Windows.Forms.ToolStripMenuItem mS_Edit_DTMF;
        private System.Windows.Forms.ToolStripMenuItem mS_Program;
        private System.Windows.Forms.ToolStripMenuItem mS_Program_Write;
        private System.Windows.Forms.ToolStripMenuItem mS_Program_Read;
        private System.Windows.Forms.ToolStripMenuItem mS_Setting;
        private System.Windows.Forms.ToolStripMenuItem mS_Setting_CommunicationPort;
        private System.Windows.Forms.ToolStripMenuItem mS_Setting_LanguageSelect;
        private System.Windows.Forms.ToolStripMenuItem mS_Help;
        private System.Windows.Forms.ToolStripMenuItem mS_Help_About;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsBtn_Open;
        private System.Windows.Forms.ToolStripButton tsBtn_Save;
        private System.Windows.Forms.ToolStripButton tsBtn_SysInfo;
        private System.Windows.Forms.ToolStripButton tsBtn_DTMFInfo;
        private System.Windows.Forms.ToolStripButton tsBtn_Write;
        private System.Windows.Forms.ToolStripButton tsBtn_Read;
        private System.Windows.Forms.ToolStripSeparator toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripButton7;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.Label label_Date;
        private System.Windows.Forms.Label label_Empty;
        private System.Windows.Forms.Label label_FreqRange;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label_model;
        private System.Windows.Forms.ToolStripMenuItem mS_Edit_RadioInfo;
        public System.Windows.Forms.ToolStripButton tsBtn_New;
        private System.Windows.Forms.ToolStripButton 简体中文;
        private System.Windows.Forms.ToolStripButton 繁体中文;
        private System.Windows.Forms.ToolStripButton 英语;
        private System.Windows.Forms.ToolStripButton 串口设置;
        public System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button btn_delet;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.Button btn_nextest;
        private System.Windows.Forms.Button btn_next;
        private System.Windows.Forms.Button btn_back;
        private System.Windows.Forms.Button btn_backest;
        private System.Windows.Forms.Button btn_close;
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ToolStripMenuItem 导入导出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ms_Import_Linker;
        private System.Windows.Forms.ToolStripMenuItem ms_Export_Linker;
        private System.Windows.Forms.ToolStripMenuItem ms_Import_Channel;
        private System.Windows.Forms.ToolStripMenuItem ms_Export_Channel;
        private System.Windows.Forms.ToolStripMenuItem ms_Import_CallGroup;
        private System.Windows.Forms.ToolStripMenuItem ms_Export_CallGroup;
        private System.Windows.Forms.Label label1;
    }
}

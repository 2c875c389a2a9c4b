/*
 * Main window of the editor. It holds one shared DataApplication and lists its channels, zones,
 * scan lists, call groups and fixed settings pages in a tree. Each opened record is edited in a
 * tab that embeds one reusable child form per category. Data comes from Default Data.xml, an XML
 * file, a CSV import or a read over a serial port. After loading, File_read_data_process relinks
 * the shared member objects, and FormMain_Load rebuilds the tree, the combo boxes and the embedded
 * forms. Tree node Names are fixed keys such as 信道3, meaning prefix plus one-based position, and
 * tabs, tree and data lists are kept in step through those keys and treenode_index. Language and
 * port come from Setting.ini and are written back when they change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using CPS.Data;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.ComponentModel;
using System.Threading;

namespace CPS
{
    public partial class FormMain : Form
    {
        #region ParameterList

        /// <summary>
        /// Windows INI writer from kernel32. It is used only with Setting.ini in the startup
        /// folder, section Config, keys lang and com. Every caller in this class ignores its return
        /// value.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath); //声明写文件函数WritePrivateProfileString
        /// <summary>
        /// Windows INI reader. It copies the value of key into retVal, or def when the key or file
        /// is missing. getSettingFile passes "Error" as def and treats that text as "not set".
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);  //声明读文件函数GetPrivateProfileString

        /// <summary>
        /// 联系人名称的List<>
        /// </summary>
        public static List<string> g_strlinkernamrlist = new List<string>();

        /// <summary>
        /// 端口名称
        /// </summary>
        string portName = null;
        /// <summary>
        /// Source of prompt texts. changetext shows prom.prompt[7] when a new name is already used
        /// by a sibling node. FormMain_Load replaces it with a fresh instance on every reload.
        /// </summary>
        Promptlist prom = new Promptlist();
        /// <summary>
        /// Display language: "Simplified Chinese", "Traditional Chinese" or "English", as accepted
        /// by getSettingFile. Many checks here test only == "English", so both Chinese values take
        /// the Chinese branch there. The field is static, so SetLang and other forms can change it,
        /// but nothing changes on screen until changeFormLanguage and FormMain_Load run.
        /// </summary>
        public static string language = null;
        public static string Channelname = null;
        /// <summary>
        /// CPS软件暂存的数据
        /// </summary>
        public static DataApplication dataApplication = null;
        /// <summary>
        /// CPS文件存放的数据
        /// </summary>
        DataApplication dataApplication1 = null;
        /// <summary>
        /// 模拟信道List数据
        /// </summary>
        public static List<DataChannelInfo> AnaChannelList = new List<DataChannelInfo>();
        /// <summary>
        /// 数字信道List信息
        /// </summary>
        public static List<DataChannelInfo> DigChannelList = new List<DataChannelInfo>();
        /// <summary>
        /// 树形菜单一级菜单编号
        /// </summary>
        private int treenode_index = 0;
        /// <summary>
        /// 欢迎界面标记
        /// </summary>
        bool firstinitform = false;

        /// <summary>
        /// Stays true until the first FormMain_Load has tried to read Default Data.xml.
        /// mS_File_New_Click sets it back to true so that a new document reloads the defaults.
        /// </summary>
        bool first = true;

        /// <summary>
        /// treeView1_NodeMouseDoubleClick sets this before it selects a tab.
        /// tabControl1_SelectedIndexChanged then keeps the treenode_index chosen by the tree
        /// instead of deriving it from the tab name, and clears the flag at its end.
        /// </summary>
        bool changenode = false;

        /// <summary>
        /// Contact names in listContacter order, kept in step with linkerid and linkertype. The
        /// lists are rebuilt in the constructor and after a radio read. The names follow the 无/Off
        /// sentinel in frmchannel.cbb_TxLinker, so contact k is combo item k+1.
        /// </summary>
        public static List<string> name = new List<string>();
        /// <summary>
        /// Linker_ID of each contact, at the same positions as name.
        /// </summary>
        public static List<string> linkerid = new List<string>();
        /// <summary>
        /// Call_type of each contact, at the same positions as name.
        /// </summary>
        public static List<int> linkertype = new List<int>();

        /// <summary>
        /// One FrequencyRange instance, passed to every FormChannel and FormProgressBar created in
        /// this class.
        /// </summary>
        FrequencyRange freqrange = new FrequencyRange();
        string[] time = new string[10];
        /// <summary>
        /// formload creates the embedded editors below together, and they are recreated on every
        /// language change. Addform places them in tabs. frmchannel, frmzone, frmscanlist and
        /// frmcallgroup are each a single instance reused for every record of their category, with
        /// the record swapped in by loadForm or load_Form.
        /// </summary>
        public FormRadioInformation frmradio = null;
        public FormSystemInfo frmsys = null;
        public FormBeep frmbeep = null;
        public Formkey frmkey = null;
        public FormChannel frmchannel = null;
        public FormDigitalAlert frmdigitalalert = null;
        public FormAnaAlert frmanaalert = null;
        public FormDPMR frmdpmp = null;
        public FormConnect frmlinker = null;
        public FormCallGroup frmcallgroup = null;
        public FormQuickText frmquicktext = null;
        public FormDigitalEncryption frmencry = null;
        public FormScanlist frmscanlist = null;
        public FormZone frmzone = null;
        public int lange = 0;

        /// <summary>
        /// Set to the running main window in FormMain_Load so that other code can reach it through
        /// this static field.
        /// </summary>
        public static FormMain frm;
        int Cpagei = 1;
        int Gpagei = 1;
        int Zpagei = 1;
        private String export_channellist_filePath = null;
        private String export_callgrouplist_filePath = null;
        private String export_linkerlist_filePath = null;
        /// <summary>
        /// 当前打开或保存的文件路径
        /// </summary>
        private string filePath = null;
        /// <summary>
        /// Outputs of the free-number searches in addchannel, addZone, addscan, addGroupCall and
        /// the read_ methods. NewNodetext is the display text for the new record, and NewNodename
        /// is its tree key.
        /// </summary>
        private string NewNodetext = "";
        private string NewNodename = "";
        /// <summary>
        /// Search counters for those methods. The T counters give the next candidate number for a
        /// node text and the N counters for a node Name, per category: C channel, S scan list, G
        /// call group, Z zone. FormMain_Load and each add or delete reset them to 1. Between
        /// consecutive read_ calls they carry on from the last number used.
        /// </summary>
        private int CTnumber = 1;
        private int STnumber = 1;
        private int GTnumber = 1;
        private int ZTnumber = 1;
        private int CNnumber = 1;
        private int SNnumber = 1;
        private int GNnumber = 1;
        private int ZNnumber = 1;
        #endregion
        /// <summary>
        /// Startup order matters. Settings supply language and portName first. The DataApplication
        /// constructor must provide at least one contact, channel, zone, scan list and call group,
        /// because formload and FormMain_Load index element 0 of each. The contact mirrors are then
        /// filled, and the designer controls are built before changeFormLanguage touches them.
        /// </summary>
        public FormMain()
        {
                       
            // On Win32NT with OS version 5.1 or 6.1, the executable path is registered under the
            // current user's AppCompatFlags\Layers key with the WIN2000 layer, and the process is
            // restarted. Once that value exists the branch does nothing, so the restart happens at
            // most once per path.
            PlatformID platform = System.Environment.OSVersion.Platform;
            int majorVersion = System.Environment.OSVersion.Version.Major;
            int minorVersion = System.Environment.OSVersion.Version.Minor;
 
            // The value name is built from the working directory, which need not be the folder the
            // executable was started from.
            string regPath = System.Environment.CurrentDirectory+"\\KG-D26(dPMR) End-User Software.exe";
            RegistryKey reg;
             //在Windows XP和Windows 7下才进行兼容性模式设置 
 
            if(platform ==PlatformID.Win32NT && minorVersion==1 && (majorVersion ==5||majorVersion ==6))
            { 
                //兼容模式查找当前用户相应设置key 
                reg = Registry.CurrentUser.OpenSubKey("SoftWare\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers",true);
                //如果键为空
                if (reg == null) 
                    //那么在当前用户下创建该键 
                    reg = Registry.CurrentUser.CreateSubKey("SoftWare\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers"); 
                //如果当前程序路径没有被设置兼容模式那么重启应用程序 
                if (reg.GetValue(regPath) ==null) 
                { 
                    // After writing the value, the message loop is ended, a new instance is
                    // started and the current process is killed, so nothing below runs on this
                    // pass.
                    reg.SetValue(regPath, "WIN2000");
                    Application.ExitThread(); 
                    Application.Exit(); 
                    Application.Restart(); 
                    System.Diagnostics.Process.GetCurrentProcess().Kill(); 
                } 
             }
            // This must run before InitializeComponent and changeFormLanguage, which read
            // language, and before FormMain_Load, which checks portName against the ports present.
            getSettingFile();
           // Initial data from the DataApplication constructor. On the first load FormMain_Load
           // may overwrite its contents from Default Data.xml.
           dataApplication = new DataApplication();
            // Fills the three parallel contact lists. They are static, so they gain entries each
            // time a FormMain is constructed.
            for (int i = 0; i < dataApplication.listContacter.Count; i++)
            {
                name.Add(dataApplication.listContacter[i].Linker_name);
                linkerid.Add(dataApplication.listContacter[i].Linker_ID);
                linkertype.Add(dataApplication.listContacter[i].Call_type);
            }
            // Controls must exist before changeFormLanguage reapplies their resources. That method
            // ends with formload, so the embedded forms exist before the Load event runs
            // FormMain_Load.
            InitializeComponent();
            changeFormLanguage(language);
            // Second formload call: it disposes the set created inside changeFormLanguage and
            // builds a fresh one.
            formload();
            // Replaces the designer's 20x20 toolbar image size.
            toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.WindowState = FormWindowState.Maximized;
            // Captured after the thread UI culture was changed above. InstalledUICulture reflects
            // the operating system installation, not the thread setting, so it is unaffected by
            // that change.
            InstallCultureInfo = CultureInfo.InstalledUICulture;
        }

        /// <summary>
        /// 将当前语言环境的Culture信息保存下来
        /// </summary>
        public static CultureInfo InstallCultureInfo;

        /// <summary>
        /// MainForm Load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FormMain_Load(object sender, EventArgs e)
        {
            // Counters go back to 1 so that the read_ methods below number nodes 1, 2, 3 and so on
            // from scratch.
            prom = new Promptlist();
            NewNodename = "";
            CNnumber = 1;
            SNnumber = 1;
            GNnumber = 1;
            ZNnumber = 1;
            NewNodetext = "";
            CTnumber = 1;
            STnumber = 1;
            GTnumber = 1;
            ZTnumber = 1;
            // The handler is detached while the pages are removed, so
            // tabControl1_SelectedIndexChanged does not run during the clear.
            this.tabControl1.SelectedIndexChanged -= new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.TabPages.Clear();
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // No tab is selected now, so this hides the navigation and close buttons. The handler
            // does not read its event argument, so null is passed.
            tabControl1_Selected(this, null);
            // The tree is rebuilt in the current language. Its four list branches start empty and
            // are filled by the read_ calls below.
            treeView1.Nodes.Clear();
            productTreeView(language);

            if (first)
            {
                // On the first load only, Default Data.xml replaces the constructor data. If
                // reading fails, the current data is written out as a new default file, and a
                // message appears for Simplified Chinese or English only.
                if (!Load_DefaultData())
                {
                    Set_DefaultData();
                    if (language == "Simplified Chinese")
                    {
                        MessageBox.Show("缺少默认数据文件", "提示");
                    }
                    else if (language == "English")
                    {
                        MessageBox.Show("Missing default data file", "Tips");
                    }
                }
                // In English the first contact is renamed in both the data and the name mirror.
                // This needs at least one contact.
                if (language == "English")
                {
                    dataApplication.listContacter[0].Linker_name = "Contact 1";
                    name[0] = "Contact 1";
                }
                first = false;
            }
           


            // Resets the channel editor key to the first record before any tab exists.
            frmchannel.Name = "信道" + 1;
            // Each combo below is cleared and gets a sentinel at item 0 (current channel or none).
            // Later code relies on that offset: a channel at position j of a type list is jump
            // combo item j+1, channel i is prior-channel item i+1, and contact k is TxLinker item
            // k+1.
            frmchannel.cbb_TxLinker.Items.Clear();
            frmdigitalalert.cbb_JumpChannel.Items.Clear();
            frmanaalert.cbb_JumpChannel.Items.Clear();
            frmscanlist.cbb_PriorChannel.Items.Clear();
            // New list objects replace the old ones, so a reference to an earlier list no longer
            // sees channels added from here on.
            AnaChannelList = new List<DataChannelInfo>();
            DigChannelList = new List<DataChannelInfo>();
            // Every language except English, Traditional Chinese included, gets the Simplified
            // Chinese sentinel texts.
            if (language != "English")
            {
                frmanaalert.cbb_JumpChannel.Items.Add("当前信道");
                frmdigitalalert.cbb_JumpChannel.Items.Add("当前信道");
                frmchannel.cbb_TxLinker.Items.Add("无");
                frmscanlist.cbb_PriorChannel.Items.Add("无");
            }
            else if (language == "English")
            {
                frmanaalert.cbb_JumpChannel.Items.Add("Current channel");
                frmdigitalalert.cbb_JumpChannel.Items.Add("Current channel");
                frmchannel.cbb_TxLinker.Items.Add("Off");
                frmscanlist.cbb_PriorChannel.Items.Add("Off");
            }


            // Adds one tree node per channel, in data order. read_channel also gives an empty
            // ChannelID a generated name.
            if (dataApplication.listChannel.Count > 0)
            {
                foreach (DataChannelInfo list in dataApplication.listChannel)
                {
                    read_channel(list);
                }
            }           
            // Zones, scan lists and call groups follow the same pattern. Their nodes are added in
            // data order, so a node's index among its siblings equals the record's index in its
            // list.
            frmzone.Name = "区域" + 1;
            int i = 0;
            if (dataApplication.listZone.Count > 0)
            {
                for (i = 0; i < dataApplication.listZone.Count; i++)
                {
                    read_Zone(i);
                }
            }

            frmscanlist.Name = "扫描列表" + 1;
            if (dataApplication.listScan.Count > 0)
            {
                for (i = 0; i < dataApplication.listScan.Count; i++)
                {
                    read_scan(i);
                }
            }
            frmcallgroup.Name = "组呼列表" + 1;
            if (dataApplication.listCallGroup.Count > 0)
            {
                for (i = 0; i < dataApplication.listCallGroup.Count; i++)
                {
                    read_GroupCall(i);
                }
            }
            
            // Contact names go after the 无/Off sentinel, keeping the k+1 offset.
            frmchannel.cbb_TxLinker.Items.AddRange(name.ToArray());

            // Channeltype 0 goes to the analog list and its jump combo, and every other value to
            // the digital ones. List order follows data order, which remove_cltabpage relies on to
            // find combo item j+1.
            for (i = 0; i < dataApplication.listChannel.Count; i++)
            {
                if (dataApplication.listChannel[i].Channeltype == 0)
                {
                    FormMain.AnaChannelList.Add(dataApplication.listChannel[i]);
                    frmanaalert.cbb_JumpChannel.Items.Add(dataApplication.listChannel[i].ChannelID);
                }
                else
                {
                    FormMain.DigChannelList.Add(dataApplication.listChannel[i]);
                    frmdigitalalert.cbb_JumpChannel.Items.Add(dataApplication.listChannel[i].ChannelID);
                }
            }

            // Channel i becomes prior-channel item i+1, matching the Prior_Channel numbering that
            // remove_cltabpage adjusts.
            for (i = 0; i < dataApplication.listChannel.Count; i++)
            {
                frmscanlist.cbb_PriorChannel.Items.Add(dataApplication.listChannel[i].ChannelID);
            }
            // Port choice: the saved port is kept if it is among the ports present now; otherwise
            // the first present port is used. Example: saved COM3 with COM1 and COM4 present gives
            // COM1. With no ports present, portName and label_Port keep their earlier values.
            string[] ports = SerialPort.GetPortNames();
            bool valid;
            if (ports.Length > 0)
            {
                if (portName != null && portName != "")
                {
                    valid = false;
                    for (i = 0; i < ports.Length; i++)
                    {
                        if (portName == ports[i])
                        {
                            valid = true;
                            break;
                        }
                    }
                    if (!valid)
                    {
                        portName = ports[0];
                    }
                }
                else
                {
                    portName = ports[0];
                }
                label_Port.Text = portName;
            }
            // Expands the root so the category nodes are visible.
            this.treeView1.Nodes[0].Expand();

            #region Data Initialize
            FormMain.frm = this;
           
            // Hands the current dataApplication to each embedded form. This matters after a radio
            // read has replaced the object, because this method does not run formload to rebuild
            // the forms.
            this.frmlinker.Init_DGV(dataApplication.listContacter);
            frmanaalert.loadData(dataApplication);
            frmanaalert.loadData1();
            frmbeep.loadData(dataApplication);
            frmbeep.loadData1();
            frmdigitalalert.loadData(dataApplication);
            frmdigitalalert.loadData1();
            frmdpmp.loadData(dataApplication);
            frmdpmp.loadData1();
            frmkey.Init_Dgv(dataApplication);
            frmkey.loadData1();
            frmquicktext.Init_Dgv(dataApplication);
            frmradio.loadData(dataApplication);
            frmradio.loadData2();

            frmsys.refresh(dataApplication);
            frmsys.loadData(dataApplication);
            frmsys.loadData2();
            #endregion
        }
        /// <summary>
        /// Read the related information in the configuration file,including Language Setting、Serial port name、Language、
        /// </summary>
        /// <returns></returns>
        private bool getSettingFile()
        {            
            
            string filePath = "";
            string str1 = "";
            // The 255-character buffer matches the size passed to GetPrivateProfileString, so
            // longer values come back cut off.
            StringBuilder temp = new StringBuilder(255);
            try
            {
                filePath = Application.StartupPath + "\\Setting.ini";
                // A missing key yields the default text Error. That fails all three language
                // comparisons and triggers the write-back below.
                GetPrivateProfileString("Config", "lang", "Error", temp, 255, filePath);
                str1 = temp.ToString();  //输出参数，将取值放入该变量。
                if (str1 == "Simplified Chinese")
                {
                    language = str1;
                }
                else if (str1 == "English")
                {
                    language = str1;
                }
                else if (str1 == "Traditional Chinese")
                {
                    language = str1;
                }
                else
                {
                    language = "Simplified Chinese";
                    WritePrivateProfileString("Config", "lang", "Simplified Chinese", filePath);
                }
                GetPrivateProfileString("Config", "com", "Error", temp, 255, filePath);
                str1 = temp.ToString();
                // A com value that literally reads Error is treated the same as a missing key.
                if (str1 == "Error")
                {
                    portName = "COM1";//default setting
                    WritePrivateProfileString("Config", "com", "COM1", filePath);
                }
                else
                {
                    portName = str1;
                }
              
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Load the Default data
        /// </summary>
        /// <returns></returns>
        private bool Load_DefaultData()
        {
            string filePath = Application.StartupPath + "\\Default Data.xml";
            // The same FileTools.read is used for user files in mS_File_Open_Click, so the default
            // file has the same XML layout.
            FileTools data = new FileTools();
            if (data.read(filePath, dataApplication))
            {
                File_read_data_process();
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Init. the Default Data.xml
        /// </summary>
        /// <returns></returns>
        private bool Set_DefaultData()
        {
            string filePath = Application.StartupPath + "\\Default Data.xml";
            // OpenOrCreate keeps existing bytes, so the stream is rewound and truncated before
            // writing. Without SetLength(0), a shorter document would leave the tail of the old
            // file behind.
            Stream stream = new FileStream(filePath, FileMode.OpenOrCreate);//若文件不存在，则创建文件
            //设置当前流的位置为流的开始
            stream.Seek(0, SeekOrigin.Begin);
            //将文件清空
            stream.SetLength(0);
            FileTools data = new FileTools();
            File_read_data_process();
            // The stream is closed on both result branches before returning.
            if (!data.save(stream, dataApplication))
            {
                stream.Close();
                return false;
            }
            else
            {
                 stream.Close();
                return true;
            }
        }

        # region 响应添加菜单栏下新建、打开、保存、另存为、退出、写频、读频、下载、语音文件导入、工具、许可证、CPS帮助、关于按钮并进行响应相应
        /// <summary>
        /// 文件>新键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mS_File_New_Click(object sender, EventArgs e)
        {
            // Moving focus to label1 takes it away from whichever editor control had it, so that
            // control's leave or validation handling runs before the data is reset.
            this.ActiveControl = label1;
            mS_File.Enabled = false;
            if (tabControl1.Visible == false)
            {
                // In this branch the data is not touched. Only language and port are reread and
                // the current file path is dropped.
                getSettingFile();
                filePath = null;
                tabControl1.Visible = true;
                mS_File.Enabled = true;
                return;
            }
            if (suggestionForClearData() == DialogResult.Yes)
            {
                first = true;
                // Reset so the rebuilt lists are entered at record 0.
                treenode_index = 0;
                FormMain_Load(this, null);
                filePath = null;
                mS_File.Enabled = true;
            }
            else
            {
                mS_File.Enabled = true;
            }
        }
        /// <summary>
        /// Clear all data when executing the FormMain_Load method
        /// </summary>
        /// <returns></returns>
        private DialogResult suggestionForClearData()
        {
            DialogResult dr;
            if (language == "Simplified Chinese")
            {
                dr = MessageBox.Show("将清空所有数据?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else if (language == "Traditional Chinese")
            {
                dr = MessageBox.Show("將清空所有數據?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            {
                dr = MessageBox.Show("All Data will Clear?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            return dr;
        }

        /// <summary>
        /// 文件>打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mS_File_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgOpen = new OpenFileDialog();
            dlgOpen.Filter = "Xml文件(*.xml)|*.xml";
            dlgOpen.ValidateNames = true;
            dlgOpen.CheckFileExists = true;
            dlgOpen.CheckPathExists = true;
            #region 打开Xml文件
            // CheckFileExists and CheckPathExists make the dialog reject names that do not exist,
            // so FileTools.read always gets an existing path.
            if (dlgOpen.ShowDialog() == DialogResult.OK)//打开选择的文件
            {
                string tempFilePath = dlgOpen.FileName;//获取打开的文件地址
                FileTools data = new FileTools();  //定义一个FileTools对象
                // FileTools.read fills the existing dataApplication object and reports success as
                // a bool.
                if (data.read(tempFilePath, dataApplication))//若打开文件成功，则显示打开成功
                {
                    filePath = tempFilePath;//获取文件地址并赋给filePath
                    if (language == "Simplified Chinese")
                    {
                        MessageBox.Show("读取文件成功");
                    }
                    else if (language == "Traditional Chinese")
                    {
                        MessageBox.Show("讀取文件成功");
                    }
                    else
                    {
                        MessageBox.Show("Success!");
                    }
                    // Relinking must come before FormMain_Load, which builds tree nodes and combo
                    // entries from the linked lists.
                    File_read_data_process();//处理读入文件的数据                   
                    treenode_index = 0;
                    FormMain_Load(this, null);
                }
                else//打开文件失败，显示打开失败
                {
                    if (language == "Simplified Chinese")
                    {
                        MessageBox.Show("读取文件失败！");
                    }
                    else if (language == "Traditional Chinese")
                    {
                        MessageBox.Show("讀取文件失敗！");
                    }
                    else
                    {
                        MessageBox.Show("Failed!");
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 文件>保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mS_File_Save_Click(object sender, EventArgs e)
        {
            // Focus leaves the editor first, as in mS_File_New_Click, so the editor's leave
            // handling runs before the data is written.
            this.ActiveControl = label1;
            if (filePath != null)//若路径不为空则保存数据
            {
                // Same rewind-and-truncate pattern as Set_DefaultData, so a shorter document
                // leaves no old bytes at the end.
                Stream stream = new FileStream(filePath, FileMode.OpenOrCreate);//若文件不存在，则创建文件
                stream.Seek(0, SeekOrigin.Begin);//设置当前流的位置为流的开始（指针指向流的开始处）
                stream.SetLength(0);//将文件清空
                FileTools data = new FileTools();//定义一个FileTools对象
                // Renumbers Channel_Index and Contact_Index to current positions so the written
                // indices match the order of the saved lists.
                File_read_data_process();//重新读取处理文件数据
                if (!data.save(stream, dataApplication))//如果保存失败，则显示保存失败
                {
                    if (language == "Simplified Chinese")
                    {
                        MessageBox.Show("保存失败!", "提示");
                    }
                    else if (language == "Traditional Chinese")
                    {
                        MessageBox.Show("保存失敗!", "提示");
                    }
                    else
                    {
                        MessageBox.Show("Failure!", "Tips");
                    }
                }
                else
                {
                    if (language == "Simplified Chinese")
                    {
                        MessageBox.Show("保存成功!", "提示");
                    }
                    else if (language == "Traditional Chinese")
                    {
                        MessageBox.Show("保存成功!", "提示");
                    }
                    else
                    {
                        MessageBox.Show("Success!", "Tips");
                    }
                }
                stream.Close();//关闭流
            }
            else//打开另存窗口
            {
                // PerformClick runs mS_File_SaveAs_Click, which sets filePath, so later saves come
                // back to the branch above.
                mS_File_SaveAs.PerformClick();
            }
        }
        /// <summary>
        /// 文件>另存为
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mS_File_SaveAs_Click(object sender, EventArgs e)
        {
            this.ActiveControl = label1;
            #region 另存非保存过的文件
            Stream stream = null;//创建一个流对象，初始值为空
            SaveFileDialog dlgSave = new SaveFileDialog();//打开另存文件对话框，输入文件名，选择保存地址
            dlgSave.Filter = "Xml文件(*.xml)|*.xml";
            dlgSave.ValidateNames = true;
            dlgSave.AddExtension = true;//格式建议，建议使用带格式的文件名
            dlgSave.RestoreDirectory = true;
            dlgSave.CheckPathExists = true;
            dlgSave.DefaultExt = ".xml";//后缀名为.xml
            if (dlgSave.ShowDialog() == DialogResult.OK)//当确定保存时
            {
                // SaveFileDialog.OpenFile creates or truncates the chosen file for writing.
                if ((stream = dlgSave.OpenFile()) != null)//另存文件的地址若不为空
                {
                    // filePath is set before the save result is known, so even a failed save makes
                    // this the current file.
                    filePath = dlgSave.FileName;//filePath表示为现在另存后保存文件的地址
                    FileTools data = new FileTools();//定义一个FileTools对象
                    if (!data.save(stream, dataApplication))//如果保存失败，则显示保存失败
                    {
                        if (language == "Simplified Chinese")
                        {
                            MessageBox.Show("保存失败!", "提示");
                        }
                        else if (language == "Traditional Chinese")
                        {
                            MessageBox.Show("保存失敗!", "提示");
                        }
                        else
                        {
                            MessageBox.Show("Failure!", "Tips");
                        }
                    }
                    else
                    {
                        if (language == "Simplified Chinese")
                        {
                            MessageBox.Show("保存成功!", "提示");
                        }
                        else if (language == "Traditional Chinese")
                        {
                            MessageBox.Show("保存成功!", "提示");
                        }
                        else
                        {
                            MessageBox.Show("Success!", "Tips");
                        }
                    }
                    stream.Close();
                }
            }
            #endregion
           
        }



        /// <summary>
        /// 文件>退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mS_File_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Restores shared-object links after data is loaded or before it is saved. Every channel
        /// and contact first gets its list position as index. Then each contact inside a call
        /// group, and each channel inside a scan list or zone, is replaced by the main-list entry
        /// at the index it carries. Afterwards those member lists hold the same instances as
        /// listContacter and listChannel, which the reference-based Contains and Remove calls in
        /// this class depend on.
        /// </summary>
        private void File_read_data_process()
        {
            try
            {
                // Example: the channel at position 5 gets Channel_Index 5, so a zone member that
                // already is that instance maps back to itself.
                for (int i = 0; i < dataApplication.listChannel.Count; i++)
                {
                    dataApplication.listChannel[i].Channel_Index = i;
                }

                for (int i = 0; i < dataApplication.listContacter.Count; i++)
                {
                    dataApplication.listContacter[i].Contact_Index = i;
                }
               
                for (int i = 0; i < dataApplication.listCallGroup.Count; i++)
                {
                    for (int j = 0; j < dataApplication.listCallGroup[i].contactInCG.Count; j++)
                    {
                        // A member whose Contact_Index is out of range throws here. The catch
                        // below shows a message, and the groups, scan lists and zones not yet
                        // processed stay unlinked.
                        dataApplication.listCallGroup[i].contactInCG[j] = dataApplication.listContacter[dataApplication.listCallGroup[i].contactInCG[j].Contact_Index];
                    }
                }
                for (int i = 0; i < dataApplication.listScan.Count; i++)
                {
                    for (int j = 0; j < dataApplication.listScan[i].ChannelInScan.Count; j++)
                    {
                        dataApplication.listScan[i].ChannelInScan[j] = dataApplication.listChannel[dataApplication.listScan[i].ChannelInScan[j].Channel_Index];
                    }
                }
                for (int i = 0; i < dataApplication.listZone.Count; i++)
                {
                    for (int j = 0; j < dataApplication.listZone[i].ChannelInZone.Count; j++)
                    {
                        dataApplication.listZone[i].ChannelInZone[j] = dataApplication.listChannel[dataApplication.listZone[i].ChannelInZone[j].Channel_Index];
                    }
                }
            }
            catch (Exception)
            {
                if (language == "English")
                {
                    MessageBox.Show("Error：Data errot");
                }
                else
                {
                    MessageBox.Show("错误：数据异常");
                }
            }
        }
        /// <summary>
        /// 编辑>信道信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mS_Edit_ChannelInfo_Click(object sender, EventArgs e)
        {
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[1].Nodes[0];//同树节点 信道>信道1
            treeView1_NodeMouseDoubleClick(treeView1, null);
        }
        /// <summary>
        /// 编辑>系统信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mS_Edit_SystemInfo_Click(object sender, EventArgs e)
        {
            FormSystemInfo systeminformation = new FormSystemInfo(dataApplication);
            systeminformation.ShowDialog();
        }
        /// <summary>
        /// 编辑>DTMF信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mS_Edit_DTMF_Click(object sender, EventArgs e)
        {
            FormDTMFInfo dtmfInformation = new FormDTMFInfo(dataApplication);
            dtmfInformation.ShowDialog();
        }
        /// <summary>
        /// 编辑>对讲机配置信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mS_Edit_RadioInfo_Click(object sender, EventArgs e)
        {
            FormRadioInformation radioInformation = new FormRadioInformation(dataApplication);
            radioInformation.portName = portName;
            radioInformation.ShowDialog();
        }
        /// <summary>
        /// 程序>写频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mS_Program_Write_Click(object sender, EventArgs e)
        {
            // Focus leaves the editor first so that its leave handling has run before the data is
            // sent.
            this.ActiveControl = label1;
          
            string[] ports = SerialPort.GetPortNames();
            if (portName != null && ports.Length > 0)
            {
                // The dialog gets the shared data and the frequency ranges; its caption is
                // localized below.
                FormProgressBar comthread = new FormProgressBar(dataApplication, freqrange);
                if (language == "Simplified Chinese")
                {
                    comthread.Text = "写频";
                }
                else if (language == "Traditional Chinese")
                {
                    comthread.Text = "寫頻";
                }
                else
                {
                    comthread.Text = "Write";
                }
                comthread.portName = portName;
                comthread.ShowDialog();
                // The dialog's portName is copied back because the dialog may have changed it.
                portName = comthread.portName;
                comthread.Dispose();
            }
            else
            {
                if (language == "Simplified Chinese")
                {
                    MessageBox.Show("端口不存在!");
                }
                else if (language == "Traditional Chinese")
                {
                    MessageBox.Show("端口不存在!");
                }
                else
                {
                    MessageBox.Show("The Port is invalid!");
                }
            }

           
        }
        /// <summary>
        /// 程序>读频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mS_Program_Read_Click(object sender, EventArgs e)
        {
            this.ActiveControl = label1;
            string[] ports = SerialPort.GetPortNames();
            if (portName != null && ports.Length > 0)
            {
                FormProgressBar comthread = new FormProgressBar(dataApplication, freqrange);
                if (language == "Simplified Chinese")
                {
                    comthread.Text = "读频";
                }
                else if (language == "Traditional Chinese")
                {
                    comthread.Text = "讀頻";
                }
                else
                {
                    comthread.Text = "Read";
                }
                comthread.portName = portName;
                if (comthread.ShowDialog() == DialogResult.OK)
                {
                   
                    // A new object replaces the shared one. FormMain_Load then hands this object
                    // to the embedded forms through their load calls.
                    dataApplication = comthread.appData;
                    // The static name mirrors must be rebuilt before FormMain_Load, which fills
                    // the TxLinker combo from name.
                    name.Clear();
                    linkerid.Clear();
                    linkertype.Clear();
                    for (int i = 0; i < dataApplication.listContacter.Count; i++)
                    {
                        name.Add(dataApplication.listContacter[i].Linker_name);
                        linkerid.Add(dataApplication.listContacter[i].Linker_ID);
                        linkertype.Add(dataApplication.listContacter[i].Call_type);

                    }
                    portName = comthread.portName;
                    // Relinking comes before the reload, as after opening a file.
                    File_read_data_process();
                    FormMain_Load(this, null);
                }
                comthread.Dispose();
            }
            else
            {
                if (language == "Simplified Chinese")
                {
                    MessageBox.Show("端口不存在!");
                }
                else if (language == "Traditional Chinese")
                {
                    MessageBox.Show("端口不存在!");
                }
                else
                {
                    MessageBox.Show("The Port is invalid!");
                }
            }
           
        }

        /// <summary>
        /// 设置>通讯端口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mS_Setting_CommunicationPort_Click(object sender, EventArgs e)
        {
            string filePath = "";
            FormCom comSetting = new FormCom(portName);
            if (comSetting.ShowDialog() == DialogResult.OK)
            {
                portName = comSetting.portName;
                label_Port.Text = portName;
                filePath = Application.StartupPath + "\\Setting.ini";
                WritePrivateProfileString("Config", "com", portName, filePath);
            }
        }
        /// <summary>
        /// 设置>语言选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mS_Setting_LanguageSelect_Click(object sender, EventArgs e)
        {
            string languageUse = language;
            string filePath = "";
            FormLanguage form = new FormLanguage();
            if (form.ShowDialog() == DialogResult.OK)
            {
                if (languageUse != language)
                {
                    // changeFormLanguage also recreates the embedded forms, and FormMain_Load
                    // below reattaches data and rebuilds the tree in the new language.
                    changeFormLanguage(language);
                    filePath = Application.StartupPath + "\\Setting.ini";
                    WritePrivateProfileString("Config", "lang", language, filePath);
                  
                }
                FormMain_Load(this, null);


            }
            
        }

        /// <summary>
        /// 帮助>关于
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mS_Help_About_Click(object sender, EventArgs e)
        {
            FormAbout about = new FormAbout();
            about.ShowDialog();
        }
        # endregion


        /// <summary>
        /// Reads contacts from a CSV file into listContacter through FileCSVTool.Linker_ReadCsv.
        /// Only frmlinker is reloaded afterwards. The name mirrors, call group links and other
        /// forms are not rebuilt here.
        /// </summary>
        private void ms_Import_Linker_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgOpen = new OpenFileDialog();
            dlgOpen.Filter = "Csv文件(*.csv)|*.csv";
            dlgOpen.ValidateNames = true;
            dlgOpen.CheckFileExists = true;
            dlgOpen.CheckPathExists = true;
            #region 打开Csv文件
            if (dlgOpen.ShowDialog() == DialogResult.OK)//打开选择的文件
            {
                string tempFilePath = dlgOpen.FileName;//获取打开的文件地址
                export_linkerlist_filePath = tempFilePath;//获取文件地址并赋给filePath
                FileCSVTool file_CSV = new FileCSVTool();  //定义一个FileCSVTool对象
                if (file_CSV.Linker_ReadCsv(tempFilePath, dataApplication.listContacter))//若打开文件成功，则显示打开成功
                {
                    if (language == "Simplified Chinese")
                    {
                        MessageBox.Show("导入文件成功");
                    }
                    else if (language == "Traditional Chinese")
                    {
                        MessageBox.Show("导入文件成功");
                    }
                    else
                    {
                        MessageBox.Show("Success!");
                    }

                    frmlinker.Reload();
                }
                else//打开文件失败，显示打开失败
                {
                    if (language == "Simplified Chinese")
                    {
                        MessageBox.Show("导入文件失败！");
                    }
                    else if (language == "Traditional Chinese")
                    {
                        MessageBox.Show("导入文件失敗！");
                    }
                    else
                    {
                        MessageBox.Show("Failed!");
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Writes listContacter to a chosen CSV file through FileCSVTool.Linker_WriteCsv and
        /// reports the outcome in the current language.
        /// </summary>
        private void ms_Export_Linker_Click(object sender, EventArgs e)
        {
            Stream stream = null;//创建一个流对象，初始值为空
            SaveFileDialog dlgSave = new SaveFileDialog();//打开另存文件对话框，输入文件名，选择保存地址
            dlgSave.Filter = "Csv文件(*.csv)|*.csv";
            dlgSave.ValidateNames = true;
            dlgSave.AddExtension = true;//格式建议，建议使用带格式的文件名
            dlgSave.RestoreDirectory = true;
            dlgSave.CheckPathExists = true;
            if (dlgSave.ShowDialog() == DialogResult.OK)//当确定保存时
            {
                if ((stream = dlgSave.OpenFile()) != null)//另存文件的地址若不为空
                {
                    export_linkerlist_filePath = dlgSave.FileName;//filePath表示为现在另存后保存文件的地址
                    FileCSVTool file_CSV = new FileCSVTool();//定义一个FileCSVTool对象
                    if (!file_CSV.Linker_WriteCsv(stream, dataApplication.listContacter))//如果保存失败，则显示保存失败
                    {
                        if (language == "Simplified Chinese")
                        {
                            MessageBox.Show("导出失败!", "提示");
                        }
                        else if (language == "Traditional Chinese")
                        {
                            MessageBox.Show("导出失敗!", "提示");
                        }
                        else
                        {
                            MessageBox.Show("Failure!", "Tips");
                        }
                    }
                    else
                    {
                        if (language == "Simplified Chinese")
                        {
                            MessageBox.Show("导出成功!", "提示");
                        }
                        else if (language == "Traditional Chinese")
                        {
                            MessageBox.Show("导出成功!", "提示");
                        }
                        else
                        {
                            MessageBox.Show("Success!", "Tips");
                        }
                    }
                    stream.Close();//关闭流
                }
            }
        }

        /// <summary>
        /// Reads channels from CSV into dataApplication, renumbers Channel_Index to list positions
        /// and rebuilds the whole window. Scan list and zone members are not relinked here, unlike
        /// after an XML open.
        /// </summary>
        private void ms_Import_Channel_Click(object sender, EventArgs e)
        {

            OpenFileDialog dlgOpen = new OpenFileDialog();
            dlgOpen.Filter = "Csv文件(*.csv)|*.csv";
            dlgOpen.ValidateNames = true;
            dlgOpen.CheckFileExists = true;
            dlgOpen.CheckPathExists = true;
            #region 打开Csv文件
            if (dlgOpen.ShowDialog() == DialogResult.OK)//打开选择的文件
            {
                string tempFilePath = dlgOpen.FileName;//获取打开的文件地址
                export_channellist_filePath = tempFilePath;//获取文件地址并赋给filePath
                FileCSVTool file_CSV = new FileCSVTool();  //定义一个FileCSVTool对象
                if (file_CSV.Channel_ReadCsv(tempFilePath, dataApplication))//若打开文件成功，则显示打开成功
                {
                    if (language == "Simplified Chinese")
                    {
                        MessageBox.Show("导入文件成功");
                    }
                    else if (language == "Traditional Chinese")
                    {
                        MessageBox.Show("导入文件成功");
                    }
                    else
                    {
                        MessageBox.Show("Success!");
                    }
                    // Channel_Index must equal the list position, because File_read_data_process
                    // and the scan list and zone members look channels up by it.
                    for (int i = 0; i < dataApplication.listChannel.Count; i++)
                    {
                        dataApplication.listChannel[i].Channel_Index = i;
                    }
                    FormMain_Load(this, null);
                }
                else//打开文件失败，显示打开失败
                {
                    if (language == "Simplified Chinese")
                    {
                        MessageBox.Show("导入文件失败！");
                    }
                    else if (language == "Traditional Chinese")
                    {
                        MessageBox.Show("导入文件失敗！");
                    }
                    else
                    {
                        MessageBox.Show("Failed!");
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Same as the contact export but for channels. An exception from opening or writing is
        /// shown as its message, and the stream is closed only if it was opened.
        /// </summary>
        private void ms_Export_Channel_Click(object sender, EventArgs e)
        {
            Stream stream = null;//创建一个流对象，初始值为空
            SaveFileDialog dlgSave = new SaveFileDialog();//打开另存文件对话框，输入文件名，选择保存地址
            dlgSave.Filter = "Csv文件(*.csv)|*.csv";
            dlgSave.ValidateNames = true;
            dlgSave.AddExtension = true;//格式建议，建议使用带格式的文件名
            dlgSave.RestoreDirectory = true;
            dlgSave.CheckPathExists = true;
            if (dlgSave.ShowDialog() == DialogResult.OK)//当确定保存时
            {

                try
                {
                    if ((stream = dlgSave.OpenFile()) != null)//另存文件的地址若不为空
                    {
                        export_channellist_filePath = dlgSave.FileName;//filePath表示为现在另存后保存文件的地址
                        FileCSVTool file_CSV = new FileCSVTool();//定义一个FileCSVTool对象
                        if (!file_CSV.Channel_WriteCsv(stream, dataApplication))//如果保存失败，则显示保存失败
                        {
                            if (language == "Simplified Chinese")
                            {
                                MessageBox.Show("导出失败!", "提示");
                            }
                            else if (language == "Traditional Chinese")
                            {
                                MessageBox.Show("导出失敗!", "提示");
                            }
                            else
                            {
                                MessageBox.Show("Failure!", "Tips");
                            }
                        }
                        else
                        {
                            if (language == "Simplified Chinese")
                            {
                                MessageBox.Show("导出成功!", "提示");
                            }
                            else if (language == "Traditional Chinese")
                            {
                                MessageBox.Show("导出成功!", "提示");
                            }
                            else
                            {
                                MessageBox.Show("Success!", "Tips");
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
               
                if (stream != null)
                {
                    stream.Close();//关闭流
                }
            }
            
        }

        /// <summary>
        /// Reads call groups from CSV, then repairs two kinds of reference. The contacts inside
        /// each group are relinked by Contact_Index, and each channel's Callgrouplist is moved to
        /// the group at the same position in the new list. If relinking throws, the previous list
        /// of groups is put back.
        /// </summary>
        private void ms_Import_CallGroup_Click(object sender, EventArgs e)
        {


            OpenFileDialog dlgOpen = new OpenFileDialog();
            dlgOpen.Filter = "Csv文件(*.csv)|*.csv";
            dlgOpen.ValidateNames = true;
            dlgOpen.CheckFileExists = true;
            dlgOpen.CheckPathExists = true;
            #region 打开Csv文件
            if (dlgOpen.ShowDialog() == DialogResult.OK)//打开选择的文件
            {
                string tempFilePath = dlgOpen.FileName;//获取打开的文件地址
                export_callgrouplist_filePath = tempFilePath;//获取文件地址并赋给filePath
                FileCSVTool file_CSV = new FileCSVTool();  //定义一个FileCSVTool对象
                // Snapshot of the old list: a new list holding the same group objects. It is used
                // both to restore on error and to find each channel's old group position.
                List<DataCallGroup> temp = new List<DataCallGroup>(dataApplication.listCallGroup);
                if (file_CSV.CallGroup_ReadCsv(tempFilePath, dataApplication.listCallGroup))//若打开文件成功，则显示打开成功
                {
                    if (language == "Simplified Chinese")
                    {
                        MessageBox.Show("导入文件成功");
                    }
                    else if (language == "Traditional Chinese")
                    {
                        MessageBox.Show("导入文件成功");
                    }
                    else
                    {
                        MessageBox.Show("Success!");
                    }
                    try
                    {
                        for (int i = 0; i < dataApplication.listCallGroup.Count; i++)
                        {
                            for (int j = 0; j < dataApplication.listCallGroup[i].contactInCG.Count; j++)
                            {
                                // Replaces each member with the contact at its Contact_Index, so
                                // groups share instances with listContacter. An index past the end
                                // throws into the catch below.
                                dataApplication.listCallGroup[i].contactInCG[j] = dataApplication.listContacter[dataApplication.listCallGroup[i].contactInCG[j].Contact_Index];
                            }
                        }
                    }
                    catch (Exception)
                    {
                        if (language=="Simplified Chinese")
                        {
                            MessageBox.Show("联系人列表与组呼列表不符");
                        }
                        else if (language == "Traditional Chinese")
                        {
                            MessageBox.Show("联系人列表与组呼列表不符");
                        }
                        else
                        {
                            MessageBox.Show("The contact list does not match the group call list");
                        }
                        // Restores the old membership from the snapshot. The remapping below then
                        // finds every old group at its own position.
                        dataApplication.listCallGroup = new List<DataCallGroup>(temp);
                    }
                    foreach (DataChannelInfo c in dataApplication.listChannel)//信道仍指向原序号的组呼接收列表
                    {
                        // Example: a channel on old group 2 moves to new group 2 if the new list
                        // has at least three groups, otherwise to callGroupNone. A group not found
                        // in the old list gives k = -1 and also callGroupNone.
                        int k = temp.IndexOf(c.Callgrouplist);
                        c.Callgrouplist = k >= 0 && k < dataApplication.listCallGroup.Count ? dataApplication.listCallGroup[k] : DataApplication.callGroupNone;
                    }
                    // Full reload so the tree's call group branch reflects the new list.
                    FormMain_Load(this, null);
                }
                else//打开文件失败，显示打开失败
                {
                    if (language == "Simplified Chinese")
                    {
                        MessageBox.Show("导入文件失败！");
                    }
                    else if (language == "Traditional Chinese")
                    {
                        MessageBox.Show("导入文件失敗！");
                    }
                    else
                    {
                        MessageBox.Show("Failed!");
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Writes listCallGroup to a chosen CSV file through FileCSVTool.CallGroup_WriteCsv.
        /// </summary>
        private void ms_Export_CallGroup_Click(object sender, EventArgs e)
        {
            Stream stream = null;//创建一个流对象，初始值为空
            SaveFileDialog dlgSave = new SaveFileDialog();//打开另存文件对话框，输入文件名，选择保存地址
            dlgSave.Filter = "Csv文件(*.csv)|*.csv";
            dlgSave.ValidateNames = true;
            dlgSave.AddExtension = true;//格式建议，建议使用带格式的文件名
            dlgSave.RestoreDirectory = true;
            dlgSave.CheckPathExists = true;
            if (dlgSave.ShowDialog() == DialogResult.OK)//当确定保存时
            {
                if ((stream = dlgSave.OpenFile()) != null)//另存文件的地址若不为空
                {
                    export_callgrouplist_filePath = dlgSave.FileName;//filePath表示为现在另存后保存文件的地址
                    FileCSVTool file_CSV = new FileCSVTool();//定义一个FileCSVTool对象
                    if (!file_CSV.CallGroup_WriteCsv(stream, dataApplication.listCallGroup))//如果保存失败，则显示保存失败
                    {
                        if (language == "Simplified Chinese")
                        {
                            MessageBox.Show("导出失败!", "提示");
                        }
                        else if (language == "Traditional Chinese")
                        {
                            MessageBox.Show("导出失敗!", "提示");
                        }
                        else
                        {
                            MessageBox.Show("Failure!", "Tips");
                        }
                    }
                    else
                    {
                        if (language == "Simplified Chinese")
                        {
                            MessageBox.Show("导出成功!", "提示");
                        }
                        else if (language == "Traditional Chinese")
                        {
                            MessageBox.Show("导出成功!", "提示");
                        }
                        else
                        {
                            MessageBox.Show("Success!", "Tips");
                        }
                    }
                    stream.Close();//关闭流
                }
            }
        }

        private void menuStrip_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This handler does not block closing and does not offer to save.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = false;
        }
        /// <summary>
        /// Change the Form Information
        /// </summary>
        /// <param name="lang"></param>
        public void changeFormLanguage(string lang)
        {
            language = lang;
            #region ChangeResourceInfo
            if (lang == "Simplified Chinese")
            {
                // ApplyResources and GetString below choose the resource set for the thread UI
                // culture, so the culture must be set before they run.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            }
            else if (lang == "Traditional Chinese")
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-Hant");
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            }
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMain));

            #endregion
            #region ChangeLanguage
            if (lang == "Simplified Chinese")
            {
                label_model.Text = "机型: " + dataApplication.model;
            }
            else if (lang == "Traditional Chinese")
            {
                label_model.Text = "機型: " + dataApplication.model;
            }
            else
            {
                label_model.Text = "Model: " + dataApplication.model;
            }
            label_model.Text = "";
            #region Menu
            // Top-level menu entries are cast to ToolStripMenuItem, and the drop-down loops are
            // typed the same way. Adding a separator or another item type to these menus would
            // throw InvalidCastException here.
            foreach (var item in menuStrip.Items)
            {
                ToolStripMenuItem _item = (ToolStripMenuItem)item;
                // The item Name doubles as the resource key, as in the designer's ApplyResources
                // calls.
                resources.ApplyResources(_item, _item.Name);
            }
            foreach (ToolStripMenuItem item in mS_File.DropDownItems)
            {
                resources.ApplyResources(item, item.Name);
            }
            foreach (ToolStripMenuItem item in mS_Edit.DropDownItems)
            {
                resources.ApplyResources(item, item.Name);
            }
            foreach (ToolStripMenuItem item in mS_Program.DropDownItems)
            {
                resources.ApplyResources(item, item.Name);
            }
          
            foreach (ToolStripMenuItem item in mS_Setting.DropDownItems)
            {
                resources.ApplyResources(item, item.Name);
            }
            foreach (ToolStripMenuItem item in mS_Help.DropDownItems)
            {
                resources.ApplyResources(item, item.Name);
            }
            foreach (ToolStripMenuItem item in 导入导出ToolStripMenuItem.DropDownItems)
            {
                resources.ApplyResources(item, item.Name);
            }
            // The bottom-panel buttons get only their Text from the resources, under the key Name
            // plus .Text.
            foreach (Control item in splitContainer2.Panel2.Controls)
            {
                item.Text = resources.GetString(item.Name + ".Text");
            }
            #endregion
            #region ToolBar
            foreach (var item in toolStrip.Items)
            {
                // The exact type match skips the two toolbar separators and applies resources only
                // to buttons.
                if(item.GetType().ToString()=="System.Windows.Forms.ToolStripButton")
                {
                    resources.ApplyResources(item, ((ToolStripButton)item).Name);
                }
            }           

            // Traditional Chinese reuses the Simplified Chinese images for the file, info, program
            // and port buttons, and has its own images only for the three language buttons.
            if (lang == "Simplified Chinese")
            {
                tsBtn_New.Image = CPS.Properties.Resources.New;
                tsBtn_Open.Image = CPS.Properties.Resources.Open;
                tsBtn_Save.Image = CPS.Properties.Resources.Save;
                tsBtn_SysInfo.Image = CPS.Properties.Resources.SystemInfo;
                tsBtn_Read.Image = CPS.Properties.Resources.Read;
                tsBtn_Write.Image = CPS.Properties.Resources.Write;
                串口设置.Image = CPS.Properties.Resources.串口_cn;
                简体中文.Image = CPS.Properties.Resources.简体_cn;
                繁体中文.Image = CPS.Properties.Resources.繁体_cn;
                英语.Image = CPS.Properties.Resources.英语_cn;
            }
            else if (lang == "Traditional Chinese")
            {
                tsBtn_New.Image = CPS.Properties.Resources.New;
                tsBtn_Open.Image = CPS.Properties.Resources.Open;
                tsBtn_Save.Image = CPS.Properties.Resources.Save;
                tsBtn_SysInfo.Image = CPS.Properties.Resources.SystemInfo;
                tsBtn_Read.Image = CPS.Properties.Resources.Read;
                tsBtn_Write.Image = CPS.Properties.Resources.Write;
                串口设置.Image = CPS.Properties.Resources.串口_cn;
                简体中文.Image = CPS.Properties.Resources.简体_tc;
                繁体中文.Image = CPS.Properties.Resources.繁体_tc;
                英语.Image = CPS.Properties.Resources.英语_tc;
            }
            else
            {
                tsBtn_New.Image = CPS.Properties.Resources.New_Eng;
                tsBtn_Open.Image = CPS.Properties.Resources.Open_Eng;
                tsBtn_Save.Image = CPS.Properties.Resources.Save_Eng;
                tsBtn_SysInfo.Image = CPS.Properties.Resources.SystemInfo_Eng;
                tsBtn_Read.Image = CPS.Properties.Resources.Read_Eng;
                tsBtn_Write.Image = CPS.Properties.Resources.Write_Eng;
                串口设置.Image = CPS.Properties.Resources.串口_en;
                简体中文.Image = CPS.Properties.Resources.简体_en;
                繁体中文.Image = CPS.Properties.Resources.繁体_en;
                英语.Image = CPS.Properties.Resources.英语_en;
            }
            #endregion
            #endregion
            // The embedded forms are recreated after the culture change, which disposes the
            // previous instances, including any shown in tabs. Each caller in this class goes on
            // to rebuild the tabs through FormMain_Load, directly or through the Load event.
            formload();
        }
        /// <summary>
        /// Runs every 1000 ms, as set in the designer. DateTime.ToString formats with the thread's
        /// CurrentCulture, which changeFormLanguage does not change.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            label_Date.Text = DateTime.Now.ToString();
        }
        /// <summary>
        /// Static accessors for language. SetLang on its own changes nothing on screen.
        /// </summary>
        public static String GetLang()
        {
            return language;
        }
        public static void SetLang(string ln)
        {
            language = ln;
        }
        private void tabPage3_Click(object sender, EventArgs e)
        {

        }

        private void FormMain_KeyPress(object sender, KeyPressEventArgs e)
        {
           
        }
        /// <summary>
        /// KeyPreview is on, so this runs for keys pressed in any child control. A new
        /// FormRadioInformation is built on each key press, and on Ctrl+E the OK and Cancel buttons
        /// of that instance are made visible.
        /// </summary>
        public void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            FormRadioInformation caigou = new FormRadioInformation(dataApplication);
            if (e.Control && e.KeyCode == Keys.E)
            {
                caigou.btn_OK.Visible = true;
                caigou.btn_Cancel.Visible = true;
            }
        }
        /// <summary>
        /// TabPage Selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
            {
            // Keeps the shared category editor in step with the tab the user lands on. When the
            // user switched tabs, treenode_index is recovered from the tree node with the same
            // Name. When the tree caused the switch, changenode is true and the index set there is
            // kept. The record at that index is then loaded into the category's single form.
            if (tabControl1.SelectedTab != null)
            {
                if (!changenode)
                {
                    // Tab Names are node keys such as 区域3, so Contains on the category prefix
                    // picks the tree branch. None of the fixed page keys contains 信道, 扫描列表, 组呼列表
                    // or 区域.
                    string a = tabControl1.SelectedTab.Name;
                    
                    if (a.Contains("信道"))
                    {
                        // Example: tab 信道3 matches channel node index 2, so listChannel[2] is
                        // loaded below. The fixed indices used here (channels 1, scan lists 5,
                        // call groups 4 then 2, zones 2) follow the child order built by
                        // productTreeView.
                        foreach (TreeNode tmp in treeView1.Nodes[0].Nodes[1].Nodes)
                        {
                            if (tmp.Name == a)
                            {
                                treenode_index = tmp.Index;
                            }
                        }
                    }
                    else if (a.Contains("扫描列表"))
                    {
                        foreach (TreeNode tmp in treeView1.Nodes[0].Nodes[5].Nodes)
                        {
                            if (tmp.Name == a)
                            {
                                treenode_index = tmp.Index;
                            }
                        }
                    }
                    else if (a.Contains("组呼列表"))
                    {
                        foreach (TreeNode tmp in treeView1.Nodes[0].Nodes[4].Nodes[2].Nodes)
                        {
                            if (tmp.Name == a)
                            {
                                treenode_index = tmp.Index;
                            }
                        }

                     }
                    else if (a.Contains("区域"))
                    {
                        foreach (TreeNode tmp in treeView1.Nodes[0].Nodes[2].Nodes)
                        {
                            if (tmp.Name == a)
                            {
                                treenode_index = tmp.Index;
                            }
                        }
                    }
                }
                #region 更新工具条不同标签下显示的按键
                if (tabControl1.SelectedTab.Name.Contains("信道"))
                {
                    // Names are rebuilt as prefix plus index+1, so the tab, form and tree node
                    // keys stay equal.
                    frmchannel.Name = "信道" + (treenode_index + 1);
                    frmchannel.loadItems(dataApplication);
                    frmchannel.load_Form(dataApplication.listChannel[treenode_index], dataApplication.listContacter);
                    tabControl1.SelectedTab.Name = frmchannel.Name;
                    tabControl1.SelectedTab.Text = dataApplication.listChannel[treenode_index].ChannelID;
                   
                }
                else if (tabControl1.SelectedTab.Name.Contains("扫描列表"))
                {
                    frmscanlist.Name = "扫描列表" + (treenode_index + 1);
                    frmscanlist.loadForm(dataApplication.listScan[treenode_index], dataApplication.listChannel);
                    tabControl1.SelectedTab.Name = frmscanlist.Name;
                    tabControl1.SelectedTab.Text = dataApplication.listScan[treenode_index].ScanlistName;
                    
                }
                else if (tabControl1.SelectedTab.Name.Contains("组呼列表"))
                {
                    frmcallgroup.Name = "组呼列表" + (treenode_index + 1);
                    frmcallgroup.loadForm(dataApplication.listCallGroup[treenode_index], dataApplication.listContacter);
                    tabControl1.SelectedTab.Name = frmcallgroup.Name;
                    tabControl1.SelectedTab.Text = dataApplication.listCallGroup[treenode_index].CallGroupName;
                }
                else if (tabControl1.SelectedTab.Name.Contains("区域"))
                {
                    frmzone.Name = "区域" + (treenode_index + 1);
                    frmzone.loadForm(dataApplication.listZone[treenode_index], dataApplication.listChannel);
                    tabControl1.SelectedTab.Name = frmzone.Name;
                    tabControl1.SelectedTab.Text = dataApplication.listZone[treenode_index].Zone_name;
                }
                //设置根菜单下的所有表单
                else if (tabControl1.SelectedTab.Name == "设置")
                {
                    frmsys.refresh(dataApplication);
                }
                
                else if (tabControl1.SelectedTab.Name == "按键")
                {
                    frmkey.refresh();
                    frmkey.load_datagridview();
                }

                else if (tabControl1.SelectedTab.Name == "数字紧急报警")
                {
                    frmdigitalalert.loadData(dataApplication);
                }
                else if (tabControl1.SelectedTab.Name == "模拟紧急报警")
                {
                    frmanaalert.loadData(dataApplication);
                } 
                #endregion
                #region 更新工具条上蔟的按钮
                    try 
                    {
                        // Add, delete and the four navigation buttons apply only to list
                        // categories. Every other page keeps just the close button, with its text
                        // localized.
                        if (tabControl1.SelectedTab.Name.Contains("信道") || tabControl1.SelectedTab.Name.Contains("扫描列表") || tabControl1.SelectedTab.Name.Contains("组呼列表") || tabControl1.SelectedTab.Name.Contains("区域"))
                        {
                            if (language == "English")
                            {
                                btn_close.Text = "Close";
                            }
                            else
                            {
                                btn_close.Text = "关闭";
                            }
                            btn_add.Visible = true;
                            btn_back.Visible = true;
                            btn_next.Visible = true;
                            btn_backest.Visible = true;
                            btn_nextest.Visible = true;
                            btn_delet.Visible = true;
                            btn_close.Visible = true;
                        }
                        else
                        {
                            if (language == "English")
                            {
                                btn_close.Text = "Close";
                            }
                            else
                            {
                                btn_close.Text = "关闭";
                            }
                            btn_close.Visible = true;
                            btn_add.Visible = false;
                            btn_back.Visible = false;
                            btn_next.Visible = false;
                            btn_backest.Visible = false;
                            btn_nextest.Visible = false;
                            btn_delet.Visible = false;
                        }
                    }
                    catch { }
                #endregion
            }
            // Cleared on every call, including when no tab is selected, so a tree-driven switch is
            // honoured only once.
            changenode = false;
        }

        private void mS_Program_Click(object sender, EventArgs e)
        {

        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void mS_File_Click(object sender, EventArgs e)
        {
           
        }

        private void menuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
       

        /// <summary>
        /// Toolbar shortcut for a language. SetLang sets it, and only when it differs are resources
        /// reapplied and the choice saved to Setting.ini. The window is rebuilt in every case.
        /// </summary>
        private void 简体中文_Click(object sender, EventArgs e)
        {
            string languageUse = language;
            string filePath = "";
            FormLanguage form = new FormLanguage();
            SetLang("Simplified Chinese");
            if (languageUse != language)
            {
                changeFormLanguage(language);
                filePath = Application.StartupPath + "\\Setting.ini";
                WritePrivateProfileString("Config", "lang", language, filePath);
            }
            FormMain_Load(this, null);
        }

        /// <summary>
        /// Same as 简体中文_Click, for Traditional Chinese.
        /// </summary>
        private void 繁体中文_Click(object sender, EventArgs e)
        {
            string languageUse = language;
            string filePath = "";
            SetLang("Traditional Chinese");
            if (languageUse != language)
            {
                changeFormLanguage(language);
                filePath = Application.StartupPath + "\\Setting.ini";
                WritePrivateProfileString("Config", "lang", language, filePath);
            }
            FormMain_Load(this, null);
        }

        /// <summary>
        /// Same as 简体中文_Click, for English.
        /// </summary>
        private void 英语_Click(object sender, EventArgs e)
        {
            string languageUse = language;
            string filePath = "";
            SetLang("English");
            if (languageUse != language)
            {
                changeFormLanguage(language);
                filePath = Application.StartupPath + "\\Setting.ini";
                WritePrivateProfileString("Config", "lang", language, filePath);
            }
            FormMain_Load(this, null);
        }

        private void mS_Setting_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toolbar twin of mS_Setting_CommunicationPort_Click, with the same INI write.
        /// </summary>
        private void 串口设置_Click(object sender, EventArgs e)
        {
            string filePath = "";
            FormCom comSetting = new FormCom(portName);
            if (comSetting.ShowDialog() == DialogResult.OK)
            {
                portName = comSetting.portName;
                label_Port.Text = portName;
                filePath = Application.StartupPath + "\\Setting.ini";
                WritePrivateProfileString("Config", "com", portName, filePath);
            }
        }
        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Opens the selected tree node in a tab. Fixed pages get one tab each, keyed by the node
        /// Name. The four list categories share one tab per category, so a second channel reuses
        /// the open channel tab. It is also called from code with e null, which it does not read.
        /// </summary>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs  e)
        {
            bool exist=false;
            int pageindex=0;
            // Set before anything else, so tabControl1_SelectedIndexChanged, raised when a tab
            // gets selected below, keeps the treenode_index chosen here. If no node is selected,
            // the flag stays set until that handler next runs.
            changenode = true;
            if (treeView1.SelectedNode != null)
            {
                //双击子节点后将子节点显示在TabControl里
                #region 子节点显示在TabControl(Main)
                for (int i = 0; i < tabControl1.TabPages.Count; i++)
                {
                    // A tab matches either by exact key or, for list categories, by category. For
                    // example, tab 信道1 counts as open for node 信道4.
                    if (tabControl1.TabPages[i].Name == treeView1.SelectedNode.Name)
                    {
                        exist = true;
                        pageindex = i;
                        break;
                    }
                    else if (tabControl1.TabPages[i].Name.Contains("信道") && treeView1.SelectedNode.Name.Contains("信道") || tabControl1.TabPages[i].Name.Contains("组呼列表") && treeView1.SelectedNode.Name.Contains("组呼列表") || tabControl1.TabPages[i].Name.Contains("扫描列表") && treeView1.SelectedNode.Name.Contains("扫描列表") || tabControl1.TabPages[i].Name.Contains("区域") && treeView1.SelectedNode.Name.Contains("区域"))//tabcontrol里已有此信道，直接跳转到此信道界面
                    {
                        exist = true;
                        pageindex = i; 
                        break;
                    }
                }
                #region 父节点和子节点显示相同的tabpage
                // Fixed pages: the existing tab is brought forward, or the form is embedded in a
                // new tab.
                if (treeView1.SelectedNode.Name == "对讲机信息")
                {
                    
                    if (exist)
                    {
                        tabControl1.SelectedIndex = pageindex;
                    }
                    else
                    {
                        // Addform embeds the form, adds its page and returns it. Selecting that
                        // page raises SelectedIndexChanged.
                        tabControl1.SelectedTab = Addform(frmradio);
                       
                    }
                }
                else if (treeView1.SelectedNode.Name == "设置")
                {
                    
                    if (exist)
                    {
                        tabControl1.SelectedIndex = pageindex;
                    }
                    else
                    {
                        tabControl1.SelectedTab = Addform(frmsys);
                    }
                   
                }

                else if (treeView1.SelectedNode.Name == "提示")
                {
                   
                    if (exist)
                    {
                        tabControl1.SelectedIndex = pageindex;
                    }
                    else
                    {
                        tabControl1.SelectedTab = Addform(frmbeep);
                      
                    }
                
                }

                else if (treeView1.SelectedNode.Name == "按键")
                {
                 
                    if (exist)
                    {
                        tabControl1.SelectedIndex = pageindex;
                    }
                    else
                    {
                        tabControl1.SelectedTab = Addform(frmkey);
                        // The key grid is loaded once the form sits on its page.
                        frmkey.load_datagridview();
                       
                    }
                }

                else if (treeView1.SelectedNode.Name == "数字紧急报警")
                {              
                    if (exist)
                    {
                        tabControl1.SelectedIndex = pageindex;
                    }
                    else
                    {
                        tabControl1.SelectedTab = Addform(frmdigitalalert);
                       
                    }
                   
                }

                else if (treeView1.SelectedNode.Name == "模拟紧急报警")
                {
                  
                    if (exist)
                    {
                        tabControl1.SelectedIndex = pageindex;
                    }
                    else
                    {
                        tabControl1.SelectedTab = Addform(frmanaalert);
                    }
                   
                }

                else if (treeView1.SelectedNode.Name == "DPMR设置")
                {
                   
                    if (exist)
                    {
                        tabControl1.SelectedIndex = pageindex;
                    }
                    else
                    {
                        tabControl1.SelectedTab = Addform(frmdpmp);
                       
                    }
                }

                else if (treeView1.SelectedNode.Name == "数字联系人")
                {
                   
                    if (exist)
                    {
                        tabControl1.SelectedIndex = pageindex;
                    }
                    else
                    {
                        tabControl1.SelectedTab = Addform(frmlinker);
                 
                    }
                  
                }

                else if (treeView1.SelectedNode.Name == "快捷文本")
                {
                   
                    if (exist)
                    {
                        tabControl1.SelectedIndex = pageindex;
                    }
                    else
                    {
                        tabControl1.SelectedTab = Addform(frmquicktext);
                       
                    }
                 
                }
                else if (treeView1.SelectedNode.Name == "数字加密")
                {
                    if (exist)
                        tabControl1.SelectedIndex = pageindex;
                    else
                    {
                        // The encryption grid is initialized from the data before the form is
                        // embedded.
                        frmencry.Init_Dgv(dataApplication);
                        tabControl1.SelectedTab = Addform(frmencry);
                    }
                }

                else if (treeView1.SelectedNode.Name.Contains("信道"))
                {
                    // Position among sibling channel nodes equals the position in listChannel,
                    // because nodes are created and renumbered in data order.
                    treenode_index = treeView1.SelectedNode.Parent.Nodes.IndexOf(treeView1.SelectedNode);
                    if (!exist)
                    {
                        // The key must be set before Addform, which copies the form Name onto the
                        // new page.
                        frmchannel.Name = "信道" + (treenode_index + 1);                      
                        frmchannel.loadItems(dataApplication);
                        frmchannel.load_Form(dataApplication.listChannel[treenode_index],dataApplication.listContacter);
                        tabControl1.SelectedTab = Addform(frmchannel);
                    }


                    else if (tabControl1.SelectedIndex == pageindex)
                    {
                        // The category tab is already in front. Selecting it again raises no
                        // SelectedIndexChanged, so the record is loaded here directly and
                        // changenode is cleared by hand.
                        changenode = false;
                        frmchannel.Name = "信道" + (treenode_index + 1);
                        frmchannel.loadItems(dataApplication);
                        frmchannel.load_Form(dataApplication.listChannel[treenode_index], dataApplication.listContacter);
                        tabControl1.SelectedTab.Name = frmchannel.Name;
                        tabControl1.SelectedTab.Text = dataApplication.listChannel[treenode_index].ChannelID;
                       
                    }

                    else
                    {
                        // Bringing the category tab forward raises SelectedIndexChanged, which
                        // loads record treenode_index because changenode is still true.
                        tabControl1.SelectedIndex = pageindex;
                       
                    }
                }
                else if (treeView1.SelectedNode.Name.Contains("组呼列表"))
                {
                    // Same three cases as for channels: new tab, tab already in front, or switch
                    // to the open tab.
                    treenode_index = treeView1.SelectedNode.Parent.Nodes.IndexOf(treeView1.SelectedNode);
                    if (!exist)
                    {
                        frmcallgroup.Name = "组呼列表" + (treenode_index + 1);
                        frmcallgroup.loadForm(dataApplication.listCallGroup[treenode_index], dataApplication.listContacter);
                        // 自动选中第一行. 
                        frmcallgroup.dgvCurrentRowTo0();
                        tabControl1.SelectedTab = Addform(frmcallgroup);
                    }

                    else if (tabControl1.SelectedIndex == pageindex)
                    {
                        changenode = false;
                        frmcallgroup.Name = "组呼列表" + (treenode_index + 1);
                        frmcallgroup.loadForm(dataApplication.listCallGroup[treenode_index], dataApplication.listContacter);
                        tabControl1.SelectedTab.Name = frmcallgroup.Name;
                        tabControl1.SelectedTab.Text = dataApplication.listCallGroup[treenode_index].CallGroupName;
                    }

                    else
                    {
                        tabControl1.SelectedIndex = pageindex;
                    }

                }
                else if (treeView1.SelectedNode.Name.Contains("扫描列表"))
                {
                    // Same three cases as for channels.
                    treenode_index = treeView1.SelectedNode.Parent.Nodes.IndexOf(treeView1.SelectedNode);
                    if (!exist)
                    {
                        frmscanlist.Name = "扫描列表" + (treenode_index + 1);
                        frmscanlist.loadForm(dataApplication.listScan[treenode_index], dataApplication.listChannel);
                        // 自动选中第一行. 
                        frmscanlist.dgvCurrentRowTo0();
                        tabControl1.SelectedTab = Addform(frmscanlist);
                    }

                    else if (tabControl1.SelectedIndex == pageindex)
                    {
                        changenode = false;
                        frmscanlist.Name = "扫描列表" + (treenode_index + 1);
                        frmscanlist.loadForm(dataApplication.listScan[treenode_index], dataApplication.listChannel);
                        tabControl1.SelectedTab.Name = frmscanlist.Name;
                        tabControl1.SelectedTab.Text = dataApplication.listScan[treenode_index].ScanlistName;
                    }

                    else
                    {
                        tabControl1.SelectedIndex = pageindex;
                    }
                 
                }

                else if (treeView1.SelectedNode.Name.Contains("区域"))
                {
                   
                    // Same three cases as for channels.
                    treenode_index = treeView1.SelectedNode.Parent.Nodes.IndexOf(treeView1.SelectedNode);
                    if (!exist)
                    {
                        frmzone.Name = "区域" + (treenode_index + 1);                  
                        frmzone.loadForm(dataApplication.listZone[treenode_index],dataApplication.listChannel);
                        // 自动选中第一行. 
                        frmzone.dgvCurrentRowTo0();
                        tabControl1.SelectedTab = Addform(frmzone);
                        
                    }

                    else if (tabControl1.SelectedIndex == pageindex)
                    {
                        changenode = false;
                        frmzone.Name = "区域" + (treenode_index + 1);
                        frmzone.loadForm(dataApplication.listZone[treenode_index], dataApplication.listChannel);
                        tabControl1.SelectedTab.Name = frmzone.Name;
                        tabControl1.SelectedTab.Text = dataApplication.listZone[treenode_index].Zone_name;
                    }
                    else
                    {
                        tabControl1.SelectedIndex = pageindex;
                       
                    }
                }    
                //显示按钮
                if (tabControl1.SelectedTab != null)
                {
                    // Same button rule as in tabControl1_SelectedIndexChanged. With no tab
                    // selected, every button is hidden.
                    if (tabControl1.SelectedTab.Name.Contains("信道") || tabControl1.SelectedTab.Name.Contains("扫描列表") || tabControl1.SelectedTab.Name.Contains("组呼列表") || tabControl1.SelectedTab.Name.Contains("区域"))
                    {
                        if (language == "English")
                        {
                            btn_close.Text = "Close";
                        }
                        else
                        {
                            btn_close.Text = "关闭";
                        }
                        btn_add.Visible = true;
                        btn_back.Visible = true;
                        btn_next.Visible = true;
                        btn_backest.Visible = true;
                        btn_nextest.Visible = true;
                        btn_delet.Visible = true;
                        btn_close.Visible = true;
                    }
                    else
                    {
                        if (language == "English")
                        {
                            btn_close.Text = "Close";
                        }
                        else
                        {
                            btn_close.Text = "关闭";
                        }
                        btn_close.Visible = true;
                        btn_add.Visible = false;
                        btn_back.Visible = false;
                        btn_next.Visible = false;
                        btn_backest.Visible = false;
                        btn_nextest.Visible = false;
                        btn_delet.Visible = false;
                    }
                   
                }
                else
                {
                    btn_close.Visible = false;
                    btn_add.Visible = false;
                    btn_back.Visible = false;
                    btn_next.Visible = false;
                    btn_backest.Visible = false;
                    btn_nextest.Visible = false;
                    btn_delet.Visible = false;
                }
                #endregion
                #endregion
            }       
        
        }

        /// <summary>
        /// Double-clicking the tab strip removes the selected page. The embedded form object stays
        /// referenced by its field, so opening the node again re-embeds the same instance through
        /// Addform.
        /// </summary>
        private void tabControl1_DoubleClick(object sender, EventArgs e)
        {
            tabControl1.TabPages.RemoveAt(tabControl1.SelectedIndex);
        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Adds a record to the category of the selected tab, within fixed caps: 4096 channels, 16
        /// scan lists, 32 call groups and 99 zones. At the cap a message is shown. A list already
        /// above its cap, for example 17 scan lists read from a file, fails the &lt;= test, and the
        /// click does nothing.
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
            
            if (tabControl1.SelectedTab.Name.Contains("信道") && dataApplication.listChannel.Count <= 4096)

            {
                if (dataApplication.listChannel.Count == 4096)
                {
                   if (language=="English")
                   {
                       MessageBox.Show("Maximum quantity reached");
                   }
                   else
                   {
                       MessageBox.Show("已达最大数量");
                   }
                }
                else
                {
                    // Counters restart at 1 so the search below finds the lowest free number.
                    CTnumber = 1;
                    CNnumber = 1;
                    addchannel();
                }
            }
      
            else if (tabControl1.SelectedTab.Name.Contains("扫描列表") && dataApplication.listScan.Count <= 16)
            {
                if(dataApplication.listScan.Count==16)
                {
                    if (language == "English")
                    {
                        MessageBox.Show("Maximum quantity reached");
                    }
                    else
                    {
                        MessageBox.Show("已达最大数量");
                    }
                }
                else
                {
                    STnumber = 1;
                    SNnumber = 1;
                    addscan();
                }
          
            }
            else if (tabControl1.SelectedTab.Name.Contains("组呼列表") &&  dataApplication.listCallGroup.Count <= 32)
            {
                if(dataApplication.listCallGroup.Count==32)
                {
                    if (language == "English")
                    {
                        MessageBox.Show("Maximum quantity reached");
                    }
                    else
                    {
                        MessageBox.Show("已达最大数量");
                    }
                }
                else
                {
                    GTnumber = 1;
                    GNnumber = 1;
                    addGroupCall();
                }
            }
            else if (tabControl1.SelectedTab.Name.Contains("区域") && dataApplication.listZone.Count <= 99)
			{
                if (dataApplication.listZone.Count == 99)
                {
                    if (language == "English")
                    {
                        MessageBox.Show("Maximum quantity reached");
                    }
                    else
                    {
                        MessageBox.Show("已达最大数量");
                    }
                }
                else
                {

                    ZTnumber = 1;
                    ZNnumber = 1;
                    addZone();
                }
            }
           
            
        }
        /// <summary>
        /// Appends a scan list, gives it the first free number and shows it in the open scan tab.
        /// Two searches run. The node key takes the lowest n with 扫描列表n not among the existing
        /// Names, and the display text takes the lowest n with 扫描列表n, or Scan n in English, not
        /// among the existing Texts. Example: texts Scan 1 and Scan 3 under keys 扫描列表1 and 扫描列表2
        /// give text Scan 2 and key 扫描列表3.
        /// </summary>
        private void addscan()
        {
            
            bool exist = false;
            bool flag = true;
            TreeNode temp = treeView1.Nodes[0];
            List<string> n1 = new List<string>();
            List<string> n2 = new List<string>();
            List<string> n4 = new List<string>();            
            foreach (TreeNode tmp1 in temp.Nodes)
            {
                if (tmp1.Name == "Scanlist")
                {
                    
                    for (int j = 0; j < tmp1.Nodes.Count; j++)
                    {
                        n1.Add(tmp1.Nodes[j].Name);
                        n2.Add(tmp1.Nodes[j].Text);
                    }
                    // Starting from 1, there are Count+1 candidates but only Count existing names,
                    // so a free number is found before the Count+1 bound stops the loop.
                    while (flag)
                    {
                        if (n1.Contains("扫描列表" + SNnumber))//判断当前列表在Nodes是否已存在
                        {
                            exist = true;
                        }
                        else
                        {
                            exist = false;
                        }
                        if (exist)
                        {
                            SNnumber++;
                            if (SNnumber > tmp1.Nodes.Count + 1)
                            {
                                flag = false;
                            }
                        }
                        else
                        {
                            NewNodename = "扫描列表" + SNnumber;
                            exist = false;
                            flag = false;
                        }
                    }
                    flag = true;
                    while (flag)
                    {

                        // Every non-English language uses the Chinese text pattern.
                        if (language != "English")
                        {


                            if (n2.Contains("扫描列表" + STnumber))//判断当前列表在Nodes是否已存在
                            {
                                exist = true;
                            }
                            else
                            {
                                exist = false;
                            }
                            if (exist)
                            {
                                STnumber++;
                                if (STnumber > tmp1.Nodes.Count + 1)
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                NewNodetext = "扫描列表" + STnumber;
                                flag = false;
                                exist = false;
                            }
                        }
                        else if (language == "English")
                        {
                            if (n2.Contains("Scan " + STnumber))//判断当前列表在Nodes是否已存在
                            {
                                exist = true;
                            }
                            else
                            {
                                exist = false;
                            }
                            if (exist)
                            {
                                STnumber++;
                                if (STnumber > tmp1.Nodes.Count + 1)
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                NewNodetext = "Scan " + STnumber;
                                flag = false;
                                exist = false;
                            }
                        }
                    }
                    // The record is appended, so its index is Count-1 and lines up with the tree
                    // node added last below.
                    dataApplication.listScan.Add(new DataScanlist());
                    dataApplication.listScan[dataApplication.listScan.Count - 1].ScanlistName = NewNodetext;
                    // The selected tab is repointed to the new record by key and text before the
                    // tree node is added.
                    frmscanlist.loadForm(dataApplication.listScan[dataApplication.listScan.Count - 1], dataApplication.listChannel);
                    frmscanlist.Name = NewNodename;
                    tabControl1.SelectedTab.Text = dataApplication.listScan[dataApplication.listScan.Count - 1].ScanlistName;
                    tabControl1.SelectedTab.Name = NewNodename;
                    TreeNode tmp3 = new TreeNode();
                    tmp3.Text = NewNodetext;
                    tmp3.Name = NewNodename;                       
                    tmp1.Nodes.Add(tmp3);
                }
            }
        }
        /// <summary>
        /// Same two searches as addscan, with 区域n keys and 区域n or Zone n texts. The new zone name
        /// is also appended to frmsys.cbb_startzone, which keeps combo position equal to zone
        /// index; remove_zonetabpage relies on that.
        /// </summary>
        private void addZone()
        {
            bool exist = false;
            bool flag = true;
            TreeNode temp = treeView1.Nodes[0];
            List<string> n1 = new List<string>();
            List<string> n2 = new List<string>();
            List<string> n4= new List<string>();
            foreach (TreeNode tmp1 in temp.Nodes)
            {
                if (tmp1.Name == "Zone")
                {
                    
                    for (int j = 0; j < tmp1.Nodes.Count; j++)
                    {
                        n1.Add(tmp1.Nodes[j].Name);
                        n2.Add(tmp1.Nodes[j].Text);
                     
                    }
                    while (flag)
                    {
                        if (n1.Contains("区域" + ZNnumber))//判断当前列表在Nodes是否已存在
                        {
                            exist = true;
                        }
                        else
                        {
                            exist = false;
                        }
                        if (exist)
                        {
                            ZNnumber++;
                            if (ZNnumber > tmp1.Nodes.Count + 1)
                            {
                                flag = false;
                            }
                        }
                        else
                        {
                            NewNodename = "区域" + ZNnumber;
                            exist = false;
                            flag = false;
                        }
                    }
                    flag = true;
                    while (flag)
                    {
                        if (language != "English")
                        {
                            if (n2.Contains("区域" + ZTnumber))//判断当前列表在Nodes是否已存在
                            {
                                exist = true;
                            }
                            else
                            {
                                exist = false;
                            }
                            if (exist)
                            {
                                ZTnumber++;
                                if (ZTnumber > tmp1.Nodes.Count + 1)
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                NewNodetext = "区域" + ZTnumber;
                                flag = false;
                            }
                        }
                        else if (language == "English")
                        {
                            if (n2.Contains("Zone " + ZTnumber))//判断当前列表在Nodes是否已存在
                            {
                                exist = true;
                            }
                            else
                            {
                                exist = false;
                            }
                            if (exist)
                            {
                                ZTnumber++;
                                if (ZTnumber > tmp1.Nodes.Count + 1)
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                NewNodetext = "Zone " + ZTnumber;
                                flag = false;
                                exist = false;
                            }
                        }
                       
                    }
                  
                    dataApplication.listZone.Add(new DataZone());                       
                    dataApplication.listZone[dataApplication.listZone.Count - 1].Zone_name = NewNodetext;
                    // Appended in the same order as listZone, so item k of the start-zone combo
                    // stays zone k.
                    frmsys.cbb_startzone.Items.Add(NewNodetext);
                    frmzone.loadForm(dataApplication.listZone[dataApplication.listZone.Count - 1], dataApplication.listChannel);
                    frmzone.Name = NewNodename;
                    tabControl1.SelectedTab.Text = dataApplication.listZone[dataApplication.listZone.Count -1].Zone_name;
                    tabControl1.SelectedTab.Name = NewNodename;
                    TreeNode tmp3 = new TreeNode();
                    tmp3.Name = NewNodename;
                    tmp3.Text = NewNodetext;
                    tmp1.Nodes.Add(tmp3);
                    Zpagei++;
                }
            }
        }

        /// <summary>
        /// Same as addscan, for call groups. Their 组呼 branch sits under the digital services node,
        /// root child 4, so the loop walks that node's children.
        /// </summary>
        private void addGroupCall()
        {
          
            bool exist = false;
            bool flag = true;
            TreeNode temp = treeView1.Nodes[0];
            List<string> n1 = new List<string>();
            List<string> n2 = new List<string>();
            List<string> n4 = new List<string>();
           
            foreach (TreeNode tmp1 in temp.Nodes[4].Nodes)
            {
                if (tmp1.Name == "组呼")
                {
                    
                    for (int j = 0; j < tmp1.Nodes.Count; j++)
                    {
                        n1.Add(tmp1.Nodes[j].Name);
                        n2.Add(tmp1.Nodes[j].Text);
                    }
                    while (flag)
                    {
                        if (n1.Contains(("组呼列表" + GNnumber)))//判断当前列表在Nodes是否已存在
                        {
                            exist = true;
                        }
                        else
                        {
                            exist = false;
                        }
                        if (exist)
                        {
                            GNnumber++;
                            if (GNnumber > tmp1.Nodes.Count + 1)
                            {
                                flag = false;
                            }
                        }
                        else
                        {
                            NewNodename = "组呼列表" + GNnumber;
                            exist = false;
                            flag = false;
                        }
                    }
                    flag = true;
                    while (flag)
                    {
                        if (language != "English")
                        {


                            if (n2.Contains("组呼列表" + GTnumber))//判断当前列表在Nodes是否已存在
                            {
                                exist = true;
                            }
                            else
                            {
                                exist = false;
                            }
                            if (exist)
                            {
                                GTnumber++;
                                if (GTnumber > tmp1.Nodes.Count + 1)
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                NewNodetext = "组呼列表" + GTnumber;
                                flag = false;
                                exist = false;
                            }
                        }
                        else if (language == "English")
                        {
                            if (n2.Contains("Rx Group List " + GTnumber))//判断当前列表在Nodes是否已存在
                            {
                                exist = true;
                            }
                            else
                            {
                                exist = false;
                            }
                            if (exist)
                            {
                                GTnumber++;
                                if (GTnumber > tmp1.Nodes.Count + 1)
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                NewNodetext = "Rx Group List " + GTnumber;
                                flag = false;
                                exist = false;
                            }
                        }
                    }
                    dataApplication.listCallGroup.Add(new DataCallGroup());
                    dataApplication.listCallGroup[dataApplication.listCallGroup.Count - 1].CallGroupName = NewNodetext;
                    frmcallgroup.loadForm(dataApplication.listCallGroup[dataApplication.listCallGroup.Count - 1], dataApplication.listContacter);
                    frmcallgroup.Name = NewNodename;
                    tabControl1.SelectedTab.Text = dataApplication.listCallGroup[dataApplication.listCallGroup.Count - 1].CallGroupName;
                    tabControl1.SelectedTab.Name = NewNodename;
                    TreeNode tmp3 = new TreeNode();
                  
                    tmp3.Text = NewNodetext;
                    tmp3.Name = NewNodename;
                    tmp1.Nodes.Add(tmp3);
                    Gpagei++;
                }
            }
        }
        /// <summary>
        /// Same searches as addscan, for channels, plus extra bookkeeping. Channel_Index is set to
        /// the new position, and the text goes into the prior-channel combo at item Count (channel
        /// i is item i+1). The channel joins the analog or digital list and jump combo according to
        /// the Channeltype the new DataChannelInfo starts with.
        /// </summary>
        private void addchannel()
        {
            bool exist = false;
            bool flag = true;
            TreeNode temp = treeView1.Nodes[0];
            List<string> n1 = new List<string>();
            List<string> n2 = new List<string>();
            List<string> n4 = new List<string>();
           
            foreach (TreeNode tmp1 in temp.Nodes)
            {
                if (tmp1.Name == "Channel")
                {
         
                    for (int j = 0; j < tmp1.Nodes.Count; j++)
                    {
                        n1.Add(tmp1.Nodes[j].Name);
                        n2.Add(tmp1.Nodes[j].Text);
                    }
                    while (flag)
                    {
                        if (n1.Contains("信道" + CNnumber))//判断当前列表在Nodes是否已存在
                        {
                            exist = true;
                        }
                        else
                        {
                            exist = false;
                        }
                        if (exist)
                        {
                            CNnumber++;
                            if (CNnumber > tmp1.Nodes.Count + 1)
                            {
                                flag = false;
                            }
                        }
                        else
                        {
                            NewNodename = "信道" + CNnumber;
                            exist = false;
                            flag = false;
                        }
                    }
                    flag = true;
                    while (flag)
                    {
                        if (language != "English")
                        {


                            if (n2.Contains("信道" + CTnumber))//判断当前列表在Nodes是否已存在
                            {
                                exist = true;
                            }
                            else
                            {
                                exist = false;
                            }
                            if (exist)
                            {
                                CTnumber++;
                                if (CTnumber > tmp1.Nodes.Count + 1)
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                NewNodetext = "信道" + CTnumber;
                                flag = false;
                                exist = false;
                            }
                        }
                        else if (language == "English")
                        {
                            if (n2.Contains("Channel " + CTnumber) )//判断当前列表在Nodes是否已存在
                            {
                                exist = true;
                            }
                            else
                            {
                                exist = false;
                            }
                            if (exist)
                            {
                                CTnumber++;
                                if (CTnumber > tmp1.Nodes.Count + 1)
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                NewNodetext = "Channel " + CTnumber;
                                flag = false;
                                exist = false;
                            }
                        }
                    }
                    dataApplication.listChannel.Add(new DataChannelInfo());
                    dataApplication.listChannel[dataApplication.listChannel.Count - 1].ChannelID = NewNodetext;
                    // Keeps the rule that Channel_Index equals the list position.
                    dataApplication.listChannel[dataApplication.listChannel.Count - 1].Channel_Index = dataApplication.listChannel.Count - 1;
                    // Appended after every existing channel, so the item number equals the new
                    // channel's index plus one.
                    frmscanlist.cbb_PriorChannel.Items.Add(NewNodetext);
                    if (dataApplication.listChannel[dataApplication.listChannel.Count - 1].Channeltype == 0)
                    {
                        FormMain.AnaChannelList.Add(dataApplication.listChannel[dataApplication.listChannel.Count - 1]);
                        frmanaalert.cbb_JumpChannel.Items.Add(NewNodetext);
                    }
                    else
                    {
                        FormMain.DigChannelList.Add(dataApplication.listChannel[dataApplication.listChannel.Count - 1]);
                        frmdigitalalert.cbb_JumpChannel.Items.Add(NewNodetext);
                    }
                    frmchannel.load_Form(dataApplication.listChannel[dataApplication.listChannel.Count - 1], dataApplication.listContacter);           
                    frmchannel.Name = NewNodename;
                    tabControl1.SelectedTab.Text = dataApplication.listChannel[dataApplication.listChannel.Count - 1].ChannelID;
                    tabControl1.SelectedTab.Name = NewNodename;
                    TreeNode tmp3 = new TreeNode();
                    tmp3.Name = NewNodename;
                    tmp3.Text = NewNodetext;
                    tmp1.Nodes.Add(tmp3);
                    Cpagei++;
                }
            }
        }


        /// <summary>
        /// Embeds a form in a new tab page. TopLevel must be false before a Form can be added as a
        /// child control, and Dock Fill with no border makes it fill the page. The page Name is
        /// copied from the form Name, the key every tab lookup uses, and its Text from the selected
        /// tree node, so treeView1.SelectedNode must be set. The caller selects the returned page.
        /// </summary>
        public TabPage Addform(Form frm)
        {
             frm.TopLevel = false;
             frm.Dock = DockStyle.Fill;
             frm.FormBorderStyle = FormBorderStyle.None;
             TabPage tabPage1 = new TabPage();
             tabPage1.Controls.Add(frm);
            tabPage1.Name=frm.Name;
           
            tabPage1.AutoScroll = true;
            tabPage1.Text = treeView1.SelectedNode.Text;
             tabControl1.TabPages.Add(tabPage1);
            frm.Show();
            return tabPage1;
        }

        /// <summary>
        /// Closes the selected tab, then hides the buttons when no tab remains selected. The
        /// embedded form stays referenced by its field.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            int i = tabControl1.SelectedIndex;
            if (tabControl1.SelectedTab != null)
            {
                // Setting Parent to null removes the page from tabControl1.TabPages.
                tabControl1.SelectedTab.Parent = null;
            }
            tabControl1_Selected(this, null);
        }

        /// <summary>
        /// Deletes the record shown in the selected list tab, keeping at least one record per
        /// category. formload and the first and last navigation index element 0, so an empty list
        /// would break them.
        /// </summary>
        private void btn_delet_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab.Name.Contains("信道"))
            {
                if (dataApplication.listChannel.Count == 1)
                {
                    if (language == "English")
                    {
                        MessageBox.Show("Minimum quantity reached");
                    }
                    else
                    {
                        MessageBox.Show("已达最少数量");
                    }
                }
                else
                    delchannel();
            }
            else if (tabControl1.SelectedTab.Name.Contains("扫描列表"))
            {
                if (dataApplication.listScan.Count == 1)
                {
                    if (language == "English")
                    {
                        MessageBox.Show("Minimum quantity reached");
                    }
                    else
                    {
                        MessageBox.Show("已达最少数量");
                    }
                }
                else
                    delscan();
            }
            else if (tabControl1.SelectedTab.Name.Contains("组呼列表"))
            {
                if (dataApplication.listCallGroup.Count == 1)
                {
                    if (language == "English")
                    {
                        MessageBox.Show("Minimum quantity reached");
                    }
                    else
                    {
                        MessageBox.Show("已达最少数量");
                    }
                }
                else
                    delcallgroup();
            }
            else if (tabControl1.SelectedTab.Name.Contains("区域"))
            {
                if (dataApplication.listZone.Count == 1)
                {
                    if (language == "English")
                    {
                        MessageBox.Show("Minimum quantity reached");
                    }
                    else
                    {
                        MessageBox.Show("已达最少数量");
                    }
                }
                else
                    delzone();
            }
        }

        /// <summary>
        /// Deletes the scan list whose node Text equals the tab Text, that is, the record's name.
        /// It then renumbers the remaining keys and points the tab at the record now at the same
        /// position, or at the last one. Example: deleting index 2 of three clamps the index to 1,
        /// and the tab key becomes 扫描列表2.
        /// </summary>
        private void delscan()
        {
          
            TreeNode temp = treeView1.Nodes[0];
            TreeNode node = treeView1.SelectedNode;
             int index;
             foreach (TreeNode tmp1 in temp.Nodes)
             {
                 if (tmp1.Name == "Scanlist")
                 {
                     if (tmp1.Nodes.Count > 1)
                     {
                         for (int k = 0; k < tmp1.Nodes.Count; k++)
                         {
                             // If no node text matches, node keeps treeView1.SelectedNode.
                             if (tmp1.Nodes[k].Text == tabControl1.SelectedTab.Text)
                             {
                                 node = tmp1.Nodes[k];
                                 break;
                             }

                         }
                         index = tmp1.Nodes.IndexOf(node);
                         // Data is removed first. remove_SCtabpage needs the index, drops the
                         // record and loads the neighbouring record into the form before the node
                         // disappears.
                         remove_SCtabpage(index);
                         tmp1.Nodes.Remove(node);
                         // Keys are rewritten as position plus one, the rule
                         // tabControl1_SelectedIndexChanged and the next and back buttons use to
                         // map keys to list indices.
                         for (int k = 0; k < tmp1.Nodes.Count; k++)
                         {
                             tmp1.Nodes[k].Name = "扫描列表" + (k + 1);
                         }
                     
                         if (index < tmp1.Nodes.Count)
                         {
                             frmscanlist.Name = tmp1.Nodes[index].Name;
                             tabControl1.SelectedTab.Name = tmp1.Nodes[index].Name;
                         }
                         else
                         {
                             index = tmp1.Nodes.Count - 1;
                             frmscanlist.Name = tmp1.Nodes[index].Name;
                            
                             tabControl1.SelectedTab.Name = tmp1.Nodes[index].Name;
                         }

                        
                         STnumber = 1;
                         SNnumber = 1;
                     }
                 }
             }
        }
        /// <summary>
        /// Removes the scan list at index from the data, and loads the scan list now at that index,
        /// or the last one, into frmscanlist. Every channel whose Scanlist is no longer in listScan
        /// is set to DataApplication.scanListNone. The test is by reference.
        /// </summary>
        private void remove_SCtabpage(int index)
        {
            int i = index;
            dataApplication.listScan.RemoveAt(i);
            foreach (DataChannelInfo list in dataApplication.listChannel)
            {
                if (!dataApplication.listScan.Contains(list.Scanlist))
                {
                    list.Scanlist = DataApplication.scanListNone;
                }
            }
            // Clamp: after deleting the last scan list, the new last one is shown.
            if (!(i < dataApplication.listScan.Count))
            {
                i = dataApplication.listScan.Count - 1;
            }
            frmscanlist.loadForm(dataApplication.listScan[i], dataApplication.listChannel);
            tabControl1.SelectedTab.Text = dataApplication.listScan[i].ScanlistName;
        
        }
        /// <summary>
        /// Same as delscan, for call groups under the 组呼 node. Channels that lose their group are
        /// reset in remove_CGtabpage.
        /// </summary>
        private void delcallgroup()
        {
         
            TreeNode temp = treeView1.Nodes[0];
            TreeNode node = treeView1.SelectedNode;
            int index;
            foreach (TreeNode tmp1 in temp.Nodes[4].Nodes)
            {
                if (tmp1.Name == "组呼")
                {
                    if (tmp1.Nodes.Count > 1)
                    {
                        for (int k = 0; k < tmp1.Nodes.Count; k++)
                        {
                            if (tmp1.Nodes[k].Text == tabControl1.SelectedTab.Text)
                            {
                                node = tmp1.Nodes[k];
                                break;
                            }
                           
                        }
                        index = tmp1.Nodes.IndexOf(node);
                        remove_CGtabpage(index);
                        tmp1.Nodes.Remove(node);
                        for (int k = 0; k < tmp1.Nodes.Count; k++)
                        {
                            tmp1.Nodes[k].Name = "组呼列表" + (k + 1);
                        }
                      
                        if (index < tmp1.Nodes.Count)
                        {
                            frmcallgroup.Name = tmp1.Nodes[index].Name;
                            tabControl1.SelectedTab.Name = tmp1.Nodes[index].Name;
                        }
                        else
                        {
                            index = tmp1.Nodes.Count - 1;
                            frmcallgroup.Name = tmp1.Nodes[index].Name;
                           
                            tabControl1.SelectedTab.Name = tmp1.Nodes[index].Name;
                        }
                     
                        Gpagei--;
                        GTnumber = 1;
                        GNnumber = 1;
                    }
                }
            }
        }
        /// <summary>
        /// Same as remove_SCtabpage, for call groups. Channels whose Callgrouplist is no longer in
        /// the list, by reference, get DataApplication.callGroupNone.
        /// </summary>
        private void remove_CGtabpage(int index)
        {
            int i = index;
            dataApplication.listCallGroup.RemoveAt(i);
            foreach (DataChannelInfo list in dataApplication.listChannel)
            {
                if (!dataApplication.listCallGroup.Contains(list.Callgrouplist))
                {
                    list.Callgrouplist = DataApplication.callGroupNone;
                }
            }
            if (!(i < dataApplication.listCallGroup.Count))
            {
                i = dataApplication.listCallGroup.Count - 1;
            }
            frmcallgroup.loadForm(dataApplication.listCallGroup[i], dataApplication.listContacter);
            tabControl1.SelectedTab.Text = dataApplication.listCallGroup[i].CallGroupName;
        }
        /// <summary>
        /// Same as delscan, for zones. This search has no break, so with duplicate texts the last
        /// matching node is taken.
        /// </summary>
        private void delzone()
        {
            
            TreeNode temp = treeView1.Nodes[0];
            TreeNode node = treeView1.SelectedNode;
            int index;
            foreach (TreeNode tmp1 in temp.Nodes)
            {
                if (tmp1.Name == "Zone")
                {
                    if (tmp1.Nodes.Count > 1)
                    {
                        for (int k = 0; k < tmp1.Nodes.Count; k++)
                        {
                            if (tmp1.Nodes[k].Text == tabControl1.SelectedTab.Text)
                            {
                                node = tmp1.Nodes[k];
                            }
                        }
                        index = tmp1.Nodes.IndexOf(node);
                        remove_zonetabpage(index);
                       
                        tmp1.Nodes.Remove(node);
                        for (int k = 0; k < tmp1.Nodes.Count; k++)
                        {
                            tmp1.Nodes[k].Name = "区域" + (k + 1);
                        }
                       
                        if (index < tmp1.Nodes.Count)
                        {
                            frmzone.Name = tmp1.Nodes[index].Name;
                            tabControl1.SelectedTab.Name = tmp1.Nodes[index].Name;
                        }
                        else
                        {
                            index = tmp1.Nodes.Count - 1;
                            frmzone.Name = tmp1.Nodes[index].Name;
                            tabControl1.SelectedTab.Name = tmp1.Nodes[index].Name;
                        }
                        Zpagei--;
                        ZTnumber = 1;
                        ZNnumber = 1;
                    }
                }
            }
        }
        /// <summary>
        /// Removes the zone from the data and from frmsys.cbb_startzone, whose item positions equal
        /// zone indices. Before the item is removed, the combo selection moves to item 0 if it was
        /// the deleted zone, or one place down if it came after it.
        /// </summary>
        private void remove_zonetabpage(int index)
        {
            int i = index;
            dataApplication.listZone.RemoveAt(i);
            if (!(i < dataApplication.listZone.Count))
            {
                i = dataApplication.listZone.Count - 1;
            }
            if (frmsys.cbb_startzone.SelectedIndex == index)
            {
                frmsys.cbb_startzone.SelectedIndex = 0;
            }
            else if (frmsys.cbb_startzone.SelectedIndex > index)
            {
                frmsys.cbb_startzone.SelectedIndex = frmsys.cbb_startzone.SelectedIndex - 1;
            }
            frmsys.cbb_startzone.Items.RemoveAt(index);
            frmzone.loadForm(dataApplication.listZone[i], dataApplication.listChannel);
            tabControl1.SelectedTab.Text = dataApplication.listZone[i].Zone_name;
        }
        /// <summary>
        /// Same shape as delscan, but only keys from the deleted position onward are rewritten,
        /// since earlier keys already equal position plus one. Example: deleting index 1 of 信道1 to
        /// 信道4 renames the last two nodes to 信道2 and 信道3.
        /// </summary>
        private void delchannel()
        {
          
            TreeNode temp = treeView1.Nodes[0];
            TreeNode node = treeView1.SelectedNode;
            int index;
            foreach (TreeNode tmp1 in temp.Nodes)
            {
                if (tmp1.Name == "Channel")
                {
                    if (tmp1.Nodes.Count > 1)
                    {
                        for (int k = 0; k < tmp1.Nodes.Count; k++)
                        {
                            if (tmp1.Nodes[k].Text == tabControl1.SelectedTab.Text)
                            {
                                node = tmp1.Nodes[k];
                                break;
                           }

                        }
                        index = tmp1.Nodes.IndexOf(node);
                        remove_cltabpage(index);
                        tmp1.Nodes.Remove(node);
                        for (int k = index; k < tmp1.Nodes.Count; k++)
                        {
                            tmp1.Nodes[k].Name = "信道" + (k + 1);
                        }
                        if (!(index < tmp1.Nodes.Count))
                        {
                            index = tmp1.Nodes.Count - 1;
                        }
                        frmchannel.Name = tmp1.Nodes[index].Name;
                        tabControl1.SelectedTab.Name = tmp1.Nodes[index].Name;
                        Cpagei--;
                        CTnumber = 1;
                        CNnumber = 1;
                    }
                }
            }
        }
        /// <summary>
        /// Removes channel index from everything that refers to it by position or by reference.
        /// That means its analog or digital list and jump combo, every zone and scan list member
        /// list, listChannel itself, the Channel_Index numbers, each scan list's Prior_Channel and
        /// the prior-channel combo. It then loads the channel now at that index, or the last one,
        /// into frmchannel.
        /// </summary>
        private void remove_cltabpage(int index)
        {
            int i=index;
            int j=0;

            // Membership in the analog list decides the type; otherwise the digital list is used.
            // Position j in the type list is jump combo item j+1, because item 0 is the
            // current-channel sentinel.
            if (FormMain.AnaChannelList.Contains(dataApplication.listChannel[i]))
            {
                j=FormMain.AnaChannelList.IndexOf(dataApplication.listChannel[i]);
                FormMain.AnaChannelList.Remove(dataApplication.listChannel[i]);
                if (frmanaalert.cbb_JumpChannel.SelectedIndex == j+1)
                {
                    frmanaalert.cbb_JumpChannel.SelectedIndex = 0;
                }
                frmanaalert.cbb_JumpChannel.Items.RemoveAt(j + 1);
            }
            else
            {
                j=FormMain.DigChannelList.IndexOf(dataApplication.listChannel[i]);
                FormMain.DigChannelList.Remove(dataApplication.listChannel[i]);
                if (frmdigitalalert.cbb_JumpChannel.SelectedIndex == j+1)
                {
                    frmdigitalalert.cbb_JumpChannel.SelectedIndex = 0;
                }
                frmdigitalalert.cbb_JumpChannel.Items.RemoveAt(j + 1);
            }
            // Removal is by reference, so it relies on the relinking done by
            // File_read_data_process.
            foreach (DataZone z in dataApplication.listZone) z.ChannelInZone.Remove(dataApplication.listChannel[i]);
            foreach (DataScanlist s in dataApplication.listScan) s.ChannelInScan.Remove(dataApplication.listChannel[i]);
            dataApplication.listChannel.RemoveAt(i);
            // Only channels from i on shift down, so only their indices are rewritten.
            for (int k = i; k < dataApplication.listChannel.Count; k++)
            {
                dataApplication.listChannel[k].Channel_Index = k;
            }
            // Prior_Channel 0 means none, and value v means channel v-1. Example: deleting index 2
            // (value 3) turns 3 into 0 and 5 into 4, and leaves 2 unchanged.
            foreach (DataScanlist s in dataApplication.listScan)//每个扫描列表的优先信道仍指向原信道，删除的信道改为无
                s.Prior_Channel = s.Prior_Channel == i + 1 ? 0 : s.Prior_Channel > i + 1 ? s.Prior_Channel - 1 : s.Prior_Channel;
            // Item i+1 is the deleted channel. The selection falls back to the sentinel before
            // that item is removed.
            if (frmscanlist.cbb_PriorChannel.SelectedIndex == i + 1)
            {
                frmscanlist.cbb_PriorChannel.SelectedIndex = 0;
            }
            frmscanlist.cbb_PriorChannel.Items.RemoveAt(i + 1);//其后的选项随之前移
            
            // Clamp: after deleting the last channel, the editor shows the new last one.
            if (!(i < dataApplication.listChannel.Count))
            {
                i = dataApplication.listChannel.Count - 1;
            }
            frmchannel.load_Form(dataApplication.listChannel[i], dataApplication.listContacter);
            tabControl1.SelectedTab.Text = dataApplication.listChannel[i].ChannelID;
        }
        /// <summary>
        /// Jumps the open list tab to the category's last record. Its key is prefix plus Count, the
        /// one-based position of the last element.
        /// </summary>
        private void btn_nextest_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab.Name.Contains("信道"))
            {
                frmchannel.load_Form(dataApplication.listChannel[dataApplication.listChannel.Count - 1], dataApplication.listContacter);
                frmchannel.Name = "信道" + dataApplication.listChannel.Count;
                tabControl1.SelectedTab.Name = frmchannel.Name;
                tabControl1.SelectedTab.Text = dataApplication.listChannel[dataApplication.listChannel.Count - 1].ChannelID;
            }
            else if (tabControl1.SelectedTab.Name.Contains("组呼列表"))
            {
                frmcallgroup.loadForm(dataApplication.listCallGroup[dataApplication.listCallGroup.Count - 1], dataApplication.listContacter);
                frmcallgroup.Name = "组呼列表" + dataApplication.listCallGroup.Count;
                tabControl1.SelectedTab.Name = frmcallgroup.Name;
                tabControl1.SelectedTab.Text = dataApplication.listCallGroup[dataApplication.listCallGroup.Count - 1].CallGroupName;
            }
            else if (tabControl1.SelectedTab.Name.Contains("区域"))
            {
                frmzone.loadForm(dataApplication.listZone[dataApplication.listZone.Count - 1], dataApplication.listChannel);
                frmzone.Name = "区域" + dataApplication.listZone.Count;
                tabControl1.SelectedTab.Name = frmzone.Name;
                tabControl1.SelectedTab.Text = dataApplication.listZone[dataApplication.listZone.Count - 1].Zone_name;
            }
            else if (tabControl1.SelectedTab.Name.Contains("扫描列表"))
            {
                frmscanlist.loadForm(dataApplication.listScan[dataApplication.listScan.Count - 1], dataApplication.listChannel);
                frmscanlist.Name = "扫描列表" + dataApplication.listScan.Count;
                tabControl1.SelectedTab.Name = frmscanlist.Name;
                tabControl1.SelectedTab.Text = dataApplication.listScan[dataApplication.listScan.Count - 1].ScanlistName;
            }

        }

        /// <summary>
        /// Jumps the open list tab to record 0, with key prefix plus 1.
        /// </summary>
        private void btn_backest_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab.Name.Contains("信道"))
            {
                frmchannel.load_Form(dataApplication.listChannel[0], dataApplication.listContacter);
                frmchannel.Name = "信道1";
                tabControl1.SelectedTab.Name = frmchannel.Name;
                tabControl1.SelectedTab.Text = dataApplication.listChannel[0].ChannelID;
            }
            else if (tabControl1.SelectedTab.Name.Contains("组呼列表"))
            {
                frmcallgroup.loadForm(dataApplication.listCallGroup[0], dataApplication.listContacter);
                frmcallgroup.Name = "组呼列表1";
                tabControl1.SelectedTab.Name = frmcallgroup.Name;
                tabControl1.SelectedTab.Text = dataApplication.listCallGroup[0].CallGroupName;
            }
            else if (tabControl1.SelectedTab.Name.Contains("区域"))
            {
                frmzone.loadForm(dataApplication.listZone[0], dataApplication.listChannel);
                frmzone.Name = "区域1";
                tabControl1.SelectedTab.Name = frmzone.Name;
                tabControl1.SelectedTab.Text = dataApplication.listZone[0].Zone_name;
            }
            else if (tabControl1.SelectedTab.Name.Contains("扫描列表"))
            {
                frmscanlist.loadForm(dataApplication.listScan[0], dataApplication.listChannel);
                frmscanlist.Name = "扫描列表1";
                tabControl1.SelectedTab.Name = frmscanlist.Name;
                tabControl1.SelectedTab.Text = dataApplication.listScan[0].ScanlistName;
            }

        }

        /// <summary>
        /// Moves the open list tab one record forward. The current position is the index of the
        /// tree node whose Name equals the tab Name; if none matches, current stays 0. Example: tab
        /// 信道3 gives current 2, loads listChannel[3] and renames the tab 信道4. At the last record
        /// only a message is shown.
        /// </summary>
        private void btn_next_Click(object sender, EventArgs e)
        {
            int i;
            int current = 0;
            if (tabControl1.SelectedTab.Name.Contains("信道"))
            {
                for (i = 0; i < treeView1.Nodes[0].Nodes[1].Nodes.Count; i++)
                {
                    if (treeView1.Nodes[0].Nodes[1].Nodes[i].Name == tabControl1.SelectedTab.Name)
                    {
                        current = i;
                    }
                }
                // Bound check against the data list, so a key that maps past the end never indexes
                // beyond it.
                if (!(current < dataApplication.listChannel.Count - 1))
                {
                    if (language=="English")
                    {
                        MessageBox.Show("It's the last one");
                    }
                    else
                    {
                        MessageBox.Show("已经是最后一个");
                    }
                    return;
                }
                frmchannel.load_Form(dataApplication.listChannel[current + 1], dataApplication.listContacter);
                frmchannel.Name = "信道" + (current + 2);
                tabControl1.SelectedTab.Name = frmchannel.Name;
                tabControl1.SelectedTab.Text = dataApplication.listChannel[current + 1].ChannelID;

            }
            else if (tabControl1.SelectedTab.Name.Contains("组呼列表"))
            {
                for (i = 0; i < treeView1.Nodes[0].Nodes[4].Nodes[2].Nodes.Count; i++)
                {
                    if (treeView1.Nodes[0].Nodes[4].Nodes[2].Nodes[i].Name == tabControl1.SelectedTab.Name)
                    {
                        current = i;
                    }
                }
                if (!(current < dataApplication.listCallGroup.Count - 1))
                {
                    if (language == "English")
                    {
                        MessageBox.Show("It's the last one");
                    }
                    else
                    {
                        MessageBox.Show("已经是最后一个");
                    }
                    return;
                }
                frmcallgroup.loadForm(dataApplication.listCallGroup[current + 1], dataApplication.listContacter);
                frmcallgroup.Name = "组呼列表" + (current + 2);
                tabControl1.SelectedTab.Name = frmcallgroup.Name;
                tabControl1.SelectedTab.Text = dataApplication.listCallGroup[current + 1].CallGroupName;

            }
            else if (tabControl1.SelectedTab.Name.Contains("区域"))
            {
                for (i = 0; i < treeView1.Nodes[0].Nodes[2].Nodes.Count; i++)
                {
                    if (treeView1.Nodes[0].Nodes[2].Nodes[i].Name == tabControl1.SelectedTab.Name)
                    {
                        current = i;
                    }
                }
                if (!(current < dataApplication.listZone.Count - 1))
                {
                    if (language == "English")
                    {
                        MessageBox.Show("It's the last one");
                    }
                    else
                    {
                        MessageBox.Show("已经是最后一个");
                    }
                    return;
                }
                frmzone.loadForm(dataApplication.listZone[current + 1], dataApplication.listChannel);
                frmzone.Name = "区域" + (current + 2);
                tabControl1.SelectedTab.Name = frmzone.Name;
                tabControl1.SelectedTab.Text = dataApplication.listZone[current + 1].Zone_name;
                btn_back.Enabled = true;
            }
            else if (tabControl1.SelectedTab.Name.Contains("扫描列表"))
            {
                for (i = 0; i < treeView1.Nodes[0].Nodes[5].Nodes.Count; i++)
                {
                    if (treeView1.Nodes[0].Nodes[5].Nodes[i].Name == tabControl1.SelectedTab.Name)
                    {
                        current = i;
                    }
                }
                if (!(current < dataApplication.listScan.Count - 1))
                {
                    if (language == "English")
                    {
                        MessageBox.Show("It's the last one");
                    }
                    else
                    {
                        MessageBox.Show("已经是最后一个");
                    }
                    return;
                }
                frmscanlist.loadForm(dataApplication.listScan[current + 1], dataApplication.listChannel);
                frmscanlist.Name = "扫描列表" + (current + 2);
                tabControl1.SelectedTab.Name = frmscanlist.Name;
                tabControl1.SelectedTab.Text = dataApplication.listScan[current + 1].ScanlistName;

            }
        }

        /// <summary>
        /// Mirror of btn_next: record current-1 is loaded, and the key becomes prefix plus current.
        /// Example: tab 区域2 gives current 1, which loads listZone[0] as 区域1. At position 0 only a
        /// message is shown.
        /// </summary>
        private void btn_back_Click(object sender, EventArgs e)
        {
            int i;
            int current = 0;
            if (tabControl1.SelectedTab.Name.Contains("信道"))
            {
                for (i = 0; i < treeView1.Nodes[0].Nodes[1].Nodes.Count; i++)
                {
                    if (treeView1.Nodes[0].Nodes[1].Nodes[i].Name == tabControl1.SelectedTab.Name)
                    {
                        current = i;
                    }
                }
                if (current < 1)
                {
                    current = 1;
                    if (language == "English")
                    {
                        MessageBox.Show("Is already the first");
                    }
                    else
                    {
                        MessageBox.Show("已经是第一个");
                    }
                    return;
                }
                frmchannel.load_Form(dataApplication.listChannel[current - 1], dataApplication.listContacter);
                frmchannel.Name = "信道" + (current);
                tabControl1.SelectedTab.Name = frmchannel.Name;
                tabControl1.SelectedTab.Text = dataApplication.listChannel[current - 1].ChannelID;

            }
            else if (tabControl1.SelectedTab.Name.Contains("组呼列表"))
            {
                for (i = 0; i < treeView1.Nodes[0].Nodes[4].Nodes[2].Nodes.Count; i++)
                {
                    if (treeView1.Nodes[0].Nodes[4].Nodes[2].Nodes[i].Name == tabControl1.SelectedTab.Name)
                    {
                        current = i;
                    }
                }
                if (current < 1)
                {
                    current = 1;
                    if (language == "English")
                    {
                        MessageBox.Show("Is already the first");
                    }
                    else
                    {
                        MessageBox.Show("已经是第一个");
                    }
                    return;
                }
                frmcallgroup.loadForm(dataApplication.listCallGroup[current - 1], dataApplication.listContacter);
                frmcallgroup.Name = "组呼列表" + (current);
                tabControl1.SelectedTab.Name = frmcallgroup.Name;
                tabControl1.SelectedTab.Text = dataApplication.listCallGroup[current - 1].CallGroupName;

            }
            else if (tabControl1.SelectedTab.Name.Contains("区域"))
            {
                for (i = 0; i < treeView1.Nodes[0].Nodes[2].Nodes.Count; i++)
                {
                    if (treeView1.Nodes[0].Nodes[2].Nodes[i].Name == tabControl1.SelectedTab.Name)
                    {
                        current = i;
                    }
                }
                if (current < 1)
                {
                    current = 1;
                    if (language == "English")
                    {
                        MessageBox.Show("Is already the first");
                    }
                    else
                    {
                        MessageBox.Show("已经是第一个");
                    }
                    return;
                }
                frmzone.loadForm(dataApplication.listZone[current - 1], dataApplication.listChannel);
                frmzone.Name = "区域" + (current);
                tabControl1.SelectedTab.Name = frmzone.Name;
                tabControl1.SelectedTab.Text = dataApplication.listZone[current - 1].Zone_name;
            }
            else if (tabControl1.SelectedTab.Name.Contains("扫描列表"))
            {
                for (i = 0; i < treeView1.Nodes[0].Nodes[5].Nodes.Count; i++)
                {
                    if (treeView1.Nodes[0].Nodes[5].Nodes[i].Name == tabControl1.SelectedTab.Name)
                    {
                        current = i;
                    }
                }
                if (current < 1)
                {
                    current = 1;
                    if (language == "English")
                    {
                        MessageBox.Show("Is already the first");
                    }
                    else
                    {
                        MessageBox.Show("已经是第一个");
                    }
                    return;
                }
                frmscanlist.loadForm(dataApplication.listScan[current - 1], dataApplication.listChannel);
                frmscanlist.Name = "扫描列表" + (current);
                tabControl1.SelectedTab.Name = frmscanlist.Name;
                tabControl1.SelectedTab.Text = dataApplication.listScan[current - 1].ScanlistName;
            }

            btn_next.Enabled = true;
            btn_nextest.Enabled = true;
        }

        private void splitContainer2_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void toolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
        /// <summary>
        /// Adds the tree node for one loaded channel during FormMain_Load. The key comes from the
        /// same free-number search as addchannel. The counters are not reset between calls and
        /// nodes are added in data order, so keys come out as 信道1, 信道2 and so on. The node shows
        /// the channel's ChannelID.
        /// </summary>
        private void read_channel(DataChannelInfo datachannel)
        {
            bool exist = false;
            bool flag = true;
            TreeNode temp = treeView1.Nodes[0];
            TreeNode tmp3 = new TreeNode();
            List<string> n1 = new List<string>();
            List<string> n2 = new List<string>();
            List<string> n4 = new List<string>();           

            foreach (TreeNode tmp1 in temp.Nodes)
            {
                if (tmp1.Name == "Channel")
                {
                    for (int j = 0; j < tmp1.Nodes.Count; j++)
                    {
                        n2.Add(tmp1.Nodes[j].Text);
                        n1.Add(tmp1.Nodes[j].Name);
                    }
                    // Example: with nodes 信道1 and 信道2 present and CNnumber at 2, the loop steps to
                    // 3 and picks 信道3.
                    while (flag)
                    {
                        if (n1.Contains("信道" + CNnumber))//判断当前列表在Nodes是否已存在
                        {
                            exist = true;
                        }
                        else
                        {
                            exist = false;
                        }
                        if (exist)
                        {
                            CNnumber++;
                            if (CNnumber > tmp1.Nodes.Count + 1)
                            {
                                flag = false;
                            }
                        }
                        else
                        {
                            NewNodename = "信道" + CNnumber;
                            exist = false;
                            flag = false;
                        }
                    }
                    flag = true;
                    while (flag)
                    {
                        if (language != "English")
                        {
                            if (n2.Contains("信道" + CTnumber))//判断当前列表在Nodes是否已存在
                            {
                                exist = true;
                            }
                            else
                            {
                                exist = false;
                            }
                            if (exist)
                            {
                                CTnumber++;
                                if (CTnumber > tmp1.Nodes.Count + 1)
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                NewNodetext = "信道" + CTnumber;
                                flag = false;
                                exist = false;
                            }
                        }
                        else if (language == "English")
                        {
                            if (n2.Contains("Channel " + CTnumber))//判断当前列表在Nodes是否已存在
                            {
                                exist = true;
                            }
                            else
                            {
                                exist = false;
                            }
                            if (exist)
                            {
                                CTnumber++;
                                if (CTnumber > tmp1.Nodes.Count + 1)
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                NewNodetext = "Channel " + CTnumber;
                                flag = false;
                                exist = false;
                            }
                        }
                    }
                    // Only the empty string is replaced, with the generated text such as Channel
                    // 4. Otherwise the node shows the stored ChannelID, even if it equals another
                    // node's text.
                    if (datachannel.ChannelID == "")
                    {
                        datachannel.ChannelID = NewNodetext;
                    }
                    tmp3.Name = NewNodename;
                    tmp3.Text = datachannel.ChannelID;
                    tmp1.Nodes.Add(tmp3);
                    Cpagei++;
                }
            }

            /*以上为判断读入的数据节点名和在treeview中列表名是否存在，若存在，则将读入的数据节点重命名为存在的数据节点最大后一位加一*/
        }
        /// <summary>
        /// Same as read_channel for zone index number. An empty Zone_name is filled with a
        /// generated 区域n or Zone n text.
        /// </summary>
        private void read_Zone(int number)
        {
            bool exist = false;
            bool flag = true;
            TreeNode temp = treeView1.Nodes[0];
            List<string> n1 = new List<string>();
            List<string> n2 = new List<string>();
            List<string> n4 = new List<string>();

            foreach (TreeNode tmp1 in temp.Nodes)
            {
                if (tmp1.Name == "Zone")
                {
                    for (int j = 0; j < tmp1.Nodes.Count; j++)
                    {
                        n1.Add(tmp1.Nodes[j].Name);

                        n2.Add(tmp1.Nodes[j].Text);
                       
                    }
                    while (flag)
                    {
                        if (n1.Contains("区域" + ZNnumber))//判断当前列表在Nodes是否已存在
                        {
                            exist = true;
                        }
                        else
                        {
                            exist = false;
                        }
                        if (exist)
                        {
                            ZNnumber++;
                            if (ZNnumber > tmp1.Nodes.Count + 1)
                            {
                                flag = false;
                            }
                        }
                        else
                        {
                            NewNodename = "区域" + ZNnumber;
                            exist = false;
                            flag = false;
                        }
                    }
                    flag = true;
                    while (flag)
                    {
                        if (language != "English")
                        {
                            if (n2.Contains("区域" + ZTnumber))//判断当前列表在Nodes是否已存在
                            {
                                exist = true;
                            }
                            else
                            {
                                exist = false;
                            }
                            if (exist)
                            {
                                ZTnumber++;
                                if (ZTnumber > tmp1.Nodes.Count + 1)
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                NewNodetext = "区域" + ZTnumber;
                                flag = false;
                                exist = false;
                            }
                        }
                        else if (language == "English")
                        {
                            if (n2.Contains("Zone " + ZTnumber))//判断当前列表在Nodes是否已存在
                            {
                                exist = true;
                            }
                            else
                            {
                                exist = false;
                            }
                            if (exist)
                            {
                                ZTnumber++;
                                if (ZTnumber > tmp1.Nodes.Count + 1)
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                NewNodetext = "Zone " + ZTnumber;
                                flag = false;
                                exist = false;
                            }
                        }
                    }
                    // The generated text is written into the data, so it is also what gets saved.
                    if (dataApplication.listZone[number].Zone_name == "")
                    {
                        dataApplication.listZone[number].Zone_name = NewNodetext;
                    }
                    TreeNode tmp3 = new TreeNode();
                    tmp3.Name = NewNodename;
                    tmp3.Text = dataApplication.listZone[number].Zone_name;
                    tmp1.Nodes.Add(tmp3);
                    Zpagei++;
                }
            }
            /*以上为判断读入的数据节点名和在treeview中列表名是否存在，若存在，则将读入的数据节点重命名为存在的数据节点最大后一位加一*/
        }
        /// <summary>
        /// Same as read_channel for scan list index number. An empty ScanlistName gets a generated
        /// 扫描列表n or Scan n text.
        /// </summary>
        private void read_scan(int number)
        {
            bool exist = false;
            bool flag = true;
            TreeNode temp = treeView1.Nodes[0];
            List<string> n1 = new List<string>();
            List<string> n2 = new List<string>();
            List<string> n4 = new List<string>();

            foreach (TreeNode tmp1 in temp.Nodes)
            {
                if (tmp1.Name == "Scanlist")
                {
                    for (int j = 0; j < tmp1.Nodes.Count; j++)
                    {
                        n2.Add(tmp1.Nodes[j].Text);
                        n1.Add(tmp1.Nodes[j].Name);
                    }
                    while (flag)
                    {
                        if (n1.Contains("扫描列表" + SNnumber))//判断当前列表在Nodes是否已存在
                        {
                            exist = true;
                        }
                        else
                        {
                            exist = false;
                        }
                        if (exist)
                        {
                            SNnumber++;
                            if (SNnumber > tmp1.Nodes.Count + 1)
                            {
                                flag = false;
                            }
                        }
                        else
                        {
                            NewNodename = "扫描列表" + SNnumber;
                            exist = false;
                            flag = false;
                        }
                    }
                    flag = true;
                    while (flag)
                    {
                        if (language != "English")
                        {
                            if (n2.Contains("扫描列表" + STnumber))//判断当前列表在Nodes是否已存在
                            {
                                exist = true;
                            }
                            else
                            {
                                exist = false;
                            }
                            if (exist)
                            {
                                STnumber++;
                                if (STnumber > tmp1.Nodes.Count + 1)
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                NewNodetext = "扫描列表" + STnumber;
                                flag = false;
                                exist = false;
                            }
                        }
                        else if (language == "English")
                        {
                            if (n2.Contains("Scan " + STnumber))//判断当前列表在Nodes是否已存在
                            {
                                exist = true;
                            }
                            else
                            {
                                exist = false;
                            }
                            if (exist)
                            {
                                STnumber++;
                                if (STnumber > tmp1.Nodes.Count + 1)
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                NewNodetext = "Scan " + STnumber;
                                flag = false;
                                exist = false;
                            }
                        }
                    }
                    if (dataApplication.listScan[number].ScanlistName == "")
                    {
                        dataApplication.listScan[number].ScanlistName = NewNodetext;
                    }
                    TreeNode tmp3 = new TreeNode();
                    tmp3.Name = NewNodename;
                    tmp3.Text = dataApplication.listScan[number].ScanlistName;
                    tmp1.Nodes.Add(tmp3);
                }
            }
            /*以上为判断读入的数据节点名和在treeview中列表名是否存在，若存在，则将读入的数据节点重命名为存在的数据节点最大后一位加一*/
        }
        /// <summary>
        /// Same as read_channel for call group index number, under the 组呼 node below root child 4.
        /// An empty CallGroupName gets a generated 组呼列表n or Rx Group List n text.
        /// </summary>
        private void read_GroupCall(int number)
        {
            bool exist = false;
            bool flag = true;
            TreeNode temp = treeView1.Nodes[0];
            List<string> n1 = new List<string>();
            List<string> n2 = new List<string>();
            List<string> n4 = new List<string>();

            foreach (TreeNode tmp1 in temp.Nodes[4].Nodes)
            {
                if (tmp1.Name == "组呼")
                {
                    for (int j = 0; j < tmp1.Nodes.Count; j++)
                    {
                        n2.Add(tmp1.Nodes[j].Text);
                        n1.Add(tmp1.Nodes[j].Name);
                    }
                    while (flag)
                    {
                        if (n1.Contains(("组呼列表" + GNnumber)))//判断当前列表在Nodes是否已存在
                        {
                            exist = true;
                        }
                        else
                        {
                            exist = false;
                        }
                        if (exist)
                        {
                            GNnumber++;
                            if (GNnumber > tmp1.Nodes.Count + 1)
                            {
                                flag = false;
                            }
                        }
                        else
                        {
                            NewNodename = "组呼列表" + GNnumber;
                            exist = false;
                            flag = false;
                        }
                    }
                    flag = true;
                    while (flag)
                    {
                        if (language != "English")
                        {


                            if (n2.Contains("组呼列表" + GTnumber))//判断当前列表在Nodes是否已存在
                            {
                                exist = true;
                            }
                            else
                            {
                                exist = false;
                            }
                            if (exist)
                            {
                                GTnumber++;
                                if (GTnumber > tmp1.Nodes.Count + 1)
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                NewNodetext = "组呼列表" + GTnumber;
                                flag = false;
                                exist = false;
                            }
                        }
                        else if (language == "English")
                        {
                            if (n2.Contains("Rx Group List " + GTnumber))//判断当前列表在Nodes是否已存在
                            {
                                exist = true;
                            }
                            else
                            {
                                exist = false;
                            }
                            if (exist)
                            {
                                GTnumber++;
                                if (GTnumber > tmp1.Nodes.Count + 1)
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                NewNodetext = "Rx Group List " + GTnumber;
                                flag = false;
                                exist = false;
                            }
                        }
                    }
                    if (dataApplication.listCallGroup[number].CallGroupName == "")
                    {
                        dataApplication.listCallGroup[number].CallGroupName = NewNodetext;
                    }
                    TreeNode tmp3 = new TreeNode();
                    tmp3.Name = NewNodename;
                    tmp3.Text = dataApplication.listCallGroup[number].CallGroupName;
                    tmp1.Nodes.Add(tmp3);
                    Gpagei++;
                }
            }
            /*以上为判断读入的数据节点名和在treeview中列表名是否存在，若存在，则将读入的数据节点重命名为存在的数据节点最大后一位加一*/
        }
        /// <summary>
        /// Builds the fixed tree in the given language. Node Names are fixed keys independent of
        /// language, and every lookup in this class matches on them; only Text is localized. Root
        /// children come out as 对讲机信息, Channel, Zone, 基本设置, DPMR, Scanlist, 报警系统. So indices 1, 2,
        /// 4 and 5 used elsewhere mean channels, zones, digital services and scan lists, and the 组呼
        /// branch is child 2 of index 4.
        /// </summary>
        private void productTreeView(string ln)
        {   
            TreeNode tn1 = new TreeNode();
            tn1.Name = "CPS";
            TreeNode tn10 = new TreeNode();
            tn10.Name = "对讲机信息";
            TreeNode tn11 = new TreeNode();
            tn11.Name = "Channel";
            TreeNode tn12 = new TreeNode();
            tn12.Name = "Zone";
            TreeNode tn13 = new TreeNode();
            tn13.Name = "基本设置";
            TreeNode tn14 = new TreeNode();
            tn14.Name = "Scanlist";
            TreeNode tn15 = new TreeNode();
            tn15.Name = "报警系统";
            TreeNode tn16 = new TreeNode();
            tn16.Name = "DPMR";
            TreeNode tn121 = new TreeNode();
            tn121.Name = "信道1";
            TreeNode tn131 = new TreeNode();
            tn131.Name = "区域1";
            TreeNode tn132 = new TreeNode();
            tn132.Name = "设置";
            TreeNode tn133 = new TreeNode();
            tn133.Name = "提示";
            TreeNode tn134 = new TreeNode();
            tn134.Name = "按键";
            TreeNode tn141 = new TreeNode();
            tn141.Name = "扫描列表1";
            TreeNode tn151 = new TreeNode();
            tn151.Name = "数字紧急报警";
            TreeNode tn152 = new TreeNode();
            tn152.Name = "模拟紧急报警";
            TreeNode tn161 = new TreeNode();
            tn161.Name = "DPMR设置";
            TreeNode tn162 = new TreeNode();
            tn162.Name = "数字联系人";
            TreeNode tn163 = new TreeNode();
            tn163.Name = "组呼";
            TreeNode tn164 = new TreeNode();
            tn164.Name = "快捷文本";
            TreeNode tn1631 = new TreeNode();
            tn1631.Name = "组呼列表1";
            // Every language except English gets the Chinese texts, so Traditional Chinese shows
            // these Simplified labels.
            if (ln != "English")
            {
                tn1.Text = "CPS";
                tn10.Text = "对讲机信息";
                tn11.Text = "信道";
                tn12.Text = "区域";
                tn13.Text = "基本设置";
                tn14.Text = "扫描列表";
                tn15.Text = "报警系统";
                tn16.Text = "数字服务";
                tn121.Text = "信道1";
                tn131.Text = "区域1";
                tn132.Text = "设置";
                tn133.Text = "提示";
                tn134.Text = "按键";
                tn141.Text = "扫描列表1";
                tn151.Text = "数字紧急报警";
                tn152.Text = "模拟紧急报警";
                tn161.Text = "数字设置";
                tn162.Text = "数字联系人";
                tn163.Text = "组呼";
                tn164.Text = "快捷文本";
                tn1631.Text = "组呼列表1";
            }
            else if (ln == "English")
            {
                tn1.Text = "CPS";
                tn10.Text = "Radio Information";
                tn11.Text = "Channel";
                tn12.Text = "Zone";
                tn13.Text = "General Configuration";
                tn14.Text = "Scan";
                tn15.Text = "Emergency";
                tn16.Text = "Digital Services";
                tn121.Text = "Channel 1";
                tn131.Text = "Zone 1";
                tn132.Text = "Setting";
                tn133.Text = "Indication";
                tn134.Text = "Buttons";
                tn141.Text = "Scan 1";
                tn151.Text = "Digital Emergency";
                tn152.Text = "Analog Emergency";
                tn161.Text = "Digital Setting";
                tn162.Text = "Contact";
                tn163.Text = "Rx Group List";
                tn164.Text = "Quick Text";
                tn1631.Text = "Rx Group List 1";
            }
            // The Channel, Zone, Scanlist and 组呼 nodes are added with no children. FormMain_Load
            // adds one child per record through the read_ methods.
            this.treeView1.Nodes.Add(tn1);
            treeView1.Nodes[0].Nodes.Add(tn10);
            treeView1.Nodes[0].Nodes.Add(tn11);
            treeView1.Nodes[0].Nodes.Add(tn12);
            treeView1.Nodes[0].Nodes.Add(tn13);
            // tn16 is added before tn14, which puts digital services at index 4 and scan lists at
            // index 5.
            treeView1.Nodes[0].Nodes.Add(tn16);
            treeView1.Nodes[0].Nodes.Add(tn14);
            treeView1.Nodes[0].Nodes.Add(tn15);
            treeView1.Nodes[0].Nodes[3].Nodes.Add(tn132);
            treeView1.Nodes[0].Nodes[3].Nodes.Add(tn133);
            treeView1.Nodes[0].Nodes[3].Nodes.Add(tn134);
            treeView1.Nodes[0].Nodes[4].Nodes.Add(tn161);
            treeView1.Nodes[0].Nodes[4].Nodes.Add(tn162);
            treeView1.Nodes[0].Nodes[4].Nodes.Add(tn163);
            treeView1.Nodes[0].Nodes[4].Nodes.Add(tn164);
            // Added by key and text, so its Name is 数字加密 in every language, matching
            // frmencry.Name.
            treeView1.Nodes[0].Nodes[4].Nodes.Add("数字加密", ln == "English" ? "Digital Encryption" : "数字加密");
            treeView1.Nodes[0].Nodes[6].Nodes.Add(tn151);
            treeView1.Nodes[0].Nodes[6].Nodes.Add(tn152);
        }
        /// <summary>
        /// Creates the embedded editor forms from the current dataApplication, disposing the
        /// previous set first. A non-null frmlinker stands for the whole set because all of them
        /// are created together here. The four list editors start on element 0 of their lists, so
        /// each list needs at least one entry. Each form's Name is the key that its tab page and
        /// tree node share.
        /// </summary>
        private void formload()
        {
            if (frmlinker != null)
            {
                frmlinker.Dispose();
                frmchannel.Dispose();
                frmzone.Dispose();
                frmscanlist.Dispose();
                frmcallgroup.Dispose();
                frmradio.Dispose();
                frmsys.Dispose();
                frmbeep.Dispose();
                frmkey.Dispose();
                frmdigitalalert.Dispose();
                frmanaalert.Dispose();
                frmdpmp.Dispose();
                frmquicktext.Dispose();
                frmencry.Dispose();
            }
            frmlinker = new FormConnect(dataApplication.listContacter);
            frmlinker.Name = "数字联系人";
            frmchannel = new FormChannel(dataApplication.listChannel[0], dataApplication,freqrange);
            frmchannel.Name = "信道1";
            frmchannel.TopLevel = false;
            frmchannel.Dock = DockStyle.Fill;
            frmchannel.FormBorderStyle = FormBorderStyle.None;
            frmzone = new FormZone(dataApplication.listZone[0], dataApplication.listChannel);
            frmzone.Name = "区域1";
            frmzone.TopLevel = false;
            frmzone.Dock = DockStyle.Fill;
            frmzone.FormBorderStyle = FormBorderStyle.None;
            frmscanlist = new FormScanlist(dataApplication, dataApplication.listScan[0],dataApplication.listChannel);
            frmscanlist.Name = "扫描列表1";
            frmscanlist.TopLevel = false;
            frmscanlist.Dock = DockStyle.Fill;
            frmscanlist.FormBorderStyle = FormBorderStyle.None;
            frmcallgroup = new FormCallGroup(dataApplication.listCallGroup[0], dataApplication.listContacter);
            frmcallgroup.Name = "组呼列表1";
            frmcallgroup.TopLevel = false;
            frmcallgroup.Dock = DockStyle.Fill;
            frmcallgroup.FormBorderStyle = FormBorderStyle.None;
            frmradio = new FormRadioInformation(dataApplication);
            frmradio.Name = "对讲机信息";
            frmsys = new FormSystemInfo(dataApplication);
            frmsys.Name = "设置";
            frmbeep = new FormBeep(dataApplication);
            frmbeep.Name = "提示";
            frmkey = new Formkey(dataApplication);
            frmkey.Name = "按键";
            frmdigitalalert = new FormDigitalAlert(dataApplication);
            frmdigitalalert.Name = "数字紧急报警";
            frmanaalert = new FormAnaAlert(dataApplication);
            frmanaalert.Name = "模拟紧急报警";
            frmdpmp = new FormDPMR(dataApplication);
            frmdpmp.Name = "DPMR设置";
            frmquicktext = new FormQuickText(dataApplication);
            frmquicktext.Name = "快捷文本";
            frmencry = new FormDigitalEncryption(dataApplication);
            frmencry.Name = "数字加密";
        }
        private void label_Date_Click(object sender, EventArgs e)
        {

        }

        private void tabControl1_Leave(object sender, EventArgs e)
        {
        }

        private void tabPage1_SizeChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Renames the tree node whose key matches the selected tab, and copies the new text to the
        /// tab. It searches the children of each root category and, one level deeper, the call
        /// group nodes under 组呼. The text is rejected with prom.prompt[7] when any node in the same
        /// branch already shows it. Returns true when no node matches.
        /// </summary>
        public bool changetext(string channelid)
        {
            int i = 0;
            List<string> n1 = new List<string>();
            foreach (TreeNode tmp1 in treeView1.Nodes[0].Nodes)
            {
                foreach (TreeNode tmp2 in tmp1.Nodes)
                {
                    if (tmp2.Name == tabControl1.SelectedTab.Name)
                    {
                        i = 0;
                        for (; i < tmp1.Nodes.Count; i++)
                        {
                            n1.Add(tmp1.Nodes[i].Text);
                        }
                        // n1 holds every sibling text, including the renamed node's current text,
                        // so renaming to the same text is also rejected.
                        if (n1.Contains(channelid))
                        {
                            MessageBox.Show(prom.prompt[7]);
                            return false;
                        }
                        tmp2.Text = channelid;
                        tabControl1.SelectedTab.Text = channelid;
                        return true;
                    }
                    else if (tmp2.Nodes != null)
                    {
                        // The second level covers branches nested one step deeper, such as the
                        // call group nodes under 组呼 in digital services.
                        foreach (TreeNode tmp3 in tmp2.Nodes)
                            if (tmp3.Name == tabControl1.SelectedTab.Name)
                            {
                                i = 0;
                                for (; i < tmp2.Nodes.Count; i++)
                                {
                                    n1.Add(tmp2.Nodes[i].Text);
                                }
                                if (n1.Contains(channelid))
                                {
                                    MessageBox.Show(prom.prompt[7]);
                                    return false;
                                }
                                tmp3.Text = channelid;
                                tabControl1.SelectedTab.Text = channelid;
                                return true;
                            }
                    }
                }
            }
            return true;
        }

        private void tabControl1_ControlRemoved(object sender, ControlEventArgs e)
        {
        }

        /// <summary>
        /// Hides every navigation and close button when no tab is selected and leaves other cases
        /// to the other handlers. It is also called directly with e null after tabs are cleared or
        /// closed.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            if (tabControl1.SelectedTab == null)
            {
                btn_close.Visible = false;
                btn_add.Visible=false;
                btn_back.Visible=false;
                btn_next.Visible=false;
                btn_backest.Visible = false;
                btn_nextest.Visible = false;
                btn_delet.Visible=false;
            }
        }

        /// <summary>
        /// Clicking the form background moves focus to label1, so the editor control that had focus
        /// loses it.
        /// </summary>
        private void FormMain_Click(object sender, EventArgs e)
        {
            this.ActiveControl = label1;
        }
    }
}

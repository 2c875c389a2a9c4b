/*
 * Edits three alert settings held in the shared appdata.dataAnalert through three drop-down lists.
 * The constructor first fills the jump-channel list, then loadData clamps out-of-range stored
 * values to 0 and copies them into bufForDat, and bingDingTheControls binds each list's
 * SelectedIndex to that buffer. Each list's SelectedIndexChanged handler writes the new index
 * straight back into appdata.dataAnalert unless Initflg is true. The channel list must be filled
 * before loadData runs, because its range check reads the item count.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CPS;
using CPS.Data;
using System.Threading;

namespace CPS
{
    public partial class FormAnaAlert : Form
    {

        
        public FormAnaAlert(DataApplication data)
        {
            InitializeComponent();
            appdata = data;
            language = FormMain.GetLang();
            
            cbb_JumpChannel.Items.Clear();
           
            // Whichever text is used, index 0 is the current-channel entry, so a stored
            // Jumpchannel of 0 means the current channel.
            if (language != "English")
            {
                cbb_JumpChannel.Items.Add("当前信道");
            }
            else if (language == "English")
            {
                cbb_JumpChannel.Items.Add("Current channel");
            }
            // Only channels with Channeltype 0 are listed, so a stored index counts positions in
            // this list, not in listChannel.
            for (int i = 0; i < appdata.listChannel.Count; i++)
            {
                if (appdata.listChannel[i].Channeltype == 0)
                    cbb_JumpChannel.Items.Add(appdata.listChannel[i].ChannelID);
            }
            // Clamping runs before binding so the bound buffer never holds an index the lists
            // cannot show.
            loadData(appdata);
            bingDingTheControls();
            // Only ComboBoxes placed directly on the form get the handler; controls nested inside
            // containers are not visited.
            foreach (Control li in this.Controls)//控件文本与项相等时，选中index
            {
                if (li is ComboBox)
                {
                    li.Validated += new EventHandler(Text_equal_selectindex);
                }
            }
        }
        /// <summary>
        /// If the text matches no item, the selection is left unchanged.
        /// </summary>
        private void Text_equal_selectindex(object sender, EventArgs e)
        {
            ComboBox cbb = (ComboBox)sender;
            if (cbb.Items.Contains(cbb.Text))
                cbb.SelectedIndex = cbb.Items.IndexOf(cbb.Text);
        }
        private void FormAnaAlert_Load(object sender, EventArgs e)
        {

        }
        //数据装载






        /// <summary>
        /// 依需求装载数据
        /// </summary>
        /// <param name="data"></param>
        public void loadData(DataApplication data)//装入数据
        {
            appdata = data;
       
                // The valid range is 0 to 3, matching the four alert-type items; negative values
                // are not caught here.
                if (appdata.dataAnalert.Alerttype > 3)
                {
                    appdata.dataAnalert.Alerttype = 0;
                }
            bufForDat.Alerttype = appdata.dataAnalert.Alerttype;

                // The mode list has 256 items, so 255 is kept while 300 becomes 0.
                if (appdata.dataAnalert.Alerthold > 255)
                {
                    appdata.dataAnalert.Alerthold = 0;
                }
            bufForDat.Alerthold = appdata.dataAnalert.Alerthold;

                // With three channels of type 0 the list holds four items, so a stored value of 4
                // is reset to 0.
                if (appdata.dataAnalert.Jumpchannel > cbb_JumpChannel.Items.Count - 1)
                {
                    appdata.dataAnalert.Jumpchannel = 0;
                }
            bufForDat.Jumpchannel = appdata.dataAnalert.Jumpchannel;
        }
        /// <summary>
        /// Setting SelectedIndex raises the change handlers, which copy each index back into
        /// appdata.dataAnalert when Initflg is false.
        /// </summary>
        public void loadData1()
        {
            cbb_Alert_type.SelectedIndex = bufForDat.Alerttype;
            cbb_JumpChannel.SelectedIndex = bufForDat.Jumpchannel;
            cbb_mode.SelectedIndex = bufForDat.Alerthold;
        }
        /// <summary>
        /// 将控件绑定到数据实体
        /// </summary>
        private void bingDingTheControls()
        {
            // OnPropertyChanged pushes each new selection into bufForDat immediately rather than
            // waiting for validation.
            cbb_Alert_type.DataBindings.Add("SelectedIndex", bufForDat, "Alerttype", false, DataSourceUpdateMode.OnPropertyChanged);
            cbb_mode.DataBindings.Add("SelectedIndex", bufForDat, "Alerthold", false, DataSourceUpdateMode.OnPropertyChanged);
            cbb_JumpChannel.DataBindings.Add("SelectedIndex", bufForDat, "Jumpchannel", false, DataSourceUpdateMode.OnPropertyChanged);
        }
        private DatAnaAlert bufForDat = new DatAnaAlert();
        private Boolean Initflg = false;
        public String language = null;
          /// <summary>
        ///报警模式：本地、禁止遥毙、确认、确认不回复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbb_Alert_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Initflg == true)
                return;
            appdata.dataAnalert.Alerttype = cbb_Alert_type.SelectedIndex;
        }
        private void cbb_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Initflg == true)
                return;
            appdata.dataAnalert.Alerthold = cbb_mode.SelectedIndex;
        }
        /// <summary>
        /// 跳转信道
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbb_JumpChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Initflg == true)
                return;
            appdata.dataAnalert.Jumpchannel = cbb_JumpChannel.SelectedIndex;
        }
        /// <summary>
        /// Static, so every instance shares one object, and each constructor or loadData call
        /// replaces it.
        /// </summary>
        public static DataApplication appdata = null;

        private void FormAnaAlert_Resize(object sender, EventArgs e)
        {
        }
        //写上方法实现使用不同语言的漫游
        public void changelanguage(string language)
        {
            // Any name other than the two Chinese ones falls through to en-US; the culture is set
            // on the current thread only.
            if (language == "Simplified Chinese")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CN");
            }
            else if (language == "Traditional Chinese")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-Hant");
            }
            else
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            }
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormAnaAlert));
            // Resources are reapplied by each control's Name, so only top-level controls whose
            // names match resource keys change.
            foreach (Control menu in this.Controls)
            {
                resources.ApplyResources(menu, menu.Name);
            }
        }
    }
}

/*
 * Edits the digital emergency settings in DataApplication.dataDigitalalert, where each value is
 * the selected index of its combo box. The constructor fills labels and items for the current
 * language and builds the jump channel list. It then calls loadData to reset stored values that
 * have no item to 0, and loadData1 to show them under Initflg. After that,
 * cbb_SelectedIndexChanged writes each user change straight back into the data.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    /// <summary>
    /// 数字紧急报警（模拟紧急报警FormAnaAlert的数字版）：下拉框序号即保存值
    /// </summary>
    public partial class FormDigitalAlert : Form
    {
        public FormDigitalAlert(DataApplication data)
        {
            InitializeComponent();
            appdata = data;
            language = FormMain.GetLang();
            bool en = language == "English";
            string[] labels = en ? new string[] { "Alarm Type", "Alarm Mode", "Jump Channel", "Alarm Times", "Hot Mic Duration (s)", "RX Duration (s)" }
                : new string[] { "报警类型", "报警模式", "跳转信道", "紧急报警次数", "热麦持续时间(秒)", "接收持续时间(秒)" };
            for (int i = 0; i < labels.Length; i++)
            {
                labs[i].Text = labels[i];
            }
            this.Text = en ? "Digital Emergency" : "数字紧急报警";
            cbb_Alert_type.Items.AddRange(en ? new object[] { "Off", "Local Alarm", "Remote Alarm", "Local and Remote Alarm" }
                : new object[] { "关闭", "本地报警", "远端报警", "本地和远端报警" });
            cbb_mode.Items.AddRange(en ? new object[] { "Regular", "Silent", "Silent with Voice" } : new object[] { "普通", "静默", "静默带语音" });
            // There are 256 items, 0 to 255, so an index equals the number shown, and loadData's
            // bound of 255 matches this.
            object[] numbers = Enumerable.Range(0, 256).Select(i => (object)i.ToString()).ToArray();
            cbb_Alert_times.Items.AddRange(numbers);
            cbb_Hot_mic.Items.AddRange(numbers);
            cbb_Rx.Items.AddRange(numbers);
            // Index 0 is the current channel, and index k is the k-th channel in listChannel whose
            // Channeltype isn't 0, so the stored Jumpchannel is a position in this filtered list,
            // not an index into listChannel.
            cbb_JumpChannel.Items.Add(en ? "Current channel" : "当前信道");
            for (int i = 0; i < appdata.listChannel.Count; i++)
            {
                if (appdata.listChannel[i].Channeltype != 0)
                    cbb_JumpChannel.Items.Add(appdata.listChannel[i].ChannelID);
            }
            // loadData runs first because setting SelectedIndex outside the item range throws.
            loadData(appdata);
            loadData1();
        }
        private DataApplication appdata = null;
        /// <summary>
        /// True while loadData1 sets the selections, so the handler doesn't treat them as edits.
        /// </summary>
        private Boolean Initflg = false;
        public String language = null;

        /// <summary>
        /// 依需求装载数据：超出选项范围的值置0
        /// </summary>
        public void loadData(DataApplication data)
        {
            appdata = data;
            DataDigitalAlert d = appdata.dataDigitalalert;
            if (d.Alert_type < 0 || d.Alert_type >= cbb_Alert_type.Items.Count)
                d.Alert_type = 0;
            if (d.Mode < 0 || d.Mode >= cbb_mode.Items.Count)
                d.Mode = 0;
            // Checked against the list built in the constructor; if fewer channels now qualify,
            // the jump target falls back to the current channel.
            if (d.Jumpchannel < 0 || d.Jumpchannel >= cbb_JumpChannel.Items.Count)
                d.Jumpchannel = 0;
            if (d.Alert_times < 0 || d.Alert_times > 255)
                d.Alert_times = 0;
            if (d.Hot_mic < 0 || d.Hot_mic > 255)
                d.Hot_mic = 0;
            if (d.Rx < 0 || d.Rx > 255)
                d.Rx = 0;
        }
        public void loadData1()
        {
            DataDigitalAlert d = appdata.dataDigitalalert;
            Initflg = true;
            cbb_Alert_type.SelectedIndex = d.Alert_type;
            cbb_mode.SelectedIndex = d.Mode;
            cbb_JumpChannel.SelectedIndex = d.Jumpchannel;
            cbb_Alert_times.SelectedIndex = d.Alert_times;
            cbb_Hot_mic.SelectedIndex = d.Hot_mic;
            cbb_Rx.SelectedIndex = d.Rx;
            Initflg = false;
        }
        /// <summary>
        /// 任一下拉框改变：写回对应的数据（清空选项时的-1不写）
        /// </summary>
        private void cbb_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbb = (ComboBox)sender;
            if (Initflg == true || cbb.SelectedIndex < 0)
                return;
            DataDigitalAlert d = appdata.dataDigitalalert;
            // The sender is matched by reference to pick the field to update.
            if (cbb == cbb_Alert_type) d.Alert_type = cbb.SelectedIndex;
            else if (cbb == cbb_mode) d.Mode = cbb.SelectedIndex;
            else if (cbb == cbb_JumpChannel) d.Jumpchannel = cbb.SelectedIndex;
            else if (cbb == cbb_Alert_times) d.Alert_times = cbb.SelectedIndex;
            else if (cbb == cbb_Hot_mic) d.Hot_mic = cbb.SelectedIndex;
            else if (cbb == cbb_Rx) d.Rx = cbb.SelectedIndex;
        }
    }
}

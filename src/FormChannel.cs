/*
 * Edits one channel, held in the static channelInforData, by writing every user change straight
 * into that object. loadTexts fills labels and fixed choices; loadItems fills choices that depend
 * on the loaded data (contacts, group lists, scan lists, encryption keys) and then redisplays the
 * current channel; load_Form shows a channel. The loading flag is raised around filling and
 * selecting from code, so the handlers wired by bind and the sub-audio handler do not write back.
 * Changing the type moves the channel between FormMain's analog and digital lists and their alarm
 * jump-channel boxes; a rename is pushed to other forms' lists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    /// <summary>
    /// 信道页：显示并直接编辑一个信道（channelInforData）的全部参数
    /// </summary>
    public partial class FormChannel : Form
    {
        /// <summary>
        /// 当前显示的信道
        /// </summary>
        public static DataChannelInfo channelInforData = null;
        /// <summary>
        /// Set by loadItems; supplies the call group, scan and channel lists that selections are
        /// mapped through.
        /// </summary>
        DataApplication appdata = null;
        /// <summary>
        /// The contact list from load_Form; item v of cbb_TxLinker stands for linkers[v - 1], item
        /// 0 for none.
        /// </summary>
        List<DataContacter> linkers = new List<DataContacter>();
        Promptlist prom = new Promptlist();
        /// <summary>
        /// 装载信道时不回写数据
        /// </summary>
        bool loading = false;
        /// <summary>
        /// After "Off" at index 0, these become items 1 to 50 of both sub-audio boxes.
        /// </summary>
        static readonly string[] ctcss = { "67.0", "69.3", "71.9", "74.4", "77.0", "79.7", "82.5", "85.4", "88.5", "91.5",
            "94.8", "97.4", "100.0", "103.5", "107.2", "110.9", "114.8", "118.8", "123.0", "127.3", "131.8", "136.5", "141.3",
            "146.2", "151.4", "156.7", "159.8", "162.2", "165.5", "167.9", "171.3", "173.8", "177.3", "179.9", "183.5", "186.2",
            "189.9", "192.8", "196.6", "199.5", "203.5", "206.5", "210.7", "218.1", "225.7", "229.1", "233.6", "241.8", "250.3", "254.1" };
        static readonly string[] dcs = { "023", "025", "026", "031", "032", "036", "043", "047", "051", "053", "054", "065", "071",
            "072", "073", "074", "114", "115", "116", "122", "125", "131", "132", "134", "143", "145", "152", "155", "156", "162",
            "165", "172", "174", "205", "212", "223", "225", "226", "243", "244", "245", "246", "251", "252", "255", "261", "263",
            "265", "266", "271", "274", "306", "311", "315", "325", "331", "332", "343", "346", "351", "356", "364", "365", "371",
            "411", "412", "413", "423", "431", "432", "445", "446", "452", "454", "455", "462", "464", "465", "466", "503", "506",
            "516", "523", "526", "532", "546", "565", "606", "612", "624", "627", "631", "632", "654", "662", "664", "703", "712",
            "723", "731", "732", "734", "743", "754" };

        public FormChannel(DataChannelInfo channel, DataApplication data, FrequencyRange freqrange)
        {
            // Controls must exist and hold their fixed items before load_Form selects by index, so
            // loadTexts runs first and load_Form last.
            InitializeComponent();
            loadTexts();
            // The type is not stored directly; changeType also moves the channel between the
            // analog and digital lists.
            bind(cbb_ChannelType, changeType);
            bind(cbb_PowerMode, v => channelInforData.PowerMode = v);
            bind(cbb_Txban, v => channelInforData.Txban = v);
            bind(cbb_TalkAround, v => channelInforData.TalkAround = v);
            bind(cbb_Mixmode, v => channelInforData.Mixmode = v);
            bind(cbb_BandWide, v => channelInforData.BandWide = v);
            bind(cbb_Compandor, v => channelInforData.Compandor = v);
            bind(cbb_Scramble, v => channelInforData.Scramble = v);
            bind(cbb_Reverse, v => channelInforData.Reverse = v);
            bind(cbb_PttID, v => channelInforData.PttID = v);
            bind(cbb_BusyLockana, v => channelInforData.BusyLockana = v);
            bind(cbb_BusyLockdig, v => channelInforData.BusyLockdig = v);
            bind(cbb_Rxcolor, v => channelInforData.Rxcolor = v);
            bind(cbb_Txcolor, v => channelInforData.Txcolor = v);
            bind(cbb_DigEncry, v => channelInforData.DigEncry = v);
            // Index 0, or one past the contact count, maps to contacterNone; with three contacts,
            // index 2 maps to linkers[1].
            bind(cbb_TxLinker, v => channelInforData.TxContacter = v == 0 || v > linkers.Count ? DataApplication.contacterNone : linkers[v - 1]);
            // Index 0 is none, otherwise v - 1 into the same list order loadItems used to fill the
            // box.
            bind(cbb_CallGroup, v => channelInforData.Callgrouplist = v == 0 ? DataApplication.callGroupNone : appdata.listCallGroup[v - 1]);
            bind(cbb_Scanlist, v => channelInforData.Scanlist = v == 0 ? DataApplication.scanListNone : appdata.listScan[v - 1]);
            loadItems(data);
            load_Form(channel, data.listContacter);
        }

        /// <summary>
        /// 用户选择下拉项时把索引写入当前信道
        /// </summary>
        void bind(ComboBox cbb, Action<int> set)
        {
            cbb.SelectedIndexChanged += (s, e) =>
            {
                // Index -1 means no selection, as after Items.Clear, and is ignored, as are
                // changes while loading or before any channel is shown.
                if (!loading && cbb.SelectedIndex >= 0 && channelInforData != null)
                    set(cbb.SelectedIndex);
            };
        }

        static string none()
        {
            // Used as item 0 of every data-dependent box, so index 0 always means none there.
            return FormMain.GetLang() == "English" ? "Off" : "无";
        }

        static void fill(ComboBox cbb, params string[] items)
        {
            cbb.Items.Clear();
            cbb.Items.AddRange(items);
        }

        /// <summary>
        /// 标签文字与固定下拉项（中文，或英文）
        /// </summary>
        void loadTexts()
        {
            bool en = FormMain.GetLang() == "English";
            // Both arrays must list exactly as many entries, in the same order, as the designer's
            // fields array, because labels[i] sits before fields[i].
            string[] zh = { "信道别名", "信道类型", "接收频率(MHz)", "发射频率(MHz)", "接收哑音频", "发射哑音频", "发射功率", "发射禁止",
                "脱网", "混合模式", "带宽", "扫描列表", "压扩", "扰频", "倒频", "PTT ID", "繁忙锁定（模拟）", "繁忙锁定（数字）",
                "发射联系人", "组呼接收列表", "接收色码", "发射色码", "数字加密" };
            string[] eng = { "Channel Alias", "Channel Type", "Rx Frequency[MHz]", "Tx Frequency[MHz]", "Rx Subaudio", "Tx Subaudio",
                "Tx Power", "Rx Only", "Talk Around", "Auto Mode", "BandWide", "Scanlist", "Compander", "Scramble", "Reverse", "PTT ID",
                "Busy Lock Out (Analog)", "Busy Lock Out (Digital)", "Tx Contact", "Rx Group List", "Rx Color Code", "Tx Color Code",
                "Digital Encryption" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Text = en ? eng[i] : zh[i];
            }
            Text = en ? "Channel" : "信道";
            string[] offOn = en ? new[] { "Off", "On" } : new[] { "关", "开" };
            foreach (ComboBox cbb in new[] { cbb_Txban, cbb_TalkAround, cbb_Mixmode, cbb_Compandor, cbb_Scramble, cbb_Reverse, cbb_BusyLockana, cbb_BusyLockdig })
            {
                fill(cbb, offOn);
            }
            fill(cbb_ChannelType, en ? new[] { "Analog", "Digital" } : new[] { "模拟", "数字" });
            fill(cbb_PowerMode, en ? new[] { "High", "Low" } : new[] { "高", "低" });
            fill(cbb_BandWide, "12.5KHz", "25KHz");
            fill(cbb_PttID, en ? new[] { "Off", "BOT", "EOT", "Both" } : new[] { "关", "按下", "松开", "按下和松开" });
            // Resulting order: 0 is Off, 1 to 50 are CTCSS, 51 is D023N and so on; these boxes are
            // editable, so typed values are checked by ctsDcs.
            List<string> tones = new List<string> { "Off" };
            tones.AddRange(ctcss);
            foreach (string d in dcs) tones.Add("D" + d + "N");
            foreach (string d in dcs) tones.Add("D" + d + "I");
            fill(cbb_RxCtsDcs, tones.ToArray());
            fill(cbb_TxCtsDcs, tones.ToArray());
            List<string> colors = new List<string>();
            // Color codes 0 to 63, so the selected index equals the code.
            for (int i = 0; i < 64; i++) colors.Add(i.ToString());
            fill(cbb_Rxcolor, colors.ToArray());
            fill(cbb_Txcolor, colors.ToArray());
        }

        /// <summary>
        /// 刷新随写频数据变化的下拉项：联系人、组呼接收列表、扫描列表、数字密钥
        /// </summary>
        public void loadItems(DataApplication data)
        {
            appdata = data;
            // Refilling clears the selections; the flag keeps that from writing index changes into
            // the current channel.
            loading = true;
            fill(cbb_TxLinker, none());
            cbb_TxLinker.Items.AddRange(data.listContacter.ConvertAll(c => c.Linker_name).ToArray());
            fill(cbb_CallGroup, none());
            cbb_CallGroup.Items.AddRange(data.listCallGroup.ConvertAll(g => g.CallGroupName).ToArray());
            fill(cbb_Scanlist, none());
            cbb_Scanlist.Items.AddRange(data.listScan.ConvertAll(s => s.ScanlistName).ToArray());
            fill(cbb_DigEncry, none());
            cbb_DigEncry.Items.AddRange(data.dataDigitalEncryption.ConvertAll(k => k.Name).ToArray());
            loading = false;
            // The items were replaced, so the current channel's selections are restored here.
            if (channelInforData != null)
            {
                load_Form(channelInforData, data.listContacter);
            }
        }

        static void select(ComboBox cbb, int index)
        {
            // Out-of-range indexes fall back to the first item; a contact not in the list gives
            // IndexOf -1, plus 1 is 0, which is none.
            cbb.SelectedIndex = index >= 0 && index < cbb.Items.Count ? index : 0;
        }

        /// <summary>
        /// 显示一个信道
        /// </summary>
        public void load_Form(DataChannelInfo channel, List<DataContacter> linkerlist)
        {
            channelInforData = channel;
            linkers = linkerlist;
            // Covers every assignment below, including the sub-audio boxes, whose handler checks
            // the same flag.
            loading = true;
            tb_ChannelName.Text = channel.ChannelID;
            tb_RxFreq.Text = channel.RxFreq;
            tb_TxFreq.Text = channel.TxFreq;
            cbb_RxCtsDcs.Text = channel.RxCtsDcs;
            cbb_TxCtsDcs.Text = channel.TxCtsDcs;
            // Any nonzero Channeltype is shown as Digital.
            select(cbb_ChannelType, channel.Channeltype == 0 ? 0 : 1);
            select(cbb_PowerMode, channel.PowerMode);
            select(cbb_Txban, channel.Txban);
            select(cbb_TalkAround, channel.TalkAround);
            select(cbb_Mixmode, channel.Mixmode);
            select(cbb_BandWide, channel.BandWide);
            select(cbb_Compandor, channel.Compandor);
            select(cbb_Scramble, channel.Scramble);
            select(cbb_Reverse, channel.Reverse);
            select(cbb_PttID, channel.PttID);
            select(cbb_BusyLockana, channel.BusyLockana);
            select(cbb_BusyLockdig, channel.BusyLockdig);
            select(cbb_Rxcolor, channel.Rxcolor);
            select(cbb_Txcolor, channel.Txcolor);
            select(cbb_DigEncry, channel.DigEncry);
            select(cbb_TxLinker, linkers.IndexOf(channel.TxContacter) + 1);
            if (appdata != null)
            {
                select(cbb_CallGroup, appdata.listCallGroup.IndexOf(channel.Callgrouplist) + 1);
                select(cbb_Scanlist, appdata.listScan.IndexOf(channel.Scanlist) + 1);
            }
            // Lowered only after all selections are set, so a user change afterwards is written
            // normally.
            loading = false;
            enableByType();
        }

        /// <summary>
        /// 模拟信道不用数字参数，数字信道不用模拟参数
        /// </summary>
        void enableByType()
        {
            bool digital = channelInforData.Channeltype != 0;
            foreach (Control c in new Control[] { cbb_BusyLockdig, cbb_TxLinker, cbb_CallGroup, cbb_Rxcolor, cbb_Txcolor, cbb_DigEncry })
                c.Enabled = digital;
            foreach (Control c in new Control[] { cbb_RxCtsDcs, cbb_TxCtsDcs, cbb_BandWide, cbb_Compandor, cbb_Scramble, cbb_Reverse, cbb_PttID, cbb_BusyLockana })
                c.Enabled = !digital;
        }

        /// <summary>
        /// 信道类型改变：信道在模拟/数字信道表及紧急报警的跳转信道列表间移动（按信道顺序）
        /// </summary>
        void changeType(int type)
        {
            DataChannelInfo ch = channelInforData;
            // Only a real change of kind moves the channel; reselecting the current kind does
            // nothing.
            if ((ch.Channeltype == 0 ? 0 : 1) == type)
                return;
            ch.Channeltype = type;
            FormMain main = FormMain.frm;
            List<DataChannelInfo> from = type == 0 ? FormMain.DigChannelList : FormMain.AnaChannelList;
            List<DataChannelInfo> to = type == 0 ? FormMain.AnaChannelList : FormMain.DigChannelList;
            // Jump-channel boxes carry one leading item, so list index j is item j + 1.
            ComboBox fromJump = main == null ? null : type == 0 ? main.frmdigitalalert.cbb_JumpChannel : main.frmanaalert.cbb_JumpChannel;
            ComboBox toJump = main == null ? null : type == 0 ? main.frmanaalert.cbb_JumpChannel : main.frmdigitalalert.cbb_JumpChannel;
            int j = from.IndexOf(ch);
            if (j >= 0)
            {
                from.RemoveAt(j);
                if (fromJump != null)
                {
                    int sel = fromJump.SelectedIndex;
                    fromJump.Items.RemoveAt(j + 1);
                    // Example with j = 2: a selection of 3 (the removed item) goes to 0, 5 becomes
                    // 4, and 1 stays.
                    fromJump.SelectedIndex = sel == j + 1 ? 0 : sel > j + 1 ? sel - 1 : sel;
                }
            }
            int k = 0;
            // k counts channels of the target list that come before ch in appdata.listChannel,
            // keeping the target list in master channel order; with master order A, B, C, D, ch =
            // C and A, D in the target, k is 1.
            for (int i = 0; i < appdata.listChannel.Count && appdata.listChannel[i] != ch; i++)
            {
                if (to.Contains(appdata.listChannel[i])) k++;
            }
            to.Insert(k, ch);
            if (toJump != null)
            {
                int sel = toJump.SelectedIndex;
                toJump.Items.Insert(k + 1, ch.ChannelID);
                // Selections at or after the inserted item shift up one so the same channel stays
                // selected.
                if (sel > k) toJump.SelectedIndex = sel + 1;
            }
            enableByType();
        }

        /// <summary>
        /// 改名经 FormMain.changetext 更新树节点与标签页；重名被拒时恢复原名
        /// </summary>
        private void tb_ChannelName_Leave(object sender, EventArgs e)
        {
            DataChannelInfo ch = channelInforData;
            string name = tb_ChannelName.Text;
            if (name == ch.ChannelID)
                return;
            FormMain main = FormMain.frm;
            // An empty name, or a name FormMain.changetext refuses, puts the stored name back.
            if (name == "" || (main != null && !main.changetext(name)))
            {
                tb_ChannelName.Text = ch.ChannelID;
                return;
            }
            ch.ChannelID = name;
            if (main == null)
                return;
            // Item i + 1 of the priority channel box stands for appdata.listChannel[i]; the count
            // check skips boxes not yet filled that far.
            int i = appdata.listChannel.IndexOf(ch);
            if (i >= 0 && i + 1 < main.frmscanlist.cbb_PriorChannel.Items.Count)
                main.frmscanlist.cbb_PriorChannel.Items[i + 1] = name;
            List<DataChannelInfo> list = ch.Channeltype == 0 ? FormMain.AnaChannelList : FormMain.DigChannelList;
            ComboBox jump = ch.Channeltype == 0 ? main.frmanaalert.cbb_JumpChannel : main.frmdigitalalert.cbb_JumpChannel;
            int j = list.IndexOf(ch);
            if (j >= 0 && j + 1 < jump.Items.Count)
                jump.Items[j + 1] = name;
        }

        /// <summary>
        /// 频率须为数字，保存为"{0:F6}"格式；否则提示并恢复原值
        /// </summary>
        private void tb_Freq_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            bool rx = tb == tb_RxFreq;
            double f;
            // Invariant culture means the decimal point is always a dot whatever the system
            // locale; zero and negative values are refused.
            if (!double.TryParse(tb.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out f) || f <= 0)
            {
                MessageBox.Show(prom.prompt[2]);
                tb.Text = rx ? channelInforData.RxFreq : channelInforData.TxFreq;
                return;
            }
            // Example: "430.5" is stored and shown as "430.500000".
            tb.Text = string.Format(CultureInfo.InvariantCulture, "{0:F6}", f);
            if (rx)
                channelInforData.RxFreq = tb.Text;
            else
                channelInforData.TxFreq = tb.Text;
        }

        /// <summary>
        /// 哑音频：Off、CTCSS（60-260Hz，一位小数）或 DCS 码（D023N/D023I）；不合法返回 null
        /// </summary>
        static string ctsDcs(string text)
        {
            // Upper-casing lets "off" and "d023n" pass.
            string t = text.Trim().ToUpperInvariant();
            double f;
            if (t == "OFF")
                return "Off";
            // Any three octal digits pass, not only the codes in the dcs table.
            if (Regex.IsMatch(t, "^D[0-7]{3}[NI]$"))
                return t;
            // Example: "100" becomes "100.0", "88.50" becomes "88.5", and 59 is refused.
            if (double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out f) && f >= 60 && f <= 260)
                return string.Format(CultureInfo.InvariantCulture, "{0:F1}", f);
            return null;
        }

        void setCtsDcs(ComboBox cbb, string text)
        {
            bool rx = cbb == cbb_RxCtsDcs;
            string v = ctsDcs(text);
            if (v == null)
            {
                MessageBox.Show(prom.prompt[2]);
                // The stored value is shown again, so the box never keeps text that was refused.
                cbb.Text = rx ? channelInforData.RxCtsDcs : channelInforData.TxCtsDcs;
                return;
            }
            if (rx)
                channelInforData.RxCtsDcs = v;
            else
                channelInforData.TxCtsDcs = v;
            // Rewritten only when normalizing changed it, such as "d023n" to "D023N".
            if (cbb.Text != v)
                cbb.Text = v;
        }

        private void cbb_CtsDcs_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbb = (ComboBox)sender;
            if (!loading && cbb.SelectedIndex >= 0)
                setCtsDcs(cbb, cbb.SelectedItem.ToString());
        }

        private void cbb_CtsDcs_Leave(object sender, EventArgs e)
        {
            // Leave catches typed values, which raise no selection change.
            setCtsDcs((ComboBox)sender, ((ComboBox)sender).Text);
        }
    }
}

/*
 * Edits appdata.dataSysInfor through 30 controls. Each combo box's Tag holds the PropertyInfo it
 * edits, and its selected index is the stored value. The constructor sets labels and options, then
 * refresh lists the zone names, calls loadData to reset out-of-range values to 0, and calls
 * loadData2 to display them. User changes are written back at once by the change handlers. Initflg
 * is raised while the code sets controls itself, so those handlers do not write the values being
 * shown.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    /// <summary>
    /// 系统设置：各下拉框的序号即保存值（下拉框的Tag为DataSystemInfo中对应的属性）
    /// </summary>
    public partial class FormSystemInfo : Form
    {
        private DataApplication appdata = null;
        /// <summary>
        /// While true, the combo and text handlers store nothing.
        /// </summary>
        private bool Initflg = false;

        public FormSystemInfo(DataApplication data)
        {
            InitializeComponent();
            bool en = FormMain.GetLang() == "English";
            string off = en ? "Off" : "关";
            string[] offOn = { off, en ? "On" : "开" };
            string min = en ? "min" : "分钟";
            // Both arrays hold 30 labels in the order of fields, matched by index to lab_fields.
            string[] labels = en ? new string[] { "Read/Write Password", "Start Zone", "Start Channel", "Scan", "Alarm",
                "Radio", "Keypad Lock", "Remote Kill", "Squelch Level", "Power Save Mode",
                "Power Save Delay", "Auto Power Off", "Auto Keypad Lock Time", "Menu Reset Time", "Remote Monitor Time",
                "Tail Elimination", "Backlight", "Menu Language", "Power-on Display", "Power-on Text 1",
                "Power-on Text 2", "ANI Display", "Frequency Hop", "TX Time Limit", "TX Limit Warning",
                "TX Limit Reset Time", "TX Limit Re-key Time", "VOX Level", "iVOX Level", "Voice Control Delay" }
            : new string[] { "读写频密码", "开机区域", "开机信道", "扫描", "报警",
                "收音机", "键盘锁", "遥毙", "静噪等级", "省电模式",
                "省电延迟时间", "自动关机", "键盘自动锁定时间", "菜单复位时间", "远程监听时间",
                "尾音消除", "背光灯", "菜单语言", "开机显示", "开机显示内容1",
                "开机显示内容2", "ANI码显示", "跳频", "发射限时", "发射限时预警时间",
                "发射限时复位时间", "发射限时再键时间", "VOX等级", "iVOX等级", "声控延迟时间" };
            for (int i = 0; i < lab_fields.Length; i++)
            {
                lab_fields[i].Text = labels[i];
            }
            btn_Password.Text = en ? "Programming Password" : "编程密码";
            this.Text = en ? "Setting" : "设置";

            // No items are given here; refresh fills this box with the zone names.
            setItems(cbb_startzone, "Startzone");
            // range(null, 1, 16, 1, "") gives "1" to "16", so the stored index 0 means channel 1.
            setItems(cbb_startchannel, "Startchannel", range(null, 1, 16, 1, ""));
            setItems(cbb_scan, "Scan", offOn);
            setItems(cbb_alarm, "Alarm", offOn);
            setItems(cbb_radio, "Radio", offOn);
            setItems(cbb_keylock, "Keylock", offOn);
            setItems(cbb_remotekill, "Remote_kill", offOn);
            setItems(cbb_sql, "Sql", range(null, 0, 9, 1, ""));
            setItems(cbb_savemode, "Savemode", off, "1:1", "1:2", "1:4");
            setItems(cbb_savedelay, "Savedelay", range(null, 5, 60, 5, "s"));
            setItems(cbb_autooff, "Autooff", off, "10" + min, "30" + min, "60" + min, "120" + min);
            // Gives Off, 5s, 10s ... 60s, 13 items: index 0 is Off and index 1 is 5s.
            setItems(cbb_keylocktime, "KeylockTime", range(off, 5, 60, 5, "s"));
            setItems(cbb_menureset, "Menureset", range(null, 5, 60, 5, "s"));
            setItems(cbb_remotemonitor, "Remote_monitoring", range(null, 10, 120, 10, "s"));
            setItems(cbb_burst, "Burst", offOn);
            setItems(cbb_backlight, "Backlight", en ? new string[] { "Auto", "Always On", "Off" } : new string[] { "自动", "常亮", "关闭" });
            setItems(cbb_menulanguage, "Menulanguege", "中文", "English");
            setItems(cbb_startdisplay, "Startdisplay", en ? new string[] { "Default", "Battery Voltage", "Custom Text" } : new string[] { "默认", "电池电压", "自定义文本" });
            setItems(cbb_ani, "Ani", offOn);
            setItems(cbb_jump, "Jump", offOn);
            // (600 - 15) / 15 + 1 = 40 steps plus Off gives 41 items.
            setItems(cbb_txlimit, "Tx_limit", range(off, 15, 600, 15, "s"));
            setItems(cbb_txlimitwarn, "Tx_limit_warn", range(off, 1, 10, 1, "s"));
            setItems(cbb_txlimitreset, "Tx_limit_reset", range(off, 1, 30, 1, "s"));
            setItems(cbb_txlimitrekey, "Tx_limit_rebond", range(off, 1, 30, 1, "s"));
            setItems(cbb_vox, "Voxlevel", range(off, 1, 9, 1, ""));
            setItems(cbb_ivox, "Ivoxlevel", range(off, 1, 9, 1, ""));
            // Gives 0.5s to 3.0s in six items, so index 0 means 0.5s.
            setItems(cbb_voicedelay, "Voice_control_delay", Enumerable.Range(1, 6).Select(i => (i * 0.5).ToString("0.0") + "s").ToArray());
            refresh(data);
        }
        /// <summary>
        /// property must name a public property of DataSystemInfo. Otherwise Tag is null and
        /// loadData fails when it reads the property.
        /// </summary>
        private static void setItems(ComboBox cbb, string property, params string[] items)
        {
            cbb.Tag = typeof(DataSystemInfo).GetProperty(property);
            cbb.Items.AddRange(items);
        }
        /// <summary>
        /// 选项：first（可为空）后接from到to（步长step）加单位
        /// </summary>
        private static string[] range(string first, int from, int to, int step, string unit)
        {
            // The count is (to - from) / step + 1, e.g. 10 to 120 by 10 gives 12 items, 10s to
            // 120s.
            var items = Enumerable.Range(0, (to - from) / step + 1).Select(i => (from + i * step) + unit);
            return (first == null ? items : new[] { first }.Concat(items)).ToArray();
        }
        /// <summary>
        /// 重建开机区域列表（区域增删改名后），并重新显示数据
        /// </summary>
        public void refresh(DataApplication data)
        {
            appdata = data;
            Initflg = true;
            // Clearing moves the selection to -1 and raises SelectedIndexChanged, which the flag
            // makes harmless.
            cbb_startzone.Items.Clear();
            foreach (DataZone zone in appdata.listZone)
            {
                cbb_startzone.Items.Add(zone.Zone_name);
            }
            Initflg = false;
            loadData(data);
            loadData2();
        }
        /// <summary>
        /// 装入数据：超出选项范围的值置0
        /// </summary>
        public void loadData(DataApplication data)
        {
            appdata = data;
            foreach (ComboBox cbb in fields.OfType<ComboBox>())
            {
                PropertyInfo p = (PropertyInfo)cbb.Tag;
                int value = Convert.ToInt32(p.GetValue(appdata.dataSysInfor, null));
                // The start zone is checked against the zone count in the data rather than the
                // box's own items.
                int count = cbb == cbb_startzone ? appdata.listZone.Count : cbb.Items.Count;
                if (value < 0 || value >= count)
                {
                    // ChangeType turns the int 0 into the property's own type before SetValue.
                    p.SetValue(appdata.dataSysInfor, Convert.ChangeType(0, p.PropertyType), null);
                }
            }
        }
        /// <summary>
        /// 显示数据
        /// </summary>
        public void loadData2()
        {
            DataSystemInfo sys = appdata.dataSysInfor;
            Initflg = true;
            foreach (ComboBox cbb in fields.OfType<ComboBox>())
            {
                int value = Convert.ToInt32(((PropertyInfo)cbb.Tag).GetValue(sys, null));
                // A value past the last item shows no selection. This can happen when loadData2
                // runs without loadData, as after the password dialog.
                cbb.SelectedIndex = value < cbb.Items.Count ? value : -1;
            }
            tb_NewPassword.Text = sys.NewPassword;
            tb_Startdisplay1.Text = sys.Startdisplay1;
            tb_Startdisplay2.Text = sys.Startdisplay2;
            Initflg = false;
            // This runs after the flag is cleared and follows the shown start display choice.
            setDisplayEnabled();
        }
        private void cbb_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbb = (ComboBox)sender;
            if (Initflg || cbb.SelectedIndex < 0)
                return;
            PropertyInfo p = (PropertyInfo)cbb.Tag;
            // The index is converted to the property type, as in loadData.
            p.SetValue(appdata.dataSysInfor, Convert.ChangeType(cbb.SelectedIndex, p.PropertyType), null);
            setDisplayEnabled();
        }
        /// <summary>
        /// 开机显示内容只在“自定义文本”时可编辑
        /// </summary>
        private void setDisplayEnabled()
        {
            // Index 2 is the custom text choice in both languages.
            tb_Startdisplay1.Enabled = tb_Startdisplay2.Enabled = cbb_startdisplay.SelectedIndex == 2;
        }
        /// <summary>
        /// 读写频密码只允许数字
        /// </summary>
        private void tb_NewPassword_TextChanged(object sender, EventArgs e)
        {
            // Non-digits are dropped, e.g. "12a3" becomes "123". The caret moves back by the
            // number removed, so a caret at 3 goes to 2.
            string digits = new string(tb_NewPassword.Text.Where(c => c >= '0' && c <= '9').ToArray());
            if (digits != tb_NewPassword.Text)
            {
                int caret = tb_NewPassword.SelectionStart - (tb_NewPassword.Text.Length - digits.Length);
                // Setting Text raises this handler again. That pass finds only digits and stores
                // them, so this pass returns without storing.
                tb_NewPassword.Text = digits;
                tb_NewPassword.SelectionStart = Math.Max(caret, 0);
                return;
            }
            if (!Initflg)
                appdata.dataSysInfor.NewPassword = digits;
        }
        private void tb_Startdisplay_TextChanged(object sender, EventArgs e)
        {
            if (Initflg)
                return;
            // Both lines are stored from both boxes, whichever box changed.
            appdata.dataSysInfor.Startdisplay1 = tb_Startdisplay1.Text;
            appdata.dataSysInfor.Startdisplay2 = tb_Startdisplay2.Text;
        }
        /// <summary>
        /// 编程密码：由FormPassword设置读写频密码NewPassword
        /// </summary>
        private void btn_Password_Click(object sender, EventArgs e)
        {
            // The dialog gets dataSysInfor itself. loadData2 then re-reads every value, so its
            // changes show here.
            FormPassword password = new FormPassword(appdata.dataSysInfor);
            password.ShowDialog();
            loadData2();
        }
    }
}

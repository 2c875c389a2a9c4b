/*
 * Edits the DPMR settings of the codeplug held in a DataApplication. Each combo box carries in its
 * Tag the DataDPMR property it edits, and its selected index is the stored value, so loading,
 * showing and saving all go through that PropertyInfo by reflection. The constructor fills labels
 * and items for the current language, then calls loadData to pull out-of-range values back into
 * range and loadData1 to show them; after that each control change writes straight into the shown
 * object.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    /// <summary>
    /// 数字设置（DPMR）：下拉框的序号即保存值（下拉框的Tag为DataDPMR中对应的属性）；别名与ID号为输入框
    /// </summary>
    public partial class FormDPMR : Form
    {
        private DataApplication appdata = null;
        /// <summary>
        /// True while loadData1 fills the controls, so the change handlers don't write the values
        /// being shown back as edits.
        /// </summary>
        private bool Initflg = false;
        /// <summary>页面显示的数据（控件改变写入它；打开文件后由loadData1换成新数据）</summary>
        private DataDPMR shown = null;

        public FormDPMR(DataApplication data)
        {
            InitializeComponent();
            bool en = FormMain.GetLang() == "English";
            // The order must follow the designer's field order: alias, ID, then the fifteen combo
            // boxes from cbb_Tx_pre_carrier to cbb_Messagedata, because label i sits beside field
            // i.
            string[] labels = en ? new string[] { "Radio Alias", "Radio ID", "TX Preamble (ms)", "Voice Delay (ms)",
                "Group Call Hang Time (ms)", "Private Call Hang Time (ms)", "Reset Time (s)", "Wake-up Header",
                "Confirm Wait Time (ms)", "Retries on Failure", "Reply Delay (ms)", "TX Delay (ms)", "Repeater Mode",
                "Stun Type", "Stun Decode", "OACSU", "Message Data Type" }
            : new string[] { "对讲机别名", "对讲机ID号", "发射预载波时间(毫秒)", "语音延迟时间(毫秒)",
                "组呼保持时间(毫秒)", "个呼保持时间(毫秒)", "混合复位时间(秒)", "唤醒头",
                "通讯确认等待时间(毫秒)", "通讯失败重传次数", "通讯回复延迟时间(毫秒)", "发射延迟时间(毫秒)", "中继模式",
                "遥毙类型", "遥毙解码", "OACSU", "短信息数据类型" };
            for (int i = 0; i < lab_fields.Length; i++)
            {
                lab_fields[i].Text = labels[i];
            }
            this.Text = en ? "Digital Setting" : "数字设置";
            string[] offOn = en ? new string[] { "Off", "On" } : new string[] { "关", "开" };
            // range(20, 100) gives 21 items, 0 to 2000 in steps of 100, so a stored 3 shows as
            // 300.
            setItems(cbb_Tx_pre_carrier, "Tx_pre_carrier", range(20, 100));
            setItems(cbb_Speachdelay, "Speachdelay", range(50, 10));
            setItems(cbb_Callgrouphold, "Callgrouphold", range(100, 100));
            setItems(cbb_Callsinglehold, "Callsinglehold", range(100, 100));
            setItems(cbb_Reset, "Reset", range(60, 1));
            setItems(cbb_Awakenhead, "Awakenhead", offOn);
            setItems(cbb_Ccwait, "Ccwait", range(100, 10));
            setItems(cbb_Cfailtimes, "Cfailtimes", range(10, 1));
            setItems(cbb_Replydelay, "Replydelay", range(100, 10));
            setItems(cbb_Txdelay, "Txdelay", range(20, 100));
            setItems(cbb_Relaymode, "Relaymode", offOn);
            setItems(cbb_Stuntype, "Stuntype", en ? new string[] { "Stun", "Kill" } : new string[] { "遥晕", "遥毙" });
            setItems(cbb_Stuncode, "Stuncode", offOn);
            setItems(cbb_Oacsu, "Oacsu", offOn);
            setItems(cbb_Messagedata, "Messagedata", en ? new string[] { "7-bit ISO", "8-bit ISO", "Unicode" }
                : new string[] { "7位ISO", "8位ISO", "Unicode" });
            // loadData must run first, because setting SelectedIndex or a NumericUpDown Value
            // outside its range throws, and loadData1 assigns the stored values directly.
            loadData(data);
            loadData1();
        }
        private static void setItems(ComboBox cbb, string property, string[] items)
        {
            // The name must match a DataDPMR property, since GetValue and SetValue are later
            // called on this Tag with values cast to and from int.
            cbb.Tag = typeof(DataDPMR).GetProperty(property);
            cbb.Items.AddRange(items);
        }
        /// <summary>
        /// 选项：0到count，每项为序号乘以step
        /// </summary>
        private static string[] range(int count, int step)
        {
            // Gives count + 1 items because both 0 and count are included; range(60, 1) gives 0 to
            // 60.
            return Enumerable.Range(0, count + 1).Select(i => (i * step).ToString()).ToArray();
        }
        /// <summary>
        /// 装入数据：超出选项范围的值置0，ID号超出范围置1
        /// </summary>
        public void loadData(DataApplication data)
        {
            appdata = data;
            DataDPMR d = appdata.dataDpmr;
            foreach (ComboBox cbb in cbbs)
            {
                PropertyInfo p = (PropertyInfo)cbb.Tag;
                // A value with no matching item, such as -1 or 21 for a 21-item list, is reset to
                // 0 in the data itself.
                int value = (int)p.GetValue(d, null);
                if (value < 0 || value >= cbb.Items.Count)
                    p.SetValue(d, 0, null);
            }
            // These bounds follow nud_Modelid's range of 1 to 9999999 set in the designer.
            if (d.Modelid < nud_Modelid.Minimum || d.Modelid > nud_Modelid.Maximum)
                d.Modelid = 1;
            if (d.Modelname == null)
                d.Modelname = "";
        }
        /// <summary>
        /// 显示数据
        /// </summary>
        public void loadData1()
        {
            Initflg = true;
            // shown is switched to the current dataDpmr here, so later edits go to the object just
            // displayed.
            DataDPMR d = shown = appdata.dataDpmr;
            foreach (ComboBox cbb in cbbs)
            {
                cbb.SelectedIndex = (int)((PropertyInfo)cbb.Tag).GetValue(d, null);
            }
            tb_Modelname.Text = d.Modelname;
            nud_Modelid.Value = d.Modelid;
            Initflg = false;
        }
        private void cbb_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbb = (ComboBox)sender;
            // -1 occurs when the selection is cleared and is not a valid stored value.
            if (Initflg || cbb.SelectedIndex < 0)
                return;
            ((PropertyInfo)cbb.Tag).SetValue(shown, cbb.SelectedIndex, null);
        }
        private void tb_Modelname_TextChanged(object sender, EventArgs e)
        {
            if (!Initflg)
                shown.Modelname = tb_Modelname.Text;
        }
        private void nud_Modelid_ValueChanged(object sender, EventArgs e)
        {
            // The control's range keeps the decimal within int, so the cast doesn't overflow.
            if (!Initflg)
                shown.Modelid = (int)nud_Modelid.Value;
        }
    }
}

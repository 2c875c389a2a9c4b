/*
 * Shows and edits the tone settings in a DataApplication's dataBeep, one drop-down per setting,
 * where the selected index is itself the stored value. Each combo box's Tag holds the PropertyInfo
 * found by the name at the same position in properties, so loading, showing and saving all read or
 * write appdata.dataBeep through reflection. The constructor fills labels and items first, then
 * calls loadData to reset out-of-range values to 0, then loadData1 to show them. Initflg is raised
 * while loadData1 sets the selections, so the change handler does not write them back.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    /// <summary>
    /// 提示音设置：下拉框序号即保存值（下拉框的Tag为DataBeep中对应的属性）
    /// </summary>
    public partial class FormBeep : Form
    {
        private DataApplication appdata = null;
        private bool Initflg = false;
        /// <summary>
        /// Position i must match cbbs[i] and the label text at i, and each name must be an exact
        /// public property of DataBeep, or GetProperty returns null.
        /// </summary>
        private static readonly string[] properties = { "Key", "LowV", "Startup", "Voice_prompt", "Beep", "Callout",
            "Callsingle", "Callgroup", "Calloutend", "Callend", "Message" };

        public FormBeep(DataApplication data)
        {
            InitializeComponent();
            bool en = FormMain.GetLang() == "English";
            string[] labels = en ? new string[] { "Key Tone", "Low Battery Tone", "Power-on Tone", "Voice Prompt", "Prompt Tone",
                "Call Out Tone", "Private Call Tone", "Group Call Tone", "Call Out End Tone", "Call End Tone", "Message Tone" }
            : new string[] { "按键音", "低电压提示音", "开机提示音", "语音播报", "提示音",
                "呼出提示音", "个呼提示音", "组呼提示音", "呼叫结束提示音", "通话结束提示音", "短信息提示音" };
            string[] offOn = en ? new string[] { "Off", "On" } : new string[] { "关", "开" };
            for (int i = 0; i < cbbs.Length; i++)
            {
                lab_cbbs[i].Text = labels[i];
                cbbs[i].Tag = typeof(DataBeep).GetProperty(properties[i]);
                cbbs[i].Items.AddRange(offOn);
            }
            // Voice prompt has three choices, so its valid range is 0 to 2 while the others are 0
            // to 1; this must happen before loadData, which checks against Items.Count.
            cbb_Voice_prompt.Items.Clear();
            cbb_Voice_prompt.Items.AddRange(en ? new string[] { "Off", "Chinese", "English" } : new string[] { "关", "中文", "英文" });
            this.Text = en ? "Indication" : "提示";
            loadData(data);
            loadData1();
        }
        /// <summary>
        /// 装入数据：超出选项范围的值置0
        /// </summary>
        public void loadData(DataApplication data)
        {
            appdata = data;
            foreach (ComboBox cbb in cbbs)
            {
                PropertyInfo p = (PropertyInfo)cbb.Tag;
                // The cast unboxes, so each property must be an int.
                int value = (int)p.GetValue(appdata.dataBeep, null);
                // The reset keeps loadData1 safe, because assigning a SelectedIndex at or past
                // Items.Count throws.
                if (value < 0 || value >= cbb.Items.Count)
                    p.SetValue(appdata.dataBeep, 0, null);
            }
        }
        /// <summary>
        /// 显示数据
        /// </summary>
        public void loadData1()
        {
            Initflg = true;
            foreach (ComboBox cbb in cbbs)
            {
                cbb.SelectedIndex = (int)((PropertyInfo)cbb.Tag).GetValue(appdata.dataBeep, null);
            }
            Initflg = false;
        }
        private void cbb_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbb = (ComboBox)sender;
            if (Initflg || cbb.SelectedIndex < 0)
                return;
            ((PropertyInfo)cbb.Tag).SetValue(appdata.dataBeep, cbb.SelectedIndex, null);
        }
    }
}

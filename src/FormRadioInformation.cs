/*
 * Shows the radio model, serial number, versions and embedded information from
 * appdata.dataRadioInfo, plus the data version and last programming time from
 * appdata.dataSysInfor, in eight read-only text boxes. The labels use English or Chinese. loadData
 * only stores the data and loadData2 reads it, so loadData must run first. The OK and Cancel
 * buttons stay hidden until Ctrl+E and then close the form with the matching DialogResult.
 */
using System;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    /// <summary>
    /// 对讲机信息（只读）：机型、序列号、版本、数据版本、最后编程日期
    /// </summary>
    public partial class FormRadioInformation : Form
    {
        /// <summary>
        /// 串口名（由主窗体设置）
        /// </summary>
        public string portName = null;
        private DataApplication appdata = null;

        public FormRadioInformation(DataApplication data)
        {
            InitializeComponent();
            string[] texts;
            if (FormMain.GetLang() == "English")
            {
                // The first eight texts are the labels in the order of tb_infos. Index 8 is OK, 9
                // is Cancel and 10 is the window title. The Chinese array must keep the same
                // layout.
                texts = new string[] { "Model Name", "Serial Number", "Model Code", "Software Version", "Hardware Version", "Embedded Information", "Data Version", "Last Programmed", "OK", "Cancel", "Radio Information" };
            }
            else
            {
                texts = new string[] { "机型名称", "序列号", "机型码", "软件版本", "硬件版本", "嵌入信息", "数据版本", "最后编程日期", "确定", "取消", "对讲机信息" };
            }
            // lab_infos has eight entries, so only texts 0 to 7 are used here.
            for (int i = 0; i < lab_infos.Length; i++)
            {
                lab_infos[i].Text = texts[i];
            }
            btn_OK.Text = texts[8];
            btn_Cancel.Text = texts[9];
            this.Text = texts[10];
            loadData(data);
            loadData2();
        }
        /// <summary>
        /// 装入数据
        /// </summary>
        public void loadData(DataApplication data)
        {
            appdata = data;
        }
        /// <summary>
        /// 显示数据
        /// </summary>
        public void loadData2()
        {
            DataRadioInfo info = appdata.dataRadioInfo;
            // This order must match the label order above, since both are matched by index.
            string[] values = { info.ModelName, info.SerialNumber, info.ModelWord, info.SoftwareVersion, info.HardwareVersion,
                                info.Embeddedinformation, appdata.dataSysInfor.DataVersion, appdata.dataSysInfor.LastTime };
            for (int i = 0; i < tb_infos.Length; i++)
            {
                // A null value shows as empty, and trailing NUL characters are cut, e.g. "ABC\0\0"
                // shows "ABC".
                tb_infos[i].Text = values[i] == null ? "" : values[i].TrimEnd('\0');
            }
        }
        /// <summary>
        /// Ctrl+E 显示确定、取消按钮
        /// </summary>
        private void FormRadioInformation_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Ctrl+E is seen even while a text box has focus.
            if (e.Control && e.KeyCode == Keys.E)
            {
                btn_OK.Visible = true;
                btn_Cancel.Visible = true;
            }
        }
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Closing sets the result that ShowDialog returns to the caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}

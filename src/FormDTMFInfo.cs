/*
 * DTMF参数 dialog (Edit > DTMF, toolbar). Shows the DataDTMF of the codeplug: the list settings as
 * combo-box indexes, the codes and the 16 auto-dial memories as text limited to DTMF digits.
 * OK copies the values into dataApplication.dataDtmf; Cancel leaves it as it was.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    public partial class FormDTMFInfo : Form
    {
        /// <summary>DTMF 可拨的字符</summary>
        const string DtmfDigits = "0123456789ABCD*#";
        /// <summary>
        /// Kept so btn_OK_Click can write into its dataDtmf; the constructor only reads it.
        /// </summary>
        DataApplication dataApplication;

        public FormDTMFInfo(DataApplication data)
        {
            InitializeComponent();
            dataApplication = data;
            bool english = FormMain.GetLang() == "English";
            // Entries follow the designer's control order, with label i beside control i: nine
            // combo boxes, then the own ID, kill, online and offline code boxes.
            string[] labels = english
                ? new[] { "DTMF Rate", "Preload Time", "First Digit Time", "Group Code", "Separator", "Auto Reset Time",
                    "Auto Response", "Remote Kill Type", "Side Tone", "Own ID", "Remote Kill Code", "Online Code", "Offline Code" }
                : new[] { "DTMF速率", "DTMF预载波时间", "首位数码时间", "组呼码", "间隔码", "自动复位时间",
                    "自动应答", "遥毙类型", "侧音", "本机码", "遥毙码", "上线码", "下线码" };
            for (int i = 0; i < labels.Length; i++)
                lab_Items[i].Text = labels[i];
            this.Text = english ? "DTMF Settings" : "DTMF参数";
            grp_Storage.Text = english ? "Auto-dial Memories" : "自动拨号存储";
            btn_OK.Text = english ? "OK" : "确定";
            btn_Cancel.Text = english ? "Cancel" : "取消";

            string off = english ? "Off" : "关";
            // Index 0 is Off in both code lists, so a stored 0 shows as Off.
            string[] codes = { off, "A", "B", "C", "D", "*", "#" };
            string[] onOff = { off, english ? "On" : "开" };
            // Steps(50, 300, 50, ...) gives 50mS to 300mS, six items, so index 0 is 50mS rather
            // than zero.
            cbb_SpeedSendDtmf.Items.AddRange(Steps(50, 300, 50, "mS", null));
            cbb_DtmfPreloadTime.Items.AddRange(Steps(0, 1000, 100, "mS", null));
            cbb_FirstWordDelayTime.Items.AddRange(Steps(0, 1000, 100, "mS", null));
            cbb_CallGroupWord.Items.AddRange(codes);
            cbb_Sapcing_code.Items.AddRange(codes);
            // Off comes first here, so index 1 is 5S and index 12 is 60S.
            cbb_AutoResetTime.Items.AddRange(Steps(5, 60, 5, "S", off));
            cbb_AutoResponse.Items.AddRange(onOff);
            cbb_RemoteKillType.Items.AddRange(english ? new object[] { "Stun", "Kill" } : new object[] { "遥晕", "遥毙" });
            cbb_SideTone.Items.AddRange(onOff);

            DataDTMF d = data.dataDtmf;
            // Stored indexes go straight to SelectedIndex, so each must be -1 or below the item
            // count, or the assignment throws ArgumentOutOfRangeException.
            cbb_SpeedSendDtmf.SelectedIndex = d.SpeedSendDtmf;
            cbb_DtmfPreloadTime.SelectedIndex = d.DtmfPreloadTime;
            cbb_FirstWordDelayTime.SelectedIndex = d.FirstWordDelayTime;
            cbb_CallGroupWord.SelectedIndex = d.CallGroupWord;
            cbb_Sapcing_code.SelectedIndex = d.Sapcing_code;
            cbb_AutoResetTime.SelectedIndex = d.AutoResetTime;
            cbb_AutoResponse.SelectedIndex = d.AutoResponse;
            cbb_RemoteKillType.SelectedIndex = d.RemoteKillType;
            cbb_SideTone.SelectedIndex = d.SideTone;
            // Setting Text raises tb_Code_TextChanged, so a loaded code is shown with any non-DTMF
            // characters removed, and OK saves that filtered form; MaxLength limits typing only,
            // not this assignment.
            tb_IDWord.Text = d.IDWord;
            tb_RemoteKillWord.Text = d.RemoteKillWord;
            tb_OnLineWord.Text = d.OnLineWord;
            tb_OffLineWord.Text = d.OffLineWord;
            // Reads Storage1 to Storage16 by name; each property must exist on DataDTMF and hold a
            // string.
            for (int i = 0; i < tb_Storage.Length; i++)
                tb_Storage[i].Text = (string)typeof(DataDTMF).GetProperty("Storage" + (i + 1)).GetValue(d);
        }

        /// <summary>Combo items from..to by step with a unit, after an optional first item.</summary>
        static object[] Steps(int from, int to, int step, string unit, string first)
        {
            List<object> items = new List<object>();
            if (first != null)
                items.Add(first);
            // Includes to itself when step divides the span: Steps(5, 60, 5, "S", off) gives Off,
            // 5S, 10S and so on up to 60S, thirteen items.
            for (int v = from; v <= to; v += step)
                items.Add(v + unit);
            return items.ToArray();
        }

        /// <summary>Keeps only DTMF digits (0-9 A-D * #) in a code box, typed or pasted; a-d become A-D.</summary>
        private void tb_Code_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            string s = "";
            // Upper-casing first lets a to d through as A to D; a case change alone still makes s
            // differ, so the box gets rewritten.
            foreach (char c in tb.Text.ToUpperInvariant())
                if (DtmfDigits.IndexOf(c) >= 0)
                    s += c;
            if (s != tb.Text)
            {
                // Keeps the caret after the same text: for "1x2" with the caret at 2, s is "12"
                // and the caret becomes 2 - 3 + 2 = 1, right after the 1; Math.Max stops it going
                // below 0 when more was removed than lay before the caret.
                int caret = Math.Max(0, tb.SelectionStart - tb.Text.Length + s.Length);
                // This raises TextChanged again, but on that pass s equals the text and the
                // handler stops.
                tb.Text = s;
                tb.SelectionStart = caret;
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            DataDTMF d = dataApplication.dataDtmf;
            d.SpeedSendDtmf = cbb_SpeedSendDtmf.SelectedIndex;
            d.DtmfPreloadTime = cbb_DtmfPreloadTime.SelectedIndex;
            d.FirstWordDelayTime = cbb_FirstWordDelayTime.SelectedIndex;
            d.CallGroupWord = cbb_CallGroupWord.SelectedIndex;
            d.Sapcing_code = cbb_Sapcing_code.SelectedIndex;
            d.AutoResetTime = cbb_AutoResetTime.SelectedIndex;
            d.AutoResponse = cbb_AutoResponse.SelectedIndex;
            d.RemoteKillType = cbb_RemoteKillType.SelectedIndex;
            d.SideTone = cbb_SideTone.SelectedIndex;
            d.IDWord = tb_IDWord.Text;
            d.RemoteKillWord = tb_RemoteKillWord.Text;
            d.OnLineWord = tb_OnLineWord.Text;
            d.OffLineWord = tb_OffLineWord.Text;
            for (int i = 0; i < tb_Storage.Length; i++)
                typeof(DataDTMF).GetProperty("Storage" + (i + 1)).SetValue(d, tb_Storage[i].Text);
            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Nothing was copied into dataDtmf, so the codeplug keeps its values.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

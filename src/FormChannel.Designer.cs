using System.Drawing;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    partial class FormChannel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tb_ChannelName = new TextBoxEx { Name = "tb_ChannelName" };
            this.tb_RxFreq = new TextBox { Name = "tb_RxFreq" };
            this.tb_TxFreq = new TextBox { Name = "tb_TxFreq" };
            this.cbb_ChannelType = new ComboBox { Name = "cbb_ChannelType" };
            this.cbb_RxCtsDcs = new ComboBox { Name = "cbb_RxCtsDcs" };
            this.cbb_TxCtsDcs = new ComboBox { Name = "cbb_TxCtsDcs" };
            this.cbb_PowerMode = new ComboBox { Name = "cbb_PowerMode" };
            this.cbb_Txban = new ComboBox { Name = "cbb_Txban" };
            this.cbb_TalkAround = new ComboBox { Name = "cbb_TalkAround" };
            this.cbb_Mixmode = new ComboBox { Name = "cbb_Mixmode" };
            this.cbb_BandWide = new ComboBox { Name = "cbb_BandWide" };
            this.cbb_Scanlist = new ComboBox { Name = "cbb_Scanlist" };
            this.cbb_Compandor = new ComboBox { Name = "cbb_Compandor" };
            this.cbb_Scramble = new ComboBox { Name = "cbb_Scramble" };
            this.cbb_Reverse = new ComboBox { Name = "cbb_Reverse" };
            this.cbb_PttID = new ComboBox { Name = "cbb_PttID" };
            this.cbb_BusyLockana = new ComboBox { Name = "cbb_BusyLockana" };
            this.cbb_BusyLockdig = new ComboBox { Name = "cbb_BusyLockdig" };
            this.cbb_TxLinker = new ComboBox { Name = "cbb_TxLinker" };
            this.cbb_CallGroup = new ComboBox { Name = "cbb_CallGroup" };
            this.cbb_Rxcolor = new ComboBox { Name = "cbb_Rxcolor" };
            this.cbb_Txcolor = new ComboBox { Name = "cbb_Txcolor" };
            this.cbb_DigEncry = new ComboBox { Name = "cbb_DigEncry" };
            this.SuspendLayout();
            // 
            // 两列：左列通用及模拟参数，右列数字参数；每个控件前一个标签
            // 
            this.fields = new Control[] {
                tb_ChannelName, cbb_ChannelType, tb_RxFreq, tb_TxFreq, cbb_RxCtsDcs, cbb_TxCtsDcs,
                cbb_PowerMode, cbb_Txban, cbb_TalkAround, cbb_Mixmode, cbb_BandWide, cbb_Scanlist,
                cbb_Compandor, cbb_Scramble, cbb_Reverse, cbb_PttID, cbb_BusyLockana, cbb_BusyLockdig,
                cbb_TxLinker, cbb_CallGroup, cbb_Rxcolor, cbb_Txcolor, cbb_DigEncry };
            this.labels = new Label[this.fields.Length];
            for (int i = 0; i < this.fields.Length; i++)
            {
                Control c = this.fields[i];
                int x = i < 12 ? 20 : 360;
                int y = 20 + (i % 12) * 32;
                this.labels[i] = new Label();
                this.labels[i].AutoSize = true;
                this.labels[i].Location = new Point(x, y + 4);
                this.labels[i].Name = "lab" + c.Name.Substring(c.Name.IndexOf('_'));
                this.labels[i].TabIndex = 2 * i;
                c.Location = new Point(x + 150, y);
                c.Size = new Size(160, 20);
                c.TabIndex = 2 * i + 1;
                ComboBox cbb = c as ComboBox;
                if (cbb != null && cbb != cbb_RxCtsDcs && cbb != cbb_TxCtsDcs)
                {
                    cbb.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                this.Controls.Add(this.labels[i]);
                this.Controls.Add(c);
            }
            this.tb_ChannelName.MaxByteLength = 16;
            this.tb_ChannelName.Leave += new System.EventHandler(this.tb_ChannelName_Leave);
            this.tb_RxFreq.Leave += new System.EventHandler(this.tb_Freq_Leave);
            this.tb_TxFreq.Leave += new System.EventHandler(this.tb_Freq_Leave);
            this.cbb_RxCtsDcs.Leave += new System.EventHandler(this.cbb_CtsDcs_Leave);
            this.cbb_TxCtsDcs.Leave += new System.EventHandler(this.cbb_CtsDcs_Leave);
            this.cbb_RxCtsDcs.SelectedIndexChanged += new System.EventHandler(this.cbb_CtsDcs_SelectedIndexChanged);
            this.cbb_TxCtsDcs.SelectedIndexChanged += new System.EventHandler(this.cbb_CtsDcs_SelectedIndexChanged);
            // 
            // FormChannel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(700, 410);
            this.Name = "FormChannel";
            this.Text = "信道";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Control[] fields;
        private Label[] labels;
        private TextBoxEx tb_ChannelName;
        private TextBox tb_RxFreq;
        private TextBox tb_TxFreq;
        private ComboBox cbb_ChannelType;
        private ComboBox cbb_RxCtsDcs;
        private ComboBox cbb_TxCtsDcs;
        private ComboBox cbb_PowerMode;
        private ComboBox cbb_Txban;
        private ComboBox cbb_TalkAround;
        private ComboBox cbb_Mixmode;
        private ComboBox cbb_BandWide;
        private ComboBox cbb_Scanlist;
        private ComboBox cbb_Compandor;
        private ComboBox cbb_Scramble;
        private ComboBox cbb_Reverse;
        private ComboBox cbb_PttID;
        private ComboBox cbb_BusyLockana;
        private ComboBox cbb_BusyLockdig;
        public ComboBox cbb_TxLinker;
        private ComboBox cbb_CallGroup;
        private ComboBox cbb_Rxcolor;
        private ComboBox cbb_Txcolor;
        private ComboBox cbb_DigEncry;
    }
}

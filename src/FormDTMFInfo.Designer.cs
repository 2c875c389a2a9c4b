using System.Drawing;
using System.Windows.Forms;

namespace CPS
{
    partial class FormDTMFInfo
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
            this.cbb_SpeedSendDtmf = new ComboBox();
            this.cbb_DtmfPreloadTime = new ComboBox();
            this.cbb_FirstWordDelayTime = new ComboBox();
            this.cbb_CallGroupWord = new ComboBox();
            this.cbb_Sapcing_code = new ComboBox();
            this.cbb_AutoResetTime = new ComboBox();
            this.cbb_AutoResponse = new ComboBox();
            this.cbb_RemoteKillType = new ComboBox();
            this.cbb_SideTone = new ComboBox();
            this.tb_IDWord = new TextBox();
            this.tb_RemoteKillWord = new TextBox();
            this.tb_OnLineWord = new TextBox();
            this.tb_OffLineWord = new TextBox();
            this.grp_Storage = new GroupBox();
            this.btn_OK = new Button();
            this.btn_Cancel = new Button();
            this.SuspendLayout();
            // 
            // 左列: 参数, 每行一个标签 (文字按语言在 FormDTMFInfo 中设置) 和一个控件
            // 
            Control[] items = { cbb_SpeedSendDtmf, cbb_DtmfPreloadTime, cbb_FirstWordDelayTime, cbb_CallGroupWord,
                cbb_Sapcing_code, cbb_AutoResetTime, cbb_AutoResponse, cbb_RemoteKillType, cbb_SideTone,
                tb_IDWord, tb_RemoteKillWord, tb_OnLineWord, tb_OffLineWord };
            for (int i = 0; i < items.Length; i++)
            {
                lab_Items[i] = new Label { AutoSize = true, Location = new Point(20, 23 + 28 * i) };
                items[i].Location = new Point(140, 20 + 28 * i);
                items[i].Size = new Size(150, 20);
                items[i].TabIndex = i;
                if (items[i] is ComboBox)
                {
                    ((ComboBox)items[i]).DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else
                {
                    ((TextBox)items[i]).MaxLength = 16;
                    items[i].TextChanged += new System.EventHandler(this.tb_Code_TextChanged);
                }
                this.Controls.Add(lab_Items[i]);
                this.Controls.Add(items[i]);
            }
            // 
            // grp_Storage: 自动拨号存储1-16
            // 
            this.grp_Storage.Location = new Point(310, 12);
            this.grp_Storage.Size = new Size(250, 22 + 28 * 16);
            this.grp_Storage.TabIndex = items.Length;
            for (int i = 0; i < tb_Storage.Length; i++)
            {
                this.grp_Storage.Controls.Add(new Label { AutoSize = true, Text = (i + 1).ToString(), Location = new Point(15, 25 + 28 * i) });
                tb_Storage[i] = new TextBox { MaxLength = 16, Location = new Point(50, 22 + 28 * i), Size = new Size(180, 20), TabIndex = i };
                tb_Storage[i].TextChanged += new System.EventHandler(this.tb_Code_TextChanged);
                this.grp_Storage.Controls.Add(tb_Storage[i]);
            }
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new Point(180, 480);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(76, 30);
            this.btn_OK.TabIndex = items.Length + 1;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new Point(320, 480);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(76, 30);
            this.btn_Cancel.TabIndex = items.Length + 2;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // FormDTMFInfo
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new Size(580, 525);
            this.Controls.Add(this.grp_Storage);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDTMFInfo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComboBox cbb_SpeedSendDtmf;
        private ComboBox cbb_DtmfPreloadTime;
        private ComboBox cbb_FirstWordDelayTime;
        private ComboBox cbb_CallGroupWord;
        private ComboBox cbb_Sapcing_code;
        private ComboBox cbb_AutoResetTime;
        private ComboBox cbb_AutoResponse;
        private ComboBox cbb_RemoteKillType;
        private ComboBox cbb_SideTone;
        private TextBox tb_IDWord;
        private TextBox tb_RemoteKillWord;
        private TextBox tb_OnLineWord;
        private TextBox tb_OffLineWord;
        private Label[] lab_Items = new Label[13];
        private GroupBox grp_Storage;
        private TextBox[] tb_Storage = new TextBox[16];
        private Button btn_OK;
        private Button btn_Cancel;
    }
}

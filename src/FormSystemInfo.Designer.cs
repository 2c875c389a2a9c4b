namespace CPS
{
    partial class FormSystemInfo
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

        /// <summary>
        /// 两列：每行一个标签和一个输入控件，标签文字和下拉选项由窗体按语言填入
        /// </summary>
        private void InitializeComponent()
        {
            this.tb_NewPassword = new System.Windows.Forms.TextBox();
            this.cbb_startzone = new System.Windows.Forms.ComboBox();
            this.cbb_startchannel = new System.Windows.Forms.ComboBox();
            this.cbb_scan = new System.Windows.Forms.ComboBox();
            this.cbb_alarm = new System.Windows.Forms.ComboBox();
            this.cbb_radio = new System.Windows.Forms.ComboBox();
            this.cbb_keylock = new System.Windows.Forms.ComboBox();
            this.cbb_remotekill = new System.Windows.Forms.ComboBox();
            this.cbb_sql = new System.Windows.Forms.ComboBox();
            this.cbb_savemode = new System.Windows.Forms.ComboBox();
            this.cbb_savedelay = new System.Windows.Forms.ComboBox();
            this.cbb_autooff = new System.Windows.Forms.ComboBox();
            this.cbb_keylocktime = new System.Windows.Forms.ComboBox();
            this.cbb_menureset = new System.Windows.Forms.ComboBox();
            this.cbb_remotemonitor = new System.Windows.Forms.ComboBox();
            this.cbb_burst = new System.Windows.Forms.ComboBox();
            this.cbb_backlight = new System.Windows.Forms.ComboBox();
            this.cbb_menulanguage = new System.Windows.Forms.ComboBox();
            this.cbb_startdisplay = new System.Windows.Forms.ComboBox();
            this.tb_Startdisplay1 = new System.Windows.Forms.TextBox();
            this.tb_Startdisplay2 = new System.Windows.Forms.TextBox();
            this.cbb_ani = new System.Windows.Forms.ComboBox();
            this.cbb_jump = new System.Windows.Forms.ComboBox();
            this.cbb_txlimit = new System.Windows.Forms.ComboBox();
            this.cbb_txlimitwarn = new System.Windows.Forms.ComboBox();
            this.cbb_txlimitreset = new System.Windows.Forms.ComboBox();
            this.cbb_txlimitrekey = new System.Windows.Forms.ComboBox();
            this.cbb_vox = new System.Windows.Forms.ComboBox();
            this.cbb_ivox = new System.Windows.Forms.ComboBox();
            this.cbb_voicedelay = new System.Windows.Forms.ComboBox();
            this.btn_Password = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.fields = new System.Windows.Forms.Control[] {
                this.tb_NewPassword, this.cbb_startzone, this.cbb_startchannel, this.cbb_scan, this.cbb_alarm,
                this.cbb_radio, this.cbb_keylock, this.cbb_remotekill, this.cbb_sql, this.cbb_savemode,
                this.cbb_savedelay, this.cbb_autooff, this.cbb_keylocktime, this.cbb_menureset, this.cbb_remotemonitor,
                this.cbb_burst, this.cbb_backlight, this.cbb_menulanguage, this.cbb_startdisplay, this.tb_Startdisplay1,
                this.tb_Startdisplay2, this.cbb_ani, this.cbb_jump, this.cbb_txlimit, this.cbb_txlimitwarn,
                this.cbb_txlimitreset, this.cbb_txlimitrekey, this.cbb_vox, this.cbb_ivox, this.cbb_voicedelay };
            this.lab_fields = new System.Windows.Forms.Label[this.fields.Length];
            for (int i = 0; i < this.fields.Length; i++)
            {
                int x = i < 15 ? 20 : 390;
                int y = 20 + 28 * (i % 15);
                this.lab_fields[i] = new System.Windows.Forms.Label();
                this.lab_fields[i].AutoSize = true;
                this.lab_fields[i].Location = new System.Drawing.Point(x, y + 4);
                this.fields[i].Location = new System.Drawing.Point(x + 170, y);
                this.fields[i].Size = new System.Drawing.Size(150, 20);
                this.fields[i].TabIndex = i;
                System.Windows.Forms.ComboBox cbb = this.fields[i] as System.Windows.Forms.ComboBox;
                if (cbb != null)
                {
                    cbb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    cbb.SelectedIndexChanged += new System.EventHandler(this.cbb_SelectedIndexChanged);
                }
                this.Controls.Add(this.lab_fields[i]);
                this.Controls.Add(this.fields[i]);
            }
            // 
            // tb_NewPassword
            // 
            this.tb_NewPassword.MaxLength = 6;
            this.tb_NewPassword.TextChanged += new System.EventHandler(this.tb_NewPassword_TextChanged);
            // 
            // tb_Startdisplay1, tb_Startdisplay2
            // 
            this.tb_Startdisplay1.MaxLength = 16;
            this.tb_Startdisplay1.TextChanged += new System.EventHandler(this.tb_Startdisplay_TextChanged);
            this.tb_Startdisplay2.MaxLength = 16;
            this.tb_Startdisplay2.TextChanged += new System.EventHandler(this.tb_Startdisplay_TextChanged);
            // 
            // btn_Password
            // 
            this.btn_Password.Location = new System.Drawing.Point(560, 446);
            this.btn_Password.Size = new System.Drawing.Size(150, 30);
            this.btn_Password.TabIndex = 30;
            this.btn_Password.UseVisualStyleBackColor = true;
            this.btn_Password.Click += new System.EventHandler(this.btn_Password_Click);
            // 
            // FormSystemInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(740, 490);
            this.Controls.Add(this.btn_Password);
            this.Name = "FormSystemInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Control[] fields;
        private System.Windows.Forms.Label[] lab_fields;
        private System.Windows.Forms.TextBox tb_NewPassword;
        public System.Windows.Forms.ComboBox cbb_startzone;
        private System.Windows.Forms.ComboBox cbb_startchannel;
        private System.Windows.Forms.ComboBox cbb_scan;
        private System.Windows.Forms.ComboBox cbb_alarm;
        private System.Windows.Forms.ComboBox cbb_radio;
        private System.Windows.Forms.ComboBox cbb_keylock;
        private System.Windows.Forms.ComboBox cbb_remotekill;
        private System.Windows.Forms.ComboBox cbb_sql;
        private System.Windows.Forms.ComboBox cbb_savemode;
        private System.Windows.Forms.ComboBox cbb_savedelay;
        private System.Windows.Forms.ComboBox cbb_autooff;
        private System.Windows.Forms.ComboBox cbb_keylocktime;
        private System.Windows.Forms.ComboBox cbb_menureset;
        private System.Windows.Forms.ComboBox cbb_remotemonitor;
        private System.Windows.Forms.ComboBox cbb_burst;
        private System.Windows.Forms.ComboBox cbb_backlight;
        private System.Windows.Forms.ComboBox cbb_menulanguage;
        private System.Windows.Forms.ComboBox cbb_startdisplay;
        private System.Windows.Forms.TextBox tb_Startdisplay1;
        private System.Windows.Forms.TextBox tb_Startdisplay2;
        private System.Windows.Forms.ComboBox cbb_ani;
        private System.Windows.Forms.ComboBox cbb_jump;
        private System.Windows.Forms.ComboBox cbb_txlimit;
        private System.Windows.Forms.ComboBox cbb_txlimitwarn;
        private System.Windows.Forms.ComboBox cbb_txlimitreset;
        private System.Windows.Forms.ComboBox cbb_txlimitrekey;
        private System.Windows.Forms.ComboBox cbb_vox;
        private System.Windows.Forms.ComboBox cbb_ivox;
        private System.Windows.Forms.ComboBox cbb_voicedelay;
        private System.Windows.Forms.Button btn_Password;
    }
}

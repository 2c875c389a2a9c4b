namespace CPS
{
    partial class FormDPMR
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
            this.tb_Modelname = new CPS.Data.TextBoxEx();
            this.nud_Modelid = new System.Windows.Forms.NumericUpDown();
            this.cbb_Tx_pre_carrier = new System.Windows.Forms.ComboBox();
            this.cbb_Speachdelay = new System.Windows.Forms.ComboBox();
            this.cbb_Callgrouphold = new System.Windows.Forms.ComboBox();
            this.cbb_Callsinglehold = new System.Windows.Forms.ComboBox();
            this.cbb_Reset = new System.Windows.Forms.ComboBox();
            this.cbb_Awakenhead = new System.Windows.Forms.ComboBox();
            this.cbb_Ccwait = new System.Windows.Forms.ComboBox();
            this.cbb_Cfailtimes = new System.Windows.Forms.ComboBox();
            this.cbb_Replydelay = new System.Windows.Forms.ComboBox();
            this.cbb_Txdelay = new System.Windows.Forms.ComboBox();
            this.cbb_Relaymode = new System.Windows.Forms.ComboBox();
            this.cbb_Stuntype = new System.Windows.Forms.ComboBox();
            this.cbb_Stuncode = new System.Windows.Forms.ComboBox();
            this.cbb_Oacsu = new System.Windows.Forms.ComboBox();
            this.cbb_Messagedata = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Modelid)).BeginInit();
            this.SuspendLayout();
            this.cbbs = new System.Windows.Forms.ComboBox[] {
                this.cbb_Tx_pre_carrier, this.cbb_Speachdelay, this.cbb_Callgrouphold, this.cbb_Callsinglehold, this.cbb_Reset,
                this.cbb_Awakenhead, this.cbb_Ccwait, this.cbb_Cfailtimes, this.cbb_Replydelay, this.cbb_Txdelay,
                this.cbb_Relaymode, this.cbb_Stuntype, this.cbb_Stuncode, this.cbb_Oacsu, this.cbb_Messagedata };
            System.Windows.Forms.Control[] fields = new System.Windows.Forms.Control[this.cbbs.Length + 2];
            fields[0] = this.tb_Modelname;
            fields[1] = this.nud_Modelid;
            this.cbbs.CopyTo(fields, 2);
            this.lab_fields = new System.Windows.Forms.Label[fields.Length];
            for (int i = 0; i < fields.Length; i++)
            {
                int x = i < 9 ? 0 : 400, y = 30 * (i % 9);
                this.lab_fields[i] = new System.Windows.Forms.Label();
                this.lab_fields[i].AutoSize = true;
                this.lab_fields[i].Location = new System.Drawing.Point(30 + x, 34 + y);
                fields[i].Location = new System.Drawing.Point(210 + x, 30 + y);
                fields[i].Size = new System.Drawing.Size(150, 20);
                fields[i].TabIndex = i;
                this.Controls.Add(this.lab_fields[i]);
                this.Controls.Add(fields[i]);
            }
            foreach (System.Windows.Forms.ComboBox cbb in this.cbbs)
            {
                cbb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                cbb.SelectedIndexChanged += new System.EventHandler(this.cbb_SelectedIndexChanged);
            }
            // 
            // tb_Modelname
            // 
            this.tb_Modelname.MaxByteLength = 16;
            this.tb_Modelname.Name = "tb_Modelname";
            this.tb_Modelname.TextChanged += new System.EventHandler(this.tb_Modelname_TextChanged);
            // 
            // nud_Modelid
            // 
            this.nud_Modelid.Minimum = new decimal(1);
            this.nud_Modelid.Maximum = new decimal(9999999);
            this.nud_Modelid.Name = "nud_Modelid";
            this.nud_Modelid.ValueChanged += new System.EventHandler(this.nud_Modelid_ValueChanged);
            // 
            // FormDPMR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(780, 320);
            this.Name = "FormDPMR";
            ((System.ComponentModel.ISupportInitialize)(this.nud_Modelid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox[] cbbs;
        private System.Windows.Forms.Label[] lab_fields;
        private CPS.Data.TextBoxEx tb_Modelname;
        private System.Windows.Forms.NumericUpDown nud_Modelid;
        private System.Windows.Forms.ComboBox cbb_Tx_pre_carrier;
        private System.Windows.Forms.ComboBox cbb_Speachdelay;
        private System.Windows.Forms.ComboBox cbb_Callgrouphold;
        private System.Windows.Forms.ComboBox cbb_Callsinglehold;
        private System.Windows.Forms.ComboBox cbb_Reset;
        private System.Windows.Forms.ComboBox cbb_Awakenhead;
        private System.Windows.Forms.ComboBox cbb_Ccwait;
        private System.Windows.Forms.ComboBox cbb_Cfailtimes;
        private System.Windows.Forms.ComboBox cbb_Replydelay;
        private System.Windows.Forms.ComboBox cbb_Txdelay;
        private System.Windows.Forms.ComboBox cbb_Relaymode;
        private System.Windows.Forms.ComboBox cbb_Stuntype;
        private System.Windows.Forms.ComboBox cbb_Stuncode;
        private System.Windows.Forms.ComboBox cbb_Oacsu;
        private System.Windows.Forms.ComboBox cbb_Messagedata;
    }
}

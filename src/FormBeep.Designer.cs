namespace CPS
{
    partial class FormBeep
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
        /// 每行一个标签和一个下拉框，文字和选项由窗体按语言填入
        /// </summary>
        private void InitializeComponent()
        {
            this.cbb_Key = new System.Windows.Forms.ComboBox();
            this.cbb_LowV = new System.Windows.Forms.ComboBox();
            this.cbb_Startup = new System.Windows.Forms.ComboBox();
            this.cbb_Voice_prompt = new System.Windows.Forms.ComboBox();
            this.cbb_Beep = new System.Windows.Forms.ComboBox();
            this.cbb_Callout = new System.Windows.Forms.ComboBox();
            this.cbb_Callsingle = new System.Windows.Forms.ComboBox();
            this.cbb_Callgroup = new System.Windows.Forms.ComboBox();
            this.cbb_Calloutend = new System.Windows.Forms.ComboBox();
            this.cbb_Callend = new System.Windows.Forms.ComboBox();
            this.cbb_Message = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.cbbs = new System.Windows.Forms.ComboBox[] {
                this.cbb_Key, this.cbb_LowV, this.cbb_Startup, this.cbb_Voice_prompt, this.cbb_Beep, this.cbb_Callout,
                this.cbb_Callsingle, this.cbb_Callgroup, this.cbb_Calloutend, this.cbb_Callend, this.cbb_Message };
            this.lab_cbbs = new System.Windows.Forms.Label[this.cbbs.Length];
            for (int i = 0; i < this.cbbs.Length; i++)
            {
                this.lab_cbbs[i] = new System.Windows.Forms.Label();
                this.lab_cbbs[i].AutoSize = true;
                this.lab_cbbs[i].Location = new System.Drawing.Point(30, 34 + 30 * i);
                this.cbbs[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cbbs[i].Location = new System.Drawing.Point(220, 30 + 30 * i);
                this.cbbs[i].Size = new System.Drawing.Size(150, 20);
                this.cbbs[i].TabIndex = i;
                this.cbbs[i].SelectedIndexChanged += new System.EventHandler(this.cbb_SelectedIndexChanged);
                this.Controls.Add(this.lab_cbbs[i]);
                this.Controls.Add(this.cbbs[i]);
            }
            // 
            // FormBeep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(420, 380);
            this.Name = "FormBeep";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox[] cbbs;
        private System.Windows.Forms.Label[] lab_cbbs;
        private System.Windows.Forms.ComboBox cbb_Key;
        private System.Windows.Forms.ComboBox cbb_LowV;
        private System.Windows.Forms.ComboBox cbb_Startup;
        private System.Windows.Forms.ComboBox cbb_Voice_prompt;
        private System.Windows.Forms.ComboBox cbb_Beep;
        private System.Windows.Forms.ComboBox cbb_Callout;
        private System.Windows.Forms.ComboBox cbb_Callsingle;
        private System.Windows.Forms.ComboBox cbb_Callgroup;
        private System.Windows.Forms.ComboBox cbb_Calloutend;
        private System.Windows.Forms.ComboBox cbb_Callend;
        private System.Windows.Forms.ComboBox cbb_Message;
    }
}

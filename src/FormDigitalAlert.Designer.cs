namespace CPS
{
    partial class FormDigitalAlert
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
        /// 每行一个标签和一个下拉框（与模拟紧急报警同样排列），文字和选项由窗体按语言填入
        /// </summary>
        private void InitializeComponent()
        {
            this.cbb_Alert_type = new System.Windows.Forms.ComboBox();
            this.cbb_mode = new System.Windows.Forms.ComboBox();
            this.cbb_JumpChannel = new System.Windows.Forms.ComboBox();
            this.cbb_Alert_times = new System.Windows.Forms.ComboBox();
            this.cbb_Hot_mic = new System.Windows.Forms.ComboBox();
            this.cbb_Rx = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            System.Windows.Forms.ComboBox[] cbbs = { this.cbb_Alert_type, this.cbb_mode, this.cbb_JumpChannel,
                this.cbb_Alert_times, this.cbb_Hot_mic, this.cbb_Rx };
            this.labs = new System.Windows.Forms.Label[cbbs.Length];
            for (int i = 0; i < cbbs.Length; i++)
            {
                this.labs[i] = new System.Windows.Forms.Label();
                this.labs[i].AutoSize = true;
                this.labs[i].Location = new System.Drawing.Point(24, 28 + 36 * i);
                cbbs[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                cbbs[i].Location = new System.Drawing.Point(170, 24 + 36 * i);
                cbbs[i].Size = new System.Drawing.Size(200, 20);
                cbbs[i].TabIndex = i;
                cbbs[i].SelectedIndexChanged += new System.EventHandler(this.cbb_SelectedIndexChanged);
                this.Controls.Add(cbbs[i]);
                this.Controls.Add(this.labs[i]);
            }
            // 
            // FormDigitalAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 500);
            this.Name = "FormDigitalAlert";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label[] labs;
        private System.Windows.Forms.ComboBox cbb_Alert_type;
        private System.Windows.Forms.ComboBox cbb_mode;
        public System.Windows.Forms.ComboBox cbb_JumpChannel;
        private System.Windows.Forms.ComboBox cbb_Alert_times;
        private System.Windows.Forms.ComboBox cbb_Hot_mic;
        private System.Windows.Forms.ComboBox cbb_Rx;
    }
}

namespace CPS
{
    partial class FormRadioInformation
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
        /// 左列标签，右列只读文本框（机型名称、序列号、机型码、软件版本、硬件版本、嵌入信息、数据版本、最后编程日期）
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            for (int i = 0; i < this.tb_infos.Length; i++)
            {
                this.lab_infos[i] = new System.Windows.Forms.Label();
                this.lab_infos[i].AutoSize = true;
                this.lab_infos[i].Location = new System.Drawing.Point(30, 33 + 32 * i);
                this.lab_infos[i].Name = "lab_info" + i;
                this.tb_infos[i] = new System.Windows.Forms.TextBox();
                this.tb_infos[i].Location = new System.Drawing.Point(170, 30 + 32 * i);
                this.tb_infos[i].Name = "tb_info" + i;
                this.tb_infos[i].ReadOnly = true;
                this.tb_infos[i].Size = new System.Drawing.Size(220, 21);
                this.tb_infos[i].TabIndex = i;
                this.Controls.Add(this.lab_infos[i]);
                this.Controls.Add(this.tb_infos[i]);
            }
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(110, 296);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(76, 30);
            this.btn_OK.TabIndex = 10;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Visible = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(230, 296);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(76, 30);
            this.btn_Cancel.TabIndex = 11;
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Visible = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // FormRadioInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(430, 340);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.KeyPreview = true;
            this.Name = "FormRadioInformation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormRadioInformation_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label[] lab_infos = new System.Windows.Forms.Label[8];
        private System.Windows.Forms.TextBox[] tb_infos = new System.Windows.Forms.TextBox[8];
        public System.Windows.Forms.Button btn_OK;
        public System.Windows.Forms.Button btn_Cancel;
    }
}

namespace CPS
{
    partial class FormProgressBar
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
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pB_btnStart = new System.Windows.Forms.Button();
            this.pB_btnCancel = new System.Windows.Forms.Button();
            this.lab_progress = new System.Windows.Forms.Label();
            this.label_Pwd = new System.Windows.Forms.Label();
            this.tB_Pwd = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.SystemColors.Control;
            this.progressBar.Location = new System.Drawing.Point(24, 29);
            this.progressBar.Margin = new System.Windows.Forms.Padding(2);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(311, 25);
            this.progressBar.Step = 2;
            this.progressBar.TabIndex = 0;
            this.progressBar.Click += new System.EventHandler(this.progressBar_Click);
            // 
            // pB_btnStart
            // 
            this.pB_btnStart.AutoSize = true;
            this.pB_btnStart.Location = new System.Drawing.Point(55, 101);
            this.pB_btnStart.Margin = new System.Windows.Forms.Padding(2);
            this.pB_btnStart.Name = "pB_btnStart";
            this.pB_btnStart.Size = new System.Drawing.Size(67, 22);
            this.pB_btnStart.TabIndex = 1;
            this.pB_btnStart.Text = "开始";
            this.pB_btnStart.UseVisualStyleBackColor = true;
            this.pB_btnStart.EnabledChanged += new System.EventHandler(this.pB_btnStart_EnabledChanged);
            this.pB_btnStart.TextChanged += new System.EventHandler(this.pB_btnStart_TextChanged);
            this.pB_btnStart.Click += new System.EventHandler(this.pB_btnStart_Click);
            // 
            // pB_btnCancel
            // 
            this.pB_btnCancel.AutoSize = true;
            this.pB_btnCancel.Location = new System.Drawing.Point(230, 101);
            this.pB_btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.pB_btnCancel.Name = "pB_btnCancel";
            this.pB_btnCancel.Size = new System.Drawing.Size(67, 22);
            this.pB_btnCancel.TabIndex = 2;
            this.pB_btnCancel.Text = "取消";
            this.pB_btnCancel.UseVisualStyleBackColor = true;
            this.pB_btnCancel.Click += new System.EventHandler(this.pB_btnCancel_Click);
            // 
            // lab_progress
            // 
            this.lab_progress.AutoSize = true;
            this.lab_progress.Location = new System.Drawing.Point(22, 14);
            this.lab_progress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_progress.Name = "lab_progress";
            this.lab_progress.Size = new System.Drawing.Size(0, 12);
            this.lab_progress.TabIndex = 3;
            // 
            // label_Pwd
            // 
            this.label_Pwd.Location = new System.Drawing.Point(3, 69);
            this.label_Pwd.Name = "label_Pwd";
            this.label_Pwd.Size = new System.Drawing.Size(119, 20);
            this.label_Pwd.TabIndex = 7;
            this.label_Pwd.Text = "读写频密码";
            this.label_Pwd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tB_Pwd
            // 
            this.tB_Pwd.Location = new System.Drawing.Point(128, 69);
            this.tB_Pwd.MaxLength = 8;
            this.tB_Pwd.Name = "tB_Pwd";
            this.tB_Pwd.Size = new System.Drawing.Size(100, 21);
            this.tB_Pwd.TabIndex = 6;
            this.tB_Pwd.UseSystemPasswordChar = true;
            this.tB_Pwd.TextChanged += new System.EventHandler(this.tB_Pwd_TextChanged);
            this.tB_Pwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tB_Pwd_KeyPress);
            // 
            // FormProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(376, 135);
            this.Controls.Add(this.label_Pwd);
            this.Controls.Add(this.tB_Pwd);
            this.Controls.Add(this.lab_progress);
            this.Controls.Add(this.pB_btnCancel);
            this.Controls.Add(this.pB_btnStart);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProgressBar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "进度";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProgressBar_FormClosing);
            this.Load += new System.EventHandler(this.FormProgressBar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button pB_btnCancel;
        private System.Windows.Forms.Label lab_progress;
        private System.Windows.Forms.Label label_Pwd;
        private System.Windows.Forms.TextBox tB_Pwd;
        public System.Windows.Forms.Button pB_btnStart;
    }
}

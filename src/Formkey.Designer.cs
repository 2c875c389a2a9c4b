namespace CPS
{
    partial class Formkey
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
        /// 上：可编程按键（短按、长按功能）；下：一键呼叫1-6（呼叫模式、联系人、呼叫类型、短信）
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv_key = new System.Windows.Forms.DataGridView();
            this.col_Key = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Short = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.col_Long = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgv_1keycall = new System.Windows.Forms.DataGridView();
            this.col_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Callmode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.col_Calllist = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.col_Calltype = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.col_Message = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_key)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_1keycall)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_key
            // 
            this.dgv_key.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.col_Key, this.col_Short, this.col_Long });
            this.dgv_key.Location = new System.Drawing.Point(20, 20);
            this.dgv_key.Size = new System.Drawing.Size(484, 180);
            this.dgv_key.TabIndex = 0;
            this.col_Key.ReadOnly = true;
            this.col_Key.Width = 80;
            this.col_Short.Width = 200;
            this.col_Long.Width = 200;
            // 
            // dgv_1keycall
            // 
            this.dgv_1keycall.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.col_Number, this.col_Callmode, this.col_Calllist, this.col_Calltype, this.col_Message });
            this.dgv_1keycall.Location = new System.Drawing.Point(20, 220);
            this.dgv_1keycall.Size = new System.Drawing.Size(704, 140);
            this.dgv_1keycall.TabIndex = 1;
            this.col_Number.ReadOnly = true;
            this.col_Number.Width = 100;
            this.col_Callmode.Width = 120;
            this.col_Calllist.Width = 160;
            this.col_Calltype.Width = 120;
            this.col_Message.Width = 200;
            foreach (System.Windows.Forms.DataGridView dgv in new System.Windows.Forms.DataGridView[] { this.dgv_key, this.dgv_1keycall })
            {
                dgv.AllowUserToAddRows = false;
                dgv.AllowUserToDeleteRows = false;
                dgv.AllowUserToResizeRows = false;
                dgv.RowHeadersVisible = false;
                dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                dgv.BackgroundColor = System.Drawing.SystemColors.Control;
                dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                dgv.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged);
                dgv.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgv_CurrentCellDirtyStateChanged);
                dgv.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            }
            // 
            // Formkey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(750, 380);
            this.Controls.Add(this.dgv_key);
            this.Controls.Add(this.dgv_1keycall);
            this.Name = "Formkey";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_key)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_1keycall)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgv_key;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Key;
        private System.Windows.Forms.DataGridViewComboBoxColumn col_Short;
        private System.Windows.Forms.DataGridViewComboBoxColumn col_Long;
        private System.Windows.Forms.DataGridView dgv_1keycall;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Number;
        private System.Windows.Forms.DataGridViewComboBoxColumn col_Callmode;
        private System.Windows.Forms.DataGridViewComboBoxColumn col_Calllist;
        private System.Windows.Forms.DataGridViewComboBoxColumn col_Calltype;
        private System.Windows.Forms.DataGridViewComboBoxColumn col_Message;
    }
}

namespace CPS
{
    partial class FormQuickText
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
        /// 表格（序号、快捷文本）和其下的添加、删除按钮，文字由窗体按语言填入
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv_quicktext = new System.Windows.Forms.DataGridView();
            this.col_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Text = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_add = new System.Windows.Forms.Button();
            this.btn_delet = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_quicktext)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_quicktext
            // 
            this.dgv_quicktext.AllowUserToAddRows = false;
            this.dgv_quicktext.AllowUserToDeleteRows = false;
            this.dgv_quicktext.AllowUserToResizeRows = false;
            this.dgv_quicktext.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_quicktext.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.col_Number, this.col_Text });
            this.dgv_quicktext.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv_quicktext.Location = new System.Drawing.Point(20, 20);
            this.dgv_quicktext.MultiSelect = false;
            this.dgv_quicktext.Name = "dgv_quicktext";
            this.dgv_quicktext.RowHeadersVisible = false;
            this.dgv_quicktext.Size = new System.Drawing.Size(600, 400);
            this.dgv_quicktext.TabIndex = 0;
            this.dgv_quicktext.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_quicktext_CellEndEdit);
            // 
            // col_Number
            // 
            this.col_Number.FillWeight = 15F;
            this.col_Number.Name = "col_Number";
            this.col_Number.ReadOnly = true;
            this.col_Number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col_Text
            // 
            this.col_Text.MaxInputLength = 64;
            this.col_Text.Name = "col_Text";
            this.col_Text.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(20, 435);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(80, 25);
            this.btn_add.TabIndex = 1;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_delet
            // 
            this.btn_delet.Location = new System.Drawing.Point(115, 435);
            this.btn_delet.Name = "btn_delet";
            this.btn_delet.Size = new System.Drawing.Size(80, 25);
            this.btn_delet.TabIndex = 2;
            this.btn_delet.Click += new System.EventHandler(this.btn_delet_Click);
            // 
            // FormQuickText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.dgv_quicktext);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.btn_delet);
            this.Name = "FormQuickText";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_quicktext)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgv_quicktext;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Text;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.Button btn_delet;
    }
}

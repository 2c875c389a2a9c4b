namespace CPS
{
    partial class FormCallGroup
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCallGroup));
            this.dgv_available = new System.Windows.Forms.DataGridView();
            this.组呼列表接收别名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_member = new System.Windows.Forms.DataGridView();
            this.序号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_add = new System.Windows.Forms.Button();
            this.btn_remove = new System.Windows.Forms.Button();
            this.btn_up = new System.Windows.Forms.Button();
            this.btn_down = new System.Windows.Forms.Button();
            this.gb_callgroupList = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lb_ClearFocus = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tb_callGroupname = new CPS.Data.TextBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_available)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_member)).BeginInit();
            this.gb_callgroupList.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_available
            // 
            this.dgv_available.AllowUserToAddRows = false;
            this.dgv_available.AllowUserToResizeColumns = false;
            this.dgv_available.AllowUserToResizeRows = false;
            this.dgv_available.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            resources.ApplyResources(this.dgv_available, "dgv_available");
            this.dgv_available.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_available.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.组呼列表接收别名});
            this.dgv_available.EnableHeadersVisualStyles = false;
            this.dgv_available.MultiSelect = false;
            this.dgv_available.Name = "dgv_available";
            this.dgv_available.ReadOnly = true;
            this.dgv_available.RowHeadersVisible = false;
            this.dgv_available.RowTemplate.Height = 23;
            this.dgv_available.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_available.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_available_CellClick);
            this.dgv_available.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_available_CellContentClick);
            this.dgv_available.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgv_available_RowStateChanged);
            this.dgv_available.Enter += new System.EventHandler(this.dgv_available_Enter);
            this.dgv_available.Leave += new System.EventHandler(this.dgv_available_Leave);
            // 
            // 组呼列表接收别名
            // 
            resources.ApplyResources(this.组呼列表接收别名, "组呼列表接收别名");
            this.组呼列表接收别名.Name = "组呼列表接收别名";
            this.组呼列表接收别名.ReadOnly = true;
            this.组呼列表接收别名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv_member
            // 
            this.dgv_member.AllowUserToAddRows = false;
            this.dgv_member.AllowUserToResizeColumns = false;
            this.dgv_member.AllowUserToResizeRows = false;
            this.dgv_member.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            resources.ApplyResources(this.dgv_member, "dgv_member");
            this.dgv_member.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_member.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.序号,
            this.dataGridViewTextBoxColumn1});
            this.dgv_member.EnableHeadersVisualStyles = false;
            this.dgv_member.MultiSelect = false;
            this.dgv_member.Name = "dgv_member";
            this.dgv_member.ReadOnly = true;
            this.dgv_member.RowHeadersVisible = false;
            this.dgv_member.RowTemplate.Height = 23;
            this.dgv_member.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_member.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_member_CellClick);
            this.dgv_member.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_member_CellValueChanged);
            this.dgv_member.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgv_member_RowStateChanged);
            this.dgv_member.Enter += new System.EventHandler(this.dgv_member_Enter);
            this.dgv_member.Leave += new System.EventHandler(this.dgv_member_Leave);
            // 
            // 序号
            // 
            this.序号.FillWeight = 28F;
            resources.ApplyResources(this.序号, "序号");
            this.序号.Name = "序号";
            this.序号.ReadOnly = true;
            this.序号.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btn_add
            // 
            resources.ApplyResources(this.btn_add, "btn_add");
            this.btn_add.Name = "btn_add";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_remove
            // 
            resources.ApplyResources(this.btn_remove, "btn_remove");
            this.btn_remove.Name = "btn_remove";
            this.btn_remove.UseVisualStyleBackColor = true;
            this.btn_remove.Click += new System.EventHandler(this.btn_remove_Click);
            // 
            // btn_up
            // 
            resources.ApplyResources(this.btn_up, "btn_up");
            this.btn_up.Name = "btn_up";
            this.btn_up.UseVisualStyleBackColor = true;
            this.btn_up.Click += new System.EventHandler(this.btn_up_Click);
            // 
            // btn_down
            // 
            resources.ApplyResources(this.btn_down, "btn_down");
            this.btn_down.Name = "btn_down";
            this.btn_down.UseVisualStyleBackColor = true;
            this.btn_down.Click += new System.EventHandler(this.btn_down_Click);
            // 
            // gb_callgroupList
            // 
            this.gb_callgroupList.Controls.Add(this.label3);
            this.gb_callgroupList.Controls.Add(this.label2);
            this.gb_callgroupList.Controls.Add(this.dgv_available);
            this.gb_callgroupList.Controls.Add(this.btn_down);
            this.gb_callgroupList.Controls.Add(this.dgv_member);
            this.gb_callgroupList.Controls.Add(this.btn_up);
            this.gb_callgroupList.Controls.Add(this.btn_add);
            this.gb_callgroupList.Controls.Add(this.btn_remove);
            resources.ApplyResources(this.gb_callgroupList, "gb_callgroupList");
            this.gb_callgroupList.Name = "gb_callgroupList";
            this.gb_callgroupList.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lb_ClearFocus
            // 
            resources.ApplyResources(this.lb_ClearFocus, "lb_ClearFocus");
            this.lb_ClearFocus.Name = "lb_ClearFocus";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 28F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tb_callGroupname
            // 
            resources.ApplyResources(this.tb_callGroupname, "tb_callGroupname");
            this.tb_callGroupname.MaxByteLength = 16;
            this.tb_callGroupname.Name = "tb_callGroupname";
            this.tb_callGroupname.TextChanged += new System.EventHandler(this.tb_callGroupname_TextChanged);
            this.tb_callGroupname.Leave += new System.EventHandler(this.tb_callGroupname_Leave);
            // 
            // FormCallGroup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lb_ClearFocus);
            this.Controls.Add(this.tb_callGroupname);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gb_callgroupList);
            this.Name = "FormCallGroup";
            this.Activated += new System.EventHandler(this.FormCallGroup_Activated);
            this.Load += new System.EventHandler(this.FormCallGroup_Load);
            this.Enter += new System.EventHandler(this.FormCallGroup_Enter);
            this.MouseLeave += new System.EventHandler(this.FormCallGroup_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_available)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_member)).EndInit();
            this.gb_callgroupList.ResumeLayout(false);
            this.gb_callgroupList.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.Button btn_remove;
        private System.Windows.Forms.Button btn_up;
        private System.Windows.Forms.Button btn_down;
        private System.Windows.Forms.GroupBox gb_callgroupList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 组呼列表接收别名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序号;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Data.TextBoxEx tb_callGroupname;
        private System.Windows.Forms.Label lb_ClearFocus;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridView dgv_available;
        private System.Windows.Forms.DataGridView dgv_member;
    }
}

namespace CPS
{
    partial class FormZone
    {
        /// <summary>
        /// 必須なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false を返します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormZone));
            this.gb_channellist = new System.Windows.Forms.GroupBox();
            this.btn_remove = new System.Windows.Forms.Button();
            this.btn_add = new System.Windows.Forms.Button();
            this.dgv_member = new System.Windows.Forms.DataGridView();
            this.dgv_available = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_zonename = new System.Windows.Forms.TextBox();
            this.btn_up = new System.Windows.Forms.Button();
            this.btn_down = new System.Windows.Forms.Button();
            this.lb_ClearFocus = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.channel_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.channe_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gb_channellist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_member)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_available)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_channellist
            // 
            this.gb_channellist.Controls.Add(this.btn_remove);
            this.gb_channellist.Controls.Add(this.btn_add);
            this.gb_channellist.Controls.Add(this.dgv_member);
            this.gb_channellist.Controls.Add(this.dgv_available);
            this.gb_channellist.Controls.Add(this.label2);
            this.gb_channellist.Controls.Add(this.label1);
            resources.ApplyResources(this.gb_channellist, "gb_channellist");
            this.gb_channellist.Name = "gb_channellist";
            this.gb_channellist.TabStop = false;
            // 
            // btn_remove
            // 
            resources.ApplyResources(this.btn_remove, "btn_remove");
            this.btn_remove.Name = "btn_remove";
            this.btn_remove.UseVisualStyleBackColor = true;
            this.btn_remove.Click += new System.EventHandler(this.btn_remove_Click);
            // 
            // btn_add
            // 
            resources.ApplyResources(this.btn_add, "btn_add");
            this.btn_add.Name = "btn_add";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // dgv_member
            // 
            this.dgv_member.AllowUserToAddRows = false;
            this.dgv_member.AllowUserToDeleteRows = false;
            this.dgv_member.AllowUserToResizeRows = false;
            this.dgv_member.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_member.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_member.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.number,
            this.channel_name});
            this.dgv_member.EnableHeadersVisualStyles = false;
            resources.ApplyResources(this.dgv_member, "dgv_member");
            this.dgv_member.MultiSelect = false;
            this.dgv_member.Name = "dgv_member";
            this.dgv_member.ReadOnly = true;
            this.dgv_member.RowHeadersVisible = false;
            this.dgv_member.RowTemplate.Height = 23;
            this.dgv_member.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_member.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_member_CellClick);
            this.dgv_member.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgv_member_RowStateChanged);
            this.dgv_member.Enter += new System.EventHandler(this.dgv_member_Enter);
            this.dgv_member.Leave += new System.EventHandler(this.dgv_member_Leave);
            // 
            // dgv_available
            // 
            this.dgv_available.AllowUserToAddRows = false;
            this.dgv_available.AllowUserToDeleteRows = false;
            this.dgv_available.AllowUserToResizeColumns = false;
            this.dgv_available.AllowUserToResizeRows = false;
            this.dgv_available.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_available.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_available.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.channe_name});
            this.dgv_available.EnableHeadersVisualStyles = false;
            resources.ApplyResources(this.dgv_available, "dgv_available");
            this.dgv_available.MultiSelect = false;
            this.dgv_available.Name = "dgv_available";
            this.dgv_available.ReadOnly = true;
            this.dgv_available.RowHeadersVisible = false;
            this.dgv_available.RowTemplate.Height = 23;
            this.dgv_available.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_available.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_available_CellClick);
            this.dgv_available.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgv_available_RowStateChanged);
            this.dgv_available.Enter += new System.EventHandler(this.dgv_available_Enter);
            this.dgv_available.Leave += new System.EventHandler(this.dgv_available_Leave);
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tb_zonename
            // 
            resources.ApplyResources(this.tb_zonename, "tb_zonename");
            this.tb_zonename.Name = "tb_zonename";
            this.tb_zonename.ReadOnly = true;
            this.tb_zonename.TextChanged += new System.EventHandler(this.tb_zonename_TextChanged);
            this.tb_zonename.Enter += new System.EventHandler(this.tb_zonename_Enter);
            this.tb_zonename.Leave += new System.EventHandler(this.tb_zonename_Leave);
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
            // lb_ClearFocus
            // 
            resources.ApplyResources(this.lb_ClearFocus, "lb_ClearFocus");
            this.lb_ClearFocus.Name = "lb_ClearFocus";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 20F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 70F;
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
            // number
            // 
            this.number.FillWeight = 20F;
            resources.ApplyResources(this.number, "number");
            this.number.Name = "number";
            this.number.ReadOnly = true;
            this.number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // channel_name
            // 
            this.channel_name.FillWeight = 70F;
            resources.ApplyResources(this.channel_name, "channel_name");
            this.channel_name.Name = "channel_name";
            this.channel_name.ReadOnly = true;
            this.channel_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // channe_name
            // 
            resources.ApplyResources(this.channe_name, "channe_name");
            this.channe_name.Name = "channe_name";
            this.channe_name.ReadOnly = true;
            this.channe_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FormZone
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lb_ClearFocus);
            this.Controls.Add(this.btn_down);
            this.Controls.Add(this.btn_up);
            this.Controls.Add(this.tb_zonename);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.gb_channellist);
            this.Name = "FormZone";
            this.Load += new System.EventHandler(this.FormZone_Load);
            this.Enter += new System.EventHandler(this.FormZone_Enter);
            this.gb_channellist.ResumeLayout(false);
            this.gb_channellist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_member)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_available)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_channellist;
        private System.Windows.Forms.DataGridView dgv_available;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_zonename;
        private System.Windows.Forms.DataGridView dgv_member;
        private System.Windows.Forms.Button btn_remove;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.Button btn_up;
        private System.Windows.Forms.Button btn_down;
        private System.Windows.Forms.DataGridViewTextBoxColumn channe_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn channel_name;
        private System.Windows.Forms.Label lb_ClearFocus;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    }
}

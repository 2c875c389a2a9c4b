using CPS.Data;
namespace CPS
{
    partial class FormScanlist
    {
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScanlist));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbb_Scan_mode = new System.Windows.Forms.ComboBox();
            this.cbb_stop = new System.Windows.Forms.ComboBox();
            this.cbb_flyback = new System.Windows.Forms.ComboBox();
            this.cbb_Scan_recovery = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_scanname = new System.Windows.Forms.TextBox();
            this.gb_channellist = new System.Windows.Forms.GroupBox();
            this.btn_down = new System.Windows.Forms.Button();
            this.btn_up = new System.Windows.Forms.Button();
            this.btn_remove = new System.Windows.Forms.Button();
            this.btn_add = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dgv_member = new System.Windows.Forms.DataGridView();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.channel_name2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_available = new System.Windows.Forms.DataGridView();
            this.channelname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbb_PriorChannel = new System.Windows.Forms.ComboBox();
            this.lb_ClearFocus = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gb_channellist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_member)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_available)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cbb_Scan_mode
            // 
            this.cbb_Scan_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbb_Scan_mode, "cbb_Scan_mode");
            this.cbb_Scan_mode.FormattingEnabled = true;
            this.cbb_Scan_mode.Items.AddRange(new object[] {
            resources.GetString("cbb_Scan_mode.Items"),
            resources.GetString("cbb_Scan_mode.Items1")});
            this.cbb_Scan_mode.Name = "cbb_Scan_mode";
            this.cbb_Scan_mode.SelectedIndexChanged += new System.EventHandler(this.cbb_Scan_mode_SelectedIndexChanged);
            // 
            // cbb_stop
            // 
            this.cbb_stop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbb_stop, "cbb_stop");
            this.cbb_stop.FormattingEnabled = true;
            this.cbb_stop.Items.AddRange(new object[] {
            resources.GetString("cbb_stop.Items"),
            resources.GetString("cbb_stop.Items1"),
            resources.GetString("cbb_stop.Items2"),
            resources.GetString("cbb_stop.Items3"),
            resources.GetString("cbb_stop.Items4"),
            resources.GetString("cbb_stop.Items5"),
            resources.GetString("cbb_stop.Items6"),
            resources.GetString("cbb_stop.Items7"),
            resources.GetString("cbb_stop.Items8"),
            resources.GetString("cbb_stop.Items9"),
            resources.GetString("cbb_stop.Items10"),
            resources.GetString("cbb_stop.Items11"),
            resources.GetString("cbb_stop.Items12"),
            resources.GetString("cbb_stop.Items13"),
            resources.GetString("cbb_stop.Items14"),
            resources.GetString("cbb_stop.Items15"),
            resources.GetString("cbb_stop.Items16"),
            resources.GetString("cbb_stop.Items17"),
            resources.GetString("cbb_stop.Items18"),
            resources.GetString("cbb_stop.Items19")});
            this.cbb_stop.Name = "cbb_stop";
            this.cbb_stop.SelectedIndexChanged += new System.EventHandler(this.cbb_stop_SelectedIndexChanged);
            // 
            // cbb_flyback
            // 
            this.cbb_flyback.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbb_flyback, "cbb_flyback");
            this.cbb_flyback.FormattingEnabled = true;
            this.cbb_flyback.Items.AddRange(new object[] {
            resources.GetString("cbb_flyback.Items"),
            resources.GetString("cbb_flyback.Items1"),
            resources.GetString("cbb_flyback.Items2"),
            resources.GetString("cbb_flyback.Items3"),
            resources.GetString("cbb_flyback.Items4"),
            resources.GetString("cbb_flyback.Items5"),
            resources.GetString("cbb_flyback.Items6")});
            this.cbb_flyback.Name = "cbb_flyback";
            this.cbb_flyback.SelectedIndexChanged += new System.EventHandler(this.cbb_flyback_SelectedIndexChanged);
            // 
            // cbb_Scan_recovery
            // 
            this.cbb_Scan_recovery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbb_Scan_recovery, "cbb_Scan_recovery");
            this.cbb_Scan_recovery.FormattingEnabled = true;
            this.cbb_Scan_recovery.Items.AddRange(new object[] {
            resources.GetString("cbb_Scan_recovery.Items"),
            resources.GetString("cbb_Scan_recovery.Items1"),
            resources.GetString("cbb_Scan_recovery.Items2"),
            resources.GetString("cbb_Scan_recovery.Items3"),
            resources.GetString("cbb_Scan_recovery.Items4"),
            resources.GetString("cbb_Scan_recovery.Items5"),
            resources.GetString("cbb_Scan_recovery.Items6"),
            resources.GetString("cbb_Scan_recovery.Items7"),
            resources.GetString("cbb_Scan_recovery.Items8"),
            resources.GetString("cbb_Scan_recovery.Items9"),
            resources.GetString("cbb_Scan_recovery.Items10"),
            resources.GetString("cbb_Scan_recovery.Items11"),
            resources.GetString("cbb_Scan_recovery.Items12"),
            resources.GetString("cbb_Scan_recovery.Items13"),
            resources.GetString("cbb_Scan_recovery.Items14"),
            resources.GetString("cbb_Scan_recovery.Items15"),
            resources.GetString("cbb_Scan_recovery.Items16"),
            resources.GetString("cbb_Scan_recovery.Items17"),
            resources.GetString("cbb_Scan_recovery.Items18"),
            resources.GetString("cbb_Scan_recovery.Items19")});
            this.cbb_Scan_recovery.Name = "cbb_Scan_recovery";
            this.cbb_Scan_recovery.SelectedIndexChanged += new System.EventHandler(this.cbb_Scan_recovery_SelectedIndexChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tb_scanname
            // 
            resources.ApplyResources(this.tb_scanname, "tb_scanname");
            this.tb_scanname.Name = "tb_scanname";
            this.tb_scanname.ReadOnly = true;
            this.tb_scanname.TextChanged += new System.EventHandler(this.tb_scanname_TextChanged);
            this.tb_scanname.Enter += new System.EventHandler(this.tb_scanname_Enter);
            this.tb_scanname.Leave += new System.EventHandler(this.tb_scanname_Leave);
            // 
            // gb_channellist
            // 
            this.gb_channellist.Controls.Add(this.btn_down);
            this.gb_channellist.Controls.Add(this.btn_up);
            this.gb_channellist.Controls.Add(this.btn_remove);
            this.gb_channellist.Controls.Add(this.btn_add);
            this.gb_channellist.Controls.Add(this.label8);
            this.gb_channellist.Controls.Add(this.label6);
            this.gb_channellist.Controls.Add(this.dgv_member);
            this.gb_channellist.Controls.Add(this.dgv_available);
            resources.ApplyResources(this.gb_channellist, "gb_channellist");
            this.gb_channellist.Name = "gb_channellist";
            this.gb_channellist.TabStop = false;
            // 
            // btn_down
            // 
            resources.ApplyResources(this.btn_down, "btn_down");
            this.btn_down.Name = "btn_down";
            this.btn_down.UseVisualStyleBackColor = true;
            this.btn_down.Click += new System.EventHandler(this.btn_down_Click);
            // 
            // btn_up
            // 
            resources.ApplyResources(this.btn_up, "btn_up");
            this.btn_up.Name = "btn_up";
            this.btn_up.UseVisualStyleBackColor = true;
            this.btn_up.Click += new System.EventHandler(this.btn_up_Click);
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
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // dgv_member
            // 
            this.dgv_member.AllowUserToAddRows = false;
            this.dgv_member.AllowUserToDeleteRows = false;
            this.dgv_member.AllowUserToResizeColumns = false;
            this.dgv_member.AllowUserToResizeRows = false;
            this.dgv_member.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_member.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_member.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.number,
            this.channel_name2});
            this.dgv_member.EnableHeadersVisualStyles = false;
            resources.ApplyResources(this.dgv_member, "dgv_member");
            this.dgv_member.MultiSelect = false;
            this.dgv_member.Name = "dgv_member";
            this.dgv_member.ReadOnly = true;
            this.dgv_member.RowHeadersVisible = false;
            this.dgv_member.RowTemplate.Height = 23;
            this.dgv_member.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_member.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_member_CellClick);
            this.dgv_member.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_member_CellContentClick);
            this.dgv_member.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgv_member_RowStateChanged);
            this.dgv_member.Enter += new System.EventHandler(this.dgv_member_Enter);
            this.dgv_member.Leave += new System.EventHandler(this.dgv_member_Leave);
            // 
            // number
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.number.DefaultCellStyle = dataGridViewCellStyle1;
            this.number.FillWeight = 20F;
            resources.ApplyResources(this.number, "number");
            this.number.Name = "number";
            this.number.ReadOnly = true;
            this.number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // channel_name2
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            this.channel_name2.DefaultCellStyle = dataGridViewCellStyle2;
            this.channel_name2.FillWeight = 80F;
            resources.ApplyResources(this.channel_name2, "channel_name2");
            this.channel_name2.Name = "channel_name2";
            this.channel_name2.ReadOnly = true;
            this.channel_name2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            this.channelname});
            this.dgv_available.EnableHeadersVisualStyles = false;
            resources.ApplyResources(this.dgv_available, "dgv_available");
            this.dgv_available.MultiSelect = false;
            this.dgv_available.Name = "dgv_available";
            this.dgv_available.ReadOnly = true;
            this.dgv_available.RowHeadersVisible = false;
            this.dgv_available.RowTemplate.Height = 23;
            this.dgv_available.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_available.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgv_available_RowStateChanged);
            this.dgv_available.Enter += new System.EventHandler(this.dgv_available_Enter);
            this.dgv_available.Leave += new System.EventHandler(this.dgv_available_Leave);
            // 
            // channelname
            // 
            resources.ApplyResources(this.channelname, "channelname");
            this.channelname.Name = "channelname";
            this.channelname.ReadOnly = true;
            this.channelname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cbb_PriorChannel
            // 
            this.cbb_PriorChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbb_PriorChannel, "cbb_PriorChannel");
            this.cbb_PriorChannel.FormattingEnabled = true;
            this.cbb_PriorChannel.Name = "cbb_PriorChannel";
            this.cbb_PriorChannel.SelectedIndexChanged += new System.EventHandler(this.cbb_PriorChannel_SelectedIndexChanged);
            // 
            // lb_ClearFocus
            // 
            resources.ApplyResources(this.lb_ClearFocus, "lb_ClearFocus");
            this.lb_ClearFocus.Name = "lb_ClearFocus";
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn1.FillWeight = 20F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn2.FillWeight = 80F;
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
            // FormScanlist
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lb_ClearFocus);
            this.Controls.Add(this.cbb_PriorChannel);
            this.Controls.Add(this.gb_channellist);
            this.Controls.Add(this.tb_scanname);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbb_Scan_recovery);
            this.Controls.Add(this.cbb_flyback);
            this.Controls.Add(this.cbb_stop);
            this.Controls.Add(this.cbb_Scan_mode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "FormScanlist";
            this.Load += new System.EventHandler(this.FormScanlist_Load);
            this.Enter += new System.EventHandler(this.FormScanlist_Enter);
            this.gb_channellist.ResumeLayout(false);
            this.gb_channellist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_member)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_available)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbb_Scan_mode;
        private System.Windows.Forms.ComboBox cbb_stop;
        private System.Windows.Forms.ComboBox cbb_flyback;
        private System.Windows.Forms.ComboBox cbb_Scan_recovery;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tb_scanname;
        private System.Windows.Forms.GroupBox gb_channellist;
        private System.Windows.Forms.Button btn_down;
        private System.Windows.Forms.Button btn_up;
        private System.Windows.Forms.Button btn_remove;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridView dgv_member;
        private System.Windows.Forms.DataGridView dgv_available;
        private System.Windows.Forms.DataGridViewTextBoxColumn channelname;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn channel_name2;
        private System.Windows.Forms.Label lb_ClearFocus;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        public System.Windows.Forms.ComboBox cbb_PriorChannel;
    }
}

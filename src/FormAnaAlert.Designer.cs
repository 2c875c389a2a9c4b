namespace CPS
{
    partial class FormAnaAlert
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAnaAlert));
            this.cbb_mode = new System.Windows.Forms.ComboBox();
            this.cbb_Alert_type = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbb_JumpChannel = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cbb_mode
            // 
            this.cbb_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbb_mode, "cbb_mode");
            this.cbb_mode.FormattingEnabled = true;
            this.cbb_mode.Items.AddRange(new object[] {
            resources.GetString("cbb_mode.Items"),
            resources.GetString("cbb_mode.Items1"),
            resources.GetString("cbb_mode.Items2"),
            resources.GetString("cbb_mode.Items3"),
            resources.GetString("cbb_mode.Items4"),
            resources.GetString("cbb_mode.Items5"),
            resources.GetString("cbb_mode.Items6"),
            resources.GetString("cbb_mode.Items7"),
            resources.GetString("cbb_mode.Items8"),
            resources.GetString("cbb_mode.Items9"),
            resources.GetString("cbb_mode.Items10"),
            resources.GetString("cbb_mode.Items11"),
            resources.GetString("cbb_mode.Items12"),
            resources.GetString("cbb_mode.Items13"),
            resources.GetString("cbb_mode.Items14"),
            resources.GetString("cbb_mode.Items15"),
            resources.GetString("cbb_mode.Items16"),
            resources.GetString("cbb_mode.Items17"),
            resources.GetString("cbb_mode.Items18"),
            resources.GetString("cbb_mode.Items19"),
            resources.GetString("cbb_mode.Items20"),
            resources.GetString("cbb_mode.Items21"),
            resources.GetString("cbb_mode.Items22"),
            resources.GetString("cbb_mode.Items23"),
            resources.GetString("cbb_mode.Items24"),
            resources.GetString("cbb_mode.Items25"),
            resources.GetString("cbb_mode.Items26"),
            resources.GetString("cbb_mode.Items27"),
            resources.GetString("cbb_mode.Items28"),
            resources.GetString("cbb_mode.Items29"),
            resources.GetString("cbb_mode.Items30"),
            resources.GetString("cbb_mode.Items31"),
            resources.GetString("cbb_mode.Items32"),
            resources.GetString("cbb_mode.Items33"),
            resources.GetString("cbb_mode.Items34"),
            resources.GetString("cbb_mode.Items35"),
            resources.GetString("cbb_mode.Items36"),
            resources.GetString("cbb_mode.Items37"),
            resources.GetString("cbb_mode.Items38"),
            resources.GetString("cbb_mode.Items39"),
            resources.GetString("cbb_mode.Items40"),
            resources.GetString("cbb_mode.Items41"),
            resources.GetString("cbb_mode.Items42"),
            resources.GetString("cbb_mode.Items43"),
            resources.GetString("cbb_mode.Items44"),
            resources.GetString("cbb_mode.Items45"),
            resources.GetString("cbb_mode.Items46"),
            resources.GetString("cbb_mode.Items47"),
            resources.GetString("cbb_mode.Items48"),
            resources.GetString("cbb_mode.Items49"),
            resources.GetString("cbb_mode.Items50"),
            resources.GetString("cbb_mode.Items51"),
            resources.GetString("cbb_mode.Items52"),
            resources.GetString("cbb_mode.Items53"),
            resources.GetString("cbb_mode.Items54"),
            resources.GetString("cbb_mode.Items55"),
            resources.GetString("cbb_mode.Items56"),
            resources.GetString("cbb_mode.Items57"),
            resources.GetString("cbb_mode.Items58"),
            resources.GetString("cbb_mode.Items59"),
            resources.GetString("cbb_mode.Items60"),
            resources.GetString("cbb_mode.Items61"),
            resources.GetString("cbb_mode.Items62"),
            resources.GetString("cbb_mode.Items63"),
            resources.GetString("cbb_mode.Items64"),
            resources.GetString("cbb_mode.Items65"),
            resources.GetString("cbb_mode.Items66"),
            resources.GetString("cbb_mode.Items67"),
            resources.GetString("cbb_mode.Items68"),
            resources.GetString("cbb_mode.Items69"),
            resources.GetString("cbb_mode.Items70"),
            resources.GetString("cbb_mode.Items71"),
            resources.GetString("cbb_mode.Items72"),
            resources.GetString("cbb_mode.Items73"),
            resources.GetString("cbb_mode.Items74"),
            resources.GetString("cbb_mode.Items75"),
            resources.GetString("cbb_mode.Items76"),
            resources.GetString("cbb_mode.Items77"),
            resources.GetString("cbb_mode.Items78"),
            resources.GetString("cbb_mode.Items79"),
            resources.GetString("cbb_mode.Items80"),
            resources.GetString("cbb_mode.Items81"),
            resources.GetString("cbb_mode.Items82"),
            resources.GetString("cbb_mode.Items83"),
            resources.GetString("cbb_mode.Items84"),
            resources.GetString("cbb_mode.Items85"),
            resources.GetString("cbb_mode.Items86"),
            resources.GetString("cbb_mode.Items87"),
            resources.GetString("cbb_mode.Items88"),
            resources.GetString("cbb_mode.Items89"),
            resources.GetString("cbb_mode.Items90"),
            resources.GetString("cbb_mode.Items91"),
            resources.GetString("cbb_mode.Items92"),
            resources.GetString("cbb_mode.Items93"),
            resources.GetString("cbb_mode.Items94"),
            resources.GetString("cbb_mode.Items95"),
            resources.GetString("cbb_mode.Items96"),
            resources.GetString("cbb_mode.Items97"),
            resources.GetString("cbb_mode.Items98"),
            resources.GetString("cbb_mode.Items99"),
            resources.GetString("cbb_mode.Items100"),
            resources.GetString("cbb_mode.Items101"),
            resources.GetString("cbb_mode.Items102"),
            resources.GetString("cbb_mode.Items103"),
            resources.GetString("cbb_mode.Items104"),
            resources.GetString("cbb_mode.Items105"),
            resources.GetString("cbb_mode.Items106"),
            resources.GetString("cbb_mode.Items107"),
            resources.GetString("cbb_mode.Items108"),
            resources.GetString("cbb_mode.Items109"),
            resources.GetString("cbb_mode.Items110"),
            resources.GetString("cbb_mode.Items111"),
            resources.GetString("cbb_mode.Items112"),
            resources.GetString("cbb_mode.Items113"),
            resources.GetString("cbb_mode.Items114"),
            resources.GetString("cbb_mode.Items115"),
            resources.GetString("cbb_mode.Items116"),
            resources.GetString("cbb_mode.Items117"),
            resources.GetString("cbb_mode.Items118"),
            resources.GetString("cbb_mode.Items119"),
            resources.GetString("cbb_mode.Items120"),
            resources.GetString("cbb_mode.Items121"),
            resources.GetString("cbb_mode.Items122"),
            resources.GetString("cbb_mode.Items123"),
            resources.GetString("cbb_mode.Items124"),
            resources.GetString("cbb_mode.Items125"),
            resources.GetString("cbb_mode.Items126"),
            resources.GetString("cbb_mode.Items127"),
            resources.GetString("cbb_mode.Items128"),
            resources.GetString("cbb_mode.Items129"),
            resources.GetString("cbb_mode.Items130"),
            resources.GetString("cbb_mode.Items131"),
            resources.GetString("cbb_mode.Items132"),
            resources.GetString("cbb_mode.Items133"),
            resources.GetString("cbb_mode.Items134"),
            resources.GetString("cbb_mode.Items135"),
            resources.GetString("cbb_mode.Items136"),
            resources.GetString("cbb_mode.Items137"),
            resources.GetString("cbb_mode.Items138"),
            resources.GetString("cbb_mode.Items139"),
            resources.GetString("cbb_mode.Items140"),
            resources.GetString("cbb_mode.Items141"),
            resources.GetString("cbb_mode.Items142"),
            resources.GetString("cbb_mode.Items143"),
            resources.GetString("cbb_mode.Items144"),
            resources.GetString("cbb_mode.Items145"),
            resources.GetString("cbb_mode.Items146"),
            resources.GetString("cbb_mode.Items147"),
            resources.GetString("cbb_mode.Items148"),
            resources.GetString("cbb_mode.Items149"),
            resources.GetString("cbb_mode.Items150"),
            resources.GetString("cbb_mode.Items151"),
            resources.GetString("cbb_mode.Items152"),
            resources.GetString("cbb_mode.Items153"),
            resources.GetString("cbb_mode.Items154"),
            resources.GetString("cbb_mode.Items155"),
            resources.GetString("cbb_mode.Items156"),
            resources.GetString("cbb_mode.Items157"),
            resources.GetString("cbb_mode.Items158"),
            resources.GetString("cbb_mode.Items159"),
            resources.GetString("cbb_mode.Items160"),
            resources.GetString("cbb_mode.Items161"),
            resources.GetString("cbb_mode.Items162"),
            resources.GetString("cbb_mode.Items163"),
            resources.GetString("cbb_mode.Items164"),
            resources.GetString("cbb_mode.Items165"),
            resources.GetString("cbb_mode.Items166"),
            resources.GetString("cbb_mode.Items167"),
            resources.GetString("cbb_mode.Items168"),
            resources.GetString("cbb_mode.Items169"),
            resources.GetString("cbb_mode.Items170"),
            resources.GetString("cbb_mode.Items171"),
            resources.GetString("cbb_mode.Items172"),
            resources.GetString("cbb_mode.Items173"),
            resources.GetString("cbb_mode.Items174"),
            resources.GetString("cbb_mode.Items175"),
            resources.GetString("cbb_mode.Items176"),
            resources.GetString("cbb_mode.Items177"),
            resources.GetString("cbb_mode.Items178"),
            resources.GetString("cbb_mode.Items179"),
            resources.GetString("cbb_mode.Items180"),
            resources.GetString("cbb_mode.Items181"),
            resources.GetString("cbb_mode.Items182"),
            resources.GetString("cbb_mode.Items183"),
            resources.GetString("cbb_mode.Items184"),
            resources.GetString("cbb_mode.Items185"),
            resources.GetString("cbb_mode.Items186"),
            resources.GetString("cbb_mode.Items187"),
            resources.GetString("cbb_mode.Items188"),
            resources.GetString("cbb_mode.Items189"),
            resources.GetString("cbb_mode.Items190"),
            resources.GetString("cbb_mode.Items191"),
            resources.GetString("cbb_mode.Items192"),
            resources.GetString("cbb_mode.Items193"),
            resources.GetString("cbb_mode.Items194"),
            resources.GetString("cbb_mode.Items195"),
            resources.GetString("cbb_mode.Items196"),
            resources.GetString("cbb_mode.Items197"),
            resources.GetString("cbb_mode.Items198"),
            resources.GetString("cbb_mode.Items199"),
            resources.GetString("cbb_mode.Items200"),
            resources.GetString("cbb_mode.Items201"),
            resources.GetString("cbb_mode.Items202"),
            resources.GetString("cbb_mode.Items203"),
            resources.GetString("cbb_mode.Items204"),
            resources.GetString("cbb_mode.Items205"),
            resources.GetString("cbb_mode.Items206"),
            resources.GetString("cbb_mode.Items207"),
            resources.GetString("cbb_mode.Items208"),
            resources.GetString("cbb_mode.Items209"),
            resources.GetString("cbb_mode.Items210"),
            resources.GetString("cbb_mode.Items211"),
            resources.GetString("cbb_mode.Items212"),
            resources.GetString("cbb_mode.Items213"),
            resources.GetString("cbb_mode.Items214"),
            resources.GetString("cbb_mode.Items215"),
            resources.GetString("cbb_mode.Items216"),
            resources.GetString("cbb_mode.Items217"),
            resources.GetString("cbb_mode.Items218"),
            resources.GetString("cbb_mode.Items219"),
            resources.GetString("cbb_mode.Items220"),
            resources.GetString("cbb_mode.Items221"),
            resources.GetString("cbb_mode.Items222"),
            resources.GetString("cbb_mode.Items223"),
            resources.GetString("cbb_mode.Items224"),
            resources.GetString("cbb_mode.Items225"),
            resources.GetString("cbb_mode.Items226"),
            resources.GetString("cbb_mode.Items227"),
            resources.GetString("cbb_mode.Items228"),
            resources.GetString("cbb_mode.Items229"),
            resources.GetString("cbb_mode.Items230"),
            resources.GetString("cbb_mode.Items231"),
            resources.GetString("cbb_mode.Items232"),
            resources.GetString("cbb_mode.Items233"),
            resources.GetString("cbb_mode.Items234"),
            resources.GetString("cbb_mode.Items235"),
            resources.GetString("cbb_mode.Items236"),
            resources.GetString("cbb_mode.Items237"),
            resources.GetString("cbb_mode.Items238"),
            resources.GetString("cbb_mode.Items239"),
            resources.GetString("cbb_mode.Items240"),
            resources.GetString("cbb_mode.Items241"),
            resources.GetString("cbb_mode.Items242"),
            resources.GetString("cbb_mode.Items243"),
            resources.GetString("cbb_mode.Items244"),
            resources.GetString("cbb_mode.Items245"),
            resources.GetString("cbb_mode.Items246"),
            resources.GetString("cbb_mode.Items247"),
            resources.GetString("cbb_mode.Items248"),
            resources.GetString("cbb_mode.Items249"),
            resources.GetString("cbb_mode.Items250"),
            resources.GetString("cbb_mode.Items251"),
            resources.GetString("cbb_mode.Items252"),
            resources.GetString("cbb_mode.Items253"),
            resources.GetString("cbb_mode.Items254"),
            resources.GetString("cbb_mode.Items255")});
            this.cbb_mode.Name = "cbb_mode";
            this.cbb_mode.SelectedIndexChanged += new System.EventHandler(this.cbb_mode_SelectedIndexChanged);
            // 
            // cbb_Alert_type
            // 
            this.cbb_Alert_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbb_Alert_type, "cbb_Alert_type");
            this.cbb_Alert_type.FormattingEnabled = true;
            this.cbb_Alert_type.Items.AddRange(new object[] {
            resources.GetString("cbb_Alert_type.Items"),
            resources.GetString("cbb_Alert_type.Items1"),
            resources.GetString("cbb_Alert_type.Items2"),
            resources.GetString("cbb_Alert_type.Items3")});
            this.cbb_Alert_type.Name = "cbb_Alert_type";
            this.cbb_Alert_type.SelectedIndexChanged += new System.EventHandler(this.cbb_Alert_type_SelectedIndexChanged);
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
            // cbb_JumpChannel
            // 
            this.cbb_JumpChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbb_JumpChannel, "cbb_JumpChannel");
            this.cbb_JumpChannel.FormattingEnabled = true;
            this.cbb_JumpChannel.Items.AddRange(new object[] {
            resources.GetString("cbb_JumpChannel.Items")});
            this.cbb_JumpChannel.Name = "cbb_JumpChannel";
            this.cbb_JumpChannel.SelectedIndexChanged += new System.EventHandler(this.cbb_JumpChannel_SelectedIndexChanged);
            // 
            // FormAnaAlert
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbb_JumpChannel);
            this.Controls.Add(this.cbb_mode);
            this.Controls.Add(this.cbb_Alert_type);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "FormAnaAlert";
            this.Load += new System.EventHandler(this.FormAnaAlert_Load);
            this.Resize += new System.EventHandler(this.FormAnaAlert_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ComboBox cbb_mode;
        private System.Windows.Forms.ComboBox cbb_Alert_type;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbb_JumpChannel;

    }
}

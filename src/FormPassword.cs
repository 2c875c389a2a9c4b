/*
 * Dialog that collects the read/write programming password. Each keystroke copies the text into
 * the shared static OptPwd and into a scratch DataSystemInfo. Only OK copies that scratch value
 * into the DataSystemInfo passed to the constructor, so Cancel leaves the caller's object
 * untouched while OptPwd still holds whatever was typed.
 */
using System;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    public partial class FormPassword : Form
    {
        DataApplication dataApplication = new DataApplication();
        DataSystemInfo bufForDat = new DataSystemInfo();
        DataSystemInfo systemInfoDat = null;

        public FormPassword(DataSystemInfo data)
        {
            InitializeComponent();
            this.systemInfoDat = data;
        }

        /// <summary>
        /// Static, so the last typed password stays visible through OptPwd after this dialog is
        /// gone, and every instance shares it.
        /// </summary>
        private static string optPwd = "";

        public delegate void MyDelegate();

        public static string OptPwd
        {
            get { return optPwd; }
            set { optPwd = value; }
        }

        private void tB_password_TextChanged(object sender, EventArgs e)
        {
            OptPwd = this.tB_Pwd.Text;
            this.bufForDat.Wr_password = OptPwd;

        }

        public void changetext(string s)
        {
            this.tB_Pwd.Text = s;
        }


        private void saveData()
        {
            this.systemInfoDat.NewPassword = bufForDat.Wr_password;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.saveData();
            this.Close();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;

        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void FormPassword_FormClosed(object sender, FormClosedEventArgs e)
        {
        }


        private void FormPassword_Load(object sender, EventArgs e)
        {
        }
    }
}

/*
 * 关于: the program's name and version (DataApplication.CPSVersion).
 */
using System;
using System.Windows.Forms;
using CPS.Data;

namespace CPS
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so it overwrites the designer's Chinese texts.
            // Only the English branch replaces the title and the button label.
            if (FormMain.GetLang() == "English")
            {
                this.Text = "About";
                lab_Version.Text = "Version: " + DataApplication.CPSVersion;
                btn_OK.Text = "OK";
            }
            else
            {
                lab_Version.Text = "版本: " + DataApplication.CPSVersion;
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form that was shown as a modal dialog.
            this.DialogResult = DialogResult.OK;
        }
    }
}

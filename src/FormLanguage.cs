/*
 * 语言选择: 简体中文 / 繁體中文 / English. OK sets the chosen language through FormMain.SetLang;
 * FormMain then re-applies its resources and keeps the choice in Setting.ini.
 */
using System;
using System.Windows.Forms;

namespace CPS
{
    public partial class FormLanguage : Form
    {
        /// <summary>The values FormMain keeps for the items of cbb_Language, in the same order.</summary>
        static readonly string[] languages = { "Simplified Chinese", "Traditional Chinese", "English" };

        public FormLanguage()
        {
            InitializeComponent();
            if (FormMain.GetLang() == "English")
            {
                this.Text = "Language";
                lab_Language.Text = "Language";
                btn_OK.Text = "OK";
                btn_Cancel.Text = "Cancel";
            }
            cbb_Language.Items.AddRange(new object[] { "简体中文", "繁體中文", "English" });
            cbb_Language.SelectedIndex = Math.Max(0, Array.IndexOf(languages, FormMain.GetLang()));
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            FormMain.SetLang(languages[cbb_Language.SelectedIndex]);
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

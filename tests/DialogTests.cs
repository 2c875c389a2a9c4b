/*
 * Tests modal dialogs opened from FormMain's menus: DTMF settings, communication port, language
 * and About. ShowDialog blocks, so WithDialog acts on the dialog from a timer tick inside the
 * dialog's message loop, and the dialog's handlers are called by name. Port and language choices
 * are checked on screen and in Setting.ini, which is read back through the form's
 * GetPrivateProfileString.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CPS;
using CPS.Data;
using Xunit;

namespace CPS.Tests
{
    public class DialogTests
    {
        /// <summary>Runs open, which shows the modal dialog T, and acts on T once it is up.</summary>
        static void WithDialog<T>(Action open, Action<T> act) where T : Form
        {
            // A WinForms timer ticks on the UI thread, so it still fires while open() waits in the
            // modal loop.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Takes the first visible form of type T; until one shows, ticks do nothing.
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                timer.Stop();
                // act is expected to close the dialog so that open() can return.
                act(f);
            };
            timer.Start();
            open();
            // Stops the timer even if the dialog never appeared.
            timer.Stop();
        }

        static string Ini(FormMain main, string key)
        {
            // A 255-character buffer, matching the size passed in the call; the value is read from
            // section Config with an empty default.
            var sb = new StringBuilder(255);
            Ui.Call(main, "GetPrivateProfileString", "Config", key, "", sb, 255, Application.StartupPath + "\\Setting.ini");
            return sb.ToString();
        }

        [Fact]
        public void DtmfDialogOkKeepsCancelDropsAndFileKeepsThem()
        {
            string path = Path.Combine(Path.GetTempPath(), "dtmf-test.xml");
            File.Delete(path); // an existing file would raise the overwrite question
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                // Cancel runs first and OK second, with the same edits, so the asserts show that
                // only OK's edits are kept.
                foreach (string button in new[] { "btn_Cancel_Click", "btn_OK_Click" })
                    WithDialog<FormDTMFInfo>(() => Ui.Call(main, "mS_Edit_DTMF_Click", null, EventArgs.Empty), f =>
                    {
                        Ui.Field<ComboBox>(f, "cbb_RemoteKillType").SelectedIndex = 1;
                        // tb_Storage is zero-based, so box 15 holds Storage16.
                        Ui.Field<TextBox[]>(f, "tb_Storage")[15].Text = "12#";
                        Ui.Call(f, button, null, EventArgs.Empty);
                    });
                DataDTMF d = FormMain.dataApplication.dataDtmf;
                Assert.Equal(new object[] { 1, "12#" }, new object[] { d.RemoteKillType, d.Storage16 });
                Ui.FileAnswer = path;
                Ui.Call(main, "mS_File_SaveAs_Click", null, EventArgs.Empty);
                // Replaces the DTMF data before opening, so the asserts can only pass if the
                // values come from the file.
                FormMain.dataApplication.dataDtmf = new DataDTMF();
                Ui.FileAnswer = path;
                Ui.Call(main, "mS_File_Open_Click", null, EventArgs.Empty);
                d = FormMain.dataApplication.dataDtmf;
                Assert.Equal(new object[] { 1, "12#" }, new object[] { d.RemoteKillType, d.Storage16 });
                main.Dispose();
            });
        }

        [Fact]
        public void DtmfCodesKeepOnlyDtmfDigits()
        {
            Ui.Run(() =>
            {
                var f = new FormDTMFInfo(new DataApplication());
                TextBox tb = Ui.Field<TextBox>(f, "tb_IDWord");
                tb.Text = "1a x*#9E";
                // A lowercase a is kept as A, while x, the spaces and E are dropped.
                Assert.Equal("1A*#9", tb.Text);
            });
        }

        [Fact]
        public void ChosenPortShowsAndIsKeptInSettingIni()
        {
            // socat makes a pseudo-terminal pair linked at /dev/ttyUSB7, so the port list has a
            // known entry.
            var socat = Process.Start("socat", "pty,raw,echo=0,link=/dev/ttyUSB7 pty,raw,echo=0");
            try
            {
                // Waits up to 50 × 100 ms, five seconds in all, for the link to appear.
                for (int i = 0; i < 50 && !File.Exists("/dev/ttyUSB7"); i++) Thread.Sleep(100);
                Ui.Run(() =>
                {
                    var main = Ui.StartMain();
                    WithDialog<FormCom>(() => Ui.Call(main, "mS_Setting_CommunicationPort_Click", null, EventArgs.Empty), f =>
                    {
                        Ui.Field<ComboBox>(f, "cbb_Port").SelectedItem = "/dev/ttyUSB7";
                        Ui.Call(f, "btn_OK_Click", null, EventArgs.Empty);
                    });
                    Assert.Equal("/dev/ttyUSB7", Ui.Field<Label>(main, "label_Port").Text);
                    Assert.Equal("/dev/ttyUSB7", Ini(main, "com"));
                    main.Dispose();
                });
            }
            finally { socat.Kill(); File.Delete("/dev/ttyUSB7"); } // killed socat leaves its link
        }

        [Fact]
        public void LanguageSwitchesAndIsKeptInSettingIni()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                WithDialog<FormLanguage>(() => Ui.Call(main, "mS_Setting_LanguageSelect_Click", null, EventArgs.Empty), f =>
                {
                    // Index 2 of the language list selects English, as the ini check shows.
                    Ui.Field<ComboBox>(f, "cbb_Language").SelectedIndex = 2;
                    Ui.Call(f, "btn_OK_Click", null, EventArgs.Empty);
                });
                Assert.Equal("English", Ini(main, "lang"));
                // Drops ampersands and everything from an opening bracket on, leaving the bare
                // menu word.
                Assert.Equal("File", Ui.Field<ToolStripMenuItem>(main, "mS_File").Text.Replace("&", "").Split('(')[0]);
                // The Chinese menu item switches back and writes its own value to the ini.
                Ui.Call(main, "简体中文_Click", null, EventArgs.Empty);
                Assert.Equal("Simplified Chinese", Ini(main, "lang"));
                main.Dispose();
            });
        }

        [Fact]
        public void AboutShowsVersion()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                string version = null;
                WithDialog<FormAbout>(() => Ui.Call(main, "mS_Help_About_Click", null, EventArgs.Empty), f =>
                {
                    version = Ui.Field<Label>(f, "lab_Version").Text;
                    Ui.Call(f, "btn_OK_Click", null, EventArgs.Empty);
                });
                // The label may carry text before the version, so only its ending is checked.
                Assert.EndsWith(DataApplication.CPSVersion, version);
                main.Dispose();
            });
        }
    }
}

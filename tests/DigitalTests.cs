using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CPS;
using CPS.Data;
using Xunit;

namespace CPS.Tests
{
    /// <summary>Digital services and emergency pages (jobs 12-17, 19, contacts and rx groups of 20).</summary>
    public class DigitalTests
    {
        static T Ctl<T>(Form page, string name)
        {
            return Ui.Field<T>(page, name);
        }

        static string Temp(string ext)
        {
            return Path.Combine(Path.GetTempPath(), "cps-dg-" + Guid.NewGuid().ToString("N") + ext);
        }

        static void Click(object o, string handler)
        {
            Ui.Call(o, handler, null, EventArgs.Empty);
        }

        /// <summary>Double-clicks the tree node with this name.</summary>
        static void Open(FormMain main, string node)
        {
            TreeView tree = Ui.Field<TreeView>(main, "treeView1");
            tree.SelectedNode = tree.Nodes.Find(node, true)[0];
            Ui.Call(main, "treeView1_NodeMouseDoubleClick", null, null);
        }

        /// <summary>Closes the page, File > Save As, File > New, File > Open of the saved file.</summary>
        static void SaveNewOpen(FormMain main)
        {
            Click(main, "btn_close_Click");
            string path = Temp(".xml");
            Ui.FileAnswer = path;
            Click(main, "mS_File_SaveAs_Click");
            Ui.Answer = DialogResult.Yes;
            Click(main, "mS_File_New_Click");
            Ui.FileAnswer = path;
            Click(main, "mS_File_Open_Click");
        }

        [Fact]
        public void DigitalSettingSurvivesLeavingThePageAndSaveOpen()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                Open(main, "DPMR设置");
                ComboBox[] cbbs = Ctl<ComboBox[]>(main.frmdpmp, "cbbs");
                foreach (ComboBox c in cbbs) c.SelectedIndex = 1;
                Ctl<TextBox>(main.frmdpmp, "tb_Modelname").Text = "Base";
                Ctl<NumericUpDown>(main.frmdpmp, "nud_Modelid").Value = 1234;
                SaveNewOpen(main);
                Open(main, "DPMR设置");
                DataDPMR d = FormMain.dataApplication.dataDpmr;
                Assert.Equal(Enumerable.Repeat(1, 15), cbbs.Select(c => c.SelectedIndex));
                Assert.Equal(1, d.Reset);
                Assert.Equal(1, d.Messagedata);
                Assert.Equal("Base", d.Modelname);
                Assert.Equal(1234, d.Modelid);
                Assert.Equal("Base", Ctl<TextBox>(main.frmdpmp, "tb_Modelname").Text);
                main.Dispose();
            });
        }

        [Fact]
        public void EmergencyPagesSurviveSaveOpen()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                FormMain.dataApplication.listChannel.Add(new DataChannelInfo { ChannelID = "D1", Channeltype = 1, Channel_Index = 1 });
                main.FormMain_Load(main, null);
                Open(main, "数字紧急报警");
                Assert.Equal(new object[] { "当前信道", "D1" }, main.frmdigitalalert.cbb_JumpChannel.Items.Cast<object>());
                foreach (string c in new[] { "cbb_Alert_type", "cbb_mode", "cbb_JumpChannel", "cbb_Alert_times", "cbb_Hot_wheat", "cbb_Rx" })
                    Ctl<ComboBox>(main.frmdigitalalert, c).SelectedIndex = 1;
                Open(main, "模拟紧急报警");
                foreach (string c in new[] { "cbb_Alert_type", "cbb_mode", "cbb_JumpChannel" })
                    Ctl<ComboBox>(main.frmanaalert, c).SelectedIndex = 1;
                SaveNewOpen(main);
                DataDigitalAlert d = FormMain.dataApplication.dataDigitalalert;
                Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, new[] { d.Alert_type, d.Mode, d.Jumpchannel, d.Alert_times, d.Hot_wheat, d.Rx });
                DatAnaAlert a = FormMain.dataApplication.dataAnalert;
                Assert.Equal(new[] { 1, 1, 1 }, new[] { a.Alerttype, a.Jumpchannel, a.Alerthold });
                Assert.Equal(1, main.frmdigitalalert.cbb_JumpChannel.SelectedIndex);
                Assert.Equal(1, main.frmanaalert.cbb_JumpChannel.SelectedIndex);
                main.Dispose();
            });
        }

        [Fact]
        public void QuickTextAddEditDelete()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                Open(main, "快捷文本");
                DataGridView dgv = Ctl<DataGridView>(main.frmquicktext, "dgv_quicktext");
                Click(main.frmquicktext, "btn_add_Click");
                Click(main.frmquicktext, "btn_add_Click");
                dgv.CurrentCell = dgv.Rows[1].Cells[1];
                dgv.BeginEdit(true);
                dgv.EditingControl.Text = "On my way";
                dgv.CurrentCell = dgv.Rows[0].Cells[1];
                Click(main.frmquicktext, "btn_delet_Click");
                SaveNewOpen(main);
                Assert.Equal(new[] { "On my way", "" }, FormMain.dataApplication.dataQuickTXT.Select(q => q.QuickTxt));
                Open(main, "快捷文本");
                Assert.Equal("On my way", dgv.Rows[0].Cells[1].Value);
                Click(main.frmquicktext, "btn_delet_Click");
                Ui.Messages.Clear();
                Click(main.frmquicktext, "btn_delet_Click");
                Assert.Contains("已达最少数量", Ui.Messages);
                main.Dispose();
            });
        }

        [Fact]
        public void EncryptionKeysOpenFromTheTreeAndRefuseAnExistingName()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                Open(main, "数字加密");
                FormDigitalEncryption page = main.frmencry;
                DataGridView dgv = Ctl<DataGridView>(page, "dgv_digitalEncry");
                Click(page, "btn_add_Click");
                dgv.CurrentCell = dgv.Rows[1].Cells[2];
                dgv.BeginEdit(true);
                dgv.EditingControl.Text = "BEEF";
                dgv.EndEdit();
                dgv.CurrentCell = dgv.Rows[1].Cells[1];
                dgv.BeginEdit(true);
                dgv.EditingControl.Text = FormMain.dataApplication.dataDigitalEncryption[0].Name;
                Ui.Messages.Clear();
                dgv.EndEdit();
                Assert.Contains("已存在", Ui.Messages);
                SaveNewOpen(main);
                Open(main, "数字加密");
                Assert.Equal(new[] { "数字密钥 01", "数字密钥 02" }, FormMain.dataApplication.dataDigitalEncryption.Select(k => k.Name));
                Assert.Equal(0xBEEF, FormMain.dataApplication.dataDigitalEncryption[1].Word);
                Assert.Equal("BEEF", dgv.Rows[1].Cells[2].Value);
                main.Dispose();
            });
        }
    }
}

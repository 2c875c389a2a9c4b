/*
 * Tests the digital pages of FormMain: DPMR settings, digital and analog emergency alerts, quick
 * texts, contacts, rx group lists and encryption keys. Pages are opened from the tree with
 * OpenNode and edited through their controls, grid edits and handlers called by name. Most tests
 * then round-trip the data through SaveNewOpen before asserting on FormMain.dataApplication and on
 * the controls. Contact tests also follow the channel page's Tx contact combo, which is expected
 * to change with every contact edit. Messages are collected in Ui.Messages and compared whole or
 * in part.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CPS;
using CPS.Data;
using Xunit;
using static CPS.Tests.Ui;

namespace CPS.Tests
{
    /// <summary>Digital services and emergency pages, encryption keys, and the contact and rx group list CSV.</summary>
    public class DigitalTests
    {
        /// <summary>Closes the page, File > Save As, File > New, File > Open of the saved file.</summary>
        static void SaveNewOpen(FormMain main)
        {
            Click(main, "btn_close_Click");
            Ui.SaveNewOpen(main);
        }

        /// <summary>Types text into a grid cell as a user does: select it, edit, end the edit.</summary>
        static void Edit(DataGridView dgv, int row, int col, string text)
        {
            // Making the cell current first is what lets BeginEdit open an editor on it.
            dgv.CurrentCell = dgv.Rows[row].Cells[col];
            // BeginEdit(true) selects all of the existing text, so setting Text replaces it.
            dgv.BeginEdit(true);
            dgv.EditingControl.Text = text;
            // EndEdit commits the text, which raises the grid's validation and value-changed
            // events as leaving the cell would.
            dgv.EndEdit();
        }

        [Fact]
        public void DigitalSettingSurvivesLeavingThePageAndSaveOpen()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                OpenNode(main, "DPMR设置");
                // cbbs is read once before the round trip, so the asserts below check that the
                // page's own controls were reloaded.
                ComboBox[] cbbs = Ui.Field<ComboBox[]>(main.frmdpmp, "cbbs");
                foreach (ComboBox c in cbbs) c.SelectedIndex = 1;
                Ui.Field<TextBox>(main.frmdpmp, "tb_Modelname").Text = "Base";
                Ui.Field<NumericUpDown>(main.frmdpmp, "nud_Modelid").Value = 1234;
                SaveNewOpen(main);
                OpenNode(main, "DPMR设置");
                DataDPMR d = FormMain.dataApplication.dataDpmr;
                // All 15 combos come back at index 1.
                Assert.Equal(Enumerable.Repeat(1, 15), cbbs.Select(c => c.SelectedIndex));
                Assert.Equal(1, d.Reset);
                Assert.Equal(1, d.Messagedata);
                Assert.Equal("Base", d.Modelname);
                Assert.Equal(1234, d.Modelid);
                Assert.Equal("Base", Ui.Field<TextBox>(main.frmdpmp, "tb_Modelname").Text);
                main.Dispose();
            });
        }

        [Fact]
        public void EmergencyPagesSurviveSaveOpen()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                // Adds a digital channel (Channeltype 1) straight to the data, then reruns
                // FormMain_Load so the jump lists are rebuilt from it.
                FormMain.dataApplication.listChannel.Add(new DataChannelInfo { ChannelID = "D1", Channeltype = 1, Channel_Index = 1 });
                main.FormMain_Load(main, null);
                OpenNode(main, "数字紧急报警");
                // The digital jump list holds the current-channel entry and then each digital
                // channel, here only D1.
                Assert.Equal(new object[] { "当前信道", "D1" }, main.frmdigitalalert.cbb_JumpChannel.Items.Cast<object>());
                foreach (string c in new[] { "cbb_Alert_type", "cbb_mode", "cbb_JumpChannel", "cbb_Alert_times", "cbb_Hot_mic", "cbb_Rx" })
                    Ui.Field<ComboBox>(main.frmdigitalalert, c).SelectedIndex = 1;
                OpenNode(main, "模拟紧急报警");
                foreach (string c in new[] { "cbb_Alert_type", "cbb_mode", "cbb_JumpChannel" })
                    Ui.Field<ComboBox>(main.frmanaalert, c).SelectedIndex = 1;
                SaveNewOpen(main);
                DataDigitalAlert d = FormMain.dataApplication.dataDigitalalert;
                Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, new[] { d.Alert_type, d.Mode, d.Jumpchannel, d.Alert_times, d.Hot_mic, d.Rx });
                DatAnaAlert a = FormMain.dataApplication.dataAnalert;
                // The analog page's cbb_mode is checked through Alerthold.
                Assert.Equal(new[] { 1, 1, 1 }, new[] { a.Alerttype, a.Jumpchannel, a.Alerthold });
                Assert.Equal(1, main.frmdigitalalert.cbb_JumpChannel.SelectedIndex);
                Assert.Equal(1, main.frmanaalert.cbb_JumpChannel.SelectedIndex);
                // The analog jump list has two entries, so 2 is out of range and is reset to 0 by
                // the round trip.
                a.Jumpchannel = 2;
                SaveNewOpen(main);
                Assert.Equal(0, FormMain.dataApplication.dataAnalert.Jumpchannel);
                // Relabels the analog alert page without a restart.
                main.frmanaalert.changelanguage("English");
                Assert.Equal("Alarm Type", Ui.Field<Label>(main.frmanaalert, "label1").Text);
                main.Dispose();
            });
        }

        [Fact]
        public void QuickTextAddEditDelete()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                OpenNode(main, "快捷文本");
                DataGridView dgv = Ui.Field<DataGridView>(main.frmquicktext, "dgv_quicktext");
                // Two adds on top of the existing text give three rows.
                Click(main.frmquicktext, "btn_add_Click");
                Click(main.frmquicktext, "btn_add_Click");
                dgv.CurrentCell = dgv.Rows[1].Cells[1];
                dgv.BeginEdit(true);
                dgv.EditingControl.Text = "On my way";
                // Moving the current cell commits row 1's pending edit without EndEdit.
                dgv.CurrentCell = dgv.Rows[0].Cells[1];
                // Deleting row 0 leaves the edited text first and the empty third row after it.
                Click(main.frmquicktext, "btn_delet_Click");
                SaveNewOpen(main);
                Assert.Equal(new[] { "On my way", "" }, FormMain.dataApplication.dataQuickTXT.Select(q => q.QuickTxt));
                OpenNode(main, "快捷文本");
                Assert.Equal("On my way", dgv.Rows[0].Cells[1].Value);
                // One delete leaves a single text, and the next delete is refused with the
                // minimum-count message.
                Click(main.frmquicktext, "btn_delet_Click");
                Ui.Messages.Clear();
                Click(main.frmquicktext, "btn_delet_Click");
                Assert.Contains("已达最少数量", Ui.Messages);
                main.Dispose();
            });
        }

        static string[] Names(FormMain main)
        {
            // Renders each contact as name/ID/call type, such as "联系人1/0000001/1".
            return FormMain.dataApplication.listContacter.Select(c => c.Linker_name + "/" + c.Linker_ID + "/" + c.Call_type).ToArray();
        }

        [Fact]
        public void ContactsAddInsertDeleteAndTheChannelTxContactListFollows()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                OpenNode(main, "数字联系人");
                FormConnect page = main.frmlinker;
                DataGridView dgv = Ui.Field<DataGridView>(page, "dgv_linker");
                Click(page, "btn_add_Click");
                Click(page, "btn_add_Click");
                // Insert goes in at the current row: the new contact takes position 1 and the next
                // free number, 4.
                dgv.CurrentCell = dgv.Rows[1].Cells[1];
                Click(page, "btn_insert_Click");
                Assert.Equal(new[] { "联系人1/0000001/1", "联系人4/0000004/1", "联系人2/0000002/1", "联系人3/0000003/1" }, Names(main));
                // The Tx contact combo follows the contact order, behind the none entry.
                Assert.Equal(new object[] { "无", "联系人1", "联系人4", "联系人2", "联系人3" }, main.frmchannel.cbb_TxLinker.Items.Cast<object>());
                // Gives channel 0 the contact that is about to be deleted, so the delete has to
                // reset it.
                FormMain.dataApplication.listChannel[0].TxContacter = FormMain.dataApplication.listContacter[2];
                dgv.CurrentCell = dgv.Rows[2].Cells[1];
                Click(page, "btn_delet_Click");
                Assert.Equal(new object[] { "无", "联系人1", "联系人4", "联系人3" }, main.frmchannel.cbb_TxLinker.Items.Cast<object>());
                // Deleting the channel's Tx contact makes the channel fall back to the shared none
                // contact.
                Assert.Same(DataApplication.contacterNone, FormMain.dataApplication.listChannel[0].TxContacter);
                Edit(dgv, 1, 1, "Base");
                // A rename reaches the combo at the contact's position plus one.
                Assert.Equal("Base", main.frmchannel.cbb_TxLinker.Items[2]);
                SaveNewOpen(main);
                // IDs survive the round trip and do not change with the rename.
                Assert.Equal(new[] { "联系人1/0000001/1", "Base/0000004/1", "联系人3/0000003/1" }, Names(main));
                Assert.Equal(new object[] { "无", "联系人1", "Base", "联系人3" }, main.frmchannel.cbb_TxLinker.Items.Cast<object>());
                main.Dispose();
            });
        }

        [Fact]
        public void ContactNamesAndIdsStayUniqueAndOnlyOneAllCall()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                OpenNode(main, "数字联系人");
                FormConnect page = main.frmlinker;
                DataGridView dgv = Ui.Field<DataGridView>(page, "dgv_linker");
                Click(page, "btn_add_Click");
                Click(page, "btn_add_Click");
                Ui.Messages.Clear();
                // Row 1 gets the first contact's name, then ID 1, which is padded to 0000001 and
                // already taken; both are refused.
                Edit(dgv, 1, 1, "联系人1");
                Edit(dgv, 1, 2, "1");
                // Making row 1 the all call is accepted: its ID shows as stars and its type as 2.
                // Row 2 is then refused as a second all call.
                Edit(dgv, 1, 3, "全呼");
                Edit(dgv, 2, 3, "全呼");
                // Three refusals give one message each, in the order of the edits.
                Assert.Equal(new[] { "呼叫别名已存在", "呼叫ID不能重复", "只能有一个全呼" }, Ui.Messages);
                Assert.Equal(new[] { "联系人1/0000001/1", "联系人2/*******/2", "联系人3/0000003/1" }, Names(main));
                Assert.Equal("联系人2", dgv.Rows[1].Cells[1].Value);
                // Back to single call, row 1 gets ID 0000002 again, so row 2's edit to ID 2 is
                // refused and row 2 keeps 0000003.
                Edit(dgv, 1, 3, "单呼");
                Edit(dgv, 2, 2, "2");
                Assert.Equal(new[] { "联系人1/0000001/1", "联系人2/0000002/0", "联系人3/0000003/1" }, Names(main));
                main.Dispose();
            });
        }

        [Fact]
        public void EnglishContactNamesStayUnique()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain("English");
                OpenNode(main, "数字联系人");
                DataGridView dgv = Ui.Field<DataGridView>(main.frmlinker, "dgv_linker");
                Click(main.frmlinker, "btn_add_Click");
                string second = FormMain.dataApplication.listContacter[1].Linker_name;
                Edit(dgv, 1, 1, "Contact 1");
                // "Contact 1" already belongs to the first contact, so the rename is refused and
                // the old name stays.
                Assert.Equal(new[] { "Contact 1", second }, FormMain.dataApplication.listContacter.Select(c => c.Linker_name));
                Edit(dgv, 1, 1, "Contact1");
                // "Contact1", without the space, counts as a different name.
                Assert.Equal(new[] { "Contact 1", "Contact1" }, FormMain.dataApplication.listContacter.Select(c => c.Linker_name));
                main.Dispose();
            });
        }

        [Fact]
        public void ContactCsvExportThenImportGivesTheSameContacts()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                OpenNode(main, "数字联系人");
                FormConnect page = main.frmlinker;
                DataGridView dgv = Ui.Field<DataGridView>(page, "dgv_linker");
                Click(page, "btn_add_Click");
                Click(page, "btn_add_Click");
                Edit(dgv, 1, 1, "Base");
                // Makes contact 3 the all call, so an all-call contact is part of the round trip.
                Edit(dgv, 2, 3, "全呼");
                string[] before = Names(main);
                string path = Temp(".csv");
                Ui.FileAnswer = path;
                Click(page, "btn_export_Click");
                // The change and the delete after the export are what the import has to undo.
                Edit(dgv, 0, 1, "Other");
                dgv.CurrentCell = dgv.Rows[1].Cells[1];
                Click(page, "btn_delet_Click");
                Ui.FileAnswer = path;
                // The main-menu import brings back the exported contacts and the matching Tx
                // contact combo.
                Click(main, "ms_Import_Linker_Click");
                Assert.Equal(before, Names(main));
                Assert.Equal("Base", dgv.Rows[1].Cells[1].Value);
                Assert.Equal(new object[] { "无", "联系人1", "Base", "联系人3" }, main.frmchannel.cbb_TxLinker.Items.Cast<object>());
                Click(page, "btn_add_Click");
                Ui.FileAnswer = path;
                // A second import, through the page button after an extra contact was added, gives
                // the same list with Contact_Index renumbered 0, 1, 2.
                Click(page, "btn_import_Click");
                Assert.Equal(before, Names(main));
                Assert.Equal(new[] { 0, 1, 2 }, FormMain.dataApplication.listContacter.Select(c => c.Contact_Index));
                main.Dispose();
            });
        }

        [Fact]
        public void RxGroupListsAddMoveDeleteAndSurviveSaveOpen()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                // Adds a second contact straight to the data, with Contact_Index 1, so there is a
                // member besides the first contact.
                FormMain.dataApplication.listContacter.Add(new DataContacter { Linker_name = "G2", Linker_ID = "0000002", Contact_Index = 1 });
                OpenNode(main, "组呼列表1");
                FormCallGroup page = main.frmcallgroup;
                // The page's add puts a member into the open group, while the main form's add
                // creates a new group list and shows it.
                Click(page, "btn_add_Click");
                Click(main, "btn_add_Click");
                TreeView tree = Ui.Field<TreeView>(main, "treeView1");
                TreeNode groups = tree.Nodes.Find("组呼", true)[0];
                Assert.Equal(2, FormMain.dataApplication.listCallGroup.Count);
                Assert.Same(FormMain.dataApplication.listCallGroup[1], page.dataCallGroup);
                Ui.Field<TextBox>(page, "tb_callGroupname").Text = "Team";
                // Renames the new list through the name box's Leave handler.
                Ui.Call(page, "tb_callGroupname_Leave", null, EventArgs.Empty);
                Assert.Equal("Team", groups.Nodes[1].Text);
                Ui.Messages.Clear();
                // Leaving with the name unchanged raises no message, as the single expected
                // message below shows.
                Ui.Call(page, "tb_callGroupname_Leave", null, EventArgs.Empty);
                Ui.Field<TextBox>(page, "tb_callGroupname").Text = "组呼列表1";
                Ui.Call(page, "tb_callGroupname_Leave", null, EventArgs.Empty);
                // Only the first list's name, a duplicate, is refused.
                Assert.Equal(new[] { "名称已存在" }, Ui.Messages);
                Assert.Equal("Team", page.dataCallGroup.CallGroupName);
                Click(main, "btn_backest_Click");
                Assert.Same(FormMain.dataApplication.listCallGroup[0], page.dataCallGroup);
                // The member added by the first page add is 联系人1.
                Assert.Equal("联系人1", Ui.Field<DataGridView>(page, "dgv_member").Rows[0].Cells[1].Value);
                Click(main, "btn_nextest_Click");
                Click(page, "btn_add_Click");
                Click(page, "btn_add_Click");
                DataGridView members = Ui.Field<DataGridView>(page, "dgv_member");
                members.CurrentCell = members.Rows[1].Cells[1];
                // CellClick is called by hand with the same cell, as a real click would.
                Ui.Call(page, "dgv_member_CellClick", members, new DataGridViewCellEventArgs(1, 1));
                members.CurrentCell = members.Rows[5].Cells[1];   // an empty row below: up moves nothing
                Ui.Call(page, "dgv_member_CellClick", members, new DataGridViewCellEventArgs(1, 5));
                // Up with an empty row selected leaves the members in the order they were added.
                Click(page, "btn_up_Click");
                Assert.Equal(new[] { "联系人1", "G2" }, page.dataCallGroup.contactInCG.Select(c => c.Linker_name));
                Click(main, "btn_add_Click");
                // Adds a third list and deletes it again, which leaves two nodes.
                Click(main, "btn_delet_Click");
                Assert.Equal(2, groups.Nodes.Count);
                SaveNewOpen(main);
                var lists = FormMain.dataApplication.listCallGroup;
                Assert.Equal(new[] { "组呼列表1", "Team" }, lists.Select(g => g.CallGroupName));
                Assert.Equal(new[] { "联系人1", "G2" }, lists[1].contactInCG.Select(c => c.Linker_name));
                string path = Temp(".csv");
                Ui.FileAnswer = path;
                // Exports the rx group lists as CSV, then empties one list and points channel 0 at
                // it.
                Click(main, "ms_Export_CallGroup_Click");
                lists[1].contactInCG.Clear();
                FormMain.dataApplication.listChannel[0].Callgrouplist = lists[1];
                Ui.FileAnswer = path;
                Click(main, "ms_Import_CallGroup_Click");
                lists = FormMain.dataApplication.listCallGroup;
                Assert.Equal(new[] { "组呼列表1", "Team" }, lists.Select(g => g.CallGroupName));
                // Imported members are the existing contact objects, compared by reference, not
                // copies.
                Assert.Same(FormMain.dataApplication.listContacter[1], lists[1].contactInCG[1]);
                // The channel still points at the same list object after the import.
                Assert.Same(lists[1], FormMain.dataApplication.listChannel[0].Callgrouplist);
                // A data row with a non-number in it leaves the lists as they were.
                File.WriteAllText(path, "header\nX,notanumber\n");
                Ui.FileAnswer = path;
                Click(main, "ms_Import_CallGroup_Click");
                Assert.Equal(new[] { "组呼列表1", "Team" }, FormMain.dataApplication.listCallGroup.Select(g => g.CallGroupName));
                OpenNode(main, "组呼列表1");
                // Closing and reopening checks that the name box is refilled from the first list.
                Click(main, "btn_close_Click");
                OpenNode(main, "组呼列表1");
                // page is read again from main.frmcallgroup before the name box is checked.
                Assert.Equal("组呼列表1", Ui.Field<TextBox>(page = main.frmcallgroup, "tb_callGroupname").Text);
                main.Dispose();
            });
        }

        [Fact]
        public void EncryptionKeysOpenFromTheTreeAndRefuseAnExistingName()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                OpenNode(main, "数字加密");
                FormDigitalEncryption page = main.frmencry;
                DataGridView dgv = Ui.Field<DataGridView>(page, "dgv_digitalEncry");
                Click(page, "btn_add_Click");
                // Column 2 holds the key as hex text.
                dgv.CurrentCell = dgv.Rows[1].Cells[2];
                dgv.BeginEdit(true);
                dgv.EditingControl.Text = "BE";
                // Moves the real pointer inside the grid, where MouseLeave keeps the edit open.
                Cursor.Position = dgv.PointToScreen(new System.Drawing.Point(dgv.Width / 2, dgv.Height / 2));
                Ui.Call(page, "dgv_digitalEncry_MouseLeave", dgv, EventArgs.Empty);
                Assert.True(dgv.IsCurrentCellInEditMode);
                dgv.EditingControl.Text = "BEEF";
                // With the pointer outside the grid, MouseLeave ends the edit and commits BEEF.
                Cursor.Position = dgv.PointToScreen(new System.Drawing.Point(dgv.Width + 20, dgv.Height + 20));
                Ui.Call(page, "dgv_digitalEncry_MouseLeave", dgv, EventArgs.Empty);
                Assert.False(dgv.IsCurrentCellInEditMode);
                dgv.CurrentCell = dgv.Rows[1].Cells[1];
                dgv.BeginEdit(true);
                // Row 1 gets key 0's name, which is refused.
                dgv.EditingControl.Text = FormMain.dataApplication.dataDigitalEncryption[0].Name;
                Ui.Messages.Clear();
                dgv.EndEdit();
                Assert.Contains("已存在", Ui.Messages);
                Ui.Messages.Clear();
                // Renaming row 0 to "数字密钥 01", a name no other key holds, raises no message.
                Edit(dgv, 0, 1, "数字密钥 01");
                Assert.Empty(Ui.Messages);
                SaveNewOpen(main);
                OpenNode(main, "数字加密");
                Assert.Equal(new[] { "数字密钥 01", "数字密钥 02" }, FormMain.dataApplication.dataDigitalEncryption.Select(k => k.Name));
                // The hex text BEEF is stored as the number 0xBEEF and shown again as "BEEF".
                Assert.Equal(0xBEEF, FormMain.dataApplication.dataDigitalEncryption[1].Word);
                Assert.Equal("BEEF", dgv.Rows[1].Cells[2].Value);
                dgv.CurrentCell = dgv.Rows[0].Cells[1];
                Ui.Messages.Clear();
                // With two keys the delete goes through without a message and leaves the second
                // key.
                Click(page, "btn_delet_Click");
                Assert.Empty(Ui.Messages);
                Assert.Equal(new[] { "数字密钥 02" }, FormMain.dataApplication.dataDigitalEncryption.Select(k => k.Name));
                main.Dispose();
            });
        }
    }
}

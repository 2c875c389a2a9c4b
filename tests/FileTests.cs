/*
 * These tests drive the whole main window through its own event handlers, reached by name through
 * the Ui helpers, rather than through real mouse clicks. Each test starts a FormMain with
 * Ui.StartMain inside Ui.Run and disposes it at the end. Before any save, open, export or import
 * click, the test sets Ui.FileAnswer to a temporary path, and before File New it sets Ui.Answer to
 * Yes. The codeplug lives in the static FormMain.dataApplication, so tests read it again after
 * New, Open or Import instead of keeping the earlier object. Shown messages gather in Ui.Messages,
 * which tests clear before they check for a given text.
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
    /// <summary>Codeplug files (new, open, save), zones, scan lists and the channel CSV.</summary>
    public class FileTests
    {
        /// <summary>
        /// Selects a tree node and then runs the double-click handler with null sender and event
        /// args, so the handler has to find its node through SelectedNode.
        /// </summary>
        static void OpenNode(FormMain main, TreeNode node)
        {
            TreeView tree = Ui.Field<TreeView>(main, "treeView1");
            tree.SelectedNode = node;
            Ui.Call(main, "treeView1_NodeMouseDoubleClick", null, null);
        }

        /// <summary>
        /// The codeplug built here links objects across lists: channel C sits in zone 1 and points
        /// at scan list 1, and channel B is a member of scan list 1. The round trip has to rebuild
        /// these as links to the same objects.
        /// </summary>
        [Fact]
        public void SaveNewOpenGivesBackTheCodeplug()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                DataApplication d = FormMain.dataApplication;
                d.listChannel[0].RxFreq = "410.500000";
                d.listChannel.Add(new DataChannelInfo { ChannelID = "B", Channeltype = 1, RxFreq = "420.000000", Channel_Index = 1 });
                d.listChannel.Add(new DataChannelInfo { ChannelID = "C", Channel_Index = 2, Scanlist = d.listScan[0] });
                d.listZone[0].Zone_name = "Zone A";
                d.listZone[0].ChannelInZone.Add(d.listChannel[2]);
                d.listScan[0].Stop = 0.5;
                d.listScan[0].ChannelInScan.Add(d.listChannel[1]);
                string path = Temp(".xml");
                Ui.FileAnswer = path;
                Click(main, "mS_File_SaveAs_Click");
                // Set before New so that its confirm question gets a Yes; the Assert.Single then
                // shows that New left exactly one channel.
                Ui.Answer = DialogResult.Yes;
                Click(main, "mS_File_New_Click");
                Assert.Single(FormMain.dataApplication.listChannel);
                Ui.FileAnswer = path;
                Click(main, "mS_File_Open_Click");
                // The object built above is dropped; what Open loaded is read from the static
                // field.
                d = FormMain.dataApplication;
                Assert.Equal(3, d.listChannel.Count);
                Assert.Equal("410.500000", d.listChannel[0].RxFreq);
                Assert.Equal(1, d.listChannel[1].Channeltype);
                Assert.Equal("Zone A", d.listZone[0].Zone_name);
                // Assert.Same rather than Equal: the zone must hold the very channel object in
                // listChannel, not an equal copy.
                Assert.Same(d.listChannel[2], d.listZone[0].ChannelInZone[0]);
                Assert.Same(d.listScan[0], d.listChannel[2].Scanlist);
                Assert.Equal(0.5, d.listScan[0].Stop);
                Assert.Same(d.listChannel[1], d.listScan[0].ChannelInScan[0]);
                TreeView tree = Ui.Field<TreeView>(main, "treeView1");
                // Under the root node, index 1 holds the channels and index 2 the zones; both must
                // be rebuilt from the opened file.
                Assert.Equal("Zone A", tree.Nodes[0].Nodes[2].Nodes[0].Text);
                Assert.Equal(3, tree.Nodes[0].Nodes[1].Nodes.Count);
                main.Dispose();
            });
        }

        /// <summary>
        /// A failed open must report "读取文件失败！", keep the data in memory and not move the save
        /// target to the bad file.
        /// </summary>
        [Fact]
        public void OpeningAFileThatIsNotACodeplugFails()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                string good = Temp(".xml"), path = Temp(".xml");
                Ui.FileAnswer = good;
                Click(main, "mS_File_SaveAs_Click");
                FormMain.dataApplication.listChannel[0].RxFreq = "433.000000";
                File.WriteAllText(path, "not a codeplug");
                Ui.Messages.Clear();
                Ui.FileAnswer = path;
                Click(main, "mS_File_Open_Click");
                Assert.Contains("读取文件失败！", Ui.Messages);
                Assert.Equal("433.000000", FormMain.dataApplication.listChannel[0].RxFreq);
                File.WriteAllText(path, "<other/>");
                // Save with no new FileAnswer must go to the path of the last Save As (good), so
                // the bad file keeps "<other/>" and good gets the 433 edit.
                Click(main, "mS_File_Save_Click");
                Assert.Equal("<other/>", File.ReadAllText(path));
                Assert.Contains("433.000000", File.ReadAllText(good));
                // A fresh temporary path that nothing has written to makes read return false.
                Assert.False(new FileTools().read(Temp(".xml"), new DataApplication()));
                main.Dispose();
            });
        }

        [Fact]
        public void ZonesAddDeleteAndMove()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                TreeView tree = Ui.Field<TreeView>(main, "treeView1");
                // Under the root, index 2 is the zones node.
                TreeNode zones = tree.Nodes[0].Nodes[2];
                OpenNode(main, zones.Nodes[0]);
                Click(main, "btn_add_Click");
                Assert.Equal(2, FormMain.dataApplication.listZone.Count);
                Assert.Equal("区域2", zones.Nodes[1].Text);
                // The start-zone list on the system page follows the zone count, both after the
                // add here and after the delete below.
                Assert.Equal(2, main.frmsys.cbb_startzone.Items.Count);
                DataGridView members = Ui.Field<DataGridView>(main.frmzone, "dgv_member");
                members.CurrentCell = members.Rows[10].Cells[0];   // an empty row: remove leaves no current cell
                Click(main.frmzone, "btn_remove_Click");
                // After a remove that leaves no current cell, entering the page and a header click
                // (row -1) must not throw.
                Click(main.frmzone, "FormZone_Enter");
                Ui.Call(main.frmzone, "dgv_member_CellClick", members, new DataGridViewCellEventArgs(0, -1));   // a header click
                // btn_backest goes to the first zone and btn_next moves one forward; the delete
                // that follows removes the second zone, which is the current one.
                Click(main, "btn_backest_Click");
                Assert.Same(FormMain.dataApplication.listZone[0], main.frmzone.dataZone);
                Click(main, "btn_next_Click");
                Assert.Same(FormMain.dataApplication.listZone[1], main.frmzone.dataZone);
                Click(main, "btn_delet_Click");
                Assert.Single(FormMain.dataApplication.listZone);
                Assert.Single(zones.Nodes);
                Assert.Single(main.frmsys.cbb_startzone.Items);
                Ui.Messages.Clear();
                // With one zone left, delete refuses and shows "已达最少数量".
                Click(main, "btn_delet_Click");
                Assert.Contains("已达最少数量", Ui.Messages);
                main.Dispose();
            });
        }

        [Fact]
        public void DeletingAScanListSendsItsChannelsToNone()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                TreeView tree = Ui.Field<TreeView>(main, "treeView1");
                // Under the root, index 5 is the scan lists node.
                TreeNode scans = tree.Nodes[0].Nodes[5];
                OpenNode(main, scans.Nodes[0]);
                Click(main, "btn_add_Click");
                Assert.Equal(2, FormMain.dataApplication.listScan.Count);
                FormMain.dataApplication.listChannel[0].Scanlist = FormMain.dataApplication.listScan[1];
                Click(main, "btn_nextest_Click");
                // Only the deletion of scan list 2 can leave channel 0 on scanListNone, so
                // btn_nextest must have moved the page to the last list.
                Click(main, "btn_delet_Click");
                Assert.Single(FormMain.dataApplication.listScan);
                Assert.Same(DataApplication.scanListNone, FormMain.dataApplication.listChannel[0].Scanlist);
                main.Dispose();
            });
        }

        [Fact]
        public void ScanListPageShowsItsTimesInACommaCultureAndEntersAfterAnEmptyRowRemove()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                // de-DE uses a comma as its decimal mark, yet the page must still show "5.0" and
                // "3.0" with a dot.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Ui.OpenNode(main, "扫描列表1");
                Assert.Equal("5.0", main.frmscanlist.Controls.Find("cbb_stop", true)[0].Text);
                Assert.Equal("3.0", main.frmscanlist.Controls.Find("cbb_flyback", true)[0].Text);
                DataGridView members = Ui.Field<DataGridView>(main.frmscanlist, "dgv_member");
                members.CurrentCell = members.Rows[10].Cells[0];   // an empty row: remove leaves no current cell
                Click(main.frmscanlist, "btn_remove_Click");
                Click(main.frmscanlist, "FormScanlist_Enter");
                main.Dispose();
            });
        }

        [Fact]
        public void ChannelCsvExportImportRestoresTheChannels()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                DataApplication d = FormMain.dataApplication;
                d.listChannel[0].TxFreq = "446.006250";
                d.listChannel[0].RxCtsDcs = "67.0";
                // Compandor, Scramble and DigEncry are set to 1 before export. The asserts after
                // import check that they still read 1, together with the fields the CSV restores.
                d.listChannel[0].Compandor = d.listChannel[0].Scramble = d.listChannel[0].DigEncry = 1;   // not in the CSV: kept
                d.listChannel.Add(new DataChannelInfo { ChannelID = "Two", Channeltype = 1, Rxcolor = 3, TxContacter = d.listContacter[0] });
                string path = Temp(".csv");
                Ui.FileAnswer = path;
                Click(main, "ms_Export_Channel_Click");
                // The data is changed after export (a channel removed and TxFreq set to 400) so
                // that import has something to restore: 2 channels and 446.006250.
                d.listChannel.RemoveAt(1);
                d.listChannel[0].TxFreq = "400.000000";
                Ui.FileAnswer = path;
                Click(main, "ms_Import_Channel_Click");
                d = FormMain.dataApplication;
                Assert.Equal(2, d.listChannel.Count);
                Assert.Equal("446.006250", d.listChannel[0].TxFreq);
                Assert.Equal("67.0", d.listChannel[0].RxCtsDcs);
                Assert.Equal(new[] { 1, 1, 1 }, new[] { d.listChannel[0].Compandor, d.listChannel[0].Scramble, d.listChannel[0].DigEncry });
                Assert.Equal("Two", d.listChannel[1].ChannelID);
                Assert.Equal(3, d.listChannel[1].Rxcolor);
                // The contact is stored in the CSV by reference and must come back as the same
                // object in listContacter.
                Assert.Same(d.listContacter[0], d.listChannel[1].TxContacter);
                // A second field that is not a number makes the read fail, and the channel list
                // must stay at 2.
                File.WriteAllText(path, "header\nname,notanumber\n");
                Assert.False(new FileCSVTool().Channel_ReadCsv(path, d));
                Assert.Equal(2, d.listChannel.Count);
                main.Dispose();
            });
        }

        [Fact]
        public void SaveTakesWhatIsStillBeingEdited()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                Ui.OpenNode(main, "信道1");
                TextBox rx = (TextBox)main.frmchannel.Controls["tb_RxFreq"];
                rx.Focus();
                // The text is typed but still focused, not yet committed. Save As must take it in
                // and store it with six decimals: "150.25" becomes "150.250000".
                rx.Text = "150.25";
                string path = Temp(".xml");
                Ui.FileAnswer = path;
                Click(main, "mS_File_SaveAs_Click");
                Ui.OpenNode(main, "按键");
                DataGridView keys = Ui.Field<DataGridView>(main.frmkey, "dgv_key");
                keys.Focus();
                // Column 1 of dgv_key is the short-press combo column. The combo is left mid-edit
                // at index 4, and the plain Save below writes to the Save As path, where it must
                // appear as Sb1_s = 4.
                keys.CurrentCell = keys.Rows[0].Cells[1];
                keys.BeginEdit(true);
                ((ComboBox)keys.EditingControl).SelectedIndex = 4;
                Click(main, "mS_File_Save_Click");
                Assert.True(new FileTools().read(path, FormMain.dataApplication));
                Assert.Equal("150.250000", FormMain.dataApplication.listChannel[0].RxFreq);
                Assert.Equal(4, FormMain.dataApplication.dataKey.Sb1_s);
                main.Dispose();
            });
        }

        [Fact]
        public void EnglishScanListsKeepTheirOwnNamesAfterOpen()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain("English");
                Ui.OpenNode(main, "扫描列表1");
                Click(main, "btn_add_Click");
                Click(main, "btn_add_Click");
                Ui.SaveNewOpen(main);
                // After a save, New and open, English names run "Scan 1" to "Scan 3".
                Assert.Equal(new[] { "Scan 1", "Scan 2", "Scan 3" }, FormMain.dataApplication.listScan.Select(s => s.ScanlistName));
                Ui.OpenNode(main, "扫描列表2");
                Click(main, "btn_delet_Click");
                // Deleting "Scan 2" does not renumber the rest: the third list keeps "Scan 3".
                Assert.Equal(new[] { "Scan 1", "Scan 3" }, FormMain.dataApplication.listScan.Select(s => s.ScanlistName));
                FormMain.dataApplication.listScan[1].ScanlistName = "Far";   // a name read from the radio
                // A reload keeps names that the user or the radio set, so "Far" stays.
                main.FormMain_Load(main, null);
                Assert.Equal(new[] { "Scan 1", "Far" }, FormMain.dataApplication.listScan.Select(s => s.ScanlistName));
                main.Dispose();
            });
        }

        [Fact]
        public void TabButtonsHideWhenNoPageIsOpen()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                Button add = Ui.Field<Button>(main, "btn_add");
                Ui.OpenNode(main, "信道1");
                Assert.True(add.Visible);
                Click(main, "btn_close_Click");
                Assert.False(add.Visible);
                Ui.OpenNode(main, "区域1");
                // File New while a zone page is open must close it and hide both the add and close
                // buttons.
                Ui.Answer = DialogResult.Yes;
                Click(main, "mS_File_New_Click");
                Assert.False(add.Visible);
                Assert.False(Ui.Field<Button>(main, "btn_close").Visible);
                main.Dispose();
            });
        }

        [Fact]
        public void DeletingAChannelKeepsEveryScanListOnItsPriorityChannel()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                Ui.OpenNode(main, "信道1");
                Click(main, "btn_add_Click");
                Click(main, "btn_add_Click");
                Ui.OpenNode(main, "扫描列表1");
                Click(main, "btn_add_Click");
                Click(main, "btn_add_Click");
                // Trace with three channels and three scan lists: i=2 sets index 1 and steps back,
                // i=1 sets index 2 and steps back, and i=0 sets index 3. That gives Prior_Channel
                // values of 3, 2 and 1 in list order, ending on the first scan list's page.
                for (int i = 2; i >= 0; i--)
                {
                    main.frmscanlist.cbb_PriorChannel.SelectedIndex = 3 - i;
                    if (i > 0) Click(main, "btn_back_Click");
                }
                Ui.OpenNode(main, "信道1");
                Click(main, "btn_delet_Click");
                // Deleting a channel moves each scan list's priority down by one, from 3, 2, 1 to
                // 2, 1, 0. The open scan list page also shows its new value, 2.
                Assert.Equal(new[] { 2, 1, 0 }, FormMain.dataApplication.listScan.Select(s => s.Prior_Channel));
                Assert.Equal(2, main.frmscanlist.cbb_PriorChannel.SelectedIndex);
                main.Dispose();
            });
        }
    }
}

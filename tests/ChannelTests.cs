/*
 * Drives the channel page of FormMain through its event handlers, called by name, and checks the
 * static state it edits: FormMain.dataApplication, the current channel in
 * FormChannel.channelInforData, and the lists and combos other pages take from channels. Each test
 * starts the program inside Ui.Run, opens a page, acts, asserts and disposes the main form. Text
 * boxes are filled through Type, which calls the matching Leave handler so the page's checks run.
 * Some tests round-trip through File > Save As and File > Open, and messages are read from
 * Ui.Messages after clearing it.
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
    /// <summary>Channel page: fields, add, delete, moving through channels, and its rules.</summary>
    public class ChannelTests
    {
        /// <summary>
        /// Looks only among frmchannel's direct child controls, by control name.
        /// </summary>
        static T Ctl<T>(FormMain main, string name) where T : Control
        {
            return (T)main.frmchannel.Controls[name];
        }

        /// <summary>Starts the program and opens tree Channel > first channel.</summary>
        static FormMain OpenChannelPage()
        {
            var main = Ui.StartMain();
            TreeView tree = Ui.Field<TreeView>(main, "treeView1");
            // The double-click handler gets null sender and arguments, so the page it opens
            // depends only on SelectedNode.
            tree.SelectedNode = tree.Nodes[0].Nodes[1].Nodes[0];
            Ui.Call(main, "treeView1_NodeMouseDoubleClick", null, null);
            return main;
        }

        static void Type(FormMain main, string box, string text)
        {
            Ctl<Control>(main, box).Text = text;
            // Picks the Leave handler for the box: tb_ChannelName has its own, every other tb_ box
            // shares tb_Freq_Leave, and the rest use cbb_CtsDcs_Leave. For example, "cbb_TxCtsDcs"
            // goes to cbb_CtsDcs_Leave.
            string leave = box == "tb_ChannelName" ? "tb_ChannelName_Leave" : box.StartsWith("tb_") ? "tb_Freq_Leave" : "cbb_CtsDcs_Leave";
            // The box is passed as sender because one Leave handler serves several boxes.
            Ui.Call(main.frmchannel, leave, Ctl<Control>(main, box), EventArgs.Empty);
        }

        static string L(string zh, string en)
        {
            // Expected texts follow the language the program runs in, so the same assertions hold
            // in either language.
            return FormMain.GetLang() == "English" ? en : zh;
        }

        [Fact]
        public void EveryFieldSurvivesLeavingThePageAndSaveOpen()
        {
            Ui.Run(() =>
            {
                var main = OpenChannelPage();
                Type(main, "tb_RxFreq", "431.5");
                Type(main, "tb_TxFreq", "441.0125");
                Type(main, "cbb_RxCtsDcs", "88.5");
                Type(main, "cbb_TxCtsDcs", "d023i");
                // Index 1 is the first option after index 0, so in the contact, group and scan
                // list combos it is the first real entry rather than the none entry.
                string[] combos = { "cbb_PowerMode", "cbb_Txban", "cbb_TalkAround", "cbb_Mixmode", "cbb_BandWide", "cbb_Compandor", "cbb_Scramble",
                    "cbb_Reverse", "cbb_PttID", "cbb_BusyLockana", "cbb_BusyLockdig", "cbb_Rxcolor", "cbb_Txcolor", "cbb_TxLinker", "cbb_CallGroup",
                    "cbb_Scanlist", "cbb_DigEncry", "cbb_ChannelType" };
                foreach (string c in combos) Ctl<ComboBox>(main, c).SelectedIndex = 1;
                Type(main, "tb_ChannelName", "Repeater");
                // Adding a channel and going back to the first one leaves the page, so the values
                // are checked after a page change as well as after the file round trip.
                Click(main, "btn_add_Click");
                Click(main, "btn_backest_Click");
                // A unique temp name keeps repeated runs from meeting an existing file.
                string path = Path.Combine(Path.GetTempPath(), "cps-ch-" + Guid.NewGuid().ToString("N") + ".xml");
                Ui.FileAnswer = path;
                // FileAnswer is set again before each file command, one answer per file dialog.
                Click(main, "mS_File_SaveAs_Click");
                Ui.FileAnswer = path;
                Click(main, "mS_File_Open_Click");
                TreeView tree = Ui.Field<TreeView>(main, "treeView1");
                // Reopens the first channel's page so that the controls show the reloaded data.
                tree.SelectedNode = tree.Nodes[0].Nodes[1].Nodes[0];
                Ui.Call(main, "treeView1_NodeMouseDoubleClick", null, null);
                DataChannelInfo ch = FormMain.dataApplication.listChannel[0];
                Assert.Same(ch, FormChannel.channelInforData);
                Assert.Equal("Repeater", tree.Nodes[0].Nodes[1].Nodes[0].Text);
                Assert.Equal("Repeater", Ctl<Control>(main, "tb_ChannelName").Text);
                // Frequencies are kept with six decimals: "431.5" comes back as "431.500000".
                Assert.Equal("431.500000", Ctl<Control>(main, "tb_RxFreq").Text);
                Assert.Equal("441.012500", Ctl<Control>(main, "tb_TxFreq").Text);
                Assert.Equal("88.5", Ctl<Control>(main, "cbb_RxCtsDcs").Text);
                // Tone codes come back upper-cased: "d023i" becomes "D023I".
                Assert.Equal("D023I", Ctl<Control>(main, "cbb_TxCtsDcs").Text);
                foreach (string c in combos) Assert.Equal(1, Ctl<ComboBox>(main, c).SelectedIndex);
                // TxLinker index 1 is listContacter[0] because that combo's index 0 is the none
                // entry; the scan list combo works the same way.
                Assert.Same(FormMain.dataApplication.listContacter[0], ch.TxContacter);
                Assert.Same(FormMain.dataApplication.listScan[0], ch.Scanlist);
                // ChannelType index 1 puts the channel into the digital channel list.
                Assert.Contains(ch, FormMain.DigChannelList);
                main.Dispose();
            });
        }

        [Fact]
        public void EditChannelInfoOpensTheFirstChannelPage()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                Click(main, "mS_Edit_ChannelInfo_Click");
                TabControl tabs = Ui.Field<TabControl>(main, "tabControl1");
                // The selected tab's first control is the channel form.
                Assert.Same(main.frmchannel, tabs.SelectedTab.Controls[0]);
                Assert.Same(FormMain.dataApplication.listChannel[0], FormChannel.channelInforData);
                main.Dispose();
            });
        }

        [Fact]
        public void AddMovesAndDeleteThroughTheButtons()
        {
            Ui.Run(() =>
            {
                var main = OpenChannelPage();
                Click(main, "btn_add_Click");
                TreeView tree = Ui.Field<TreeView>(main, "treeView1");
                // A new channel is named by its number. The name reaches the tree, the scan list's
                // priority combo, and the analog alert jump list at index 2, after the
                // current-channel entry and channel 1.
                Assert.Equal(L("信道2", "Channel 2"), tree.Nodes[0].Nodes[1].Nodes[1].Text);
                Assert.Contains(L("信道2", "Channel 2"), main.frmscanlist.cbb_PriorChannel.Items.Cast<object>());
                Assert.Equal(L("信道2", "Channel 2"), main.frmanaalert.cbb_JumpChannel.Items[2]);
                Assert.Equal(L("信道2", "Channel 2"), Ctl<Control>(main, "tb_ChannelName").Text);
                Click(main, "btn_back_Click");
                Assert.Same(FormMain.dataApplication.listChannel[0], FormChannel.channelInforData);
                Click(main, "btn_next_Click");
                Assert.Same(FormMain.dataApplication.listChannel[1], FormChannel.channelInforData);
                // Puts the channel into a zone by hand, to check that deleting the channel also
                // removes it from the zone.
                FormMain.dataApplication.listZone[0].ChannelInZone.Add(FormChannel.channelInforData);
                Click(main, "btn_delet_Click");
                Assert.Single(FormMain.dataApplication.listChannel);
                Assert.Empty(FormMain.dataApplication.listZone[0].ChannelInZone);
                // Two entries are left in the jump list: the current-channel entry and the one
                // remaining channel.
                Assert.Equal(2, main.frmanaalert.cbb_JumpChannel.Items.Count);
                Ui.Messages.Clear();
                // Deleting the last channel is refused with a message, and the list keeps its one
                // channel.
                Click(main, "btn_delet_Click");
                Assert.Contains(L("已达最少数量", "Minimum quantity reached"), Ui.Messages);
                Assert.Single(FormMain.dataApplication.listChannel);
                main.Dispose();
            });
        }

        [Fact]
        public void BadFrequencyAndToneAreRefusedAndTheOldValueStays()
        {
            Ui.Run(() =>
            {
                var main = OpenChannelPage();
                Ui.Messages.Clear();
                Type(main, "tb_RxFreq", "43x");
                Type(main, "cbb_TxCtsDcs", "D999N");
                string bad = L("请输入正确的频率!", "Please enter the correct frequency!");
                // Each refused entry raises the same frequency message once, so two bad inputs
                // give exactly two messages.
                Assert.Equal(new[] { bad, bad }, Ui.Messages.ToArray());
                // Both the stored value and the box keep the previous frequency, and the tone
                // combo stays at "Off".
                Assert.Equal("400.125000", FormChannel.channelInforData.RxFreq);
                Assert.Equal("400.125000", Ctl<Control>(main, "tb_RxFreq").Text);
                Assert.Equal("Off", Ctl<Control>(main, "cbb_TxCtsDcs").Text);
                main.Dispose();
            });
        }

        [Fact]
        public void DuplicateNameIsRefusedAndTheOldNameStays()
        {
            Ui.Run(() =>
            {
                var main = OpenChannelPage();
                Click(main, "btn_add_Click");
                Ui.Messages.Clear();
                string first = FormMain.dataApplication.listChannel[0].ChannelID, second = FormChannel.channelInforData.ChannelID;
                // Typing the first channel's name into the second channel's name box has to be
                // refused.
                Type(main, "tb_ChannelName", first);
                Assert.Contains(L("名称已存在", "Name already exists"), Ui.Messages);
                Assert.Equal(second, FormChannel.channelInforData.ChannelID);
                Assert.Equal(second, Ctl<Control>(main, "tb_ChannelName").Text);
                main.Dispose();
            });
        }

        [Fact]
        public void NoneEntriesAndTypeChangeKeepTheListsRight()
        {
            Ui.Run(() =>
            {
                var main = OpenChannelPage();
                DataChannelInfo ch = FormChannel.channelInforData;
                foreach (string c in new[] { "cbb_TxLinker", "cbb_CallGroup", "cbb_Scanlist" }) Ctl<ComboBox>(main, c).SelectedIndex = 1;
                // Going to index 1 and back to 0 checks that the none entry stores the shared none
                // objects, compared by reference.
                foreach (string c in new[] { "cbb_TxLinker", "cbb_CallGroup", "cbb_Scanlist" }) Ctl<ComboBox>(main, c).SelectedIndex = 0;
                Assert.Same(DataApplication.contacterNone, ch.TxContacter);
                Assert.Same(DataApplication.callGroupNone, ch.Callgrouplist);
                Assert.Same(DataApplication.scanListNone, ch.Scanlist);
                Click(main, "btn_add_Click");
                // After a second channel is added, backest returns to the first one, ch, so only
                // ch is switched to digital.
                Click(main, "btn_backest_Click");
                Ctl<ComboBox>(main, "cbb_ChannelType").SelectedIndex = 1;
                Assert.Equal(new[] { FormMain.dataApplication.listChannel[1] }, FormMain.AnaChannelList);
                Assert.Equal(new[] { ch }, FormMain.DigChannelList);
                // Each jump list has the current-channel entry at 0, so index 1 is the only
                // channel of that type.
                Assert.Equal(FormMain.dataApplication.listChannel[1].ChannelID, main.frmanaalert.cbb_JumpChannel.Items[1]);
                Assert.Equal(ch.ChannelID, main.frmdigitalalert.cbb_JumpChannel.Items[1]);
                // A digital channel disables the Rx tone combo.
                Assert.False(Ctl<ComboBox>(main, "cbb_RxCtsDcs").Enabled);
                main.Dispose();
            });
        }
    }
}

/*
 * Checks that the main window, built as Program does, opens with its tree and one-channel default
 * data.
 */
using System.Windows.Forms;
using CPS;
using Xunit;

namespace CPS.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithTreeAndDefaultData()
        {
            Ui.Run(() =>
            {
                var main = Ui.StartMain();
                TreeView tree = Ui.Field<TreeView>(main, "treeView1");
                TreeNode root = tree.Nodes[0];
                // The root has seven groups; group 1 is Channel with one node, and group 4 has
                // five.
                Assert.Equal(7, root.Nodes.Count);
                Assert.Equal("Channel", root.Nodes[1].Name);
                Assert.Single(root.Nodes[1].Nodes);
                Assert.Equal(5, root.Nodes[4].Nodes.Count);
                Assert.Single(FormMain.dataApplication.listChannel);
                main.Dispose();
            });
        }
    }
}

using System.Linq;
using System.Windows.Forms;
using PTViewer.Custom;
using PTViewer.Data.Eizen;
using PTViewer.Forms;
using Xunit;

namespace PTViewer.Tests
{
    /// <summary>
    /// The jobs on a folder of building-works photos, through FormMain as the program joins them.
    /// </summary>
    public class EizenTests
    {
        /// <summary>Opens the folder through File > 営繕工事のフォルダを開く and its folder dialog.</summary>
        internal static FormMain OpenFolder(FormMain form = null)
        {
            string folder = TestData.CopyEizen();
            form = form ?? Ui.ShowMain();
            PTViewer.Class.ClsRegistry.WriteRegistry("OPTION", "Eizen_Folder_path", folder);
            Ui.Dialogs.Enqueue(Ui.Confirm);
            Ui.Get<ToolStripMenuItem>(form, "MenuFileItemOpenItemPhotoFolder").PerformClick();
            Ui.Pump();
            return form;
        }

        internal static UC_ScrollFlowLayoutPanel Thumbnails(FormMain form) =>
            (UC_ScrollFlowLayoutPanel)Ui.Get<Panel>(form, "PnlMainTopRight_Eizen").Controls[0];

        internal static void SelectFolder(FormMain form, string name)
        {
            var tree = Ui.Get<TreeView>(form, "TreePhotoEizen");
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text.StartsWith(name));
            Ui.Pump();
        }

        [Fact]
        public void OpenShowsTreeInCsvOrderCountsAndThumbnails()
        {
            Ui.Run(() =>
            {
                var form = OpenFolder();
                Assert.Equal("", string.Join("\n", Ui.Messages));
                var tree = Ui.Get<TreeView>(form, "TreePhotoEizen");
                Assert.Equal("工事A[3](0)", tree.Nodes[0].Text);
                Assert.Equal(new[] { "02_施工中[1](1)", "01_着工前[2](2)" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

                SelectFolder(form, "01_着工前");
                var panel = Thumbnails(form);
                Assert.Equal(new[] { "a.jpg", "b.jpg" }, panel.StrPics.Cast<EizenPhotoInfomationDao>().Select(p => p.PhotoFileName));
                Assert.NotNull(Ui.Get<PictureBox>(panel.TheUCs[0], "PicPhoto").Image);
                Assert.Equal("箱内　2件", Ui.Get<ToolStripStatusLabel>(form, "StatusBarLblSmall").Text);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "MenuDispModeList").Enabled);
            });
        }
    }
}

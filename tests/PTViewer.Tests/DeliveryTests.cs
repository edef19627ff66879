using System.Linq;
using System.Windows.Forms;
using PTViewer.Custom;
using PTViewer.Forms;
using Xunit;

namespace PTViewer.Tests
{
    /// <summary>
    /// The jobs on a PHOTO.XML delivery, through FormMain as the program joins them.
    /// </summary>
    public class DeliveryTests
    {
        internal static FormMain OpenDelivery(string photoXml = null)
        {
            var form = Ui.ShowMain();
            Assert.True((bool)Ui.Call(form, "OpenPhotoXml", photoXml ?? TestData.CopyDelivery(), false));
            Ui.Pump();
            return form;
        }

        internal static UC_ScrollFlowLayoutPanel Thumbnails(FormMain form)
        {
            var tabs = Ui.Get<TabControl>(form, "TabPhotoList");
            return (UC_ScrollFlowLayoutPanel)tabs.SelectedTab.Controls[0];
        }

        /// <summary>Selects the photo box under the index-th work type of the normal tree.</summary>
        internal static void SelectBox(FormMain form, int index)
        {
            var tree = Ui.Get<TreeView>(form, "TreePhotoNormal");
            tree.SelectedNode = tree.Nodes[0].Nodes[index].Nodes[0];
            Ui.Pump();
        }

        [Fact]
        public void OpenShowsTreeTabsThumbnailsAndCounts()
        {
            Ui.Run(() =>
            {
                var form = OpenDelivery();

                Assert.Equal("", string.Join("\n", Ui.Messages));
                Assert.StartsWith("試験道路改良工事", form.Text);
                var tree = Ui.Get<TreeView>(form, "TreePhotoNormal");
                Assert.Equal(2, tree.Nodes[0].Nodes.Count);
                Assert.Equal("箱以降　2件", Ui.Get<ToolStripStatusLabel>(form, "StatusBarLblMiddle").Text);

                SelectBox(form, 0);
                Assert.Equal("全体(1)", Ui.Get<TabControl>(form, "TabPhotoList").TabPages[0].Text);
                var thumbnail = Thumbnails(form).TheUCs[0];
                Assert.Equal("着手前全景", thumbnail.PicInfo.ShootingTypeClassification.PhotoTitle);
                Assert.NotNull(Ui.Get<PictureBox>(thumbnail, "PicPhoto").Image);
                Assert.Equal("箱内　1件", Ui.Get<ToolStripStatusLabel>(form, "StatusBarLblSmall").Text);
            });
        }
    }
}

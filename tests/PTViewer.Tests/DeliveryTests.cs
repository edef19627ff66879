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

        [Fact]
        public void TreeTabsLocationFilterAndMediaCombo()
        {
            Ui.Run(() =>
            {
                var form = OpenDelivery();
                var tabs = Ui.Get<TabControl>(form, "TabPhotoBoxHierarchy");

                tabs.SelectedIndex = 1;
                Ui.Pump();
                var location = Ui.Get<TreeView>(form, "TreePhotoLocation");
                Assert.Equal(2, location.Nodes[0].Nodes.Count);
                var filter = Ui.Get<ComboBox>(form, "CmbLocationFilter");
                filter.SelectedIndex = filter.Items.Cast<object>().ToList().FindIndex(i => filter.GetItemText(i) == "終点側");
                Ui.Pump();
                Assert.Equal("掘削工[0](0)", location.Nodes[0].Nodes[0].Nodes[0].Text);
                Assert.Equal("表層工[1](1)", location.Nodes[0].Nodes[1].Nodes[0].Text);

                tabs.SelectedIndex = 2;
                Ui.Pump();
                var representative = Ui.Get<TreeView>(form, "TreePhotoRepresentative");
                Assert.Equal("試験道路改良工事[1](0)", representative.Nodes[0].Text);

                Ui.Get<ToolStripComboBox>(form, "TsCbTreeDispMode").SelectedIndex = 1;
                Ui.Pump();
                Assert.Equal("試験道路改良工事[2](0)", Ui.Get<TreeView>(form, "TreePhotoNormal").Nodes[0].Text);
                Assert.Equal("", string.Join("\n", Ui.Messages));
            });
        }

        [Fact]
        public void KeywordSearchAndRelease()
        {
            Ui.Run(() =>
            {
                var form = OpenDelivery();
                var tree = Ui.Get<TreeView>(form, "TreePhotoNormal");

                Ui.Get<ComboBox>(form, "CmbSearch").Text = "舗設";
                Ui.Get<Button>(form, "BtnSearch").PerformClick();
                Ui.Pump();
                Assert.Equal("試験道路改良工事[1](0)", tree.Nodes[0].Text);

                Ui.Get<Button>(form, "BtnRelease").PerformClick();
                Ui.Pump();
                Assert.Equal("試験道路改良工事[2](0)", tree.Nodes[0].Text);
            });
        }

        [Fact]
        public void DisplayModesAndPaging()
        {
            Ui.Run(() =>
            {
                var form = OpenDelivery();
                SelectBox(form, 0);
                var tabs = Ui.Get<TabControl>(form, "TabPhotoList");
                foreach (var item in new[] { "MenuDispModeFour", "MenuDispModeLarge", "MenuDispModeMedium", "MenuDispModeCard" })
                {
                    Ui.Get<ToolStripMenuItem>(form, item).PerformClick();
                    Ui.Pump();
                    Assert.Single(Thumbnails(form).StrPics);
                    Assert.True(Ui.Get<ToolStripMenuItem>(form, item).Checked, item);
                }
                Ui.Get<ToolStripMenuItem>(form, "MenuDispMovePageDown").PerformClick();
                Ui.Get<ToolStripMenuItem>(form, "MenuDispMovePageUp").PerformClick();

                Ui.Get<ToolStripMenuItem>(form, "MenuDispModeList").PerformClick();
                Ui.Pump();
                var grid = (DataGridView)tabs.SelectedTab.Controls[0];
                Assert.Equal("1", grid.Rows[0].Cells[0].Value);

                Ui.Get<ToolStripMenuItem>(form, "MenuDispModeFileList").PerformClick();
                Ui.Pump();
                var list = (ListView)tabs.SelectedTab.Controls[0];
                Assert.Equal("P0000001.JPG", list.Items[0].Text);
                Assert.Equal("", string.Join("\n", Ui.Messages));
            });
        }
    }
}

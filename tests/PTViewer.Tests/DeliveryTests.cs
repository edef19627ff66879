/*
 * Drives FormMain end to end over a scratch copy of a PHOTO.XML delivery. Each test runs its body
 * through Ui.Run, opens the delivery with OpenDelivery or OpenWithBothPhotosShown, acts on
 * controls looked up by name through Ui.Get, and checks tree labels, tab captions, grid cells,
 * written files and the PictureInfomation records of Photodata_xml. A dialog that a click opens is
 * handled by a delegate queued on Ui.Dialogs before that click, and message-box replies are queued
 * on Ui.Answers in the order the boxes appear, while Ui.Messages collects the texts shown. Helpers
 * build variant deliveries by editing the XML text in Shift_JIS, and some tests write options with
 * ClsRegistry before opening.
 */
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
        /// <summary>
        /// Shows the main window and calls its private OpenPhotoXml with the given path, or with a
        /// fresh copy of the test delivery when none is given, passing false as the second
        /// argument. A false result fails the test here rather than at a later control lookup, and
        /// the closing Pump lets window messages posted during loading run before callers read the
        /// tree and tabs.
        /// </summary>
        internal static FormMain OpenDelivery(string photoXml = null)
        {
            var form = Ui.ShowMain();
            Assert.True((bool)Ui.Call(form, "OpenPhotoXml", photoXml ?? TestData.CopyDelivery(), false));
            Ui.Pump();
            return form;
        }

        /// <summary>
        /// The selected photo-class tab holds its view as its first control. The cast holds in the
        /// thumbnail and card modes, but list and file-list modes put a DataGridView or ListView
        /// there, as DisplayModesAndPaging shows, so calling this in those modes throws
        /// InvalidCastException.
        /// </summary>
        internal static UC_ScrollFlowLayoutPanel Thumbnails(FormMain form)
        {
            var tabs = Ui.Get<TabControl>(form, "TabPhotoList");
            return (UC_ScrollFlowLayoutPanel)tabs.SelectedTab.Controls[0];
        }

        /// <summary>Selects the photo box under the index-th work type of the normal tree.</summary>
        internal static void SelectBox(FormMain form, int index)
        {
            // The path runs from the construction node to the index-th work type and then to its
            // first box. With the test delivery, index 0 reaches the 掘削工 box and index 1 the 表層工
            // box, as the tests below assert; an index past the work types throws from the node
            // collection.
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

                // Joining the messages into one string makes a failing assertion print every
                // message-box text that appeared, not just how many there were.
                Assert.Equal("", string.Join("\n", Ui.Messages));
                Assert.StartsWith("試験道路改良工事", form.Text);
                var tree = Ui.Get<TreeView>(form, "TreePhotoNormal");
                // The test delivery has two work types under the construction node, 掘削工 for photo
                // 1 and 表層工 for photo 2.
                Assert.Equal(2, tree.Nodes[0].Nodes.Count);
                Assert.Equal("箱以降　2件", Ui.Get<ToolStripStatusLabel>(form, "StatusBarLblMiddle").Text);

                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
                // The tile and its current image are read before pumping, so icons is the picture
                // the tile showed before the photo itself was drawn, and the assertions after Pump
                // compare against it.
                var thumbnail = Thumbnails(form).TheUCs[0];
                var icons = Ui.Get<PictureBox>(thumbnail, "PicPhoto").Image;
                Ui.Pump();
                Assert.Equal("全体(1)", Ui.Get<TabControl>(form, "TabPhotoList").TabPages[0].Text);
                Assert.Equal("着手前全景", thumbnail.PicInfo.ShootingTypeClassification.PhotoTitle);
                // Reading Width of a disposed System.Drawing.Image throws ArgumentException, which
                // is how the check below tells that the earlier picture was released.
                Assert.NotSame(icons, Ui.Get<PictureBox>(thumbnail, "PicPhoto").Image);
                Assert.NotNull(Ui.Get<PictureBox>(thumbnail, "PicPhoto").Image);
                // The card's image that the thumbnail was drawn onto is released.
                Assert.Throws<System.ArgumentException>(() => icons.Width);
                Assert.Equal("箱内　1件", Ui.Get<ToolStripStatusLabel>(form, "StatusBarLblSmall").Text);
            });
        }

        [Fact]
        public void TreeTabsLocationFilterAndMediaCombo()
        {
            Ui.Run(() =>
            {
                // Photo 1 has no shooting location.
                string photoXml = TestData.CopyDelivery();
                // The replacement deletes the whole 撮影箇所 element of photo 1. Reading and writing
                // with TestData.ShiftJis keeps the file's encoding, and if the element text
                // differs by even a space, Replace leaves the file as it was and the counts below
                // disagree.
                System.IO.File.WriteAllText(photoXml, System.IO.File.ReadAllText(photoXml, TestData.ShiftJis).Replace("<撮影箇所>起点側</撮影箇所>", ""), TestData.ShiftJis);
                PTViewer.Class.ClsRegistry.WriteRegistry("OPTION", "Select_PhotoBoxConfiguration", 1);
                var form = OpenDelivery(photoXml);
                var tabs = Ui.Get<TabControl>(form, "TabPhotoBoxHierarchy");

                tabs.SelectedIndex = 1;
                Ui.Pump();
                var location = Ui.Get<TreeView>(form, "TreePhotoLocation");
                Assert.Equal(2, location.Nodes[0].Nodes.Count);
                var filter = Ui.Get<ComboBox>(form, "CmbLocationFilter");
                // FindIndex yields -1 when no item's text is 終点側, and assigning -1 clears the
                // combo's selection instead of throwing, so a renamed item shows up only as wrong
                // counts below.
                filter.SelectedIndex = filter.Items.Cast<object>().ToList().FindIndex(i => filter.GetItemText(i) == "終点側");
                Ui.Pump();
                // Photo 2 has location 終点側, as its row in the comment CSV test shows, so under
                // this filter its 表層工 box counts 1 while the 掘削工 box, holding only photo 1, counts
                // 0.
                Assert.Equal("掘削工[0](0)", location.Nodes[0].Nodes[0].Nodes[0].Text);
                Assert.Equal("表層工[1](1)", location.Nodes[0].Nodes[1].Nodes[0].Text);

                // The blank location counts, on every photo-class tab, only the photos without one.
                filter.SelectedIndex = 1;
                Ui.Pump();
                // Selecting a child before the root makes the root a fresh selection; assigning
                // the node that is already selected raises no AfterSelect, so the class tabs would
                // not be rebuilt for the new filter.
                location.SelectedNode = location.Nodes[0].Nodes[0];
                location.SelectedNode = location.Nodes[0];
                Ui.Pump();
                var classTabs = Ui.Get<TabControl>(form, "TabPhotoList").TabPages;
                // Photo 1, titled 着手前全景, is the one with no location, so the blank filter counts
                // it under 着手前･完成 and nothing under 施工状況.
                Assert.Equal(new[] { "全体(1)", "着手前･完成(1)", "施工状況(0)" }, classTabs.Cast<TabPage>().Take(3).Select(t => t.Text));

                tabs.SelectedIndex = 2;
                Ui.Pump();
                var representative = Ui.Get<TreeView>(form, "TreePhotoRepresentative");
                // Index 2 of the box hierarchy tabs is the representative tree, whose root counts
                // 1 in brackets.
                Assert.Equal("試験道路改良工事[1](0)", representative.Nodes[0].Text);

                // Changing the tree display mode to index 1 rebuilds the normal tree, and its root
                // then counts both photos in brackets.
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

                // Searching 舗設 narrows the tree to the photo titled 舗設状況, so the root counts 1.
                Ui.Get<ComboBox>(form, "CmbSearch").Text = "舗設";
                Ui.Get<Button>(form, "BtnSearch").PerformClick();
                Ui.Pump();
                Assert.Equal("試験道路改良工事[1](0)", tree.Nodes[0].Text);

                // A word with no match, then an empty box, keep the tree's keyword in force.
                foreach (string word in new[] { "該当なし", "" })
                {
                    Ui.Get<ComboBox>(form, "CmbSearch").Text = word;
                    Ui.Get<Button>(form, "BtnSearch").PerformClick();
                    // Each pass ends on box 1, so SelectBox(form, 0) in the next pass is a new
                    // selection that reloads the box, rather than a reassignment of the node
                    // already selected.
                    SelectBox(form, 0);
                    Assert.Equal("掘削工[0](0)", tree.SelectedNode.Text);
                    Assert.Equal("全体(0)", Ui.Get<TabControl>(form, "TabPhotoList").TabPages[0].Text);
                    SelectBox(form, 1);
                }
                // Only the word with no match raises a message; the empty box shows none, so
                // exactly one text is expected across both passes.
                Assert.Equal(new[] { "キーワードを含む写真がありません。" }, Ui.Messages);

                // BtnRelease drops the keyword, and the root counts both photos again.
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
                var form = OpenWithBothPhotosShown();
                var tabs = Ui.Get<TabControl>(form, "TabPhotoList");
                // Each thumbnail mode must keep both photos of the root box in the panel and check
                // its own menu item.
                foreach (var item in new[] { "MenuDispModeFour", "MenuDispModeLarge", "MenuDispModeMedium", "MenuDispModeCard" })
                {
                    Ui.Get<ToolStripMenuItem>(form, item).PerformClick();
                    Ui.Pump();
                    Assert.Equal(2, Thumbnails(form).StrPics.Count);
                    Assert.True(Ui.Get<ToolStripMenuItem>(form, item).Checked, item);
                }
                // Paging down and up asserts nothing directly; any message box they raise fails
                // the empty-Messages check at the end.
                Ui.Get<ToolStripMenuItem>(form, "MenuDispMovePageDown").PerformClick();
                Ui.Get<ToolStripMenuItem>(form, "MenuDispMovePageUp").PerformClick();

                // From the list with its second row selected, back to the thumbnail modes.
                foreach (var item in new[] { "MenuDispModeCard", "MenuDispModeFour" })
                {
                    Ui.Get<ToolStripMenuItem>(form, "MenuDispModeList").PerformClick();
                    Ui.Pump();
                    var grid = (DataGridView)tabs.SelectedTab.Controls[0];
                    Assert.Equal("1", grid.Rows[0].Cells[0].Value);
                    // Setting CurrentCell to a cell of the second row moves the grid's selection
                    // as a click would; switching back to a thumbnail mode afterwards must still
                    // show both tiles.
                    grid.CurrentCell = grid.Rows[1].Cells[1];
                    Ui.Pump();
                    Ui.Get<ToolStripMenuItem>(form, item).PerformClick();
                    Ui.Pump();
                    Assert.Equal(2, Thumbnails(form).TheUCs.Count(i => i.Visible));
                }

                // File-list mode replaces the panel with a ListView whose first item is the first
                // photo's file name.
                Ui.Get<ToolStripMenuItem>(form, "MenuDispModeFileList").PerformClick();
                Ui.Pump();
                var list = (ListView)tabs.SelectedTab.Controls[0];
                Assert.Equal("P0000001.JPG", list.Items[0].Text);
                Assert.Equal("", string.Join("\n", Ui.Messages));
            });
        }

        /// <summary>Opens the delivery with photo boxes showing all photos below them, and selects the root box.</summary>
        internal static FormMain OpenWithBothPhotosShown(string photoXml = null)
        {
            // The box configuration is set to 1 before opening, and the child-then-root selection
            // makes the root a fresh selection. The assertion compares the panel's StrPics with
            // every PictureInfomation record, so it fails if the root leaves any photo out.
            PTViewer.Class.ClsRegistry.WriteRegistry("OPTION", "Select_PhotoBoxConfiguration", 1);
            var form = OpenDelivery(photoXml);
            var tree = Ui.Get<TreeView>(form, "TreePhotoNormal");
            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            tree.SelectedNode = tree.Nodes[0];
            Ui.Pump();
            Assert.Equal(Ui.Get<PTViewer.Data.Photo.PhotodataDao>(form, "Photodata_xml").PictureInfomation.Length, Thumbnails(form).StrPics.Count);
            return form;
        }

        /// <summary>A scratch copy of the test delivery whose third record, under 橋梁工, is the movie M0000003.MP4.</summary>
        internal static string CopyDeliveryWithMovie() => CopyDeliveryWithThird("M0000003.MP4");

        /// <summary>A scratch copy of the test delivery whose third record, under 橋梁工, is the file named fileName.</summary>
        internal static string CopyDeliveryWithThird(string fileName)
        {
            string photoXml = TestData.CopyDelivery();
            // The added record has serial 3, media number 1, class 施工状況写真 under 橋梁工 and location
            // 中央, and fileName is its only variable part. It names a file without creating it; the
            // SVG and DAT tests write the file themselves after this call.
            string movie = "<写真情報><写真ファイル情報><シリアル番号>3</シリアル番号><写真ファイル名>" + fileName + "</写真ファイル名><メディア番号>1</メディア番号></写真ファイル情報>"
                + "<撮影工種区分><写真-大分類>工事</写真-大分類><写真区分>施工状況写真</写真区分><工種>橋梁工</工種><種別>架設工</種別><写真タイトル>架設動画</写真タイトル></撮影工種区分>"
                + "<撮影情報><撮影箇所>中央</撮影箇所></撮影情報></写真情報></photodata>";
            // The record text ends with its own </photodata>, so replacing the closing tag places
            // the record just before the end of the document and restores the tag.
            System.IO.File.WriteAllText(photoXml, System.IO.File.ReadAllText(photoXml, TestData.ShiftJis).Replace("</photodata>", movie), TestData.ShiftJis);
            return photoXml;
        }

        /// <summary>Selects the photo box of the third record (橋梁工).</summary>
        internal static void SelectThirdBox(FormMain form)
        {
            var tree = Ui.Get<TreeView>(form, "TreePhotoNormal");
            // The box is found by the node Name 橋梁工 rather than by position, so the test does not
            // depend on where the new work type sorts among the others. Single throws when no
            // node, or more than one, has that name.
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Name == "橋梁工").Nodes[0];
            Ui.Pump(1000);
        }

        /// <summary>A scratch copy of the test delivery with copies of photo 1, serials 3 to last, under 掘削工.</summary>
        internal static string CopyDeliveryWithPhotos(int last)
        {
            string photoXml = TestData.CopyDelivery();
            // The photo files sit in the PIC folder beside PHOTO.XML.
            string pic = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(photoXml), "PIC");
            string records = "";
            for (int n = 3; n <= last; n++)
            {
                // The format pads to seven digits, so n = 10 gives P0000010.JPG. File.Copy runs
                // without overwrite and throws if the name exists, and starting at 3 keeps clear
                // of the delivery's own P0000001.JPG and P0000002.JPG. CopyDeliveryWithPhotos(10)
                // adds serials 3 to 10, giving 掘削工 nine photos with photo 1, while a last below 3
                // adds nothing.
                string name = "P" + n.ToString("0000000") + ".JPG";
                System.IO.File.Copy(System.IO.Path.Combine(pic, "P0000001.JPG"), System.IO.Path.Combine(pic, name));
                records += "<写真情報><写真ファイル情報><シリアル番号>" + n + "</シリアル番号><写真ファイル名>" + name + "</写真ファイル名><メディア番号>1</メディア番号></写真ファイル情報>"
                    + "<撮影工種区分><写真-大分類>工事</写真-大分類><写真区分>施工状況写真</写真区分><工種>道路土工</工種><種別>掘削工</種別><写真タイトル>掘削" + n + "</写真タイトル></撮影工種区分>"
                    + "<撮影情報><撮影箇所>中央</撮影箇所></撮影情報></写真情報>";
            }
            // All records go in with a single Replace of the closing tag, ahead of it.
            System.IO.File.WriteAllText(photoXml, System.IO.File.ReadAllText(photoXml, TestData.ShiftJis).Replace("</photodata>", records + "</photodata>"), TestData.ShiftJis);
            return photoXml;
        }

        /// <summary>Adds the second photo to the selection, as a Ctrl+click does.</summary>
        internal static void SelectBothPhotos(FormMain form, UC_ScrollFlowLayoutPanel panel = null)
        {
            // Index 1 is added straight into the panel's SelectPic, and then the private
            // Panel_Click is invoked with the panel as sender so the form takes up the new
            // selection. Index 0 is expected to be selected already, as
            // ComparisonOfTwoSelectedPhotos relies on after OpenWithBothPhotosShown.
            panel = panel ?? Thumbnails(form);
            panel.SelectPic.Add(1);
            Ui.Call(form, "Panel_Click", panel, System.EventArgs.Empty);
            Ui.Pump();
        }

        /// <summary>Runs 写真対比 and returns its caption and the two titles shown.</summary>
        internal static string Compare(FormMain form)
        {
            string shown = null;
            // The handler is queued before the menu click. Because it closes the comparison window
            // itself, PerformClick returns with shown set to caption, first title and second title
            // joined by bars; if no window opens, shown stays null and the caller's assertion
            // fails.
            Ui.Dialogs.Enqueue(f =>
            {
                // The second viewer must hold an image, so the second photo was loaded as well as
                // the first.
                Assert.NotNull(Ui.Get<PTViewer.Class.UC_ImageViewer>(f, "UC_ImgViewSecond").GetImage());
                shown = f.Text + "|" + Ui.Get<Label>(f, "LblFirst").Text + "|" + Ui.Get<Label>(f, "LblSecond").Text;
                f.Close();
            });
            Ui.Get<ToolStripMenuItem>(form, "MenuDispComparison").PerformClick();
            return shown;
        }

        /// <summary>Runs the slideshow on the target chosen in its settings; returns how many photos it shows.</summary>
        internal static int Slideshow(FormMain form, string target)
        {
            int shown = 0;
            // Two handlers are queued in the order the windows open: first the settings dialog,
            // which picks the target radio button and confirms, then the slideshow window. The
            // slideshow is given time to draw its first photo before its SlidePhotos array is
            // counted and the window closed; if it never opens, 0 is returned.
            Ui.Dialogs.Enqueue(f =>
            {
                Ui.Get<RadioButton>(f, target).Checked = true;
                Ui.Get<Button>(f, "BtnOk").PerformClick();
            });
            Ui.Dialogs.Enqueue(f =>
            {
                Ui.Pump(500);
                Assert.NotNull(Ui.Get<PictureBox>(f, "PB_Main").Image);
                shown = Ui.Get<PTViewer.Class.Constants.PicturePath[]>(f, "SlidePhotos").Length;
                f.Close();
            });
            Ui.Get<ToolStripMenuItem>(form, "MenuDispSlideshow").PerformClick();
            return shown;
        }

        [Fact]
        public void PhotoInformationWindowTabsNavigatorAndComment()
        {
            Ui.Run(() =>
            {
                var form = OpenWithBothPhotosShown();
                // The first photo's information window has three tabs, and its large-view tab must
                // load an image. The comment typed on photo 1 is kept when BtnNext moves on to a
                // photo with two tabs and an empty comment box; after OK, the record holds the
                // comment with CommentChangeFlg set.
                Ui.Dialogs.Enqueue(f =>
                {
                    var tabs = Ui.Get<TabControl>(f, "TabC_Main");
                    Assert.Equal(3, tabs.TabPages.Count);
                    tabs.SelectedIndex = 1;
                    Ui.Pump();
                    Assert.NotNull(Ui.Get<PTViewer.Class.UC_ImageViewer>(f, "UC_ImgViewLarge").GetImage());
                    tabs.SelectedIndex = 2;
                    Ui.Pump();
                    tabs.SelectedIndex = 0;
                    Ui.Get<TextBox>(f, "TxtComment").Text = "要確認";
                    var navigator = Ui.Get<PTViewer.Custom.UC_PhotoBoxNavigator>(f, "UC_PBoxNavigator");
                    navigator.BtnNext.PerformClick();
                    Ui.Pump();
                    Assert.Equal(2, tabs.TabPages.Count);
                    Assert.Equal("", Ui.Get<TextBox>(f, "TxtComment").Text);
                    Ui.Get<Button>(f, "BtnOk").PerformClick();
                });
                Ui.Get<ToolStripMenuItem>(form, "MenuDispPhotoInfo").PerformClick();

                var first = Ui.Get<PTViewer.Data.Photo.PhotodataDao>(form, "Photodata_xml").PictureInfomation[0];
                Assert.Equal("要確認", first.Comment);
                Assert.True(first.CommentChangeFlg);
                Assert.Equal("", string.Join("\n", Ui.Messages));
            });
        }

        [Fact]
        public void ListModeWithAStoredItemOutOfRangeShowsEveryItem()
        {
            Ui.Run(() =>
            {
                // The stored list holds items 7 and 999. With 999 out of range, the grid shows the
                // full DISP_ITEM_PROP[0] set rather than item 7 alone; Skip(1) drops the grid's
                // first column, which is not one of the display items.
                PTViewer.Class.ClsRegistry.WriteRegistry("OPTION", "ListDisplayItem", new[] { "7", "999" });
                var form = OpenDelivery();
                SelectBox(form, 0);
                Ui.Get<ToolStripMenuItem>(form, "MenuDispModeList").PerformClick();
                Ui.Pump();
                var grid = (DataGridView)Ui.Get<TabControl>(form, "TabPhotoList").SelectedTab.Controls[0];
                Assert.Equal(PTViewer.Class.Constants.DISP_ITEM_PROP[0], grid.Columns.Cast<DataGridViewColumn>().Skip(1).Select(c => c.HeaderText));
                Assert.Equal("掘削工", grid.Rows[0].Cells["種別"].Value);
            });
        }

        [Theory]
        [InlineData(false, "試験道路改良工事")]
        [InlineData(true, "試験高速道路工事")]
        public void BasicConstructionInformation(bool expressway, string name)
        {
            Ui.Run(() =>
            {
                string photoXml = TestData.CopyDelivery();
                // The theory runs once on the delivery as copied and once with INDEX_C.XML
                // replaced by PHOTO_JH.XML, whose software section is empty. Either way, the
                // construction name must appear in the grid shown for the second top node of the
                // basic information dialog.
                if (expressway)
                {
                    // An expressway index whose software section holds no values.
                    string media = System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(photoXml));
                    // PHOTO.XML sits in the PHOTO folder of the medium, so the medium is two
                    // directory levels up; the name asserted for this case, 試験高速道路工事, appears only
                    // in the file written here.
                    System.IO.File.Delete(System.IO.Path.Combine(media, "INDEX_C.XML"));
                    System.IO.File.WriteAllText(System.IO.Path.Combine(media, "PHOTO_JH.XML"), "<?xml version=\"1.0\" encoding=\"Shift_JIS\"?>\n<constdata DTD_version=\"01\"><ソフトウェア情報></ソフトウェア情報>"
                        + "<基礎情報><メディア番号>1</メディア番号><適用要領>JH</適用要領><写真フォルダ名>PHOTO</写真フォルダ名></基礎情報>"
                        + "<工事件名等><発注年度>2024</発注年度><工事名称>試験高速道路工事</工事名称></工事件名等></constdata>", TestData.ShiftJis);
                }
                var form = OpenDelivery(photoXml);
                string shown = null;
                Ui.Dialogs.Enqueue(f =>
                {
                    var tree = Ui.Get<TreeView>(f, "TreeViewConstdata");
                    tree.SelectedNode = tree.Nodes[1];
                    Ui.Pump();
                    var grid = Ui.Get<DataGridView>(f, "Custom_ML_ElementData");
                    // All cell values of all rows are joined with commas, so Assert.Contains finds
                    // the name wherever the grid places it.
                    shown = string.Join(",", grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => c.Value));
                    f.Close();
                });
                Ui.Get<ToolStripMenuItem>(form, "MenuDispBaseConstructionInfo").PerformClick();
                Assert.Contains(name, shown);
            });
        }

        [Fact]
        public void ComparisonOfTwoSelectedPhotos()
        {
            Ui.Run(() =>
            {
                var form = OpenWithBothPhotosShown();
                SelectBothPhotos(form);
                // With both photos selected, the comparison window's caption carries the
                // construction name, and its labels show the two titles in selection order.
                Assert.Equal("写真対比 - 試験道路改良工事|着手前全景|舗設状況", Compare(form));

                // A plain click on the last of the two leaves it alone selected.
                Ui.Call(Thumbnails(form), "Panel_Click_Proc", 1);
                // Lime is the border colour the assertion treats as selected, so tile 0 must have
                // lost it; with one photo selected, the comparison item is disabled.
                Assert.NotEqual(System.Drawing.Color.Lime, Thumbnails(form).TheUCs[0].PnlBorder.BackColor);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "MenuDispComparison").Enabled);
            });
        }

        [Theory]
        [InlineData("RdoTargetConst", 2)]
        [InlineData("RdoTargetPhotoboxUnder", 2)]
        [InlineData("RdoTargetSelectPhoto", 1)]
        public void SlideshowFromEachTarget(string target, int photos)
        {
            // Under the root box, the whole construction and the photos below the box both give
            // two photos, while the selected-photo target gives just the one photo selected.
            Ui.Run(() => Assert.Equal(photos, Slideshow(OpenWithBothPhotosShown(), target)));
        }

        [Fact]
        public void SlideshowOfAnEmptyPhotoBoxDoesNotOpen()
        {
            Ui.Run(() =>
            {
                var form = OpenWithBothPhotosShown();
                // Choosing the selected box alone as target must open nothing: no handler is
                // queued for a slideshow window, and Application.OpenForms must hold the main
                // window only.
                Ui.Dialogs.Enqueue(f =>
                {
                    Ui.Get<RadioButton>(f, "RdoTargetPhotoBox").Checked = true;
                    Ui.Get<Button>(f, "BtnOk").PerformClick();
                });
                Ui.Get<ToolStripMenuItem>(form, "MenuDispSlideshow").PerformClick();
                Assert.Single(Application.OpenForms);
            });
        }

        /// <summary>In the item dialog, replaces the chosen items with the one titled title, then confirms.</summary>
        private static void ChooseItem(Form f, string title)
        {
            // The Yes is queued before BtnClear because clearing asks for confirmation. Only the
            // item whose text equals title is selected before BtnAdd, so it becomes the single
            // chosen item.
            Ui.Answers.Enqueue(DialogResult.Yes);
            Ui.Get<Button>(f, "BtnClear").PerformClick();
            var items = Ui.Get<ListView>(f, "LvItems");
            foreach (ListViewItem item in items.Items) item.Selected = item.Text == title;
            Ui.Get<Button>(f, "BtnAdd").PerformClick();
            Ui.Get<Button>(f, "BtnOk").PerformClick();
        }

        /// <summary>The first card's reference diagram list holds one thumbnail, and it draws.</summary>
        internal static void AssertCardDiagramDraws(UC_ScrollFlowLayoutPanel panel)
        {
            // Drawing image 0 of the LargeImageList onto a 70 by 70 bitmap throws if the list has
            // no image at that index, so the diagram's thumbnail must exist, not just its list
            // item.
            var list = Ui.Get<ListView>(panel.TheUCs[0], "LvReferenceDiagram");
            Assert.Single(list.Items);
            using (var bitmap = new System.Drawing.Bitmap(70, 70))
            using (var g = System.Drawing.Graphics.FromImage(bitmap))
            {
                list.LargeImageList.Draw(g, 0, 0, 0);
            }
        }

        [Fact]
        public void ThumbnailListAndCardDisplayItems()
        {
            Ui.Run(() =>
            {
                // Reference diagrams on cards are turned on before opening. Thumbnail item 7 then
                // makes the tile show a label reading 掘削工, the list items become 種別 alone as the
                // last column, and the card items become 撮影箇所, which the panel stores as the path
                // "11".
                PTViewer.Class.ClsRegistry.WriteRegistry("OPTION", "Select_ReferenceDiagramCard", 1);
                var form = OpenDelivery();
                SelectBox(form, 0);
                Ui.Dialogs.Enqueue(f =>
                {
                    Ui.Get<ListBox>(f, "LBThumbnailDisplayItems").SelectedIndex = 7;
                    Ui.Get<Button>(f, "BtnOk").PerformClick();
                });
                Ui.Get<ToolStripMenuItem>(form, "MenuDispThumbnailitemChange").PerformClick();
                Ui.Pump();
                Assert.Contains(Ui.All(Thumbnails(form).TheUCs[0]).OfType<Label>(), l => l.Text == "掘削工");

                Ui.Get<ToolStripMenuItem>(form, "MenuDispModeList").PerformClick();
                Ui.Dialogs.Enqueue(f => ChooseItem(f, "種別"));
                Ui.Get<ToolStripMenuItem>(form, "MenuDispListitemChange").PerformClick();
                Ui.Pump();
                var grid = (DataGridView)Ui.Get<TabControl>(form, "TabPhotoList").SelectedTab.Controls[0];
                Assert.Equal("種別", grid.Columns[grid.ColumnCount - 1].HeaderText);
                Assert.Equal("掘削工", grid.Rows[0].Cells[grid.ColumnCount - 1].Value);

                Ui.Get<ToolStripMenuItem>(form, "MenuDispModeCard").PerformClick();
                Ui.Dialogs.Enqueue(f => ChooseItem(f, "撮影箇所"));
                Ui.Get<ToolStripMenuItem>(form, "MenuDispCarditemChange").PerformClick();
                Ui.Pump();
                Assert.Equal(new[] { "11" }, Thumbnails(form).DispCardPropPath);
                AssertCardDiagramDraws(Thumbnails(form));
                // Both item dialogs ask before clearing, and any message with other text fails
                // here.
                Assert.All(Ui.Messages, m => Assert.StartsWith("出力項目を全て削除します。", m));
            });
        }

        [Fact]
        public void CardCommentOnTheLastPageFromTheAuthenticityDetails()
        {
            Ui.Run(() =>
            {
                // Nine photos under 掘削工, six cards a page and two a row; serial 9, like
                // serial 2, was re-saved after it was taken.
                string photoXml = CopyDeliveryWithPhotos(10);
                string pic = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(photoXml), "PIC");
                System.IO.File.Copy(System.IO.Path.Combine(pic, "P0000002.JPG"), System.IO.Path.Combine(pic, "P0000009.JPG"), true);
                var form = OpenDelivery(photoXml);
                SelectBox(form, 0);
                Ui.Get<ToolStripMenuItem>(form, "MenuDispModeCard").PerformClick();
                Ui.Pump();
                var panel = Thumbnails(form);
                // Only six cards are built for the page, fewer than the nine photos in the box.
                Assert.Equal(6, panel.TheUCs.Count);
                var scroll = Ui.Get<VScrollBar>(panel, "VScroll_C_FlowLayoutPnl");
                // Setting Value to 1 and then 2 scrolls one step at a time, each step raising its
                // own ValueChanged.
                scroll.Value = 1;
                scroll.Value = 2;
                Ui.Pump();
                // The hidden last card still holds serial 9, which the fourth card shows.
                var card = panel.TheUCs[3];
                Assert.Equal("9", card.PicInfo.PhotoFileInformation.SerialNumber);

                string shown = null;
                Ui.Answers.Enqueue(DialogResult.Yes);   // 信憑性チェックを実行します。
                Ui.Answers.Enqueue(DialogResult.Yes);   // 抽出された写真を確認しますか？
                Ui.Answers.Enqueue(DialogResult.No);    // チェック結果をファイルに出力しますか？
                Ui.Dialogs.Enqueue(f =>
                {
                    // BtnNext moves off the first extracted photo before the comment is typed, and
                    // BtnPrev moves back after it. The card whose DgvPhotoInfo is read here is the
                    // one the earlier assertion tied to serial 9.
                    var navigator = Ui.Get<UC_PhotoBoxNavigator>(f, "UC_PBoxNavigator");
                    navigator.BtnNext.PerformClick();
                    Ui.Get<TextBox>(f, "TxtComment").Text = "要確認";
                    // Moving on registers the comment and updates its card.
                    navigator.BtnPrev.PerformClick();
                    var rows = Ui.Get<DataGridView>(card, "DgvPhotoInfo").Rows.Cast<DataGridViewRow>();
                    shown = (string)rows.Single(r => (string)r.Cells[0].Value == "コメント").Cells[1].Value;
                    f.Close();
                });
                Ui.Get<ToolStripMenuItem>(form, "MenuToolCheckAuthenticity").PerformClick();
                // The second message reports the number of photos found, 2 here: serial 2 and the
                // overwritten serial 9.
                Assert.Contains("2件", Ui.Messages[1]);
                Assert.Equal("要確認", shown);
            });
        }

        [Fact]
        public void PhotoInformationCsvOutput()
        {
            Ui.Run(() =>
            {
                var form = OpenDelivery();
                string csv = TestData.TempFile("info.csv");
                Ui.Dialogs.Enqueue(f =>
                {
                    // The chooser's handler is queued before BtnSelectOutPutFolder is clicked,
                    // because that click opens the chooser while this handler is still running.
                    // Then 種別 alone is chosen and confirmed, so the file holds a header and one
                    // kind per photo, each line ending in CRLF.
                    Ui.Dialogs.Enqueue(Ui.ChooseFile(csv));
                    Ui.Get<Button>(f, "BtnSelectOutPutFolder").PerformClick();
                    ChooseItem(f, "種別");
                });
                Ui.Get<ToolStripMenuItem>(form, "MenuFileOutPicInfoCsv").PerformClick();
                Assert.Equal("種別\r\n掘削工\r\n表層工\r\n", System.IO.File.ReadAllText(csv, TestData.ShiftJis));
            });
        }

        [Fact]
        public void CommentCsvExportAndImport()
        {
            Ui.Run(() =>
            {
                var form = OpenDelivery();
                // photos is the form's live array, so the assignment below and the later reads act
                // on the program's own records.
                var photos = Ui.Get<PTViewer.Data.Photo.PhotodataDao>(form, "Photodata_xml").PictureInfomation;
                photos[1].Comment = "再撮影";
                string csv = TestData.TempFile("comment.csv");
                Ui.Dialogs.Enqueue(Ui.ChooseFile(csv));
                Ui.Get<ToolStripMenuItem>(form, "MenuFileOutCommentCsv").PerformClick();
                var lines = System.IO.File.ReadAllLines(csv, TestData.ShiftJis);
                Assert.StartsWith("シリアル番号,写真ファイル名,写真タイトル,コメント", lines[0]);
                // Row 0 of the export is the header and row 2 is photo 2: serial, file name,
                // title, comment, then its location 終点側.
                Assert.StartsWith("2,P0000002.JPG,舗設状況,再撮影,終点側", lines[2]);

                // ReadAllLines dropped the line ends, so the lines are rejoined with CRLF before
                // the comment text is changed; the import must then set photo 2's comment to 確認済.
                System.IO.File.WriteAllText(csv, string.Join("\r\n", lines).Replace("再撮影", "確認済"), TestData.ShiftJis);
                Ui.Dialogs.Enqueue(Ui.ChooseFile(csv));
                Ui.Get<ToolStripMenuItem>(form, "MenuFileInCommentCsv").PerformClick();
                Assert.Equal("確認済", photos[1].Comment);

                // A row with an unknown serial rejects the file and keeps the comments.
                System.IO.File.AppendAllText(csv, "\r\n9,P0000009.JPG,x,不明,,,,,,", TestData.ShiftJis);
                Ui.Dialogs.Enqueue(Ui.ChooseFile(csv));
                Ui.Get<ToolStripMenuItem>(form, "MenuFileInCommentCsv").PerformClick();
                // The unknown serial 9 makes the whole import fail with one message, even though
                // row 2 of the same file is valid.
                Assert.StartsWith("指定のファイルは不正なデータです。", Ui.Messages.Single());
                Assert.Equal("確認済", photos[1].Comment);

                // A file with fewer columns is not a comment file, and the comments stay.
                System.IO.File.WriteAllText(csv, "シリアル番号,写真ファイル名\r\n2,P0000002.JPG", TestData.ShiftJis);
                Ui.Dialogs.Enqueue(Ui.ChooseFile(csv));
                Ui.Get<ToolStripMenuItem>(form, "MenuFileInCommentCsv").PerformClick();
                Assert.Equal("指定のファイルはコメントデータではありません。", Ui.Messages.Last());
                Assert.Equal("確認済", photos[1].Comment);
            });
        }

        [Fact]
        public void BrowsingStatusCsvExportResetAndImport()
        {
            Ui.Run(() =>
            {
                var form = OpenDelivery();
                // Selecting box 0 marks photo 1 as read and leaves photo 2 unread; after the reset
                // clears this, the import must bring back exactly that state.
                SelectBox(form, 0);
                var photos = Ui.Get<PTViewer.Data.Photo.PhotodataDao>(form, "Photodata_xml").PictureInfomation;
                Assert.True(photos[0].AlreadyRead);
                Assert.False(photos[1].AlreadyRead);
                string csv = TestData.TempFile("state.csv");
                Ui.Dialogs.Enqueue(Ui.ChooseFile(csv));
                Ui.Get<ToolStripMenuItem>(form, "MenuFileOutBrowsingStatusCsv").PerformClick();
                Assert.True(System.IO.File.Exists(csv));

                Ui.Get<ToolStripMenuItem>(form, "MenuFileResetBrowsingStatus").PerformClick();
                Assert.False(photos[0].AlreadyRead);

                Ui.Dialogs.Enqueue(Ui.ChooseFile(csv));
                Ui.Get<ToolStripMenuItem>(form, "MenuFileInBrowsingStatusCsv").PerformClick();
                Assert.True(photos[0].AlreadyRead);
                Assert.False(photos[1].AlreadyRead);
                Assert.Equal("", string.Join("\n", Ui.Messages));
            });
        }

        [Fact]
        public void CopyPictures()
        {
            Ui.Run(() =>
            {
                string target = TestData.TempDir();
                // The copy folder is written before opening, and Ui.Confirm accepts the copy
                // dialog. The names are sorted before comparison, because Directory.GetFiles
                // returns files in no guaranteed order.
                PTViewer.Class.ClsRegistry.WriteRegistry("OPTION", "Picture_Copy_Folder_Path", target);
                var form = OpenWithBothPhotosShown();
                SelectBothPhotos(form);
                Ui.Dialogs.Enqueue(Ui.Confirm);
                Ui.Get<ToolStripMenuItem>(form, "MenuFileCopyPicture").PerformClick();
                Ui.Pump();
                Assert.Equal(new[] { "P0000001.JPG", "P0000002.JPG" }, System.IO.Directory.GetFiles(target).Select(System.IO.Path.GetFileName).OrderBy(n => n));
            });
        }

        [Fact]
        public void RotateSelectedPhoto()
        {
            Ui.Run(() =>
            {
                var form = OpenDelivery();
                SelectBox(form, 0);
                var photo = Thumbnails(form).TheUCs[0].PicInfo;
                var viewer = Ui.Get<PTViewer.Class.UC_ImageViewer>(Ui.Get<PTViewer.Custom.UC_PhotoInfoPanel>(form, "UC_PIP_View"), "UC_ImgViewNormal");
                // The test photo is 64 by 48. A right rotation makes the view 48 wide, and
                // inversion after it turns the right setting into IMG_ROTATE_LEFT, a half turn on,
                // so the width stays 48.
                Assert.Equal(64, viewer.GetImage().Width);
                Ui.Get<ToolStripMenuItem>(form, "CMenuRightRotation").PerformClick();
                Ui.Pump();
                Assert.Equal(PTViewer.Class.Constants.IMG_ROTATE_RIGHT, photo.ImageRotateValue);
                Assert.Equal(48, viewer.GetImage().Width);
                Ui.Get<ToolStripMenuItem>(form, "CMenuInversion").PerformClick();
                Ui.Pump();
                Assert.Equal(PTViewer.Class.Constants.IMG_ROTATE_LEFT, photo.ImageRotateValue);
                Assert.Equal(48, viewer.GetImage().Width);
            });
        }

        [Fact]
        public void JumpToPhotoBox()
        {
            Ui.Run(() =>
            {
                var form = OpenWithBothPhotosShown();
                // Panel_Click_Proc(1) selects the second tile, the 舗設状況 photo. The jump selects
                // the box whose node Name joins work type and kind with a tab, and that box's
                // first tile is the same photo.
                Ui.Call(Thumbnails(form), "Panel_Click_Proc", 1);
                Ui.Get<ToolStripMenuItem>(form, "CMenuJump").PerformClick();
                Ui.Pump();
                Assert.Equal("舗装工\t表層工", Ui.Get<TreeView>(form, "TreePhotoNormal").SelectedNode.Name);
                Assert.Equal("舗設状況", Thumbnails(form).TheUCs[0].PicInfo.ShootingTypeClassification.PhotoTitle);
            });
        }

        [Fact]
        public void MissingMediaFolderButton()
        {
            Ui.Run(() =>
            {
                string photoXml = TestData.CopyDelivery();
                string photoDir = System.IO.Path.GetDirectoryName(photoXml);
                // Photo 2 moves to media number 2, and its file moves into the PIC folder of a
                // second temporary medium. The search text includes a newline and six spaces, so
                // it matches only that layout of the test file; any other layout leaves the XML
                // unchanged.
                System.IO.File.WriteAllText(photoXml, System.IO.File.ReadAllText(photoXml, TestData.ShiftJis)
                    .Replace("<写真ファイル名>P0000002.JPG</写真ファイル名>\n      <メディア番号>1", "<写真ファイル名>P0000002.JPG</写真ファイル名>\n      <メディア番号>2"), TestData.ShiftJis);
                string media2 = TestData.TempDir();
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(media2, "PIC"));
                System.IO.File.Move(System.IO.Path.Combine(photoDir, "PIC", "P0000002.JPG"), System.IO.Path.Combine(media2, "PIC", "P0000002.JPG"));

                var form = OpenDelivery(photoXml);
                // The registry path names the second medium after the delivery is open.
                // BtnDisk_Click is then invoked for the first tile of box 1, which is photo 2, and
                // Ui.Confirm accepts the dialog it opens.
                PTViewer.Class.ClsRegistry.WriteRegistry("OPTION", "Photo_Xml_File_Path", media2);
                SelectBox(form, 1);
                var panel = Thumbnails(form);
                Ui.Dialogs.Enqueue(Ui.Confirm);
                Ui.Call(panel, "BtnDisk_Click", panel.TheUCs[0], System.EventArgs.Empty);
                Ui.Pump();
                // PicDir becomes the second medium's PIC folder with a trailing backslash, and the
                // tile then has a picture.
                Assert.Equal(media2 + "\\PIC\\", panel.PicDir);
                Assert.NotNull(Ui.Get<PictureBox>(panel.TheUCs[0], "PicPhoto").Image);
            });
        }

        [Fact]
        public void PicturePropertyAndExifDate()
        {
            Ui.Run(() =>
            {
                var form = OpenDelivery();
                SelectBox(form, 0);
                string size = null, format = null;
                Ui.Dialogs.Enqueue(f =>
                {
                    size = Ui.Get<Label>(f, "LblImageSizeValue").Text;
                    format = Ui.Get<Label>(f, "LblFormatValue").Text;
                    f.Close();
                });
                Ui.Get<ToolStripMenuItem>(form, "CMenuProperty").PerformClick();
                // The size reads as width X height with the colour depth in parentheses. PicDir
                // ends with a separator, so the file name is appended directly in the EXIF call
                // below, which must give version 2.3 and a date in yyyy/MM/dd HH:mm:ss form.
                Assert.Equal("64 X 48 (24BitColors)", size);
                Assert.Equal("JPG", format);

                string version, date;
                Assert.True(PTViewer.Util.FileUtil.GetExifShootingDate(Ui.Get<string>(form, "PicDir") + "P0000001.JPG", out version, out date));
                Assert.Equal("2.3", version);
                Assert.Equal("2024/05/01 09:30:00", date);
            });
        }

        [Fact]
        public void AuthenticityCheckOfAllAndSelectedWithCsv()
        {
            Ui.Run(() =>
            {
                // The movie follows photo 2, which was re-saved after it was taken.
                var form = OpenWithBothPhotosShown(CopyDeliveryWithMovie());
                string csv = TestData.TempFile("check.csv");
                Ui.Answers.Enqueue(DialogResult.Yes);   // 信憑性チェックを実行します。
                Ui.Answers.Enqueue(DialogResult.No);    // 結果: 異常あり、詳細を表示しますか
                Ui.Answers.Enqueue(DialogResult.Yes);   // チェック結果をファイルに出力しますか？
                Ui.Dialogs.Enqueue(Ui.ChooseFile(csv));
                Ui.Get<ToolStripMenuItem>(form, "MenuToolCheckAuthenticity").PerformClick();
                Assert.Contains("1件", Ui.Messages[1]);
                Assert.Contains("対象外ファイル数\t：1件", Ui.Messages[1]);
                var rows = System.IO.File.ReadAllLines(csv, TestData.ShiftJis);
                Assert.Equal("チェック日時,チェック結果,工事名,ファイルパス", rows[0]);
                Assert.Equal(4, rows.Length);
                Assert.Equal("NT", rows[3].Split(',')[1]);
                Assert.EndsWith("M0000003.MP4", rows[3]);

                Ui.Messages.Clear();
                Ui.Answers.Enqueue(DialogResult.Yes);
                Ui.Answers.Enqueue(DialogResult.No);
                // The context-menu check covers the selection only; answered Yes and then No, it
                // shows three messages.
                Ui.Get<ToolStripMenuItem>(form, "CMenuCheckAuthenticity").PerformClick();
                Assert.Equal(3, Ui.Messages.Count);
            });
        }

        [Fact]
        public void OptionsAreReadBackByTheMainWindow()
        {
            Ui.Run(() =>
            {
                var form = OpenDelivery();
                Ui.Dialogs.Enqueue(f =>
                {
                    // Each option is changed in the dialog and then read back from the form's
                    // private fields. With ChkPhotoBoxVisible set, ZeroHide is true; with the
                    // DIRECTLY_BELOW label format, the root label shows (0) without a bracketed
                    // count.
                    Ui.Get<ComboBox>(f, "CmbNumSheet").SelectedIndex = 1;
                    Ui.Get<ComboBox>(f, "CmbOpeningClosingMethod").SelectedIndex = 1;
                    Ui.Get<RadioButton>(f, "RdoSelectPhotoBoxUnder").Checked = true;
                    Ui.Get<RadioButton>(f, "RdoSortOff").Checked = true;
                    Ui.Get<CheckBox>(f, "ChkFilterDisplay").Checked = false;
                    Ui.Get<CheckBox>(f, "ChkReferenceDiagramDisplay").Checked = true;
                    Ui.Get<CheckBox>(f, "ChkPhotoBoxVisible").Checked = true;
                    Ui.Get<RadioButton>(f, "RdoPhotoClassSubmission").Checked = true;
                    Ui.Get<Button>(f, "BtnOk").PerformClick();
                });
                Ui.Get<ToolStripMenuItem>(form, "MenuDispOption").PerformClick();
                Ui.Pump();

                // Colours are compared with ToArgb because Color equality also compares names, so
                // a named colour and one built from the same ARGB values would not be equal.
                Assert.Equal(System.Drawing.Color.FromArgb(255, 255, 128).ToArgb(), Ui.Get<System.Drawing.Color>(form, "Pnl_Color").ToArgb());
                Assert.Equal(PTViewer.Class.Constants.TREE_NODE_FORMAT_MODE.DIRECTLY_BELOW, Ui.Get<PTViewer.Class.Constants.TREE_NODE_FORMAT_MODE>(form, "PhotoBoxLabelFormat"));
                Assert.Equal(PTViewer.Class.Constants.OPTION_TREE_DEPLOYMENT_TYPE.WORK, Ui.Get<PTViewer.Class.Constants.OPTION_TREE_DEPLOYMENT_TYPE>(form, "TreeDeploymentType"));
                Assert.Equal(PTViewer.Class.Constants.OPTION_PHOTOBOX_CONFIGURATION.UNDER_ALL, Ui.Get<PTViewer.Class.Constants.OPTION_PHOTOBOX_CONFIGURATION>(form, "PhotoBoxConfiguration"));
                Assert.False(Ui.Get<bool>(form, "Sort_Eizen"));
                Assert.False(Ui.Get<bool>(form, "FilterDisplay"));
                Assert.True(Ui.Get<bool>(form, "ReferenceListVisible"));
                Assert.True(Ui.Get<bool>(form, "ZeroHide"));
                Assert.True(Ui.Get<bool>(form, "PhotoClassConfiguration"));
                Assert.Equal("試験道路改良工事(0)", Ui.Get<TreeView>(form, "TreePhotoNormal").Nodes[0].Text);
                Assert.Equal("", string.Join("\n", Ui.Messages));
            });
        }

        [Fact]
        public void EffectAdjustmentAndViewerZoomFitCopy()
        {
            Ui.Run(() =>
            {
                var form = OpenDelivery();
                SelectBox(form, 1);
                // Box 1 holds photo 2, whose centre pixel has little red. Raising the red bar to
                // 100 and calling the private Red before OK must push that pixel above 200.
                Ui.Dialogs.Enqueue(info =>
                {
                    Ui.Get<TabControl>(info, "TabC_Main").SelectedIndex = 1;
                    Ui.Pump();
                    var viewer = Ui.Get<PTViewer.Class.UC_ImageViewer>(info, "UC_ImgViewLarge");
                    Assert.True(viewer.GetImage().GetPixel(32, 24).R < 20);

                    Ui.Dialogs.Enqueue(f =>
                    {
                        Ui.Get<TrackBar>(f, "TBarR").Value = 100;
                        Ui.Call(f, "Red");
                        Ui.Get<Button>(f, "BtnOk").PerformClick();
                    });
                    Ui.Get<Button>(viewer, "BtnEffect").PerformClick();
                    Assert.True(viewer.GetImage().GetPixel(32, 24).R > 200);

                    // Elements[0] is the horizontal scale of the viewer's matrix. Zooming in
                    // multiplies it by 1.5 and fitting to the window brings back the starting
                    // value, compared to three decimal places; copying must then leave an image on
                    // the clipboard.
                    float fit = viewer._matAffine.Elements[0];
                    Ui.Get<ToolStripMenuItem>(viewer, "CMenuZoomIn").PerformClick();
                    Assert.Equal(fit * 1.5f, viewer._matAffine.Elements[0], 3);
                    Ui.Get<ToolStripMenuItem>(viewer, "CMenuWindowMatch").PerformClick();
                    Assert.Equal(fit, viewer._matAffine.Elements[0], 3);
                    Ui.Get<ToolStripMenuItem>(viewer, "CMenuClipBoard").PerformClick();
                    Assert.True(Clipboard.ContainsImage());
                    info.Close();
                });
                Ui.Get<ToolStripMenuItem>(form, "MenuDispPhotoInfo").PerformClick();
            });
        }

        [Fact]
        public void MovieFileThumbnailAndSize()
        {
            Ui.Run(() =>
            {
                var form = OpenDelivery(CopyDeliveryWithMovie());
                SelectThirdBox(form);
                var tile = Thumbnails(form).TheUCs[0];
                Assert.Equal("M0000003.MP4", tile.PicInfo.PhotoFileInformation.PhotoFileName);
                Assert.NotNull(Ui.Get<PictureBox>(tile, "PicPhoto").Image);
                // The movie's first frame must be 64 pixels wide, and its centre pixel, with the
                // alpha byte masked off by & 0xFFFFFF, must not be black. Unlike the JPEG, the
                // movie's reported size has no colour depth.
                using (var frame = PTViewer.Class.ClsMovie.CreateVideoBitmap(Ui.Get<string>(form, "PicDir") + "M0000003.MP4", 0))
                {
                    Assert.Equal(64, frame.Width);
                    Assert.NotEqual(0, frame.GetPixel(32, 24).ToArgb() & 0xFFFFFF);
                }

                string size = null;
                Ui.Dialogs.Enqueue(f =>
                {
                    size = Ui.Get<Label>(f, "LblImageSizeValue").Text;
                    f.Close();
                });
                Ui.Get<ToolStripMenuItem>(form, "CMenuProperty").PerformClick();
                Assert.Equal("64 X 48", size);
            });
        }

        [Fact]
        public void SvgPhotoInformationReleasesTheFile()
        {
            Ui.Run(() =>
            {
                string photoXml = CopyDeliveryWithThird("P0000003.SVG");
                string svg = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(photoXml), "PIC", "P0000003.SVG");
                // The SVG declares a width of 40 and a height of 30, which the panel shows as its
                // size.
                System.IO.File.WriteAllText(svg, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"40\" height=\"30\"><g id=\"dcp_annotation\"><rect width=\"10\" height=\"10\"/></g></svg>");
                var form = OpenDelivery(photoXml);
                SelectThirdBox(form);

                // The photo information panel read the SVG for its view and its size.
                var panel = Ui.Get<UC_PhotoInfoPanel>(form, "UC_PIP_View");
                Assert.Equal("40 X 30", Ui.Get<Label>(panel, "LblImageSizeValue").Text);
                // Opening with FileShare.None throws IOException while any other handle to the
                // file is open, so the empty using block passes only once the program has closed
                // the SVG.
                using (System.IO.File.Open(svg, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None)) { }
            });
        }

        [Theory]
        [InlineData("P0000003.DAT", "")]
        [InlineData("P0000003.SVG", "<svg")]
        public void PhotoThatCannotBeShownAfterAPhoto(string fileName, string text)
        {
            Ui.Run(() =>
            {
                // The third record names a file the program cannot show: an empty .DAT, or an SVG
                // holding only "<svg". Starting from photo 2, the navigator moves to it and the
                // viewer has no image; fitting to the window must not throw, and moving back shows
                // photo 2 at its 64-pixel width.
                string photoXml = CopyDeliveryWithThird(fileName);
                System.IO.File.WriteAllText(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(photoXml), "PIC", fileName), text);
                var form = OpenWithBothPhotosShown(photoXml);
                Ui.Call(Thumbnails(form), "Panel_Click_Proc", 1);
                Ui.Dialogs.Enqueue(f =>
                {
                    var viewer = Ui.Get<PTViewer.Class.UC_ImageViewer>(f, "UC_ImgViewLarge");
                    Assert.NotNull(viewer.GetImage());
                    Ui.Get<UC_PhotoBoxNavigator>(f, "UC_PBoxNavigator").BtnNext.PerformClick();
                    Ui.Pump();
                    Assert.Null(viewer.GetImage());
                    Ui.Get<ToolStripMenuItem>(viewer, "CMenuWindowMatch").PerformClick();
                    Ui.Get<UC_PhotoBoxNavigator>(f, "UC_PBoxNavigator").BtnPrev.PerformClick();
                    Ui.Pump();
                    Assert.Equal(64, viewer.GetImage().Width);
                    f.Close();
                });
                Ui.Get<ToolStripMenuItem>(form, "MenuDispPhotoInfo").PerformClick();
            });
        }

        [Fact]
        public void ExitAsksToSaveBrowsingStatusAndComments()
        {
            Ui.Run(() =>
            {
                var form = OpenDelivery();
                SelectBox(form, 0);
                Ui.Get<PTViewer.Data.Photo.PhotodataDao>(form, "Photodata_xml").PictureInfomation[1].CommentChangeFlg = true;

                // The first exit is cancelled at the browsing prompt, so the comment prompt never
                // appears. The second saves browsing status to csv and then cancels the comment
                // file dialog, which keeps the window. The third declines both prompts and the
                // form is disposed, giving five messages in that order.
                Ui.Answers.Enqueue(DialogResult.Cancel);
                Ui.Get<ToolStripMenuItem>(form, "MenuFileAppEnd").PerformClick();
                Assert.True(form.Visible);

                // Saving the comments, then cancelling the save, keeps the window and the edits.
                string csv = TestData.TempFile("state.csv");
                Ui.Answers.Enqueue(DialogResult.Yes);
                Ui.Dialogs.Enqueue(Ui.ChooseFile(csv));
                Ui.Answers.Enqueue(DialogResult.Yes);
                Ui.Dialogs.Enqueue(Ui.Cancel);
                Ui.Get<ToolStripMenuItem>(form, "MenuFileAppEnd").PerformClick();
                Assert.True(form.Visible);

                Ui.Answers.Enqueue(DialogResult.No);
                Ui.Answers.Enqueue(DialogResult.No);
                Ui.Get<ToolStripMenuItem>(form, "MenuFileAppEnd").PerformClick();
                string browsing = "現在の閲覧状況を保存しますか？", comments = "コメントが変更されています。保存しますか？";
                Assert.Equal(new[] { browsing, browsing, comments, browsing, comments }, Ui.Messages);
                Assert.True(System.IO.File.Exists(csv));
                Assert.True(form.IsDisposed);
            });
        }

        [Fact]
        public void StartUpOpensPhotoXmlBesideTheProgram()
        {
            // <exe folder>\..\PHOTO\PHOTO.XML, as on a delivered medium
            string parent = System.IO.Path.GetDirectoryName(System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
            string photo = System.IO.Path.Combine(parent, "PHOTO");
            string index = System.IO.Path.Combine(parent, "INDEX_C.XML");
            var delivery = System.IO.Path.GetDirectoryName(TestData.CopyDelivery());
            // The delivery's PHOTO folder and INDEX_C.XML are placed at the computed parent path.
            // After the move the source folder is gone, but its path with .. still resolves to the
            // parent that holds INDEX_C.XML.
            System.IO.Directory.Move(delivery, photo);
            System.IO.File.Copy(System.IO.Path.Combine(delivery, "..", "INDEX_C.XML"), index);
            try
            {
                Ui.Run(() =>
                {
                    // Nothing is opened here: the window must find PHOTO.XML at that place by
                    // itself at start-up.
                    var form = Ui.ShowMain();
                    Assert.Equal("", string.Join("\n", Ui.Messages));
                    Assert.StartsWith("試験道路改良工事", form.Text);
                    Assert.Equal("試験道路改良工事[2](0)", Ui.Get<TreeView>(form, "TreePhotoNormal").Nodes[0].Text);
                });
            }
            finally
            {
                // Directory.Move, and File.Copy without overwrite, throw when their target exists,
                // so leftovers here would break the next run; the finally block removes them even
                // when the test fails.
                System.IO.Directory.Delete(photo, true);
                System.IO.File.Delete(index);
            }
        }

        [Fact]
        public void FileMenuOpensPhotoXmlThroughTheDialog()
        {
            Ui.Run(() =>
            {
                string photoXml = TestData.CopyDelivery();
                var form = Ui.ShowMain();
                // The open dialog's handler checks that its first ListView lists PHOTO.XML, then
                // hands the dialog to the Ui.ChooseFile delegate for the scratch copy. The
                // registry path written before the click names the folder that holds that copy.
                Ui.Dialogs.Enqueue(f =>
                {
                    var files = Ui.All(f).OfType<ListView>().First();
                    Assert.Contains(files.Items.Cast<ListViewItem>(), i => i.Text == "PHOTO.XML");
                    Ui.ChooseFile(photoXml)(f);
                });
                PTViewer.Class.ClsRegistry.WriteRegistry("OPTION", "Photo_Xml_File_Path", System.IO.Path.GetDirectoryName(photoXml));
                Ui.Get<ToolStripMenuItem>(form, "MenuFileItemOpenItemPhotoXml").PerformClick();
                Ui.Pump();
                Assert.StartsWith("試験道路改良工事", form.Text);
            });
        }
    }
}

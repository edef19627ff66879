/*
 * Tests drive FormMain end to end on a fresh copy of a building-works folder, each inside Ui.Run.
 * A test opens the folder through the menu, selects a box in the tree, and then checks the
 * thumbnails, the status text, the menus, the exported files and the messages shown. Dialog
 * handlers go on Ui.Dialogs and message-box answers on Ui.Answers before the click that raises
 * them, and Ui.Messages collects every message shown. OpenFolder, Thumbnails and SelectFolder are
 * the shared steps, and DeliveryTests supplies the comparison, slideshow and card-drawing checks.
 */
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
        internal static FormMain OpenFolder(FormMain form = null) => OpenFolder(TestData.CopyEizen(), form);

        /// <summary>Opens the given building-works folder through the same menu and dialog.</summary>
        internal static FormMain OpenFolder(string folder, FormMain form = null)
        {
            // Passing an existing form reopens a folder in the same window, as
            // DeliveryAfterTheFolderAndBack does; without one a new main form is shown.
            form = form ?? Ui.ShowMain();
            // The path is stored in the registry option before the click, and Ui.Confirm is queued
            // so the dialog the menu raises is accepted instead of blocking; the tests rely on
            // that accepted dialog opening this stored folder.
            PTViewer.Class.ClsRegistry.WriteRegistry("OPTION", "Eizen_Folder_path", folder);
            Ui.Dialogs.Enqueue(Ui.Confirm);
            Ui.Get<ToolStripMenuItem>(form, "MenuFileItemOpenItemPhotoFolder").PerformClick();
            // Pumping lets the queued window messages run, so the tree and thumbnails built after
            // the click exist before the form is returned.
            Ui.Pump();
            return form;
        }

        /// <summary>
        /// The thumbnail panel is the first child of PnlMainTopRight_Eizen; in file-list mode that
        /// slot holds a ListView instead (see DisplayModes), so this cast holds only in the
        /// thumbnail modes.
        /// </summary>
        internal static UC_ScrollFlowLayoutPanel Thumbnails(FormMain form) =>
            (UC_ScrollFlowLayoutPanel)Ui.Get<Panel>(form, "PnlMainTopRight_Eizen").Controls[0];

        internal static void SelectFolder(FormMain form, string name)
        {
            var tree = Ui.Get<TreeView>(form, "TreePhotoEizen");
            // Node text carries counts after the name, such as "01_着工前[2](2)", so children of the
            // root are matched by prefix; Single throws on zero or several matches, which is why a
            // caller facing a sibling with a longer name passes "01_着工前[".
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
                // The root shows three photos for the copied folder; its children are expected as
                // 02_施工中 then 01_着工前, which is not name order.
                Assert.Equal("工事A[3](0)", tree.Nodes[0].Text);
                Assert.Equal(new[] { "02_施工中[1](1)", "01_着工前[2](2)" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

                SelectFolder(form, "01_着工前");
                var panel = Thumbnails(form);
                // StrPics holds the EizenPhotoInfomationDao rows of the selected box in display
                // order, and the first thumbnail must already have its image loaded.
                Assert.Equal(new[] { "a.jpg", "b.jpg" }, panel.StrPics.Cast<EizenPhotoInfomationDao>().Select(p => p.PhotoFileName));
                Assert.NotNull(Ui.Get<PictureBox>(panel.TheUCs[0], "PicPhoto").Image);
                Assert.Equal("箱内　2件", Ui.Get<ToolStripStatusLabel>(form, "StatusBarLblSmall").Text);
                // The list display mode is expected to stay disabled while a building-works folder
                // is shown.
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "MenuDispModeList").Enabled);
            });
        }

        [Fact]
        public void SubfolderListedInTheSortCsvBeforeItsSiblings()
        {
            Ui.Run(() =>
            {
                string folder = TestData.CopyEizen();
                // A subfolder 詳細 with one photo is added under 02_施工中.
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(folder, "02_施工中", "詳細"));
                System.IO.File.Copy(System.IO.Path.Combine(folder, "01_着工前", "a.jpg"), System.IO.Path.Combine(folder, "02_施工中", "詳細", "d.jpg"));
                // The sort CSV sits beside the folder as folder + ".csv" in Shift_JIS; here it
                // lists the subfolder row before its parent, and the root count rises from 3 to 4
                // while 01_着工前 keeps [2](2).
                System.IO.File.WriteAllText(folder + ".csv", "工事,写真箱\r\n工事A,02_施工中,詳細\r\n工事A,02_施工中\r\n工事A,01_着工前\r\n", TestData.ShiftJis);
                var form = OpenFolder(folder);

                var tree = Ui.Get<TreeView>(form, "TreePhotoEizen");
                Assert.Equal("工事A[4](0)", tree.Nodes[0].Text);
                Assert.Contains("01_着工前[2](2)", tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            });
        }

        [Fact]
        public void SubfolderModeLeavesOutASiblingWithALongerName()
        {
            Ui.Run(() =>
            {
                string folder = TestData.CopyEizen();
                // 01_着工前2 shares its prefix with 01_着工前, and its e.jpg must not be listed when the
                // shorter box is selected.
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(folder, "01_着工前2"));
                System.IO.File.Copy(System.IO.Path.Combine(folder, "01_着工前", "a.jpg"), System.IO.Path.Combine(folder, "01_着工前2", "e.jpg"));
                // Set before the folder opens; with this option at 1 the selection below must
                // still list only a.jpg and b.jpg.
                PTViewer.Class.ClsRegistry.WriteRegistry("OPTION", "Select_PhotoBoxConfiguration", 1);
                var form = OpenFolder(folder);

                // Including the bracket makes the prefix match only 01_着工前 and not 01_着工前2.
                SelectFolder(form, "01_着工前[");
                Assert.Equal(new[] { "a.jpg", "b.jpg" }, Thumbnails(form).StrPics.Cast<EizenPhotoInfomationDao>().Select(p => p.PhotoFileName));
            });
        }

        [Fact]
        public void KeywordSearch()
        {
            Ui.Run(() =>
            {
                var form = OpenFolder();
                Ui.Get<ComboBox>(form, "CmbSearch").Text = "測点";
                Ui.Get<Button>(form, "BtnSearch").PerformClick();
                Ui.Pump();
                // Searching "測点" narrows the root from three photos to one.
                Assert.Equal("工事A[1](0)", Ui.Get<TreeView>(form, "TreePhotoEizen").Nodes[0].Text);

                // A word with no match keeps the tree's keyword in force.
                Ui.Get<ComboBox>(form, "CmbSearch").Text = "該当なし";
                Ui.Get<Button>(form, "BtnSearch").PerformClick();
                SelectFolder(form, "01_着工前");
                // Exactly one message is expected across the failed search and the selection, and
                // the box shows no thumbnails under the keyword kept from the first search.
                Assert.Equal("キーワードを含む写真がありません。", Ui.Messages.Single());
                Assert.Empty(Thumbnails(form).StrPics);
            });
        }

        [Fact]
        public void DisplayModes()
        {
            Ui.Run(() =>
            {
                // The reference-diagram card option is turned on before the folder opens; the card
                // drawing is checked later in 02_施工中, the box whose c.jpg has a drawing.
                PTViewer.Class.ClsRegistry.WriteRegistry("OPTION", "Select_ReferenceDiagramCard", 1);
                var form = OpenFolder();
                SelectFolder(form, "01_着工前");
                // Each mode must keep both photos of 01_着工前 and check its own menu item; the item
                // name is the assertion message, so a failure names the mode.
                foreach (var item in new[] { "MenuDispModeFour", "MenuDispModeLarge", "MenuDispModeMedium", "MenuDispModeCard" })
                {
                    Ui.Get<ToolStripMenuItem>(form, item).PerformClick();
                    Ui.Pump();
                    Assert.Equal(2, Thumbnails(form).StrPics.Count);
                    Assert.True(Ui.Get<ToolStripMenuItem>(form, item).Checked, item);
                }
                SelectFolder(form, "02_施工中");
                DeliveryTests.AssertCardDiagramDraws(Thumbnails(form));
                Ui.Get<ToolStripMenuItem>(form, "MenuDispModeFileList").PerformClick();
                Ui.Pump();
                // In file-list mode the slot holds a ListView, so Thumbnails cannot be used here.
                var list = (ListView)Ui.Get<Panel>(form, "PnlMainTopRight_Eizen").Controls[0];
                Assert.Equal("c.jpg", list.Items[0].Text);
                Assert.Equal("", string.Join("\n", Ui.Messages));
            });
        }

        [Fact]
        public void PhotoInformationWithDiagramAndText()
        {
            Ui.Run(() =>
            {
                var form = OpenFolder();
                SelectFolder(form, "02_施工中");
                string text = null;
                // The handler runs when the information form opens: it reads the text, switches to
                // the third tab (index 2) holding the reference diagram, and closes the form so
                // the menu click can return; text is asserted after the click.
                Ui.Dialogs.Enqueue(f =>
                {
                    var tabs = Ui.Get<TabControl>(f, "TabC_Main");
                    Assert.Equal(3, tabs.TabPages.Count);
                    text = Ui.Get<TextBox>(Ui.Get<UC_PhotoInfoPanel>(f, "UC_PhotoInfo"), "TxtPhotoInfo").Text;
                    tabs.SelectedIndex = 2;
                    Ui.Pump();
                    // The width 32 is the same drawing width that CopyRotateAndAuthenticity
                    // expects for c.jpg's drawing.
                    Assert.Equal(32, Ui.Get<PTViewer.Class.UC_ImageViewer>(f, "UC_ImgViewRefDgm").GetImage().Width);
                    f.Close();
                });
                Ui.Get<ToolStripMenuItem>(form, "MenuDispPhotoInfo").PerformClick();
                Assert.Contains("測点No.5", text);
            });
        }

        [Fact]
        public void ComparisonOfTwoPhotos()
        {
            Ui.Run(() =>
            {
                var form = OpenFolder();
                SelectFolder(form, "01_着工前");
                DeliveryTests.SelectBothPhotos(form, Thumbnails(form));
                // Compare returns the comparison window title joined with both file names, in
                // selection order a.jpg then b.jpg.
                Assert.Equal("写真対比 - 工事A|a.jpg|b.jpg", DeliveryTests.Compare(form));
            });
        }

        /// <summary>
        /// From 01_着工前, the whole construction gives all 3 photos, the box and the
        /// box-with-subfolders targets give 2, and the selected photo gives 1.
        /// </summary>
        [Theory]
        [InlineData("RdoTargetConst", 3)]
        [InlineData("RdoTargetPhotoBox", 2)]
        [InlineData("RdoTargetPhotoboxUnder", 2)]
        [InlineData("RdoTargetSelectPhoto", 1)]
        public void SlideshowFromEachTarget(string target, int photos)
        {
            Ui.Run(() =>
            {
                var form = OpenFolder();
                SelectFolder(form, "01_着工前");
                Assert.Equal(photos, DeliveryTests.Slideshow(form, target));
            });
        }

        [Fact]
        public void ThumbnailDisplayItem()
        {
            Ui.Run(() =>
            {
                var form = OpenFolder();
                SelectFolder(form, "01_着工前");
                // The comment is set on the first thumbnail's data in memory; after item 1 of the
                // display-item list is confirmed, a label with that comment is expected on the
                // thumbnail.
                Thumbnails(form).TheUCs[0].EizenInfo.Comment = "要確認";
                Ui.Dialogs.Enqueue(f =>
                {
                    Ui.Get<ListBox>(f, "LBThumbnailDisplayItems").SelectedIndex = 1;
                    Ui.Get<Button>(f, "BtnOk").PerformClick();
                });
                Ui.Get<ToolStripMenuItem>(form, "MenuDispThumbnailitemChange").PerformClick();
                Ui.Pump();
                Assert.Contains(Ui.All(Thumbnails(form).TheUCs[0]).OfType<Label>(), l => l.Text == "要確認");
            });
        }

        [Fact]
        public void CommentCsvExportAndImport()
        {
            Ui.Run(() =>
            {
                var form = OpenFolder();
                // EizenData is taken from the form by name, and its rows are what the menus export
                // and import, so editing c.Comment in memory changes what is written.
                var photos = Ui.Get<EizenDataDao>(form, "EizenData").EizenPhotoInfomation;
                var c = photos.Single(p => p.PhotoFileName == "c.jpg");
                c.Comment = "再撮影";
                string csv = TestData.TempFile("comment.csv");
                Ui.Dialogs.Enqueue(Ui.ChooseFile(csv));
                Ui.Get<ToolStripMenuItem>(form, "MenuFileOutCommentCsv").PerformClick();
                var lines = System.IO.File.ReadAllLines(csv, TestData.ShiftJis);
                Assert.Equal("シリアル番号,写真ファイル名,コメント", lines[0]);
                // Each row holds the serial number, the path from the construction name with
                // backslashes, the comment, and a trailing comma.
                Assert.Contains(c.SerialNumber + ",工事A\\02_施工中\\c.jpg,再撮影,", lines);

                // The comment is replaced in the file and cleared in memory, so "確認済" after the
                // import can only come from the file.
                System.IO.File.WriteAllText(csv, string.Join("\r\n", lines).Replace("再撮影", "確認済"), TestData.ShiftJis);
                c.Comment = "";
                Ui.Dialogs.Enqueue(Ui.ChooseFile(csv));
                Ui.Get<ToolStripMenuItem>(form, "MenuFileInCommentCsv").PerformClick();
                Assert.Equal("確認済", c.Comment);
                Assert.Equal("", string.Join("\n", Ui.Messages));

                // A row with an unknown serial rejects the file and keeps the comments.
                System.IO.File.AppendAllText(csv, "\r\n999,工事A\\x.jpg,不明,", TestData.ShiftJis);
                Ui.Dialogs.Enqueue(Ui.ChooseFile(csv));
                Ui.Get<ToolStripMenuItem>(form, "MenuFileInCommentCsv").PerformClick();
                // A rejected file imports nothing, so c.Comment keeps the value from the earlier
                // import.
                Assert.StartsWith("指定のファイルは不正なデータです。", Ui.Messages.Single());
                Assert.Equal("確認済", c.Comment);
            });
        }

        [Fact]
        public void BrowsingStatusCsvExportResetAndImport()
        {
            Ui.Run(() =>
            {
                var form = OpenFolder();
                SelectFolder(form, "02_施工中");
                // Only rows with a serial number are compared; selecting 02_施工中 has already marked
                // c.jpg as read, and the flags are captured before export so the import can be
                // checked against them in the same order.
                var photos = Ui.Get<EizenDataDao>(form, "EizenData").EizenPhotoInfomation.Where(p => p.SerialNumber != null).ToList();
                var c = photos.Single(p => p.PhotoFileName == "c.jpg");
                Assert.True(c.AlreadyRead);
                var read = photos.Select(p => p.AlreadyRead).ToList();
                string csv = TestData.TempFile("state.csv");
                Ui.Dialogs.Enqueue(Ui.ChooseFile(csv));
                Ui.Get<ToolStripMenuItem>(form, "MenuFileOutBrowsingStatusCsv").PerformClick();

                // Reset clears the read flags without a dialog.
                Ui.Get<ToolStripMenuItem>(form, "MenuFileResetBrowsingStatus").PerformClick();
                Assert.False(c.AlreadyRead);

                Ui.Dialogs.Enqueue(Ui.ChooseFile(csv));
                Ui.Get<ToolStripMenuItem>(form, "MenuFileInBrowsingStatusCsv").PerformClick();
                Assert.Equal(read, photos.Select(p => p.AlreadyRead));
                Assert.Equal("", string.Join("\n", Ui.Messages));
            });
        }

        [Fact]
        public void CopyRotateAndAuthenticity()
        {
            Ui.Run(() =>
            {
                string target = TestData.TempDir();
                // The copy target comes from the registry, and Ui.Confirm accepts the copy prompt;
                // copying the selected box must write c.jpg there.
                PTViewer.Class.ClsRegistry.WriteRegistry("OPTION", "Picture_Copy_Folder_Path", target);
                var form = OpenFolder();
                SelectFolder(form, "02_施工中");
                Ui.Dialogs.Enqueue(Ui.Confirm);
                Ui.Get<ToolStripMenuItem>(form, "MenuFileCopyPicture").PerformClick();
                Assert.True(System.IO.File.Exists(System.IO.Path.Combine(target, "c.jpg")));

                // The rotation acts on the first thumbnail of 02_施工中 and is expected to store
                // IMG_ROTATE_RIGHT on its data.
                Ui.Get<ToolStripMenuItem>(form, "CMenuRightRotation").PerformClick();
                Ui.Pump();
                Assert.Equal(PTViewer.Class.Constants.IMG_ROTATE_RIGHT, Thumbnails(form).TheUCs[0].EizenInfo.ImageRotateValue);

                // The details of the photos found (b.jpg has no Exif date) show c.jpg's
                // reference drawing c.bmp.
                Ui.Answers.Enqueue(DialogResult.Yes);
                Ui.Answers.Enqueue(DialogResult.Yes);
                Ui.Answers.Enqueue(DialogResult.No);
                // The queued answers are used in order by the message boxes the check raises; the
                // details form then moves to the next photo found and opens the drawing tab.
                int drawingWidth = 0;
                Ui.Dialogs.Enqueue(f =>
                {
                    Ui.Get<UC_PhotoBoxNavigator>(f, "UC_PBoxNavigator").BtnNext.PerformClick();
                    Ui.Get<TabControl>(f, "TabC_Main").SelectedIndex = 2;
                    Ui.Pump();
                    drawingWidth = Ui.Get<PTViewer.Class.UC_ImageViewer>(f, "UC_ImgViewRefDgm").GetImage().Width;
                    f.Close();
                });
                Ui.Get<ToolStripMenuItem>(form, "MenuToolCheckAuthenticity").PerformClick();
                // The second message reports the count of photos found as "2件".
                Assert.Contains("2件", Ui.Messages[1]);
                Assert.Equal(32, drawingWidth);
            });
        }

        [Fact]
        public void StartUpOpensTheFolderOfACsvBesideTheProgram()
        {
            // <exe folder>\..\X.csv with its folder X
            string parent = System.IO.Path.GetDirectoryName(System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
            // The copied folder and its CSV are moved beside each other under the name 工事A.
            string folder = System.IO.Path.Combine(parent, "工事A");
            string csv = folder + ".csv";
            string copy = TestData.CopyEizen();
            System.IO.Directory.Move(copy, folder);
            System.IO.File.Move(copy + ".csv", csv);
            // The finally block removes the moved folder and CSV even when an assertion fails,
            // since every later ShowMain would otherwise open them at start-up.
            try
            {
                Ui.Run(() =>
                {
                    // Only showing the form opens the folder, without any menu click or message.
                    var form = Ui.ShowMain();
                    Assert.Equal("", string.Join("\n", Ui.Messages));
                    Assert.Equal("工事A[3](0)", Ui.Get<TreeView>(form, "TreePhotoEizen").Nodes[0].Text);
                });
            }
            finally
            {
                System.IO.Directory.Delete(folder, true);
                System.IO.File.Delete(csv);
            }
        }

        [Fact]
        public void DeliveryAfterTheFolderAndBack()
        {
            Ui.Run(() =>
            {
                var form = OpenFolder();
                SelectFolder(form, "01_着工前");
                // OpenPhotoXml is called by name with a delivery copy and false, and must return
                // true and switch to the delivery tree.
                Assert.True((bool)Ui.Call(form, "OpenPhotoXml", TestData.CopyDelivery(), false));
                Ui.Pump();
                Assert.True(Ui.Get<TreeView>(form, "TreePhotoNormal").Visible);
                DeliveryTests.SelectBox(form, 1);
                Assert.Equal("舗設状況", DeliveryTests.Thumbnails(form).TheUCs[0].PicInfo.ShootingTypeClassification.PhotoTitle);

                // The No answers the prompt to save the current browsing state when leaving the
                // delivery data; the last assertion requires every message shown to be that
                // prompt.
                Ui.Answers.Enqueue(DialogResult.No);
                // Reusing the same form checks that the folder view comes back after delivery
                // data, with c.jpg first in 02_施工中.
                OpenFolder(form);
                SelectFolder(form, "02_施工中");
                Assert.Equal("c.jpg", Thumbnails(form).TheUCs[0].EizenInfo.PhotoFileName);
                Assert.All(Ui.Messages, m => Assert.Equal("現在の閲覧状況を保存しますか？", m));
            });
        }
    }
}

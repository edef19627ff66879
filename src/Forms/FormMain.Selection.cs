/*
 * Handles the main form's selection-driven actions: rotating selected photos, showing file
 * properties, gathering paths for the authenticity check, and reacting to tree, tab and list
 * selection. Two data sources run side by side, chosen by OpenType: FILE data comes from
 * Photodata_xml through the list control on the tab at ClassSelectedIndex, and any other type
 * comes from EizenData through the panel in PnlMainTopRight_Eizen. A tree selection goes through
 * Tree_AfterSelect, which splits the node name into SelectedNodePath, rebuilds the list tabs and
 * draws them for SelectDispMode. ReSelect later reuses SelectedNodePath to restore that path when
 * the hierarchy tab changes. List clicks end in Panel_Select, which derives menu enable flags from
 * the current selection.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PTViewer.Class;
using static PTViewer.Class.Constants;
using PTViewer.Custom;
using PTViewer.Data;
using PTViewer.Data.Eizen;
using PTViewer.Data.Photo;
using PTViewer.Util;

namespace PTViewer.Forms
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// 写真を回転するメソッド
        /// </summary>
        /// <param name="rotate">回転方向</param>
        private void Click_Rotate(ROTATE rotate)
        {
            // FILE data keeps one list per class tab, so the panel is taken from the tab at
            // ClassSelectedIndex; any other open type uses the panel in PnlMainTopRight_Eizen. The
            // FILE cast expects a thumbnail display mode, because SelectPictureInfoData casts the
            // same Controls[0] to Custom_Grid in list mode and to Custom_ListView in file mode.
            if (OpenType == OPEN_DATA_TYPE.FILE)
            {
                var panel = (UC_ScrollFlowLayoutPanel) TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
                switch (rotate)
                {
                    case ROTATE.RIGHT90:
                        foreach (
                            PictureInfomationDao picData in
                                panel.SelectPic.Select(i => (PictureInfomationDao) panel.StrPics[i]))
                        {
                            // ImageRotateValue is passed by ref, so it must be a field, and the
                            // foreach variable must be a class instance. The helper therefore
                            // changes the value on the object held in StrPics, and the new angle
                            // stays for later redraws. SelectPic holds indexes into StrPics, one
                            // per selected item, so an empty selection changes nothing.
                            Common.Right90_ImageRotateValue(ref picData.ImageRotateValue);
                        }
                        break;
                    case ROTATE.LEFT90:
                        foreach (
                            PictureInfomationDao picData in
                                panel.SelectPic.Select(i => (PictureInfomationDao) panel.StrPics[i]))
                        {
                            Common.Left90_ImageRotateValue(ref picData.ImageRotateValue);
                        }
                        break;
                    // FLIP uses the same per-item loop. A ROTATE value with no case here changes
                    // no item but still runs the refresh below.
                    case ROTATE.FLIP:
                        foreach (
                            PictureInfomationDao picData in
                                panel.SelectPic.Select(i => (PictureInfomationDao) panel.StrPics[i]))
                        {
                            Common.Flip_ImageRotateValue(ref picData.ImageRotateValue);
                        }
                        break;
                }
            }
            else
            {
                var panel = (UC_ScrollFlowLayoutPanel) PnlMainTopRight_Eizen.Controls[0];
                switch (rotate)
                {
                    case ROTATE.RIGHT90:
                        foreach (
                            EizenPhotoInfomationDao picData in
                                panel.SelectPic.Select(i => (EizenPhotoInfomationDao) panel.StrPics[i]))
                        {
                            Common.Right90_ImageRotateValue(ref picData.ImageRotateValue);
                        }
                        break;
                    case ROTATE.LEFT90:
                        foreach (
                            EizenPhotoInfomationDao picData in
                                panel.SelectPic.Select(i => (EizenPhotoInfomationDao) panel.StrPics[i]))
                        {
                            Common.Left90_ImageRotateValue(ref picData.ImageRotateValue);
                        }
                        break;
                    case ROTATE.FLIP:
                        foreach (
                            EizenPhotoInfomationDao picData in
                                panel.SelectPic.Select(i => (EizenPhotoInfomationDao) panel.StrPics[i]))
                        {
                            Common.Flip_ImageRotateValue(ref picData.ImageRotateValue);
                        }
                        break;
                }
            }
            // The refresh runs after all values have changed, so the panel redraws its selected
            // thumbnails and the info view shows the rotated image. It runs even when no item was
            // selected.
            UpdateSelectPanel();
            ImageRotate_PhotoInfoView();
        }

        /// <summary>
        /// 表示モード変更時に選択表示の更新
        /// </summary>
        private void UpdateSelectPanel()
        {
            // Chooses the same panel as Click_Rotate by OpenType and hands the redraw to the
            // panel's own UpdateSelectPanel, so callers need not know which data source is open.
            UC_ScrollFlowLayoutPanel panel;
            if (OpenType == OPEN_DATA_TYPE.FILE)
            {
                panel = (UC_ScrollFlowLayoutPanel) TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
            }
            else
            {
                panel = (UC_ScrollFlowLayoutPanel) PnlMainTopRight_Eizen.Controls[0];
            }
            panel.UpdateSelectPanel();
        }

        /// <summary>
        /// コンテキストメニューのプロパティクリックイベント
        /// </summary>
        /// <param name="sender">イベントを発生</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void CMenuProperty_Click(object sender, EventArgs e)
        {
            // Shows properties for the item that SelectPictureInfoData or
            // SelectEizenPhotoInfomation returns; in thumbnail modes that is the last index in
            // SelectPic. The FILE path joins PicDir directly to the file name without adding a
            // separator, while the other branch puts a backslash between DirPath and
            // PhotoFileName. ShowDialog blocks until the dialog closes.
            if (OpenType == OPEN_DATA_TYPE.FILE)
            {
                PictureInfomationDao infData = SelectPictureInfoData();
                var form = new FormPictureProperty(PicDir + infData.PhotoFileInformation.PhotoFileName);
                form.ShowDialog();
            }
            else
            {
                EizenPhotoInfomationDao infData = SelectEizenPhotoInfomation();
                var form = new FormPictureProperty(infData.DirPath + "\\" + infData.PhotoFileName);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// ツールメニューの信憑性チェック実行クリックイベント
        /// </summary>
        /// <param name="sender">イベントを発生</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void MenuToolCheckAuthenticity_Click(object sender, EventArgs e)
        {
            // picPath starts as null. Array.Resize on a null array creates a new array of the
            // requested length, so each branch sizes it exactly once.
            PicturePathAuthenticity[] picPath = null;
            if (
                Common.MessageBoxShow("信憑性チェックを実行します。", MessageBoxIcon.Question, MessageBoxButtons.YesNo) ==
                DialogResult.Yes)
            {
                try
                {
                    // Every loaded photo is included, not just the selection. Example: three
                    // entries in Photodata_xml.PictureInfomation give an array of length 3, and
                    // slot i holds the serial number and full path of entry i, in the same order.
                    if (OpenType == OPEN_DATA_TYPE.FILE)
                    {
                        Array.Resize(ref picPath, Photodata_xml.PictureInfomation.Count());
                        for (int i = 0; i < Photodata_xml.PictureInfomation.Count(); i++)
                        {
                            picPath[i].picturePath.serialNumber = Photodata_xml.PictureInfomation[i].PhotoFileInformation.SerialNumber;
                            picPath[i].picturePath.picturePath = this.PicDir +
                                                                 Photodata_xml.PictureInfomation[i].PhotoFileInformation
                                                                     .PhotoFileName;
                        }
                    }
                    else
                    {
                        // Count() and the foreach each enumerate the collection returned by Get(),
                        // so slot i follows enumeration order, and both passes must yield the same
                        // items.
                        var allEizenPicInfo = EizenData.Get();
                        Array.Resize(ref picPath, allEizenPicInfo.Count());
                        int i = 0;
                        foreach (EizenPhotoInfomationDao eizenPicInfoData in allEizenPicInfo)
                        {
                            picPath[i].picturePath.serialNumber = eizenPicInfoData.SerialNumber;
                            picPath[i].picturePath.picturePath = eizenPicInfoData.DirPath + "\\" +
                                                                 eizenPicInfoData.PhotoFileName;
                            i++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while gathering paths shows the message and returns before
                    // AuthenticityCheck, so the check never runs on a partly filled array.
                    Common.MessageBoxShow("写真情報の取得に失敗しました。" + "\n" + ex.Message, MessageBoxIcon.Error,
                        MessageBoxButtons.OK);
                    return;
                }
                // This is reached only after the user confirmed the prompt and all paths were
                // gathered; answering No does nothing.
                AuthenticityCheck(picPath);
            }
        }

        /// <summary>
        /// コンテキストメニューの信憑性チェック実行クリックイベント
        /// </summary>
        /// <param name="sender">イベントを発生</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void CMenuCheckAuthenticity_Click(object sender, EventArgs e)
        {
            PicturePathAuthenticity[] picPath = null;
            if (
                Common.MessageBoxShow("信憑性チェックを実行します。", MessageBoxIcon.Question, MessageBoxButtons.YesNo) ==
                DialogResult.Yes)
            {
                try
                {
                    // Unlike the tool-menu version, only the selected items are checked. The array
                    // has one slot per SelectPic entry, in SelectPic order.
                    if (OpenType == OPEN_DATA_TYPE.FILE)
                    {
                        var panel = (UC_ScrollFlowLayoutPanel) TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
                        Array.Resize(ref picPath, panel.SelectPic.Count);
                        for (int i = 0; i < panel.SelectPic.Count; i++)
                        {
                            picPath[i].picturePath.serialNumber = ((PictureInfomationDao) panel.StrPics[panel.SelectPic[i]])
                                .PhotoFileInformation.SerialNumber;
                            picPath[i].picturePath.picturePath = PicDir + ((PictureInfomationDao) panel.StrPics[panel.SelectPic[i]])
                                .PhotoFileInformation.PhotoFileName;
                        }
                    }
                    else
                    {
                        var panel = (UC_ScrollFlowLayoutPanel) PnlMainTopRight_Eizen.Controls[0];
                        Array.Resize(ref picPath, panel.SelectPic.Count);
                        for (int i = 0; i < panel.SelectPic.Count; i++)
                        {
                            // An eizen item whose SerialNumber is null or empty is skipped. Its
                            // slot keeps the element type's default value, and the array length
                            // still equals the selection count.
                            if (!string.IsNullOrEmpty(((EizenPhotoInfomationDao) panel.StrPics[panel.SelectPic[i]]).SerialNumber))
                            {
                                picPath[i].picturePath.serialNumber =
                                    ((EizenPhotoInfomationDao) panel.StrPics[panel.SelectPic[i]]).SerialNumber;
                                picPath[i].picturePath.picturePath = ((EizenPhotoInfomationDao)panel.StrPics[panel.SelectPic[i]]).DirPath
                                                                     + "\\"
                                                                     +
                                                                     ((EizenPhotoInfomationDao) panel.StrPics[panel.SelectPic[i]])
                                                                         .PhotoFileName;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Common.MessageBoxShow("写真情報の取得に失敗しました。" + "\n" + ex.Message, MessageBoxIcon.Error,
                        MessageBoxButtons.OK);
                    return;
                }
                AuthenticityCheck(picPath);
            }
        }

        /// <summary>
        /// データ種別変更時イベント
        /// </summary>
        /// <param name="sender">イベントを発生</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void TsCbTreeDispMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing happens until photo data has been loaded.
            if (Photodata_xml != null)
            {
                // Combo index 1 turns MediaFilter on and every other index turns it off.
                // Tree_AfterSelect passes the flag to UpdateTabPhotoListlbl on each rebuild.
                if (TsCbTreeDispMode.SelectedIndex == 1)
                {
                    MediaFilter = true;
                }
                else
                {
                    MediaFilter = false;
                }
                DisplayTree();

                // After DisplayTree rebuilds the trees, each tree's first root node is selected.
                // This can raise AfterSelect, but each handler checks
                // TabPhotoBoxHierarchy.SelectedIndex, so only the tree on the shown tab rebuilds
                // the list. Nodes[0] needs every tree to have at least one root node.
                TreePhotoNormal.SelectedNode = TreePhotoNormal.Nodes[0];
                TreePhotoLocation.SelectedNode = TreePhotoLocation.Nodes[0];
                TreePhotoRepresentative.SelectedNode = TreePhotoRepresentative.Nodes[0];
            }
        }

        /// <summary>
        /// ファイルメニューの終了クリックイベント
        /// </summary>
        /// <param name="sender">イベントを発生</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void MenuFileAppEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 撮影位置ツリー選択時に選択ノードによりデータが変わったイベント
        /// </summary>
        /// <param name="sender">イベントを発生</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void TreePhotoNormal_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The tab guard means a selection change on a tree whose tab is not shown does not
                // rebuild the list. A failure during the rebuild is shown with its stack trace
                // instead of propagating.
                if (TabPhotoBoxHierarchy.SelectedIndex == TAB_HIERARCHY_NORMAL)
                {
                    Tree_AfterSelect(TreePhotoNormal, TREE_MODE.NORMAL);
                }
            }
            catch (Exception ex)
            {
                Common.MessageBoxShow(
                    "エラーが発生しました。階層ツリーノード読み込みに失敗しました。" + "\n\n" + ex.StackTrace,
                    MessageBoxIcon.Error, MessageBoxButtons.OK);
                return;
            }
        }

        /// <summary>
        /// 撮影地ツリー選択時に選択ノードによりデータが変わったイベント
        /// </summary>
        /// <param name="sender">イベントを発生</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void TreePhotoLocation_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TabPhotoBoxHierarchy.SelectedIndex == TAB_HIERARCHY_LOCATION)
                {
                    string eventSearchLocation = null;
                    // The location combo narrows the list only when a specific value is chosen. A
                    // null value or CMB_LOCATION_ALL passes null, the same as leaving out the
                    // argument.
                    if (CmbLocationFilter.SelectedValue != null && CmbLocationFilter.SelectedValue.ToString() != CMB_LOCATION_ALL)
                        eventSearchLocation = CmbLocationFilter.SelectedValue.ToString();

                    Tree_AfterSelect(TreePhotoLocation, TREE_MODE.NORMAL, eventSearchLocation);
                }
            }
            catch (Exception ex)
            {
                Common.MessageBoxShow(
                    "エラーが発生しました。階層ツリーノード読み込みに失敗しました。" + "\n\n" + ex.StackTrace,
                    MessageBoxIcon.Error, MessageBoxButtons.OK);
                return;
            }
        }

        /// <summary>
        /// 代表写真ツリー選択時に選択ノードによりデータが変わったイベント
        /// </summary>
        /// <param name="sender">イベントを発生</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void TreePhotoRepresentative_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TabPhotoBoxHierarchy.SelectedIndex == TAB_HIERARCHY_REP)
                {
                    // The representative tree uses REPRESENTATIVE mode; the normal and location
                    // trees both use NORMAL.
                    Tree_AfterSelect(TreePhotoRepresentative, TREE_MODE.REPRESENTATIVE);
                }
            }
            catch (Exception ex)
            {
                Common.MessageBoxShow(
                    "エラーが発生しました。階層ツリーノード読み込みに失敗しました。" + "\n\n" + ex.StackTrace,
                    MessageBoxIcon.Error, MessageBoxButtons.OK);
                return;
            }
        }

        /// <summary>
        /// ツリー選択時に選択ノードによりデータが変わったイベント
        /// </summary>
        /// <param name="tv">処理したTreeview</param>
        /// <param name="mode">階層ツリーモード</param>
        private void Tree_AfterSelect(TreeView tv, TREE_MODE mode, string searchLocation = null)
        {
            // ReadNotFirst must be true before any tree selection rebuilds the list. Until then,
            // or when no node is selected, the method returns without touching the list.
            if (!ReadNotFirst) return;
            if (tv.SelectedNode == null) return;
            tv.SelectedNode.BackColor = SystemColors.Highlight;
            tv.SelectedNode.ForeColor = SystemColors.HighlightText;
            string key = tv.SelectedNode.Name;
            string[] threeLater = null;
            // The node name is a tab-separated path. It is split into SelectedNodePath, a form
            // field that ReSelect reads later. The first three segments become the class levels,
            // and any further segments go to threeLater.
            SelectedNodePath = key.Split(new[] { '\t' });
            // Example: a name with five segments A, B, C, D and E keeps all five in
            // SelectedNodePath, and threeLater becomes {D, E}.
            if (SelectedNodePath.Count() > 3)
            {
                Array.Resize(ref SelectedNodePath, SelectedNodePath.Count());
                Array.Resize(ref threeLater, SelectedNodePath.Count() - 3);
                Array.Copy(SelectedNodePath, 3, threeLater, 0, SelectedNodePath.Count() - 3);
            }
            else
            {
                // With three or fewer segments, the path is padded to exactly three and threeLater
                // stays null. Example: A and B give {A, B, null}, so ThirdClass is null. An empty
                // name splits to one empty string and pads to {"", null, null}.
                Array.Resize(ref SelectedNodePath, 3);
            }
            // Only the first level turns an empty string into null; the second and third are
            // passed as they are, which is null when padded.
            string FirstClass = SelectedNodePath[0] == "" ? null : SelectedNodePath[0];
            string SecondClass = SelectedNodePath[1];
            string ThirdClass = SelectedNodePath[2];
            // ReadListWidth is set only around the UpdateTabPhotoListlbl call, so code that reads
            // it during the rebuild sees true and sees false afterwards. If the call throws, the
            // flag is left true.
            ReadListWidth = true;
            // Rebuilds the list tabs from the loaded data for the selected levels, applying the
            // media filter, media number, search string, location filter, configuration and class
            // array.
            PhotoBoxHierarchy.UpdateTabPhotoListlbl(Photodata_xml, TabPhotoList, FirstClass, SecondClass, ThirdClass,
                threeLater, mode, MediaFilter, MediaNumber, SearchString, searchLocation, PhotoBoxConfiguration,
                ArrayClass);
            ReadListWidth = false;
            // The rebuilt tabs are drawn in the active display mode: the five thumbnail modes
            // share Display_Panel, list mode uses the grid and file mode uses the list view. The
            // status bar is updated last so it shows the new contents.
            switch (SelectDispMode)
            {
                case PANEL_DISPLAY_MODE.four:
                case PANEL_DISPLAY_MODE.large:
                case PANEL_DISPLAY_MODE.middle:
                case PANEL_DISPLAY_MODE.small:
                case PANEL_DISPLAY_MODE.card:
                    Display_Panel();
                    break;
                case PANEL_DISPLAY_MODE.list:
                    Display_Grid();
                    break;
                case PANEL_DISPLAY_MODE.file:
                    Display_File();
                    break;
            }
            UpdateStatusBar();
        }

        /// <summary>
        /// 映像ツリー選択時に選択ノードによりデータが変わったイベント
        /// </summary>
        /// <param name="sender">イベントを発生</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void TreePhotoEizen_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                Tree_AfterSelectEizen(TreePhotoEizen);
            }
            catch (Exception ex)
            {
                Common.MessageBoxShow(
                    "エラーが発生しました。階層ツリーノード読み込みに失敗しました。" + "\n\n" + ex.StackTrace,
                    MessageBoxIcon.Error, MessageBoxButtons.OK);
                return;
            }
        }

        /// <summary>
        /// ツリー選択時に選択ノードによりデータが変わったイベント
        /// </summary>
        /// <param name="tv">処理したTreeview</param>
        private void Tree_AfterSelectEizen(TreeView tv)
        {
            // Eizen selection does not split the node name or rebuild tabs; it only highlights the
            // node and redraws. There is no list case, so in list mode only the status bar is
            // updated.
            if (tv.SelectedNode == null) return;

            tv.SelectedNode.BackColor = SystemColors.Highlight;
            tv.SelectedNode.ForeColor = SystemColors.HighlightText;

            switch (SelectDispMode)
            {
                case PANEL_DISPLAY_MODE.four:
                case PANEL_DISPLAY_MODE.large:
                case PANEL_DISPLAY_MODE.middle:
                case PANEL_DISPLAY_MODE.small:
                case PANEL_DISPLAY_MODE.card:
                    Display_Panel_Eizen();
                    break;
                case PANEL_DISPLAY_MODE.file:
                    Display_File_Eizen();
                    break;
            }
            UpdateStatusBar();
        }

        /// <summary>
        /// タブページ(分類別表示)選択時イベント
        /// </summary>
        /// <param name="sender">イベントを発生</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void TabPhotoBoxHierarchy_Selected(object sender, TabControlEventArgs e)
        {
            // Switching hierarchy tabs restores the earlier selected path in the newly shown tree,
            // then refreshes the already-read marks.
            if (Photodata_xml == null) return;

            ReSelect();
            AlreadyRead();
        }

        /// <summary>
        /// 前回選択分のリスト選択しなおし
        /// </summary>
        private void ReSelect()
        {
            // Any exception in the block is swallowed by the empty catch, which leaves the list as
            // it was. This includes the case where SelectedNodePath is still null and Where
            // throws.
            try
            {
                int selectedIndex = TabPhotoBoxHierarchy.SelectedIndex;
                // Dropping the null padding rebuilds the original node name. Example: {A, B, null}
                // joins to A, tab, B, which matches a node named by those two segments.
                string[] compareList =
                    SelectedNodePath.Where(i => i != null)
                        .ToArray();
                string compareKey = string.Join("\t", compareList);
                switch (selectedIndex)
                {
                    case TAB_HIERARCHY_NORMAL:
                        // If the shown tree already has that node selected, the list is rebuilt
                        // directly from it.
                        if (TreePhotoNormal.SelectedNode != null && TreePhotoNormal.SelectedNode.Name == compareKey)
                        {
                            Tree_AfterSelect(TreePhotoNormal, TREE_MODE.NORMAL);
                        }
                        else
                        {
                            // Otherwise ReSelect_TreeNode looks for the path in this tree. When it
                            // returns false, the list is rebuilt from the current selection of
                            // TreePhotoNormal in NORMAL mode.
                            if (!ReSelect_TreeNode(TreePhotoNormal, compareList))
                            {
                                Tree_AfterSelect(TreePhotoNormal, TREE_MODE.NORMAL);
                            }
                        }
                        break;
                    case TAB_HIERARCHY_LOCATION:
                        if (TreePhotoLocation.SelectedNode != null && TreePhotoLocation.SelectedNode.Name == compareKey)
                        {
                            string eventSearchLocation = null;
                            if (CmbLocationFilter.SelectedValue != null && CmbLocationFilter.SelectedValue.ToString() != CMB_LOCATION_ALL)
                                eventSearchLocation = CmbLocationFilter.SelectedValue.ToString();

                            Tree_AfterSelect(TreePhotoLocation, TREE_MODE.NORMAL, eventSearchLocation);
                        }
                        else
                        {
                            if (!ReSelect_TreeNode(TreePhotoLocation, compareList))
                            {
                                // The location tab uses the same fallback to TreePhotoNormal in
                                // NORMAL mode as the other branches, with no location filter.
                                Tree_AfterSelect(TreePhotoNormal, TREE_MODE.NORMAL);
                            }
                        }
                        break;
                    case TAB_HIERARCHY_REP:
                        if (TreePhotoRepresentative.SelectedNode != null &&
                            TreePhotoRepresentative.SelectedNode.Name == compareKey)
                        {
                            Tree_AfterSelect(TreePhotoRepresentative, TREE_MODE.REPRESENTATIVE);
                        }
                        else
                        {
                            if (!ReSelect_TreeNode(TreePhotoRepresentative, compareList))
                            {
                                Tree_AfterSelect(TreePhotoNormal, TREE_MODE.NORMAL);
                            }
                        }
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 一覧のスクロールイベント
        /// </summary>
        /// <param name="sender">イベントを発生</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void PhotoList_Scroll(object sender, EventArgs e)
        {
            // The scroll buttons follow the panel's Up and Down flags. Only the first PageSize
            // minus LineSize controls in TheUCs are checked. Example: PageSize 12 and LineSize 4
            // check the first 8.
            var panel = (UC_ScrollFlowLayoutPanel) TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
            Enable_Scroll(panel.Up, panel.Down);
            foreach (UC_PnlPhotoView panel2 in panel.TheUCs.Take(panel.PageSize - panel.LineSize))
            {
                if (panel2.Visible)
                {
                    // Single needs exactly one loaded photo per serial number and throws if there
                    // are none or several.
                    PictureInfomationDao thePicInfo =
                        Photodata_xml.PictureInfomation.Single(
                            i => i.PhotoFileInformation.SerialNumber == panel2.PicInfo.PhotoFileInformation.SerialNumber);
                    // A visible item is marked read only when MediaNumber is set and the photo
                    // belongs to that medium. With MediaNumber null nothing is marked, but
                    // AlreadyRead still runs below.
                    if (MediaNumber != null)
                    {
                        if (thePicInfo.PhotoFileInformation.MediaNumber == MediaNumber)
                            thePicInfo.AlreadyRead = true;
                    }
                }
            }

            AlreadyRead();
        }

        /// <summary>
        /// 映像用パネルのスクロールイベント
        /// </summary>
        /// <param name="sender">イベントを発生</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void PhotoListEizen_Scroll(object sender, EventArgs e)
        {
            // Works the same way for the eizen panel, with the same PageSize minus LineSize limit
            // on the controls checked.
            var panel = (UC_ScrollFlowLayoutPanel) PnlMainTopRight_Eizen.Controls[0];
            Enable_Scroll(panel.Up, panel.Down);
            foreach(UC_PnlPhotoView panel2 in panel.TheUCs.Take(panel.PageSize - panel.LineSize))
            {
                if (panel2.Visible)
                {
                    EizenPhotoInfomationDao thePicInfo =
                        EizenData.EizenPhotoInfomation.Single(
                            i => i.SerialNumber == panel2.EizenInfo.SerialNumber);
                    // Eizen items are marked read whenever they are visible, with no media check.
                    // The eizen tree's read marks are then updated from the hierarchy data and
                    // base directory.
                    thePicInfo.AlreadyRead = true;
                }
            }
            PTViewer.Util.TreeUtil.UpdateAlreadyReadTreeView(TreePhotoEizen, EizenPhotoBoxH.HInfoData, EizenData,
                EizenPhotoBoxH.BaseDir);
        }

        /// <summary>
        /// 一覧のクリックイベント
        /// </summary>
        /// <param name="sender">イベントを発生</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void Panel_Click(object sender, EventArgs e)
        {
            // A grid being taken off its page by a display mode change (Mono raises its selection
            // change then) is no longer the list shown.
            if (sender is Custom_Grid grid && grid.Parent == null) return;
            Panel_Select();
        }

        /// <summary>
        /// 一覧の右クリックイベント
        /// </summary>
        /// <param name="sender">イベントを発生</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void Panel_RightClick(object sender, EventArgs e)
        {
            // Cursor.Position is in screen coordinates, which ContextMenuStrip.Show(Point)
            // expects, so the menu opens at the pointer whichever list control raised the event.
            Point cursorPosition = Cursor.Position;
            ContextMenuStrip.Show(cursorPosition);
        }

        /// <summary>
        /// 一覧のタブページ選択イベント
        /// </summary>
        /// <param name="sender">イベントを発生</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void TabPhotoList_Selected(object sender, TabControlEventArgs e)
        {
            // Selecting a tab while the list is disabled, hidden (being rebuilt) or empty does not
            // redraw anything.
            if (TabPhotoList.TabPages.Count > 0 && TabPhotoList.Enabled && TabPhotoList.Visible)
            {
                // Each tab holds its own list control, so the newly selected tab is drawn in the
                // active mode before the tree and status bar are refreshed.
                switch (SelectDispMode)
                {
                    case PANEL_DISPLAY_MODE.four:
                    case PANEL_DISPLAY_MODE.large:
                    case PANEL_DISPLAY_MODE.middle:
                    case PANEL_DISPLAY_MODE.small:
                    case PANEL_DISPLAY_MODE.card:
                        Display_Panel();
                        break;
                    case PANEL_DISPLAY_MODE.list:
                        Display_Grid();
                        break;
                    case PANEL_DISPLAY_MODE.file:
                        Display_File();
                        break;
                }
                DisplayTree();
                UpdateStatusBar();
            }
        }

        /// <summary>
        /// 一覧選択時に処理を行うメソッド
        /// </summary>
        private void Panel_Select()
        {
            // All three flags start as false. twoSelect and jumpFlg are derived only in the
            // thumbnail modes, so list and file modes always pass false for them.
            bool jumpFlg = false;
            bool twoSelect = false;
            bool dgmDisp = false;
            if (OpenType == OPEN_DATA_TYPE.FILE)
            {
                switch (SelectDispMode)
                {
                    case PANEL_DISPLAY_MODE.four:
                    case PANEL_DISPLAY_MODE.large:
                    case PANEL_DISPLAY_MODE.middle:
                    case PANEL_DISPLAY_MODE.small:
                    case PANEL_DISPLAY_MODE.card:
                        var panel = (UC_ScrollFlowLayoutPanel) TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
                        // twoSelect is true only when exactly two items are selected. jumpFlg is
                        // read only when exactly one is selected, from the visible control whose
                        // index equals that item. It stays false if none matches, and also if
                        // Single finds several and the empty catch absorbs the exception.
                        twoSelect = panel.SelectPic.Count == 2;
                        if (panel.SelectPic.Count == 1)
                        {
                            try
                            {
                                if (panel.TheUCs.Any(i => i.index == panel.SelectPic.Last() && i.Visible))
                                {
                                    jumpFlg = panel.TheUCs.Single(i => i.index == panel.SelectPic.Last() && i.Visible).JumpFlg;
                                }
                            }
                            catch
                            { }
                        }
                        break;
                }
                PictureInfomationDao picInfo = SelectPictureInfoData();
                // For FILE data, dgmDisp is true when the item has at least one
                // additional-information entry. The first argument tells Enable_AfterPanelSelect
                // whether any item is selected.
                dgmDisp = picInfo != null && picInfo.AdditionalInfomation != null &&
                          picInfo.AdditionalInfomation.Count() > 0;
                Enable_AfterPanelSelect(picInfo != null, twoSelect, dgmDisp, jumpFlg);
            }
            else
            {
                switch (SelectDispMode)
                {
                    case PANEL_DISPLAY_MODE.four:
                    case PANEL_DISPLAY_MODE.large:
                    case PANEL_DISPLAY_MODE.middle:
                    case PANEL_DISPLAY_MODE.small:
                    case PANEL_DISPLAY_MODE.card:
                        var panel = (UC_ScrollFlowLayoutPanel) PnlMainTopRight_Eizen.Controls[0];
                        twoSelect = panel.SelectPic.Count == 2;
                        if (panel.SelectPic.Count == 1)
                        {
                            try
                            {
                                if (panel.TheUCs.Any(i => i.index == panel.SelectPic.Last() && i.Visible))
                                {
                                    jumpFlg = panel.TheUCs.Single(i => i.index == panel.SelectPic.Last() && i.Visible).JumpFlg;
                                }
                            }
                            catch
                            { }
                        }
                        break;
                }
                EizenPhotoInfomationDao infData = SelectEizenPhotoInfomation();
                // For eizen data, dgmDisp depends on a non-empty RefDgmFileName, and an item with
                // a null SerialNumber counts as no selection.
                dgmDisp = infData != null && !string.IsNullOrEmpty(infData.RefDgmFileName);
                Enable_AfterPanelSelect(infData != null && infData.SerialNumber != null, twoSelect, dgmDisp, jumpFlg);
            }
            // The info view is redrawn last, after the menu states match the selection.
            Display_PhotoInfoView();
        }

        /// <summary>
        /// 一覧で選択されているパスを取得するメソッド
        /// </summary>
        /// <returns>選択されているパス</returns>
        private PictureInfomationDao SelectPictureInfoData()
        {
            // Returns null when nothing is selected or when the display mode has no case here. In
            // thumbnail modes the result is the item at the last index in SelectPic.
            PictureInfomationDao infData = null;
            switch (SelectDispMode)
            {
                case PANEL_DISPLAY_MODE.four:
                case PANEL_DISPLAY_MODE.large:
                case PANEL_DISPLAY_MODE.middle:
                case PANEL_DISPLAY_MODE.small:
                case PANEL_DISPLAY_MODE.card:
                    var panel = (UC_ScrollFlowLayoutPanel) TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
                    if (panel.SelectPic.Count > 0)
                    {
                        infData = (PictureInfomationDao) panel.StrPics[panel.SelectPic.Last()];
                    }
                    break;
                case PANEL_DISPLAY_MODE.list:
                    Custom_Grid grid = (Custom_Grid) TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
                    // In list mode, the photo is found by the serial number in column 0 of the row
                    // that holds the first selected cell; a null cell yields null. Single throws
                    // when no loaded photo, or more than one, has that serial number.
                    if (grid.SelectedCells.Count > 0 && grid.Rows[grid.SelectedCells[0].RowIndex].Cells[0].Value != null)
                    {
                        infData =
                            Photodata_xml.PictureInfomation.Single(
                                i =>
                                    i.PhotoFileInformation.SerialNumber == grid.Rows[grid.SelectedCells[0].RowIndex].Cells[
                                        0].Value.ToString());
                    }
                    break;
                case PANEL_DISPLAY_MODE.file:
                    Custom_ListView listview = (Custom_ListView) TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
                    // In file mode, the key comes from the list view's GetSelectRowKey and is
                    // matched against serial numbers in the same way.
                    if (listview.SelectedItems.Count > 0)
                    {
                        infData =
                            Photodata_xml.PictureInfomation.Single(
                                i => i.PhotoFileInformation.SerialNumber == listview.GetSelectRowKey());
                    }
                    break;
            }
            return infData;
        }
    }
}

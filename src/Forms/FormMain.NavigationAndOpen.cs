/*
 * Handles stepping between photos and opening photo data in the main form. There are two sources.
 * Photo XML (OpenType FILE) uses three hierarchy trees and a tab page per photo class. A folder of
 * video ("eizen") data uses the single TreePhotoEizen tree and PnlMainTopRight_Eizen.
 * SelectDispMode picks which control shows the items: a scroll panel, a grid or a list view.
 * MoveNavigatePhoto finds the active tree and control, moves the selection, refreshes the
 * navigator buttons through NavigatePhotoEnable and builds a FormPhotoInfo for the item now
 * selected. OpenPhotoXml and OpenPhotoFolder call Init, load data, build the list page and then
 * the trees, toggling ReadNotFirst so that tree reselection happens only when wanted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PTViewer.Data.Photo;
using System.IO;
using PTViewer.Data.Eizen;
using PTViewer.Custom;
using System.Xml.Serialization;
using System.Linq;
using PTViewer.Data;
using Microsoft.VisualBasic.FileIO;
using PTViewer.Class;

namespace PTViewer.Forms
{
    public partial class FormMain : Form
    {

        /// <summary>
        /// 選択されている項目の情報を参照する
        /// </summary>
        /// <returns>結果としてEizenPhotoInfomationDaoを返却する</returns>

        private EizenPhotoInfomationDao SelectEizenPhotoInfomation()
        {
            // When nothing is selected the caller gets this new empty instance, not null.
            EizenPhotoInfomationDao eizen = new EizenPhotoInfomationDao();

            // The grid (list) mode has no case here, so in that mode the empty default is
            // returned.
            switch (SelectDispMode)
            {
                case Constants.PANEL_DISPLAY_MODE.four:
                case Constants.PANEL_DISPLAY_MODE.large:
                case Constants.PANEL_DISPLAY_MODE.middle:
                case Constants.PANEL_DISPLAY_MODE.small:
                case Constants.PANEL_DISPLAY_MODE.card:
                    // Only the first child of the eizen panel is read, and the cast assumes that
                    // child matches the current mode; any other control type throws
                    // InvalidCastException.
                    UC_ScrollFlowLayoutPanel panel = (UC_ScrollFlowLayoutPanel)PnlMainTopRight_Eizen.Controls[0];
                    if (panel.SelectPic.Count > 0)
                    {
                        // SelectPic holds indexes into StrPics; its last entry is taken, so when
                        // several pictures are selected the last entry in SelectPic decides the
                        // result.
                        eizen = (EizenPhotoInfomationDao)panel.StrPics[panel.SelectPic.Last()];
                    }
                    break;
                case Constants.PANEL_DISPLAY_MODE.file:
                    Custom_ListView list = (Custom_ListView)PnlMainTopRight_Eizen.Controls[0];
                    if (list.SelectedItems.Count > 0)
                    {
                        // Single throws unless exactly one entry has the selected row's serial
                        // number, so serial numbers in EizenData must be unique and must include
                        // the selected key.
                        eizen = EizenData.EizenPhotoInfomation.Single(i => i.SerialNumber == list.GetSelectRowKey());
                    }
                    break;
            }

            return eizen;
        }

        /// <summary>
        /// 画像移動処理
        /// </summary>
        /// <param name="navi"></param>
        public FormPhotoInfo MoveNavigatePhoto(UC_PhotoBoxNavigator navi, Constants.NAVIGATE moveParam)
        {
            // Assigned in both branches below; the photo XML branch falls back to the normal tree
            // for unknown tab indexes.
            TreeView tv;
            // Fresh instances keep every variable assigned; only the one matching SelectDispMode
            // is replaced by the real control and used in the dispatch further down.
            UC_ScrollFlowLayoutPanel uc_panel = new UC_ScrollFlowLayoutPanel();
            Custom_ListView uc_list = new Custom_ListView();
            Custom_Grid uc_grid = new Custom_Grid();

            //モードチェック
            if (OpenType == Constants.OPEN_DATA_TYPE.FILE)
            {
                #region 写真XML
                //写真XMLの場合
                switch (TabPhotoBoxHierarchy.SelectedIndex)
                {
                    // The selected hierarchy tab decides which of the three photo trees the box
                    // moves act on.
                    case Constants.TAB_HIERARCHY_NORMAL:
                        tv = TreePhotoNormal;
                        break;
                    case Constants.TAB_HIERARCHY_LOCATION:
                        tv = TreePhotoLocation;
                        break;
                    case Constants.TAB_HIERARCHY_REP:
                        tv = TreePhotoRepresentative;
                        break;
                    default:
                        tv = TreePhotoNormal;
                        break;
                }

                switch (SelectDispMode)
                {
                    case Constants.PANEL_DISPLAY_MODE.four:
                    case Constants.PANEL_DISPLAY_MODE.large:
                    case Constants.PANEL_DISPLAY_MODE.middle:
                    case Constants.PANEL_DISPLAY_MODE.small:
                    case Constants.PANEL_DISPLAY_MODE.card:
                        // ClassSelectedIndex picks the tab page of the chosen photo class, and
                        // that page's first control is the list control for the current mode.
                        uc_panel = (UC_ScrollFlowLayoutPanel)TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
                        break;
                    case Constants.PANEL_DISPLAY_MODE.list:
                        uc_grid = (Custom_Grid)TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
                        break;
                    case Constants.PANEL_DISPLAY_MODE.file:
                        uc_list = (Custom_ListView)TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
                        break;
                }

                #endregion

            }
            else
            {
                #region 映像XML
                //映像XMLの場合
                tv = TreePhotoEizen;

                // Only panel and file modes are handled for eizen data, matching OpenPhotoFolder,
                // which replaces list mode with four when it opens a folder.
                switch (SelectDispMode)
                {
                    case Constants.PANEL_DISPLAY_MODE.four:
                    case Constants.PANEL_DISPLAY_MODE.large:
                    case Constants.PANEL_DISPLAY_MODE.middle:
                    case Constants.PANEL_DISPLAY_MODE.small:
                    case Constants.PANEL_DISPLAY_MODE.card:
                        uc_panel = (UC_ScrollFlowLayoutPanel)PnlMainTopRight_Eizen.Controls[0];
                        break;
                    case Constants.PANEL_DISPLAY_MODE.file:
                        uc_list = (Custom_ListView)PnlMainTopRight_Eizen.Controls[0];
                        break;
                }

                #endregion
            }

            //移動先取得
            switch (SelectDispMode)
            {
                // Every mode's handler treats BOXUP and BOXDOWN as tree moves; the other four
                // moves go to the list control.
                case Constants.PANEL_DISPLAY_MODE.four:
                case Constants.PANEL_DISPLAY_MODE.large:
                case Constants.PANEL_DISPLAY_MODE.middle:
                case Constants.PANEL_DISPLAY_MODE.small:
                case Constants.PANEL_DISPLAY_MODE.card:
                    MoveNavigatePhoto_Panel(moveParam, tv, uc_panel);
                    break;
                case Constants.PANEL_DISPLAY_MODE.list:
                    MoveNavigatePhoto_Grid(moveParam, tv, uc_grid);
                    break;
                case Constants.PANEL_DISPLAY_MODE.file:
                    MoveNavigatePhoto_List(moveParam, tv, uc_list);
                    break;
            }
            // ナビゲートボタンの操作
            NavigatePhotoEnable(navi);

            //移動先の画像情報を参照する
            if (OpenType == Constants.OPEN_DATA_TYPE.FILE)
            {
                // The item is read back after the move, so the returned form describes the newly
                // selected photo, not the one selected before.
                PictureInfomationDao pict = null;
                //該当画像情報取得
                pict = SelectPictureInfoData();
                //画面操作を表示する
                FormPhotoInfo f1 = new FormPhotoInfo(PicDir, DraDir, pict, MediaNumber, -1, Category);

                //表示モード(Eizen)画像情報
                UpdatePhotoScrollComment(null);
                // The form is only built and returned here; showing it is up to the caller.
                return f1;
            }
            else
            {
                //表示モード(Eizen)画像情報
                EizenPhotoInfomationDao pict = null;
                //該当画像情報取得
                pict = SelectEizenPhotoInfomation();
                //画面操作を表示する
                FormPhotoInfo f1 = new FormPhotoInfo(pict != null ? pict.DirPath : "", pict, -1);
                //説明文
                UpdatePhotoScrollComment(null);
                // Same as the photo branch: the caller receives the new form and decides how to
                // show it.
                return f1;
            }
        }

        /// <summary>
        /// パネル表示モードの場合の画像移動処理
        /// </summary>
        /// <param name="moveParam"></param>
        /// <param name="tv">指定したTreeView</param>
        /// <param name="uc_panel">指定したuc_panel</param>
        public void MoveNavigatePhoto_Panel(Constants.NAVIGATE moveParam, TreeView tv, UC_ScrollFlowLayoutPanel uc_panel)
        {
            // BOXUP with a previous sibling selects the node TreeUtil.GetDeepestPartNode returns
            // for that sibling (for example, from the child at Index 2 it starts at the sibling at
            // Index 1). The first child moves to its parent instead. A root node (no parent)
            // leaves the selection unchanged.
            switch (moveParam)
            {
                //箱上へ
                case (Constants.NAVIGATE.BOXUP):
                    {
                        // tv.SelectedNode must not be null here; both box moves dereference it
                        // directly.
                        TreeNode node = tv.SelectedNode;
                        if (node.Parent != null)
                        {
                            if (node.Index > 0)
                            {
                                //箱上へ（兄弟ノードあり）
                                node = node.Parent.Nodes[node.Index - 1];
                                tv.SelectedNode = PTViewer.Util.TreeUtil.GetDeepestPartNode(node);
                            }
                            else
                            {
                                //箱上へ（兄弟ノードなし[末端ノード以外]）
                                tv.SelectedNode = node.Parent;
                            }
                        }
                    }
                    break;

                //先頭へ
                case (Constants.NAVIGATE.FIRST):
                    // FIRST, PREV, NEXT and LAST only move the picture selection in the panel; the
                    // tree selection is untouched.
                    uc_panel.PanelFirst();
                    break;

                //前へ
                case (Constants.NAVIGATE.PREV):
                    uc_panel.PanelPrev(false);
                    break;

                //次へ
                case (Constants.NAVIGATE.NEXT):
                    uc_panel.PanelNext(false);
                    break;

                //最後へ
                case (Constants.NAVIGATE.LAST):
                    uc_panel.PanelLast();
                    break;

                //箱下へ
                case (Constants.NAVIGATE.BOXDOWN):
                    // BOXDOWN goes to the first child when there is one; otherwise it goes to
                    // TreeUtil.GetParentNextNode, and the fallback to the current node keeps the
                    // selection from becoming null.
                    if (tv.SelectedNode.Nodes.Count > 0)
                    {
                        //箱下へ（子ノードあり）
                        tv.SelectedNode = tv.SelectedNode.Nodes[0];
                    }
                    else
                    {
                        //箱下へ（子ノードなし）
                        tv.SelectedNode = PTViewer.Util.TreeUtil.GetParentNextNode(tv.SelectedNode) ?? tv.SelectedNode;
                    }
                    break;
            }
        }

        /// <summary>
        /// グリッド表示モードの場合の画像移動処理
        /// </summary>
        /// <param name="moveParam"></param>
        /// <param name="tv">指定したTreeView</param>
        /// <param name="custom_grid">指定したグリッド</param>
        public void MoveNavigatePhoto_Grid(Constants.NAVIGATE moveParam, TreeView tv, Custom_Grid custom_grid)
        {
            // The box moves repeat the tree logic of MoveNavigatePhoto_Panel; only FIRST to LAST
            // differ, calling the grid's Select methods, so a change to the tree moves must be
            // made in all three handlers.
            switch (moveParam)
            {
                //箱上へ
                case (Constants.NAVIGATE.BOXUP):
                    {
                        // As in the panel handler, a selected node is required here.
                        TreeNode node = tv.SelectedNode;
                        if (node.Parent != null)
                        {
                            if (node.Index > 0)
                            {
                                //箱上へ（兄弟ノードあり）
                                node = node.Parent.Nodes[node.Index - 1];
                                tv.SelectedNode = PTViewer.Util.TreeUtil.GetDeepestPartNode(node);
                            }
                            else
                            {
                                //箱上へ（兄弟ノードなし[末端ノード以外]）
                                tv.SelectedNode = node.Parent;
                            }
                        }
                    }
                    break;

                //先頭へ
                case (Constants.NAVIGATE.FIRST):
                    // The grid methods take no arguments, unlike the panel's PanelPrev/PanelNext
                    // calls.
                    custom_grid.SelectFirst();
                    break;

                //前へ
                case (Constants.NAVIGATE.PREV):
                    custom_grid.SelectPrev();
                    break;

                //次へ
                case (Constants.NAVIGATE.NEXT):
                    custom_grid.SelectNext();
                    break;

                //最後へ
                case (Constants.NAVIGATE.LAST):
                    custom_grid.SelectLast();
                    break;

                //箱下へ
                case (Constants.NAVIGATE.BOXDOWN):
                    // Same child-or-next rule as the panel handler, keeping the current node if no
                    // next node is found.
                    if (tv.SelectedNode.Nodes.Count > 0)
                    {
                        //箱下へ（子ノードあり）
                        tv.SelectedNode = tv.SelectedNode.Nodes[0];
                    }
                    else
                    {
                        //箱下へ（子ノードなし）
                        tv.SelectedNode = PTViewer.Util.TreeUtil.GetParentNextNode(tv.SelectedNode) ?? tv.SelectedNode;
                    }
                    break;
            }
        }

        /// <summary>
        /// 一覧表示モードの場合の画像移動処理
        /// </summary>
        /// <param name="moveParam"></param>
        /// <param name="tv">指定したTreeView</param>
        /// <param name="custom_list">指定したリスト</param>
        public void MoveNavigatePhoto_List(Constants.NAVIGATE moveParam, TreeView tv, Custom_ListView custom_list)
        {
            // Same tree logic as the other two handlers; FIRST to LAST go to the list view's
            // Select methods.
            switch (moveParam)
            {
                //箱上へ
                case (Constants.NAVIGATE.BOXUP):
                    {
                        // A selected node is required here, as in the other handlers.
                        TreeNode node = tv.SelectedNode;
                        if (node.Parent != null)
                        {
                            if (node.Index > 0)
                            {
                                //箱上へ（兄弟ノードあり）
                                node = node.Parent.Nodes[node.Index - 1];
                                tv.SelectedNode = PTViewer.Util.TreeUtil.GetDeepestPartNode(node);
                            }
                            else
                            {
                                //箱上へ（兄弟ノードなし[末端ノード以外]）
                                tv.SelectedNode = node.Parent;
                            }
                        }
                    }
                    break;

                //先頭へ
                case (Constants.NAVIGATE.FIRST):
                    // These calls act only on the list view; NavigatePhotoEnable reads the new
                    // selection afterwards.
                    custom_list.SelectFirst();
                    break;

                //前へ
                case (Constants.NAVIGATE.PREV):
                    custom_list.SelectPrev();
                    break;

                //次へ
                case (Constants.NAVIGATE.NEXT):
                    custom_list.SelectNext();
                    break;

                //最後へ
                case (Constants.NAVIGATE.LAST):
                    custom_list.SelectLast();
                    break;

                //箱下へ
                case (Constants.NAVIGATE.BOXDOWN):
                    // BOXDOWN here also falls back to the current node when
                    // TreeUtil.GetParentNextNode returns null.
                    if (tv.SelectedNode.Nodes.Count > 0)
                    {
                        //箱下へ（子ノードあり）
                        tv.SelectedNode = tv.SelectedNode.Nodes[0];
                    }
                    else
                    {
                        //箱下へ（子ノードなし）
                        tv.SelectedNode = PTViewer.Util.TreeUtil.GetParentNextNode(tv.SelectedNode) ?? tv.SelectedNode;
                    }
                    break;
            }
        }

        /// <summary>
        /// ナビゲートボタンを有効化・無効化
        /// </summary>
        public void NavigatePhotoEnable(UC_PhotoBoxNavigator navi)
        {
            // -1 means no selection and 0 means no items; the button rules below rely on these
            // start values when the mode matches no case.
            int seleIdx = -1;
            int itemsCount = 0;
            TreeView tv;


            //モードチェック
            if (OpenType == Constants.OPEN_DATA_TYPE.FILE)
            {
                #region 写真XML
                //写真XMLの場合
                switch (SelectDispMode)
                {
                    case Constants.PANEL_DISPLAY_MODE.four:
                    case Constants.PANEL_DISPLAY_MODE.large:
                    case Constants.PANEL_DISPLAY_MODE.middle:
                    case Constants.PANEL_DISPLAY_MODE.small:
                    case Constants.PANEL_DISPLAY_MODE.card:
                        // Panel mode counts StrPics and uses the last SelectPic entry, as
                        // SelectEizenPhotoInfomation does.
                        UC_ScrollFlowLayoutPanel uc_panel = (UC_ScrollFlowLayoutPanel)TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
                        itemsCount = uc_panel.StrPics.Count;
                        if (uc_panel.SelectPic.Count > 0)
                        {
                            seleIdx = uc_panel.SelectPic.Last();
                        }
                        break;

                    case Constants.PANEL_DISPLAY_MODE.list:
                        Custom_Grid uc_grid = (Custom_Grid)TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
                        // Grid mode takes the row of the first selected cell as the current
                        // position.
                        itemsCount = uc_grid.Rows.Count;
                        if (uc_grid.SelectedCells.Count > 0)
                        {
                            seleIdx = uc_grid.SelectedCells[0].RowIndex;
                        }
                        break;

                    case Constants.PANEL_DISPLAY_MODE.file:
                        // List mode takes the index of the first selected item.
                        Custom_ListView uc_list = (Custom_ListView)TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
                        itemsCount = uc_list.Items.Count;
                        if (uc_list.SelectedItems.Count > 0)
                        {
                            seleIdx = uc_list.SelectedItems[0].Index;
                        }
                        break;
                }

                #endregion
            }
            else
            {
                #region 映像XML
                //映像XMLの場合
                switch (SelectDispMode)
                {
                    case Constants.PANEL_DISPLAY_MODE.four:
                    case Constants.PANEL_DISPLAY_MODE.large:
                    case Constants.PANEL_DISPLAY_MODE.middle:
                    case Constants.PANEL_DISPLAY_MODE.small:
                    case Constants.PANEL_DISPLAY_MODE.card:
                        // Eizen data has no grid case, so in list mode the values stay at -1 and
                        // 0.
                        UC_ScrollFlowLayoutPanel uc_panel = (UC_ScrollFlowLayoutPanel)PnlMainTopRight_Eizen.Controls[0];
                        itemsCount = uc_panel.StrPics.Count;
                        if (uc_panel.SelectPic.Count > 0)
                        {
                            seleIdx = uc_panel.SelectPic.Last();
                        }
                        break;

                    case Constants.PANEL_DISPLAY_MODE.file:
                        Custom_ListView uc_list = (Custom_ListView)PnlMainTopRight_Eizen.Controls[0];
                        itemsCount = uc_list.Items.Count;
                        if (uc_list.SelectedItems.Count > 0)
                        {
                            seleIdx = uc_list.SelectedItems[0].Index;
                        }
                        break;
                }

                #endregion
            }

            //該当ページ数を表示
            navi.LblPageNumber.Text = string.Format(Constants.LBL_NAVIGATE, seleIdx + 1, itemsCount);

            //<<,<ボタンの制御
            if (seleIdx <= 0)
            {
                //無効化
                navi.BtnFirst.Enabled = false;
                // Both back buttons are disabled when nothing is selected (-1) or the first item
                // is selected (0).
                navi.BtnPrev.Enabled = false;
            }
            else
            {
                // Any index from 1 up enables both back buttons.
                navi.BtnFirst.Enabled = true;
                navi.BtnPrev.Enabled = true;
            }

            //>,>>ボタンの制御
            if ((seleIdx + 1) == itemsCount)
            {
                //無効化
                navi.BtnLast.Enabled = false;
                // Forward buttons are disabled only when the selection is the last item. For
                // example, with 10 items and index 9, 9 + 1 equals 10. With no items and no
                // selection, -1 + 1 equals 0 and they are also disabled. With 10 items and no
                // selection they stay enabled while the back buttons are disabled.
                navi.BtnNext.Enabled = false;
            }
            else
            {
                // Any other position, including no selection when items exist, enables both
                // forward buttons.
                navi.BtnLast.Enabled = true;
                navi.BtnNext.Enabled = true;
            }

            //利用するツリー選択
            if (OpenType == Constants.OPEN_DATA_TYPE.FILE)
            {
                // Same tab-to-tree mapping as MoveNavigatePhoto, so the buttons reflect the tree
                // the moves act on.
                switch (TabPhotoBoxHierarchy.SelectedIndex)
                {
                    case Constants.TAB_HIERARCHY_NORMAL:
                        tv = TreePhotoNormal;
                        break;
                    case Constants.TAB_HIERARCHY_LOCATION:
                        tv = TreePhotoLocation;
                        break;
                    case Constants.TAB_HIERARCHY_REP:
                        tv = TreePhotoRepresentative;
                        break;
                    default:
                        tv = TreePhotoNormal;
                        break;
                }
            }
            else
            {
                // Eizen data always uses its single tree.
                tv = TreePhotoEizen;
            }

            //箱上へボタンの制御
            if (tv.SelectedNode.Parent == null)
            {
                // A root-level node cannot move up, matching the BOXUP handlers, which do nothing
                // when Parent is null.
                navi.BtnBoxUp.Enabled = false;
            }
            else
            {
                // Any node with a parent can move up, either to a previous sibling's branch or to
                // the parent.
                navi.BtnBoxUp.Enabled = true;
            }

            //箱下へボタンの制御
            if (tv.SelectedNode.Nodes.Count > 0)
            {
                //子ノード有り
                navi.BtnBoxDown.Enabled = true;
            }
            else
            {
                // A leaf is enabled for BOXDOWN only if NextVisibleNode exists; the move itself
                // uses TreeUtil.GetParentNextNode, so both rules have to agree for the button to
                // be meaningful. A null SelectedNode throws here.
                if (tv.SelectedNode.NextVisibleNode == null)
                {
                    navi.BtnBoxDown.Enabled = false;
                }
                else
                {
                    navi.BtnBoxDown.Enabled = true;
                }
            }

        }

        /// <summary>
        /// ステータスバーを更新する
        /// </summary>
        private void UpdateStatusBar()
        {
            // Chosen with the same tab mapping as the navigation methods.
            TreeView tv;

            // Stays null when the tree has no selection, which leaves the status bar unchanged.
            string[] strData = null;

            // Photo XML uses the tree of the selected hierarchy tab; eizen data uses its own tree.
            if (OpenType == Constants.OPEN_DATA_TYPE.FILE)
            {
                switch (TabPhotoBoxHierarchy.SelectedIndex)
                {
                    case Constants.TAB_HIERARCHY_NORMAL:
                        tv = TreePhotoNormal;
                        break;
                    case Constants.TAB_HIERARCHY_LOCATION:
                        tv = TreePhotoLocation;
                        break;
                    case Constants.TAB_HIERARCHY_REP:
                        tv = TreePhotoRepresentative;
                        break;
                    default:
                        tv = TreePhotoNormal;
                        break;
                }
            }
            else
            {
                tv = TreePhotoEizen;
            }

            // The node Tag must be a comma-separated string with at least two fields: the count
            // below the node, then the count directly under it. For example, "12,3" shows 12 and
            // 3. A Tag with fewer fields throws IndexOutOfRangeException, and a null Tag throws
            // NullReferenceException.
            if (tv.SelectedNode != null) strData = tv.SelectedNode.Tag.ToString().Split(',');
            //箱以下　直下

            if (strData != null) UpdateStatusbarValue(strData[0], strData[1]);

        }

        /// <summary>
        /// ステータスバー表示
        /// </summary>
        /// <param name="selectNodeTotal">選択ノード以下の件数</param>
        /// <param name="selectNodeDirectlyBelow">選択ノード配下の件数(選択ノード直下の件数)</param>
        private void UpdateStatusbarValue(string selectNodeTotal, string selectNodeDirectlyBelow)
        {
            //箱以下　直下
            StatusBarLblMiddle.Text = string.Format(Constants.STATUS_LBL_MIDDLE_FORMAT, selectNodeTotal);
            // Both labels are formatted from the strings as given; no numeric parsing happens
            // here.
            StatusBarLblSmall.Text = string.Format(Constants.STATUS_LBL_SMALL_FORMAT, selectNodeDirectlyBelow);
        }


        /// <summary>
        /// ツリーノード全削除
        /// </summary>
        public void ClearTreeView()
        {
            // Only the three photo XML trees are cleared; the eizen tree is cleared separately by
            // ClearTreeViewEizen.
            TreePhotoNormal.Nodes.Clear();
            TreePhotoRepresentative.Nodes.Clear();
            TreePhotoLocation.Nodes.Clear();
        }

        /// <summary>
        /// ツリーノード全削除
        /// </summary>
        public void ClearTreeViewEizen()
        {
            // Clearing also drops the selected node, so callers save the selection path before
            // calling this.
            TreePhotoEizen.Nodes.Clear();
        }

        /// <summary>
        /// 階層ツリーで選択しているノードパスを避難する
        /// </summary>
        private void Keep_SelectNodePath()
        {
            // Starts with the normal tree so that an unknown tab index still yields a tree.
            TreeView tv = TreePhotoNormal;

            switch (TabPhotoBoxHierarchy.SelectedIndex)
            {
                case Constants.TAB_HIERARCHY_NORMAL:
                    tv = TreePhotoNormal;
                    break;
                case Constants.TAB_HIERARCHY_LOCATION:
                    tv = TreePhotoLocation;
                    break;
                case Constants.TAB_HIERARCHY_REP:
                    tv = TreePhotoRepresentative;
                    break;
            }

            // With no selection, SelectedNodePath keeps whatever value it held before.
            if (tv.SelectedNode != null)
            {
                string str = tv.SelectedNode.Name;
                // Node names hold the tree path joined by tabs; the split segments are what
                // ReSelect_TreeNode uses after a rebuild.
                SelectedNodePath = str.Split('\t');

            }
        }

        /// <summary>
        /// 写真XML　階層ツリー作成
        /// </summary>
        private void DisplayTree()
        {
            try
            {
                // Must run before ClearTreeView, because clearing the nodes loses the current
                // selection.
                Keep_SelectNodePath();

                //ﾂﾘ-削除
                ClearTreeView();

                // 階層情報を作る
                PhotoBoxH.AnalysisHierarchy(ConstructionName, Photodata_xml, MediaFilter, MediaNumber, ArrayClass[0][ClassSelectedIndex], SearchString, ArrayClass);

                // ツリー作成
                PTViewer.Util.TreeUtil.CreateTree(PhotoBoxH.HInfoData, TreePhotoNormal, Constants.TREE_MODE.NORMAL, PhotoBoxLabelFormat, ZeroHide);
                // The normal and representative trees come from the same HInfoData and differ only
                // in tree mode; the location tree below is built from a separate analysis that
                // also applies SearchLocation.
                PTViewer.Util.TreeUtil.CreateTree(PhotoBoxH.HInfoData, TreePhotoRepresentative, Constants.TREE_MODE.REPRESENTATIVE, PhotoBoxLabelFormat, ZeroHide);

                // ツリー作成
                Util.TreeUtil.CreateTree(PhotoBoxH.AnalysisHierarchyShootingLocation(ConstructionName, Photodata_xml, MediaFilter, MediaNumber, ArrayClass[0][ClassSelectedIndex], SearchLocation, SearchString, ArrayClass), TreePhotoLocation, Constants.TREE_MODE.NORMAL, PhotoBoxLabelFormat, ZeroHide);

                // ALL expands every node; otherwise only each tree's first root is expanded.
                // Nodes[0] throws if CreateTree produced no root, which is caught below.
                if (TreeDeploymentType == Constants.OPTION_TREE_DEPLOYMENT_TYPE.ALL)
                {
                    TreePhotoNormal.ExpandAll();
                    TreePhotoRepresentative.ExpandAll();
                    TreePhotoLocation.ExpandAll();
                }
                else
                {
                    TreePhotoNormal.Nodes[0].Expand();
                    TreePhotoRepresentative.Nodes[0].Expand();
                    TreePhotoLocation.Nodes[0].Expand();
                }
                AlreadyRead();

                // OpenPhotoXml sets ReadNotFirst to false before building, so the first build
                // skips reselection; later rebuilds restore the saved path in all three trees,
                // using the same path for each.
                if (ReadNotFirst)
                {
                    ReSelect_TreeNode(TreePhotoNormal, SelectedNodePath);
                    ReSelect_TreeNode(TreePhotoLocation, SelectedNodePath);
                    ReSelect_TreeNode(TreePhotoRepresentative, SelectedNodePath);
                }
            }
            catch (Exception e)
            {
                // The error is reported with its stack trace and not rethrown, so the trees may be
                // left cleared or partly built.
                Common.MessageBoxShow("エラーが発生しました。階層ツリー表示に失敗しました。" + "\n\n" + e.StackTrace, MessageBoxIcon.Error, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 映像XML 階層ツリー作成
        /// </summary>
        private void DisplayTreeEizen(string baseDir = null)
        {
            try
            {
                // Saves the eizen selection path the same way Keep_SelectNodePath does for the
                // photo trees, before the clear below removes it.
                if (TreePhotoEizen.SelectedNode != null)
                {
                    string str = TreePhotoEizen.SelectedNode.Name;
                    SelectedNodePath = str.Split('\t');
                }

                ClearTreeViewEizen();

                // For "C:\data\Site", ConstructionName becomes "Site" and BaseDir becomes
                // "C:\data\". A path with no separator gives an index of -1 + 1 = 0 and an empty
                // BaseDir. When baseDir is null, the earlier ConstructionName and BaseDir are
                // reused.
                if (baseDir != null)
                {
                    ConstructionName = Path.GetFileNameWithoutExtension(baseDir);
                    string tmpDir = baseDir.Substring(0, baseDir.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                    EizenPhotoBoxH.BaseDir = tmpDir;
                }
                
                // The hierarchy is rebuilt from the full EizenData each time, filtered by
                // SearchString.
                EizenPhotoBoxH.AnalysisHierarchy(ConstructionName, EizenData, SearchString);

                
                // The eizen tree also receives the hierarchy name, which the photo trees in
                // DisplayTree do not pass.
                PTViewer.Util.TreeUtil.CreateTree(EizenPhotoBoxH.HInfoData, TreePhotoEizen, Constants.TREE_MODE.NORMAL, PhotoBoxLabelFormat, ZeroHide, EizenPhotoBoxH.HInfoData.hierarchyName);

                if (TreeDeploymentType == Constants.OPTION_TREE_DEPLOYMENT_TYPE.ALL)
                {
                    TreePhotoEizen.ExpandAll();
                }
                else
                {
                    // Nodes[0] requires that CreateTree produced a root; otherwise the catch below
                    // reports the failure.
                    TreePhotoEizen.Nodes[0].Expand();
                }

                AlreadyRead();
                // Reselection runs on every eizen build, not only when ReadNotFirst is set as in
                // DisplayTree.
                ReSelect_TreeNode(TreePhotoEizen, SelectedNodePath);
            }
            catch (Exception e)
            {
                Common.MessageBoxShow("エラーが発生しました。階層ツリー表示に失敗しました。" + "\n\n" + e.StackTrace, MessageBoxIcon.Error, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// フォルダ指定時の工事情報検索
        /// </summary>
        private void SearchConstructionData()
        {
            try
            {
                // Searches the folder one level above the application's base directory.
                string currentDirectory = AppDomain.CurrentDomain.BaseDirectory + @"..\";

                //写真XMLを探す
                if (System.IO.File.Exists(currentDirectory + @"PHOTO\PHOTO.XML"))
                {
                    // A PHOTO\PHOTO.XML there takes priority; the CSV search below runs only when
                    // it is absent.
                    OpenPhotoXml(System.IO.Path.GetFullPath(currentDirectory + @"PHOTO\PHOTO.XML"));
                    return;
                }

                //写真XMLが存在しない場合、CSV存在するフォルダを探す
                List<string> dirCandidate = new List<string>();

                // Only the top level of that folder is searched.
                dirCandidate.AddRange(System.IO.Directory.GetFiles(currentDirectory, "*.csv"));

                string tmp = "";
                // Each CSV file's base name is tried as a folder name (for example, "site.csv"
                // with a folder "site"). The first existing folder, in the order GetFiles returned
                // them, is opened. If nothing matches, the method ends without a message.
                foreach (string item in dirCandidate)
                {
                    tmp = currentDirectory + Path.GetFileNameWithoutExtension(item);
                    if (Directory.Exists(tmp))
                    {
                        OpenPhotoFolder(Path.GetFullPath(tmp));
                        return;
                    }
                }

            }
            catch (Exception e)
            {
                //初期化
                Init(false);
                //メッセージ表示
                Common.MessageBoxShow(e.Message, MessageBoxIcon.Error, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 写真XML 表示処理
        /// </summary>
        /// <param name="filenName"></param>
        /// <param name="reload"></param>
        /// <returns></returns>
        private bool OpenPhotoXml(string filenName, bool reload = false)
        {
            // On any failure the view is reset with Init(false) and false is returned; every path
            // that returns true has passed the load and validity checks.
            try
            {
                //ﾂﾘ-の階層構成(始)
                ReadNotFirst = false;

                //初期化
                Init(reload);
                //写真XMLだよ
                DisplayModeEizen(false);

                //FILEﾊﾟｽをｸﾞﾛｰﾊﾞﾙ保存
                FilePath = filenName;
                //選択ﾌｧｲﾙﾊﾟｽを取得
                string strDir = Path.GetDirectoryName(FilePath);

                // Load PHOTO.XML
                XmlClass xc = new XmlClass();
                // A null result means the XML could not be read; it is checked before validation.
                Photodata_xml = xc.GetPhotodata_xml(FilePath);

                //PHOTO.XMLの取得取得成功
                if (Photodata_xml == null)
                {
                    // 初期化
                    Init(false);
                    Common.MessageBoxShow("PHOTO.XMLの読み込みに失敗しました。不正なデータです。", MessageBoxIcon.Error, MessageBoxButtons.OK);
                    // The view has already been reset, so no partial data from this file remains
                    // displayed.
                    return false;
                }

                //PHOTO.XMLの妥当性チェック
                Constants.STATUS_PHOTO_XML status = xc.CheckPhotodata(Photodata_xml);
                // NORMAL means valid. Any other status resets the view and reports the first problem
                // that was found.
                if (status != Constants.STATUS_PHOTO_XML.NORMAL)
                {
                    // Only the listed statuses add a detail line; any other non-NORMAL status
                    // shows just this header.
                    string strMsg = "不正なデータです。\n";

                    switch (status)
                    {
                        case Constants.STATUS_PHOTO_XML.NOT_DATA:
                            strMsg += "XMLデータが存在しません。";
                            break;
                        case Constants.STATUS_PHOTO_XML.NOT_PICINF:
                            strMsg += "写真情報が存在しません。";
                            break;
                        case Constants.STATUS_PHOTO_XML.NOT_PICFILEINF:
                            strMsg += "写真ファイル情報が存在しないデータがあります。";
                            break;
                        case Constants.STATUS_PHOTO_XML.NOT_SERIAL:
                            strMsg += "シリアル番号が存在しないデータがあります。";
                            break;
                        case Constants.STATUS_PHOTO_XML.DUP_SERIAL:
                            strMsg += "シリアル番号が重複しています。";
                            break;
                    }

                    // 初期化
                    Init(false);
                    Common.MessageBoxShow(strMsg, MessageBoxIcon.Error, MessageBoxButtons.OK);
                    return false;
                }

                //写真ﾌｧｲﾙたちが入ってるﾌｫﾙﾀﾞﾊﾟｽ取得
                PicDir = strDir + "\\PIC\\";
                // Picture and drawing folders sit beside PHOTO.XML. For "D:\x\PHOTO\PHOTO.XML",
                // PicDir is "D:\x\PHOTO\PIC\".
                DraDir = strDir + "\\DRA\\";

                //INDEX_Cチェック
                if (CheckIndexFormat(strDir))
                {
                    //お知らせボタンの有効化(1件以上情報が存在する場合に有効化する)
                    MenuDispBaseConstructionInfo.Enabled = true;
                    // These controls are enabled only when the index check succeeds.
                    TsBInfo.Enabled = true;

                    TsCbTreeDispMode.Enabled = true;

                    //映像管理基本情報へのアクセスを修正
                    if (Category != Constants.APPLICABLE_CATEGORY.JH)
                    {
                        // Category JH reads the media number from N_Constdata_xml; every other
                        // category reads it from Constdata_xml.
                        MediaNumber = Constdata_xml.BasicInformation.MediaNumber;
                    }
                    else
                    {
                        MediaNumber = N_Constdata_xml.N_BasicInformation.MediaNumber;
                    }
                }
                else
                {
                    // A failed index check is reported but loading continues, so MediaNumber keeps
                    // its earlier value.
                    Common.MessageBoxShow("INDEX_C.XMLまたはPHOTO.XMLから工事情報を取得できませんでした。", MessageBoxIcon.Error, MessageBoxButtons.OK);
                }

                //写真分類選択肢の設定
                if (PhotoClassConfiguration)
                {
                    // Without this option the existing ArrayClass is kept, and DisplayTree still
                    // reads ArrayClass[0][ClassSelectedIndex].
                    ArrayClass = PhotoBoxHierarchy.GetPhotoClassList(Photodata_xml);
                }

                //フォームのタイトルを変更
                this.Text = ConstructionName + " - " + Constants.APP_NAME;

                // The list page is created before the trees, so it exists when tree selections are
                // assigned below.
                switch (SelectDispMode)
                {
                    case Constants.PANEL_DISPLAY_MODE.four:
                    case Constants.PANEL_DISPLAY_MODE.large:
                    case Constants.PANEL_DISPLAY_MODE.middle:
                    case Constants.PANEL_DISPLAY_MODE.small:
                    case Constants.PANEL_DISPLAY_MODE.card:
                        // 子画像一覧作成
                        CreatePageInTabPhotoListPanel();
                        break;
                    case Constants.PANEL_DISPLAY_MODE.list:
                        // 写真一覧（グリッド）作成
                        CreatePageInTabPhotoListGrid();
                        break;
                    case Constants.PANEL_DISPLAY_MODE.file:
                        //リストビューモードの場合は、専用の表示を行う
                        CreatePageInTabPhotoListList();
                        break;
                }

                //表示後、リスト一覧のリフレッシュは階層ツリー操作をキャンセル

                // 階層ツリー作成
                DisplayTree();
                //ﾂﾘ-の階層構成(終)
                ReadNotFirst = true;

                //初期値表示(Treeが出来てから操作する)
                TabPhotoBoxHierarchy.SelectedIndex = Constants.TAB_HIERARCHY_NORMAL; //通常タブ
                // The normal tree's root is selected while ReadNotFirst is true. The other two
                // roots are selected after it is set back to false, then it is set true again.
                // Keep this order for anything that reads the flag.
                TreePhotoNormal.SelectedNode = TreePhotoNormal.Nodes[0];

                ReadNotFirst = false;
                // Nodes[0] requires each tree to have a root; an empty tree throws and is caught
                // below.
                TreePhotoRepresentative.SelectedNode = TreePhotoRepresentative.Nodes[0];
                TreePhotoLocation.SelectedNode = TreePhotoLocation.Nodes[0];

                //ステータスバー（全件）
                StatusBarLblTotal.Text = string.Format(Constants.STATUS_LBL_TOTAL_FORMAT, PhotoBoxH.HInfoData.total.ToString());

                //撮影箇所フィルタ更新
                CmbLocationFilter.DataSource = PhotoBoxH.ShootingLocationList;

                //活性化制御
                Enable_AfterRead(false);

                //ﾂﾘ-の階層構成
                ReadNotFirst = true;

                //レジストリ保存
                ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.PHOTO_XML_FILE_PATH, Path.GetDirectoryName(filenName));

                // A reload skips Check_Input and only refreshes the display.
                if (!reload)
                {
                    Check_Input(ConstructionName);
                }
            }
            catch (Exception e)
            {
                //初期化
                Init(false);
                //メッセージ表示
                Common.MessageBoxShow(e.Message, MessageBoxIcon.Error, MessageBoxButtons.OK);
                // Exceptions from any step end in a reset view and false.
                return false;
            }
            // Also reached when the index check failed, because that case only shows a message.
            return true;
        }

        /// <summary>
        /// 映像XML表示処理本体
        /// </summary>
        /// <param name="selectedPath"></param>
        /// <param name="reload"></param>
        /// <returns></returns>
        private bool OpenPhotoFolder(string selectedPath, bool reload = false)
        {
            // The path must exist: File.GetAttributes throws for a missing path, and that is
            // reported by the generic catch.
            try
            {
                //システムフォルダと隠しフォルダの選択を回避する
                FileAttributes attributes = File.GetAttributes(selectedPath);

                // Folders with the System attribute are refused before any state is reset.
                if ((attributes & FileAttributes.System) == FileAttributes.System)
                {
                    Common.MessageBoxShow("システムフォルダの選択はできません。", MessageBoxIcon.Error, MessageBoxButtons.OK);
                    return false;
                }

                // Hidden folders are refused the same way, leaving the current display intact.
                if ((attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                {
                    Common.MessageBoxShow("隠しフォルダの選択はできません。", MessageBoxIcon.Error, MessageBoxButtons.OK);
                    return false;
                }

                //ドライブの直指定を回避する
                string rootPath = Path.GetPathRoot(selectedPath);

                // A bare drive root such as "C:\" equals its own path root and is refused.
                if (selectedPath == rootPath)
                {
                    Common.MessageBoxShow("ドライブの直接選択はできません。", MessageBoxIcon.Error, MessageBoxButtons.OK);
                    return false;
                }
                
                //ツリーの階層構成(始)
                ReadNotFirst = false;

                //初期化--
                Init(reload);

                //親ﾌｫﾙﾀﾞ
                PicDir = selectedPath.Substring(0, selectedPath.LastIndexOf(Path.DirectorySeparatorChar) + 1);

                // PicDir above is the parent of the chosen folder. For "D:\data\Site" it is
                // "D:\data\"; with a trailing separator it is the selected path itself.
                DisplayModeEizen(true);

                //PHOTO---
                //FILEﾊﾟｽをｸﾞﾛｰﾊﾞﾙ保存
                FilePath = selectedPath;

                //EIZEN---
                EizenData = new EizenDataDao();

                //リスト要素番号
                int n = 0;

                //再帰処理
                ReadEizenDir(selectedPath, ref n);

                //ソートチェック
                ReadSortCSV(selectedPath);

                // n is passed by reference so that ReadEizenDir can advance the element number
                // while it reads the folder.
                switch (SelectDispMode)
                {
                    case Constants.PANEL_DISPLAY_MODE.four:
                    case Constants.PANEL_DISPLAY_MODE.large:
                    case Constants.PANEL_DISPLAY_MODE.middle:
                    case Constants.PANEL_DISPLAY_MODE.small:
                    case Constants.PANEL_DISPLAY_MODE.card:
                        // 子画像一覧作成
                        CreatePageInPnlMainTopRightPanelEizen();
                        break;
                    case Constants.PANEL_DISPLAY_MODE.list:
                        // Eizen data has no grid view, so list mode is switched to four. The
                        // change remains in SelectDispMode after the folder is opened.
                        SelectDispMode = Constants.PANEL_DISPLAY_MODE.four;
                        ChangeCheckDisplayMode(SelectDispMode);

                        // 子画像一覧作成
                        CreatePageInPnlMainTopRightPanelEizen();
                        break;
                    case Constants.PANEL_DISPLAY_MODE.file:
                        //リストビューモードの場合は、専用の表示を行う
                        CreatePhotoListInEizen_Mode_File();
                        break;
                }

                //中階層ツリー作成
                DisplayTreeEizen(selectedPath);

                //フォームのタイトルを変更
                this.Text = ConstructionName + " - " + Constants.APP_NAME;

                //表示物を読み込んだ後にツリーの位置を変更
                TreePhotoEizen.SelectedNode = TreePhotoEizen.Nodes[0];

                // DisplayTreeEizen already applied this expansion; it is applied again after the
                // root has been selected.
                if (TreeDeploymentType == Constants.OPTION_TREE_DEPLOYMENT_TYPE.ALL)
                {
                    TreePhotoEizen.ExpandAll();
                }
                else
                {
                    TreePhotoEizen.Nodes[0].Expand();
                }

                //処理終了の最後の処理
                //検索件数表示
                StatusBarLblTotal.Text = string.Format(Constants.STATUS_LBL_TOTAL_FORMAT, EizenPhotoBoxH.HInfoData.total.ToString());
                //活性化制御
                Enable_AfterRead(true);

                //ツリーの階層構成(終)
                ReadNotFirst = true;

                // Stores the selected folder itself, whereas OpenPhotoXml stores the directory of
                // the XML file.
                ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.EIZEN_FOLDER_PATH, selectedPath);

                // A reload skips Check_Input, as in OpenPhotoXml.
                if (reload == false)
                {
                    Check_Input(ConstructionName);
                }

                // Returning here is the only success path; both catches fall through to false.
                return true;
            }
            catch (System.IO.PathTooLongException e)
            {
                //初期化
                Init(false);
                //メッセージ表示
                Common.MessageBoxShow(e.Message, MessageBoxIcon.Error, MessageBoxButtons.OK);
            }
            catch (Exception e)
            {
                //初期化
                Init(false);
                //メッセージ表示
                Common.MessageBoxShow(e.Message, MessageBoxIcon.Error, MessageBoxButtons.OK);
            }

            // Reached only after one of the catches has reset the view and shown the message.
            return false;
        }
    }
}

/*
 * Main window of a construction photo viewer: it opens either a PHOTO.XML file or a folder of
 * building-repair (営繕) photos, builds hierarchy trees from the data, filters them by shooting
 * location and keyword, and shows thumbnails, lists or cards of the photos. OpenType decides which
 * of two data paths every operation takes: the file path uses Photodata_xml, PhotoBoxH and one
 * thumbnail panel per tab of TabPhotoList, while the folder path uses EizenData, EizenPhotoBoxH
 * and the single panel in PnlMainTopRight_Eizen. Loading restores window size, column widths and
 * toolbar state before the trees and options are set up, and closing saves size and widths only
 * after the browsing and comment confirmations both pass. Menu and toolbar toggles write their
 * check state to the registry as 1 or 0 and resize rows of TblPnl to match. Dialogs for photo
 * info, comparison, basic construction info and thumbnail items are modal, and comment labels are
 * refreshed after the photo info dialog closes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using PTViewer.Class;
using PTViewer.Custom;
using PTViewer.Data;
using PTViewer.Data.Eizen;
using PTViewer.Data.Index_c;
using PTViewer.Data.Photo;
using PTViewer.Data.Photo_JH;
using PTViewer.Util;

namespace PTViewer.Forms
{
	public partial class FormMain : Form
	{
        #region 変数定義
        //-------------------------------------------------------
        // ドキュメントデータ格納用
        //-------------------------------------------------------
        PhotodataDao Photodata_xml = null;            // xslelementファイル
        /// <summary>
        /// BasicInfo_Click passes Constdata_xml to the basic information dialog for every category
        /// except JH, and N_Constdata_xml when Category is JH.
        /// </summary>
        ConstdataDao Constdata_xml = null;            // CONSTDATA.XML
        Brabetec_ConstdataDao N_Constdata_xml = null;          // JH_Config.xml
        /// <summary>
        /// Passed to AnalysisHierarchyShootingLocation together with MediaFilter, and to
        /// FormPhotoInfo in file mode.
        /// </summary>
        string MediaNumber;            // 媒体番号
        /// <summary>
        /// Chooses the data path for search, release, info, comparison and comment refresh: FILE
        /// uses Photodata_xml, PhotoBoxH and the TabPhotoList tabs, and any other value uses
        /// EizenData, EizenPhotoBoxH and PnlMainTopRight_Eizen.
        /// </summary>
        Constants.OPEN_DATA_TYPE OpenType = Constants.OPEN_DATA_TYPE.FILE;
        // ダウンロード用
        string PicDir = "";
        /// <summary>
        /// PicDir and DraDir are handed to FormPhotoInfo only on the file path; the folder path
        /// takes its directory from the selected photo instead.
        /// </summary>
        string DraDir = "";
        // パス
        string FilePath = "";

        //-------------------------------------------------------
        // 絞込み検索用、階層ツリー表示用
        //-------------------------------------------------------
        // ｺﾝﾎﾞｺｰﾄﾞ
        string SearchLocation;
        // セレクトノードパス
        string[] SelectedNodePath;
        // 工事名
        string ConstructionName = Constants.DEFAULT_CONSTRUCTION_NAME;
        // タブインデックス
        int ClassSelectedIndex;
        // 通常ツリー表示濃淡表示
        private Constants.PANEL_DISPLAY_MODE SelectDispMode;
        //----------------------------------------------------------
        // Option 設定値用変数
        //----------------------------------------------------------
        // Option:階層ツリーに表示する項目
        Constants.OPTION_PHOTOBOX_CONFIGURATION PhotoBoxConfiguration;
        // Option:階層ツリー展開方法
        Constants.OPTION_TREE_DEPLOYMENT_TYPE TreeDeploymentType;
        // 0を非表示にする
        bool ZeroHide;
        // 作図基準表示
        bool ReferenceListVisible;
        // 品質基準カテゴリ標示
        bool PhotoClassConfiguration = false;
        // マルチメディア登録写真のみ表示
        bool MediaFilter = false;
        //-------------------------------------------------------
        // サムネイル
        //-------------------------------------------------------
        // 写真濃淡数表示部の色
        Color Pnl_Color = Color.FromArgb(255, 255, 128);

        //-------------------------------------------------------
        // キーワード検索
        //-------------------------------------------------------
        // 階層ツリーの表示情報
        Data.PhotoBoxHierarchy PhotoBoxH = new Data.PhotoBoxHierarchy();
        // キーワード検索に使用する文字情報
        string SearchString = string.Empty;
        // 階層ツリーの表示情報・営繕DB
        Data.EizenPhotoBoxHierarchy EizenPhotoBoxH = new EizenPhotoBoxHierarchy();

        // 分類
        private string[][] ArrayClass = Constants.lstKubun_KK;

        // 分類
        private Constants.APPLICABLE_CATEGORY Category = Constants.APPLICABLE_CATEGORY.None;

        // ﾗﾍﾞﾙ表記
        private Constants.TREE_NODE_FORMAT_MODE PhotoBoxLabelFormat = Constants.TREE_NODE_FORMAT_MODE.ALL;

        #region eizenDB
        /// <summary>
        /// Searched by EizenPhotoBoxH.SearchResultCount when OpenType is not FILE; location and tab
        /// do not narrow that search.
        /// </summary>
        EizenDataDao EizenData = new EizenDataDao();    // 写真情報
        #endregion

        // 列幅
        private bool ReadNotFirst;
        private string[] Grid_Width;
        private string[] List_Width;
        private bool ReadGridWidth;
        private bool ReadListWidth;

        private bool Sort_Eizen = true;
        private bool FilterDisplay = true;
        #endregion

        #region コントロール
        private IContainer components;
        private Panel PnlMainTop;
        private SplitContainer SplitContainerLeftRight;
        /// <summary>
        /// Its SelectedIndex chooses the scope of a file-mode keyword search: normal tab, location
        /// tab with the current SearchLocation, or representative photos only.
        /// </summary>
        private TabControl TabPhotoBoxHierarchy;
        private TabPage TabPageHierarchyNormal;
        private TabPage TabPageHierarchyLocation;
        private Panel PnlMainTopLeft;
        private Panel PnlMainTopRight;
        /// <summary>
        /// In file mode each tab holds a UC_ScrollFlowLayoutPanel as Controls[0], and the tab at
        /// ClassSelectedIndex is the one that comparison and comment refresh work on.
        /// </summary>
        private TabControl TabPhotoList;
        private MenuStrip MenuStrip;
        private ToolStripMenuItem MenuStripFile;
        private ToolStripMenuItem MenuFileOpen;
        private ToolStripSeparator MenuFileSeparator1;
        private ToolStripSeparator MenuFileSeparator2;
        private ToolStripMenuItem MenuFilePrint;
        private ToolStripMenuItem MenuFilePrintPreview;
        private ToolStripSeparator MenuFileSeparator3;
        private ToolStripMenuItem MenuFileAppEnd;
        private ToolStripMenuItem MenuStripDisplay;
        private ToolStripSeparator MenuDispSeparator1;
        private ToolStripSeparator MenuDispSeparator2;
        private ToolStripMenuItem MenuStripTool;
        private ToolStripMenuItem MenuStripHelp;
        private ToolStrip ToolStrip;
        private ToolStripButton TsBInfo;
        private ToolStripButton TsBUp;
        private ToolStripButton TsBDown;
        private ToolStripButton TsBPrint;
        private ToolStripSeparator TsSeparator2;
        private ToolStripButton TsBConfirm;
        private ToolStripButton TsBReferenceDiagram;
        private ToolStripButton TsBComparison;
        private ToolStripSeparator TsSeparator5;
        /// <summary>
        /// Enabled only after a search finds at least one photo, and disabled again by
        /// SearchRelease.
        /// </summary>
        private Button BtnRelease;
        private ToolStripComboBox TsCbTreeDispMode;
        private Panel PnlMain;
        /// <summary>
        /// Panel2 is the bottom photo view; it is collapsed at load and follows the
        /// MenuDispPhotoViewVisible check afterwards.
        /// </summary>
        private SplitContainer SplitContainerTopBottom;
        private ToolStripMenuItem MenuDispPhotoViewVisible;
        private Panel PnlMainBottom;
        private ToolStripMenuItem MenuDispPhotoBoxTreeViewVisible;
        private ToolStripMenuItem MenuDispToolBarVisible;
        private ToolStripMenuItem MenuDispStatusBarVisible;
        private ToolStripMenuItem MenuDispBigToolBarVisible;
        private ToolStripSeparator TsSeparator1;
        private ToolStripSeparator TsSeparator3;
        private ToolStripSeparator TsSeparator4;
        /// <summary>
        /// RowStyles[0] holds the toolbar height and RowStyles[2] the status bar height; setting a
        /// row to 0 hides its space as well as the control.
        /// </summary>
        private TableLayoutPanel TblPnl;
        private StatusStrip StatusStrip;
        private ToolStripStatusLabel StatusBarLblTotal;
        private ToolStripStatusLabel StatusBarLblMiddle;
        private ToolStripStatusLabel StatusBarLblSmall;
        private ToolStripDropDownButton TsDdbOpen;
        private ToolStripDropDownButton TsDdbDisplay;
        private ToolStripSeparator TsSeparator6;
        private ToolStripSeparator TsSeparator7;
        private ToolStripMenuItem MenuFileOutPicInfoCsv;
        private ToolStripMenuItem MenuFileOutCommentCsv;
        private ToolStripMenuItem MenuFileInCommentCsv;
        private ToolStripMenuItem MenuFileOutBrowsingStatusCsv;
        private ToolStripMenuItem MenuFileInBrowsingStatusCsv;
        private ToolStripMenuItem MenuFileResetBrowsingStatus;
        private ToolStripMenuItem MenuFileCopyPicture;
        private ToolStripMenuItem MenuFileItemOpenItemPhotoXml;
        private ToolStripMenuItem MenuFileItemOpenItemPhotoFolder;
        private ToolStripSeparator MenuDispSeparator3;
        private ToolStripMenuItem MenuDispMode;
        private ToolStripMenuItem MenuDispModeFour;
        private ToolStripMenuItem MenuDispModeLarge;
        private ToolStripMenuItem MenuDispModeMedium;
        private ToolStripMenuItem MenuDispModeSmall;
        private ToolStripMenuItem MenuDispModeList;
        private ToolStripMenuItem MenuDispModeCard;
        private ToolStripSeparator MenuDispModeSeparator1;
        private ToolStripMenuItem MenuDispModeFileList;
        private ToolStripMenuItem MenuDispMove;
        private ToolStripMenuItem MenuDispMovePageUp;
        private ToolStripMenuItem MenuDispMovePageDown;
        private ToolStripSeparator MenuDispSeparator4;
        private ToolStripMenuItem MenuDispPhotoInfo;
        private ToolStripMenuItem MenuDispReferenceDiagram;
        private ToolStripMenuItem MenuDispBaseConstructionInfo;
        private ToolStripSeparator MenuDispSeparator5;
        private ToolStripMenuItem MenuDispComparison;
        private ToolStripSeparator MenuDispSeparator6;
        private ToolStripMenuItem MenuDispSlideshow;
        private ToolStripSeparator MenuDispSeparator7;
        private ToolStripMenuItem MenuDispThumbnailitemChange;
        private ToolStripMenuItem MenuDispListitemChange;
        private ToolStripMenuItem MenuDispCarditemChange;
        private ToolStripMenuItem MenuToolCheckAuthenticity;
        private ToolStripMenuItem MenuHelpPdfManual;
        private ToolStripMenuItem MenuHelpVersion;
        private ToolStripMenuItem ToolOpenItemPhotoXml;
        private ToolStripMenuItem ToolOpenItemPhotoFolder;
        private ToolStripMenuItem ToolDispFour;
        private ToolStripMenuItem ToolDispLarge;
        private ToolStripMenuItem ToolDispMedium;
        private ToolStripMenuItem ToolDispSmall;
        private ToolStripMenuItem ToolDispList;
        private ToolStripMenuItem ToolDispCard;
        private ToolStripMenuItem ToolDispFileList;
        private ToolStripSeparator ToolDispSeparator1;
        /// <summary>
        /// Enabled only while CmbSearch has non-empty text, including text of spaces only.
        /// </summary>
        private Button BtnSearch;
        private ComboBox CmbSearch;
        private ToolStripSeparator MenuDispSeparator8;
        private ToolStripMenuItem MenuDispOption;
        private TreeView TreePhotoNormal;
        private TabPage TabPageHierarchyRepresentative;
        private ComboBox CmbLocationFilter;
        private TreeView TreePhotoRepresentative;
        private TreeView TreePhotoLocation;
        private TreeView TreePhotoEizen;
        private UC_PhotoInfoPanel UC_PIP_View;
        /// <summary>
        /// Controls[0] is the thumbnail panel used when OpenType is not FILE; the file path uses
        /// the TabPhotoList tabs instead.
        /// </summary>
        private Panel PnlMainTopRight_Eizen;
        private ContextMenuStrip ContextMenuStrip;
        private ToolStripMenuItem CMenuPhotoInfo;
        private ToolStripMenuItem CMenuReferenceDiagram;
        private ToolStripSeparator CMenuSeparator1;
        private ToolStripMenuItem CMenuComparison;
        private ToolStripSeparator CMenuSeparator2;
        private ToolStripMenuItem CMenuRightRotation;
        private ToolStripMenuItem CMenuLeftRotation;
        private ToolStripMenuItem CMenuInversion;
        private ToolStripSeparator CMenuSeparator3;
        private ToolStripMenuItem CMenuCopyPicture;
        private ToolStripMenuItem CMenuJump;
        private ToolStripSeparator CMenuSeparator4;
        private ToolStripMenuItem CMenuThumbnailitemChange;
        private ToolStripSeparator CMenuSeparator5;
        private ToolStripMenuItem CMenuProperty;
        private ToolStripSeparator CMenuSeparator6;
        private ToolStripMenuItem CMenuCheckAuthenticity;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Only builds the controls; settings, trees and data loading all happen in FormMain_Load.
        /// </summary>
        public FormMain()
        {
            this.InitializeComponent();
        }
        #endregion

        #region 事前処理関数

        #region フォームロード(起動処理)
        /// <summary>
        /// フォーム起動処理
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            this.Abolished();



            // 画面サイズ
            this.Read_FormSize();

            // Column widths and toolbar check states are restored before the layout changes and
            // tree setup that follow.
            this.Read_Col_Width();

            this.Read_Toolbar_Check();

            // 下部のパネル非表示
            this.SplitContainerTopBottom.Panel2Collapsed = true;

            // Applies the current SelectDispMode to the display-mode menu checks before any tree
            // is built.
            ChangeCheckDisplayMode(SelectDispMode);

            // 再表示時にツリー展開方法を覚えておく
            Init(false);

            ReadOption();

            // Runs last, once window layout, trees and option values are in place.
            SearchConstructionData();
        }
        #endregion
        #endregion

        #region フォーム操作処理

        #region 終了処理
        /// <summary>
        /// アプリケーション終了
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If either confirmation returns false the close is cancelled and nothing is saved, so
            // the form stays open with its data unchanged.
            if (!ConfirmBrowsingData())
            {
                e.Cancel = true;
                return;
            }
            if (!ConfirmCommentData())
            {
                e.Cancel = true;
                return;
            }

            // Window size and column widths are written only when both confirmations passed.
            Save_FormSize();
            Save_Col_Width();
        }
        #endregion

        #region 選択項目によりツリーを絞り込む
        /// <summary>
        /// 選択項目によりツリーを絞り込む
        /// コンボコードを指定し階層ツリー情報を取得する
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void CmbLocationFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With no PHOTO.XML loaded there is nothing to analyse, so a change of selection
                // returns before the location tree is cleared.
                if (Photodata_xml == null)
                {
                    return;
                }
                // 撮影ツリービューをクリア
                TreePhotoLocation.Nodes.Clear();
                // コンボコードのクリア
                SearchLocation = null;
                // コンボボックスに未選択でなければ、コンボボックスの値をコンボコードとする
                if (CmbLocationFilter.SelectedValue != null && CmbLocationFilter.SelectedValue.ToString() != Constants.CMB_LOCATION_ALL)
                {
                    // SearchLocation stays null for the all-locations entry or when nothing is
                    // selected, so AnalysisHierarchyShootingLocation gets no location restriction;
                    // any other value is passed through as the combo code.
                    SearchLocation = CmbLocationFilter.SelectedValue.ToString();
                }

                // 選択された条件により、撮影場所フィルタ・写真表示フィルタを変更する

                TreeUtil.CreateTree(PhotoBoxH.AnalysisHierarchyShootingLocation(ConstructionName, Photodata_xml, MediaFilter, MediaNumber, ArrayClass[0][ClassSelectedIndex], SearchLocation, SearchString, ArrayClass), this.TreePhotoLocation, Constants.TREE_MODE.NORMAL, PhotoBoxLabelFormat, ZeroHide);
                // Selecting Nodes[0] needs CreateTree to have made at least one root node; with
                // none the index throws and the catch below shows the error dialog.
                TreePhotoLocation.SelectedNode = TreePhotoLocation.Nodes[0];
                // ツリー展開方法が全て展開の場合
                if (this.TreeDeploymentType == Constants.OPTION_TREE_DEPLOYMENT_TYPE.ALL)
                {
                    // Expands every level when the option says so; otherwise only the first root
                    // node is opened, one level deep.
                    TreePhotoLocation.ExpandAll();
                }
                else
                {
                    // 第1階層を展開する
                    this.TreePhotoLocation.Nodes[0].Expand();
                }

                this.AlreadyRead();
            }
            catch (Exception f)
            {
                #region エラー発生時の処理
                // The message shows the stack trace rather than the exception message, and the
                // location tree stays cleared.
                Common.MessageBoxShow("エラーが発生しました。階層ツリー表示に失敗しました。" + "\n\n" + f.StackTrace, MessageBoxIcon.Hand, MessageBoxButtons.OK);
                #endregion
            }
        }
        #endregion
        #endregion

        #region イベント処理

        #region キーワード検索
        /// <summary>
        /// 搜索ボタンのイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // キーワード出搜索
            Search();
        }
        #endregion

        #region キーワード検索コンボのキー押下イベント
        /// <summary>
        /// Enter arrives as '\r' in KeyChar, so pressing Enter in the combo runs the same search as
        /// the button.
        /// </summary>
        private void CmbSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // キーワード出搜索
                this.Search();
            }
        }
        #endregion

        #region キーワード検索
        /// <summary>
        /// キーワード出搜索
        /// </summary>
        private void Search()
        {
            // キーワードの取得（検索しない時は、ツリーを作ったキーワードのまま）
            string searchStringInForce = this.SearchString;
            // The previous keyword is kept in searchStringInForce so it can be put back when the
            // new text is empty or finds nothing; SearchString then still matches the tree on
            // screen.
            this.SearchString = this.CmbSearch.Text;

            // キーワードがなければ搜索しない
            if (SearchString.Length == 0) { this.SearchString = searchStringInForce; return; }

            // キーワードを搜索ｺﾝﾎﾞの変数に格納
            if (this.CmbSearch.Items.IndexOf(SearchString) < 0)
            {
                // The new keyword goes to the top of the combo history; an equal string already in
                // the list is not added again.
                this.CmbSearch.Items.Insert(0, SearchString);
            }
            if (OpenType == Constants.OPEN_DATA_TYPE.FILE)
            {
                // The hierarchy tab picks the scope: the normal tab passes no location and
                // IsRepresentative false, the location tab passes the current SearchLocation, and
                // the representative tab sets IsRepresentative; any other index keeps both
                // defaults.
                int nowtab = this.TabPhotoBoxHierarchy.SelectedIndex;
                string Location = null;
                bool IsRepresentative = false;

                switch (nowtab)
                {
                    case Constants.TAB_HIERARCHY_NORMAL:
                        break;
                    case Constants.TAB_HIERARCHY_LOCATION:
                        Location = SearchLocation;
                        break;
                    case Constants.TAB_HIERARCHY_REP:
                        IsRepresentative = true;
                        break;

                }
                // 検索結果数がゼロ以上であれば表示する
                if (this.PhotoBoxH.SearchResultCount(Photodata_xml, SearchString, Location, IsRepresentative) > 0)
                {
                    // The tree is rebuilt only for a count above zero; SearchString already holds
                    // the new keyword at this point.
                    this.DisplayTree();
                    BtnRelease.Enabled = true;
                }
                else
                {
                    // 検索結果数がゼロであれば、メッセージを表示する
                    this.SearchString = searchStringInForce;
                    // On zero hits the old keyword is restored, so the tree is not rebuilt, but
                    // the new text stays in the combo box and its history.
                    Common.MessageBoxShow("キーワードを含む写真がありません。", MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                }
            }
            else
            {
                // 検索結果数がゼロ以上であれば表示する
                if (this.EizenPhotoBoxH.SearchResultCount(EizenData, SearchString) > 0)
                {
                    this.DisplayTreeEizen();
                    BtnRelease.Enabled = true;
                }
                else
                {
                    // 検索結果数がゼロであれば、メッセージを表示する
                    this.SearchString = searchStringInForce;
                    Common.MessageBoxShow("キーワードを含む写真がありません。", MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                }
            }
        }
        #endregion

        #region 再選択
        /// <summary>
        /// 再選択
        /// </summary>
        /// <param name="path">写真名</param>
        private bool ReSelect_TreeNode(TreeView tv, string[] path)
        {
            // Returns true when the selection moved and false when the target node was already
            // selected. If the path is not found the first root node becomes the target, for
            // example a missing path while Nodes[0] is selected returns false and changes nothing.
            // The tree must have at least one root node.
            bool retFlag = true;
            TreeNode selectItem;
            if (!TreeUtil.SearchTreeNode(out selectItem, tv, path))
            {
                selectItem = tv.Nodes[0];
            }
            if (tv.SelectedNode == selectItem)
            {
                retFlag = false;
            }
            else
            {
                tv.SelectedNode = selectItem;
            }

            return retFlag;
        }
        #endregion

        #region  検索解除処理
        /// <summary>
        /// Button(解除)クリック時の処理
        /// </summary>
        private void BtnRelease_Click(object sender, EventArgs e)
        {
            this.SearchRelease();
        }

        /// <summary>
        /// 検索解除
        /// </summary>
        private void SearchRelease()
        {
            // ｺﾝﾎﾞの値を全てｸﾘｱ
            this.CmbSearch.Text = "";
            // キーワードをクリア
            this.SearchString = "";

            // Clearing Text fires TextChanged only when the text actually changes, so BtnSearch is
            // also disabled here directly in case the box was already empty.
            this.BtnSearch.Enabled = false;
            this.BtnRelease.Enabled = false;

            // The tree is rebuilt with the empty keyword on the path that matches OpenType, so
            // every photo shows again.
            if (this.OpenType == Constants.OPEN_DATA_TYPE.FILE)
            {
                this.DisplayTree();
            }
            else
            {
                this.DisplayTreeEizen();
            }

        }
        #endregion

        #region 搜索欄編集チェン時
        /// <summary>
        /// 搜索ボタン
        /// </summary>
        private void CmbSearch_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty text enables the button, and Search treats text of spaces only as a
            // keyword because it checks only Length.
            if (CmbSearch.Text == "")
            {
                this.BtnSearch.Enabled = false;
            }
            else
            {
                this.BtnSearch.Enabled = true;
            }
        }
        #endregion

        #region 表示メニューの処理

        #region 表示メニュー：写真表示の表示/ 非表示
        /// <summary>
        /// 写真表示パネルの表示/非表示
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void MenuDispPicViewVisible_CheckStateChanged(object sender, EventArgs e)
        {
            // Runs on both check and uncheck. When four-panel mode is available and active, the
            // view switches to middle through ChangeDisplayMode. When four-panel mode is disabled,
            // SelectDispMode is forced to middle and only the menu checks are updated, without
            // ChangeDisplayMode.
            if (this.MenuDispModeFour.Enabled)
            {
                if (this.SelectDispMode == Constants.PANEL_DISPLAY_MODE.four)
                {
                    this.ChangeDisplayMode(Constants.PANEL_DISPLAY_MODE.middle);
                }
            }
            else
            {
                this.SelectDispMode = Constants.PANEL_DISPLAY_MODE.middle;
                this.ChangeCheckDisplayMode(SelectDispMode);
            }


            // The bottom panel's collapsed state follows the menu check, with no registry write.
            if (this.MenuDispPhotoViewVisible.Checked)
            {
                this.SplitContainerTopBottom.Panel2Collapsed = false;
            }
            else
            {
                this.SplitContainerTopBottom.Panel2Collapsed = true;
            }
        }
        #endregion

        #region 表示メニュー：工事名・階層ツリー表示
        /// <summary>
        /// 工事名・階層ツリー表示/非表示
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void MenuDispPicBoxTreeViewVisible_CheckStateChanged(object sender, EventArgs e)
        {
            // Hides or shows the left pane with the construction name and hierarchy trees, with no
            // registry write.
            if (this.MenuDispPhotoBoxTreeViewVisible.Checked)
            {
                this.SplitContainerLeftRight.Panel1Collapsed = false;
            }
            else
            {
                this.SplitContainerLeftRight.Panel1Collapsed = true;
            }
        }
        #endregion

        #region 表示メニュー：ツールバー
        /// <summary>
        /// ツールバー表示/非表示
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void MenuDispToolBarVisible_CheckStateChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 stores the check as 1 or 0 under REG_OPT; the toolbar is then laid
            // out again because its size also depends on the big-toolbar check.
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.TOOL_BAR_VISIBLE, Convert.ToInt32(this.MenuDispToolBarVisible.Checked));
            Disp_MenuDispBigToolBarVisible();
        }
        #endregion 

        #region 表示メニュー：ステータスバー
        /// <summary>
        ///ステータスバー表示/非表示
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void MenuDispStatusBarVisible_CheckStateChanged(object sender, EventArgs e)
        {
            // Stored as 1 or 0 like the toolbar setting; row 2 of TblPnl holds the status strip
            // and is given 20 when visible and 0 when hidden.
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.STATUS_BAR_VISIBLE, Convert.ToInt32(this.MenuDispStatusBarVisible.Checked));
            if (this.MenuDispStatusBarVisible.Checked)
            {
                this.StatusStrip.Visible = true;
                this.TblPnl.RowStyles[2].Height = 20;
            }
            else
            {
                this.StatusStrip.Visible = false;
                this.TblPnl.RowStyles[2].Height = 0;
            }
        }
        #endregion

        #region 表示メニュー：大ツールバーの表示
        /// <summary>
        ///大ツールバー表示/非表示
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void MenuDispBigToolBarVisible_CheckStateChanged(object sender, EventArgs e)
        {
            // Saved as 1 or 0, then the combined toolbar layout is applied again.
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.BIG_TOOL_BAR, Convert.ToInt32(this.MenuDispBigToolBarVisible.Checked));
            Disp_MenuDispBigToolBarVisible();
        }

        /// <summary>
        /// Combines both toolbar checks: a hidden toolbar wins whatever the big check says and
        /// shrinks row 0 to 0; visible and big gives image with text at the big heights; visible
        /// only gives image only at the normal heights.
        /// </summary>
        private void Disp_MenuDispBigToolBarVisible()
        {
            if (this.MenuDispToolBarVisible.Checked)
            {
                this.ToolStrip.Visible = true;
                if (this.MenuDispBigToolBarVisible.Checked)
                {
                    // Every item on the strip, separators included, gets the same display style
                    // and height.
                    foreach (ToolStripItem item in ToolStrip.Items)
                    {
                        item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                        item.Height = Constants.TOOL_BAR_ITEM_HEIGHT_BIG;
                    }
                    this.TblPnl.RowStyles[0].Height = Constants.TOOL_BAR_HEIGHT_BIG;
                }
                else
                {
                    foreach (ToolStripItem item in ToolStrip.Items)
                    {
                        item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                        item.Height = Constants.TOOL_BAR_ITEM_HEIGHT;
                    }
                    this.TblPnl.RowStyles[0].Height = Constants.TOOL_BAR_HEIGHT;
                }
            }
            else
            {
                this.ToolStrip.Visible = false;
                this.TblPnl.RowStyles[0].Height = 0;
            }
        }
        #endregion


        #endregion

        #region ファイル ： PHOTO.XMLを開く

        /**
         * PHOTO.XMLやそれに付随するファイルが置かれたフォルダを開く
         * 
         * @param    なし
         * @return    なし
         */
        private void OpenPhotoXml_Click(object sender, EventArgs e)
        {
            // Both confirmations must pass before the file dialog opens; cancelling either keeps
            // the current data open.
            if (!this.ConfirmBrowsingData())
            {
                return;
            }
            if (!this.ConfirmCommentData())
            {
                return;
            }
            // The dialog starts in the directory returned for PHOTO_XML_FILE and its filter
            // accepts the name in either case form.
            string initialDirectory = this.GetInitialDirectory(Constants.PATH_TYPE.PHOTO_XML_FILE);
            string xmlFilePath = Common.OpenFileDialogShow("PHOTO.XML", "PHOTO.xml|PHOTO.xml;PHOTO.XML", initialDirectory);
            // An empty or null result, as from a cancelled dialog, leaves the current data
            // unchanged.
            if (!string.IsNullOrEmpty(xmlFilePath))
            {
                this.OpenPhotoXml(xmlFilePath, false);
            }
        }

        #endregion

        #region ファイル ： 営繕DBフォルダを開く

        /**
         * 営繕工事の写真が置かれたフォルダを開く
         * 
         * @param    なし
         * @return    なし
         */
        private void OpenPhotoFolder_Click(object sender, EventArgs e)
        {
            if (!this.ConfirmBrowsingData())
            {
                return;
            }
            if (!this.ConfirmCommentData())
            {
                return;
            }

            // The folder dialog starts in the directory returned for EIZEN_FOLDER; the same
            // confirmations as the file menu run first.
            string initialDirectory = this.GetInitialDirectory(Constants.PATH_TYPE.EIZEN_FOLDER);
            string folderpath = Common.OpenFolderDialogShow("営繕工事のフォルダを選択する", initialDirectory);
            if (!string.IsNullOrEmpty(folderpath))
            {
                this.OpenPhotoFolder(folderpath, false);
            }
        }

        #endregion

        #region ヘルプ ： PDFマニュアルを開く
        /// <summary>
        /// NEW ver PDF MANUALを開く
        /// </summary>
        private void MenuHelpPdfManual_Click(object sender, EventArgs e)
        {
            try
            {
                // PDFマニュアルのファイルパス
                string pdfPath = AppDomain.CurrentDomain.BaseDirectory + Constants.PTVIEWER_MANUAL;
                // ファイル存在チェック
                if (File.Exists(pdfPath))
                {
                    // Process.Start with a file path opens the PDF in the application associated
                    // with it.
                    Process.Start(pdfPath);
                }
                else
                {
                    // Only a missing file reaches this message; an error starting the viewer is
                    // caught below instead.
                    Common.MessageBoxShow("指定されたファイルが見つかりませんでした。", MessageBoxIcon.Asterisk, MessageBoxButtons.OK);
                }
            }
            catch (Exception exp)
            {
                Common.MessageBoxShow("エラーが発生しました。" + "\n\n" + exp.StackTrace, MessageBoxIcon.Hand, MessageBoxButtons.OK);
            }
        }

        #endregion

        #region バージョン情報の表示
        /// <summary>
        /// ヘルプ - バージョン情報表示
        /// </summary>
        private void MenuHelpVersion_Click(object sender, EventArgs e)
        {
            FormVersionInfo fv = new FormVersionInfo();
            fv.ShowDialog();
        }
        #endregion

        #region 写真情報詳細メニュー
        /// <summary>
        /// 写真情報の表示 ショートカットメニュー 写真情報
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void MenuDispPicInfo_Click(object sender, EventArgs e)
        {
            // Tab 0 is the first tab of the info dialog; the context menu and the double-click
            // handler open on the same tab.
            this.ShowPictureInfo_From_SelectData(0);
        }

        /// <summary>
        /// 写真情報の表示 イベント MouseDoubleClick 写真情報
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void MenuDispPicInfo_DoubleClick(object sender, EventArgs e)
        {
            this.ShowPictureInfo_From_SelectData(0);
        }

        private void ListView_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only a left double-click opens the info dialog; other buttons are ignored.
                this.ShowPictureInfo_From_SelectData();
            }
        }
        #endregion
        /// <summary>
        /// 基準配置図各ページのタブだったら
        /// 基準配置図
        ///   直下基準は常にTAB0になるように実装
        /// </summary>
        /// <param name="selectTabIndex"></param>
        private void ShowPictureInfo_From_SelectData(int selectTabIndex = 0)
        {
            // The file path passes the directories, the selected photo data, the media number and
            // Category; the folder path passes only the selected photo and its own directory. In
            // both, comment labels are refreshed with a null serial number once the modal dialog
            // closes.
            if (this.OpenType == Constants.OPEN_DATA_TYPE.FILE)
            {
                FormPhotoInfo f = new FormPhotoInfo(PicDir, DraDir, this.SelectPictureInfoData(), this.MediaNumber, selectTabIndex, Category);
                f.Owner = this;

                f.ShowDialog();
                UpdatePhotoScrollComment();

                // Forms shown with ShowDialog are not disposed when closed, so each one is
                // disposed here after use.
                f.Dispose();
            }
            else
            {
                // The photo directory comes from the selected item's DirPath rather than from
                // PicDir.
                EizenPhotoInfomationDao eizenPho = this.SelectEizenPhotoInfomation();
                FormPhotoInfo f = new FormPhotoInfo(eizenPho.DirPath, eizenPho, selectTabIndex);
                f.Owner = this;

                f.ShowDialog();
                UpdatePhotoScrollComment();

                f.Dispose();
            }
        }

        #region 写真情報確認メニュー

        #region 工事の基本情報

        /// <summary>
        /// 工事情報表示
        /// </summary>
        private void BasicInfo_Click(object sender, EventArgs e)
        {
            // Photodata_xml must be loaded, because BasicInformation is read from it in both
            // branches; JH data uses the other constant data and the overload without a category.
            if (Category != Constants.APPLICABLE_CATEGORY.JH)
            {
                FormBasicConstructionInformation f = new FormBasicConstructionInformation(Photodata_xml.BasicInformation, Constdata_xml, Category);
                f.ShowDialog();
            }
            else
            {
                FormBasicConstructionInformation f = new FormBasicConstructionInformation(Photodata_xml.BasicInformation, N_Constdata_xml);
                f.ShowDialog();
            }
        }
        #endregion

        #region 写真対比

        /// <summary>
        /// 写真対比
        /// </summary>
        private void Comparison_Click(object sender, EventArgs e)
        {
            if (this.OpenType == Constants.OPEN_DATA_TYPE.FILE)
            {
                // The first and last entries of SelectPic are indexes into StrPics, so two
                // selected photos at 3 and 7 compare 3 with 7, and a single selection compares a
                // photo with itself. First throws when nothing is selected.
                UC_ScrollFlowLayoutPanel items = (UC_ScrollFlowLayoutPanel)this.TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];

                FormComparison f = new FormComparison(this.ConstructionName, items.PicDir, (PictureInfomationDao)items.StrPics[(items.SelectPic.First<int>())], (PictureInfomationDao)items.StrPics[(items.SelectPic.Last<int>())]);
                f.ShowDialog();
            }
            else
            {
                // The folder path takes its panel from PnlMainTopRight_Eizen and its base
                // directory from EizenPhotoBoxH instead of the current tab.
                UC_ScrollFlowLayoutPanel items = (UC_ScrollFlowLayoutPanel)this.PnlMainTopRight_Eizen.Controls[0];
                EizenPhotoInfomationDao inf = (EizenPhotoInfomationDao)items.StrPics[(items.SelectPic.First<int>())];


                FormComparison f = new FormComparison(this.EizenPhotoBoxH.BaseDir, inf,
                                (EizenPhotoInfomationDao)items.StrPics[(items.SelectPic.Last<int>())]);
                f.ShowDialog();
            }
        }
        #endregion

        #region 基準配置図
        /// <summary>
        /// 基準配置図の表示
        /// </summary>
        private void SelectReferenceDiagrams_Click(object sender, EventArgs e)
        {
            // Opens the same info dialog as the photo info menu, but starting on tab index 2
            // instead of 0.
            this.ShowPictureInfo_From_SelectData(2);
        }
        #endregion

        #endregion

        #region オプションメニュー：サムネイル表示項目の設定
        /// <summary>
        /// ショートカットメニュー： サムネイル表示項目の設定押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectThumbnailDisplayItems_Click(object sender, EventArgs e)
        {
            // Only an OK result changes anything, and only thumbnail modes are updated; list and
            // card views are left as they are.
            FormSelectThumbnailDisplayItem fs = new FormSelectThumbnailDisplayItem(this.OpenType);

            if (fs.ShowDialog() == DialogResult.OK)
            {
                switch (this.SelectDispMode)
                {
                    case Constants.PANEL_DISPLAY_MODE.four:
                    case Constants.PANEL_DISPLAY_MODE.large:
                    case Constants.PANEL_DISPLAY_MODE.middle:
                    case Constants.PANEL_DISPLAY_MODE.small:
                        #region サムネイル表示の時の選択設定
                        if (!string.IsNullOrEmpty(this.FilePath))
                        {
                            if (this.OpenType == Constants.OPEN_DATA_TYPE.FILE)
                            {
                                // The stored item number indexes the PropertyName row of
                                // DISP_ITEM_PROP, with DISP_ITEM_PROP_DEFAULT used when the
                                // registry gives no value.
                                int setDisp = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_DISP_THUMB, Constants.DISP_ITEM_PROP_DEFAULT, true);

                                string path = Constants.DISP_ITEM_PROP[(int)Constants.DISP_ITEM_Prop.PropertyName][setDisp];
                                // Every class tab receives the new property path, but
                                // UpdateDispLabel is called only for the tab at
                                // ClassSelectedIndex.
                                foreach (TabPage tab in TabPhotoList.TabPages)
                                {
                                    UC_ScrollFlowLayoutPanel Option_photopanel = ((UC_ScrollFlowLayoutPanel)tab.Controls[0]);
                                    Option_photopanel.DispItemPropPath = (path);
                                }

                                UC_ScrollFlowLayoutPanel PhotoPanel = ((UC_ScrollFlowLayoutPanel)this.TabPhotoList.TabPages[ClassSelectedIndex].Controls[0]);
                                PhotoPanel.UpdateDispLabel();
                            }
                            else
                            {
                                // The folder path reads its own registry value and table, and
                                // updates and refreshes its single panel at once.
                                int setDisp = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_DISP_THUMB_EIZEN, Constants.DISP_ITEM_PROP_EIZEN_DEFAULT, true);

                                string path = Constants.DISP_ITEM_PROP_EIZEN[(int)Constants.DISP_ITEM_Prop.PropertyName][setDisp];

                                UC_ScrollFlowLayoutPanel Option_photopanel = ((UC_ScrollFlowLayoutPanel)this.PnlMainTopRight_Eizen.Controls[0]);
                                Option_photopanel.DispItemPropPath = (path);
                                Option_photopanel.UpdateDispLabel();
                            }
                        }
                        #endregion
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #endregion
        /// <summary>
        /// 写真コメントの更新
        /// </summary>
        public void UpdatePhotoScrollComment(string serialNum = null)
        {
            // Sends the refresh to the view type now shown; file list mode and any other value do
            // nothing. A null serialNum is passed on unchanged.
            switch (this.SelectDispMode)
            {
                case Constants.PANEL_DISPLAY_MODE.four:
                case Constants.PANEL_DISPLAY_MODE.large:
                case Constants.PANEL_DISPLAY_MODE.middle:
                case Constants.PANEL_DISPLAY_MODE.small:
                    this.UpdateThumbnailPanelComment(serialNum);
                    break;
                case Constants.PANEL_DISPLAY_MODE.card:
                    this.UpdateThumbnailPanel_Comment_Card(serialNum);
                    break;
                case Constants.PANEL_DISPLAY_MODE.list:
                    this.UpdateListItem_Comment(serialNum);
                    break;
                case Constants.PANEL_DISPLAY_MODE.file:
                default:
                    break;
            }
        }

        #region サムネイル表示
        /// <summary>
        /// サムネイル表示のコメント表示を更新する
        /// </summary>
        private void UpdateThumbnailPanelComment(string serialNum)
        {
            // Nothing is refreshed until FilePath is set.
            if (!string.IsNullOrEmpty(this.FilePath))
            {
                if (this.OpenType == Constants.OPEN_DATA_TYPE.FILE)
                {
                    // 「サムネイル表示の時の選択設定」が17以外
                    if (ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_DISP_THUMB, Constants.DISP_ITEM_PROP_DEFAULT, true) != Constants.DISP_ITEM_PROP_COMMENT) return;
                    // Reached only when the thumbnail item stored in the registry is the comment
                    // item; otherwise the labels show something else and are left as they are.
                    UC_ScrollFlowLayoutPanel PhotoPanel = ((UC_ScrollFlowLayoutPanel)this.TabPhotoList.TabPages[ClassSelectedIndex].Controls[0]);
                    PhotoPanel.UpdateDispLabel(serialNum);
                }
                else
                {
                    // The folder path refreshes its panel without checking the registry item.
                    UC_ScrollFlowLayoutPanel PhotoPanel = ((UC_ScrollFlowLayoutPanel)this.PnlMainTopRight_Eizen.Controls[0]);
                    PhotoPanel.UpdateDispLabel(serialNum);
                }
            }
        }
        #endregion

        #region カード表示
        /// <summary>
        /// サムネイル表示のコメント表示を更新する
        /// </summary>
        private void UpdateThumbnailPanel_Comment_Card(string serialNum)
        {
            if (!string.IsNullOrEmpty(this.FilePath))
            {
                if (this.OpenType == Constants.OPEN_DATA_TYPE.FILE)
                {
                    // With no stored card setting the refresh goes ahead; with a stored list, the
                    // comment item number must appear in it as a string, or the method returns.
                    string[] str = (string[])ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.REG_OPT_DISP_CARD);
                    if (str != null)
                    {
                        if (Array.IndexOf(str, Constants.DISP_ITEM_PROP_COMMENT.ToString()) < 0) return;
                    }

                    UC_ScrollFlowLayoutPanel PhotoPanel = ((UC_ScrollFlowLayoutPanel)this.TabPhotoList.TabPages[ClassSelectedIndex].Controls[0]);
                    // Card view uses UpdateDispPhotoInfo instead of UpdateDispLabel; the folder
                    // path has no card refresh here.
                    PhotoPanel.UpdateDispPhotoInfo(serialNum);
                }
            }
        }
        #endregion
    }
}

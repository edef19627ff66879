/*
 * Shows the details of one photo at a time in a dialog owned by FormMain: an information tab, a
 * large image tab and, only when the photo carries reference-diagram data, a reference-diagram
 * tab. It works in one of four modes chosen by the constructor: normal or Eizen photo data, each
 * as a single photo whose neighbours are fetched through the owner, or as an array walked by
 * ArrayIndex. Every move (button, key, OK) first calls RegistComment to write the comment box back
 * to the photo being left, then Reload calls Form_Load. Form_Load marks the photo read, updates
 * the navigator and then calls Display or DisplayEizen. Window and splitter sizes go to the
 * registry on close and are read back while the form is built.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using PTViewer.Class;
using static PTViewer.Class.Constants;
using PTViewer.Data.Photo;
using PTViewer.Data.Eizen;
using System.Text;
using System.ComponentModel;
using System.Linq;

namespace PTViewer.Forms
{
    public partial class FormPhotoInfo : Form
    {
        /// <summary>
        /// Photo shown in normal single mode; Form_Load also overwrites it in array mode with the
        /// current element, so Display can read it in both modes.
        /// </summary>
        private PictureInfomationDao PicInfo = null;
        /// <summary>
        /// Eizen counterpart of PicInfo, filled the same way; the other of the pair stays null for
        /// the whole life of the form.
        /// </summary>
        private EizenPhotoInfomationDao PicInfoEizen = null;
        /// <summary>
        /// Set only by the array constructors; in array mode RegistComment writes comments straight
        /// into these elements, not into PicInfo.
        /// </summary>
        private PictureInfomationDao[] ArrayPicInfo = null;
        private EizenPhotoInfomationDao[] ArrayPicInfoEizen = null;
        /// <summary>
        /// Position in whichever array is in use. Moves only through the array-mode handlers, which
        /// rely on NavigatePhotoEnable_ArrayMode disabling the buttons at either end.
        /// </summary>
        private int ArrayIndex = 0;
        /// <summary>
        /// Chooses whether navigation is delegated to FormMain.MoveNavigatePhoto (false) or done
        /// locally on the arrays (true).
        /// </summary>
        private bool ArrayMode = false;
        /// <summary>
        /// Insert position of the reference tab, so it must stay after the information and image
        /// tabs in TabC_Main.
        /// </summary>
        private const int Idx_RefDgmTab = 2;            // タブインデックス(参考図タブ)

        /// <summary>
        /// Prepended directly to photo file names in Display, with no separator added.
        /// </summary>
        private string PicDir = "";
        private string DraDir = "";
        private string MediaNumber = "";
        /// <summary>
        /// Tab to restore after each reload; Reload copies the current tab into it before loading
        /// the next photo.
        /// </summary>
        private int SelectTabIndex = 0;                 // 選択しているタブのインデックス
        private bool Normal = true;                     // false：映絵
        /// <summary>
        /// JH changes which rows AnalysisDispRefDgmInfo puts in the grid; the Eizen constructors
        /// always set None.
        /// </summary>
        private APPLICABLE_CATEGORY Category = APPLICABLE_CATEGORY.None;

        /// <summary>
        /// Normal single-photo mode; MediaNumber decides in Form_Load whether viewing marks the
        /// photo as read.
        /// </summary>
        public FormPhotoInfo(string picDir, string draDir, PictureInfomationDao info, string mediaNumber, int selectTabIndex, APPLICABLE_CATEGORY category)
        {
            // Must run first so every control exists before the fields are used by
            // CommonConstructor.
            InitializeComponent();

            this.PicDir = picDir;
            this.DraDir = draDir;
            this.PicInfo = info;
            this.MediaNumber = mediaNumber;
            this.SelectTabIndex = selectTabIndex;
            Category = category;

            CommonConstructor();
        }
        /// <summary>
        /// Runs on every close path, OK and Escape included, so sizes are saved however the dialog
        /// ends.
        /// </summary>
        private void FormPhotoInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            Save_FormSize();
        }

        /// <summary>
        /// Eizen single-photo mode; the reference diagram is read from the same folder as the
        /// photo, so DraDir is set to picDir.
        /// </summary>
        public FormPhotoInfo(string picDir, EizenPhotoInfomationDao info, int selectTabIndex)
        {
            InitializeComponent();

            this.PicDir = picDir;
            this.DraDir = picDir;
            this.PicInfoEizen = info;
            this.SelectTabIndex = selectTabIndex;
            Category = APPLICABLE_CATEGORY.None;
            Normal = false;

            CommonConstructor();
        }

        /// <summary>
        /// Normal array mode; the photo shown first is element 0, because ArrayIndex starts at
        /// zero.
        /// </summary>
        public FormPhotoInfo(string picDir, string draDir, PictureInfomationDao[] info, string mediaNumber, int selectTabIndex, APPLICABLE_CATEGORY category)
        {
            InitializeComponent();

            this.PicDir = picDir;
            this.DraDir = draDir;
            this.ArrayPicInfo = info;
            this.MediaNumber = mediaNumber;
            this.SelectTabIndex = selectTabIndex;
            Category = category;
            ArrayMode = true;

            CommonConstructor();
        }

        /// <summary>
        /// Eizen array mode; no folders are passed, so PicDir and DraDir keep their empty defaults
        /// and DisplayEizen builds paths from each item's DirPath.
        /// </summary>
        public FormPhotoInfo(EizenPhotoInfomationDao[] info, int selectTabIndex)
        {
            InitializeComponent();

            this.ArrayPicInfoEizen = info;
            this.SelectTabIndex = selectTabIndex;
            Category = APPLICABLE_CATEGORY.None;
            Normal = false;
            ArrayMode = true;

            CommonConstructor();
        }

        /// <summary>
        /// Wiring shared by all constructors; it needs Normal and ArrayMode already set, so every
        /// constructor assigns fields before calling it.
        /// </summary>
        public void CommonConstructor()
        {
            // サイズ
            Read_FormSize();

            // Prepares the grid columns once; AnalysisDispRefDgmInfo later only supplies rows.
            this.CustomDgvML_RefDgm.Init_Column();
            // 参考図タブを非表示
            this.TabC_Main.TabPages.Remove(this.TabP_ReferenceDiagram);
            // Only normal data gets a click handler on the diagram list and the detail grid; Eizen
            // lists hold a single entry, so there is nothing to switch to.
            if (Normal)
            {
                this.UC_SFLP_RefDgm.PanelType = PANEL_TYPE.REF_DGM;
                this.UC_SFLP_RefDgm.ClickPhotoPanelEvent += new EventHandler(this.RefDgmList_Click);
                this.CustomDgvML_RefDgm.Visible = true;
            }
            else
            {
                this.UC_SFLP_RefDgm.PanelType = PANEL_TYPE.EIZEN_REF_DGM;
                this.CustomDgvML_RefDgm.Visible = false;
            }
            // The list panel needs the folders to build its thumbnails.
            this.UC_SFLP_RefDgm.PicDir = this.PicDir;
            this.UC_SFLP_RefDgm.DraDir = this.DraDir;
            this.UC_SFLP_RefDgm.DisplayMode = PANEL_DISPLAY_MODE.RefDgm;

            // Single mode sends all six navigator events through the owner, including the box
            // jumps; array mode wires only four, because NavigatePhotoEnable_ArrayMode disables
            // the box buttons.
            if (!ArrayMode)
            {
                // 写真の移動ボタンクリック時の画像切替処理
                this.UC_PBoxNavigator.BoxUpClickPanelEvent += new EventHandler(this.BoxUpNavigate_Click);
                // Each handler commits the comment, asks FormMain to move, and reloads from the
                // form the owner returns.
                this.UC_PBoxNavigator.FirstClickPanelEvent += new EventHandler(this.FirstNavigate_Click);
                this.UC_PBoxNavigator.UpClickPanelEvent += new EventHandler(this.UpNavigate_Click);
                this.UC_PBoxNavigator.DownClickPanelEvent += new EventHandler(this.DownNavigate_Click);
                this.UC_PBoxNavigator.LastClickPanelEvent += new EventHandler(this.LastNavigate_Click);
                this.UC_PBoxNavigator.BoxDownClickPanelEvent += new EventHandler(this.BoxDownNavigate_Click);
                // KeyDown reaches the form first because the designer sets KeyPreview.
                this.KeyDown += new KeyEventHandler(FormPhotoInfo_KeyDown_Normal);
            }
            else
            {
                // 写真の移動ボタンクリック時の画像切替処理
                this.UC_PBoxNavigator.FirstClickPanelEvent += new EventHandler(this.FirstNavigate_Click_ArrayMode);
                // These change ArrayIndex locally and reload without involving the owner.
                this.UC_PBoxNavigator.UpClickPanelEvent += new EventHandler(this.UpNavigate_Click_ArrayMode);
                this.UC_PBoxNavigator.DownClickPanelEvent += new EventHandler(this.DownNavigate_Click_ArrayMode);
                this.UC_PBoxNavigator.LastClickPanelEvent += new EventHandler(this.LastNavigate_Click_ArrayMode);
                // Only one key handler is attached, matching the navigation mode.
                this.KeyDown += new KeyEventHandler(FormPhotoInfo_KeyDown_ArrayMode);
            }
            // 効果画像変換チェック
            this.UC_PhotoInfo.OnConvertImageEvent += new EventHandler(this.EffectChanged_NormalView_Event);
            // The two viewers notify each other, so an effect applied in one is copied to the
            // other; see the two handlers below.
            this.UC_ImgViewLarge.OnConvertImageEvent += new EventHandler(this.EffectChanged_LargeView_Event);

            // Sets ViewMode on the information panel to false.
            this.UC_PhotoInfo.ViewMode = false;

            // 選択タブを写真情報タブに戻す
            this.TabC_Main.SelectedIndex = 0;
        }
        /// <summary>
        /// Copies the image from the info panel's preview into the large viewer after an effect
        /// changes it.
        /// </summary>
        private void EffectChanged_NormalView_Event(object sender, EventArgs e)
        {
            // PTViewer上で「イメージ」選択時に表示されるイメージビューアに反映
            this.UC_ImgViewLarge.SetImage(this.UC_PhotoInfo.Get_ImageView_Image());
        }
        /// <summary>
        /// Reverse direction: the large viewer's image replaces the info panel's preview.
        /// </summary>
        private void EffectChanged_LargeView_Event(object sender, EventArgs e)
        {
            // PTViewer上で「情報」選択時(プレビュー表示)に反映
            this.UC_PhotoInfo.Set_ImageView_Image(this.UC_ImgViewLarge.GetImage());
        }
        /// <summary>
        /// The first display waits for Load because Form_Load casts Owner to FormMain, which is
        /// only set once the dialog is shown with an owner.
        /// </summary>
        private void FormPhotoInfo_Load(object sender, EventArgs e)
        {
            if (!ArrayMode)
                Form_Load(this.PicDir, this.DraDir, this.PicInfo, this.PicInfoEizen);
            else
                Form_Load(this.PicDir, this.DraDir, ArrayPicInfo != null ? ArrayPicInfo[ArrayIndex] : null, ArrayPicInfoEizen != null ? ArrayPicInfoEizen[ArrayIndex] : null);
        }
        /// <summary>
        /// Shared by the first load and every Reload. The navigator must be updated before Display,
        /// because Display copies LblPageNumber.Text into the window title.
        /// </summary>
        private void Form_Load(string picDir, string draDir, PictureInfomationDao info, EizenPhotoInfomationDao infoEizen) 
        {
            // Reload in single mode passes another form's values, so the fields are replaced here
            // before anything reads them.
            this.PicDir = picDir;
            this.DraDir = draDir;
            this.PicInfo = info;
            this.PicInfoEizen = infoEizen;

            // In single mode the read mark and the navigator state both come from FormMain; in
            // array mode the read mark is set here and the buttons are set locally.
            if (!ArrayMode)
            {
                // With no photo the read-mark step is skipped, but the navigator is still updated.
                if (PicInfo != null || PicInfoEizen != null)
                {
                    if (Normal)
                    {
                        // With an empty MediaNumber, normal photos are never marked read.
                        // Otherwise only photos whose own media number matches are marked.
                        if (!string.IsNullOrEmpty(this.MediaNumber))
                        {
                            // Example: MediaNumber is "2" and the photo's media number is "2", so
                            // it is marked read; with "1" it is left unread.
                            if (PicInfo.PhotoFileInformation.MediaNumber == this.MediaNumber)
                                PicInfo.AlreadyRead = true;
                        }
                    }
                    else
                    {
                        // Eizen photos are marked read unconditionally once displayed.
                        PicInfoEizen.AlreadyRead = true;
                    }
                    // 一覧を再描画
                    FormMain form = (FormMain)Owner;
                    // Lets the list in the main window redraw read marks right away.
                    form.AlreadyRead();
                }
                // 写真移動ボタンの制御
                ((FormMain)Owner).NavigatePhotoEnable(this.UC_PBoxNavigator);
            }
            else
            {
                // Same read-marking rules as single mode, applied to the current array element.
                if (Normal)
                {
                    if (!string.IsNullOrEmpty(this.MediaNumber))
                    {
                        if (ArrayPicInfo[ArrayIndex].PhotoFileInformation.MediaNumber == this.MediaNumber)
                            ArrayPicInfo[ArrayIndex].AlreadyRead = true;
                    }
                }
                else
                {
                    ArrayPicInfoEizen[ArrayIndex].AlreadyRead = true;
                }
                // 一覧を再描画
                FormMain form = (FormMain)Owner;
                // The owner still redraws its list even though navigation here is local.
                form.AlreadyRead();
                // Must run before Display so the page label used in the title is current.
                NavigatePhotoEnable_ArrayMode();
            }

            // Each path also rebuilds the tabs, the comment box and the images.
            if (Normal)
                Display();
            else
                DisplayEizen();

            // Puts focus in the comment box after each load, so typing edits the shown photo's
            // comment straight away.
            this.ActiveControl = this.TxtComment;
        }
        #region 配列モード用
        /// <summary>
        /// Sets the navigator for array mode: box jumps are always off, and First/Prev and
        /// Next/Last follow the index. Example with three items: index 0 disables First/Prev, index
        /// 2 disables Next/Last, and index 1 enables all four.
        /// </summary>
        private void NavigatePhotoEnable_ArrayMode()
        {
            // The array handlers have nothing for the box events, so those buttons stay disabled.
            this.UC_PBoxNavigator.BtnBoxDown.Enabled = false;
            this.UC_PBoxNavigator.BtnBoxUp.Enabled = false;
            if (Normal)
            {
                // A one-element array satisfies both this test and the index-zero test, so all
                // four buttons are disabled.
                if (ArrayIndex == ArrayPicInfo.Count() - 1)
                {
                    this.UC_PBoxNavigator.BtnLast.Enabled = false;
                    this.UC_PBoxNavigator.BtnNext.Enabled = false;
                }
                else
                {
                    this.UC_PBoxNavigator.BtnLast.Enabled = true;
                    this.UC_PBoxNavigator.BtnNext.Enabled = true;
                }
                if (ArrayIndex == 0)
                {
                    this.UC_PBoxNavigator.BtnFirst.Enabled = false;
                    this.UC_PBoxNavigator.BtnPrev.Enabled = false;
                }
                else
                {
                    this.UC_PBoxNavigator.BtnFirst.Enabled = true;
                    this.UC_PBoxNavigator.BtnPrev.Enabled = true;
                }
            }
            else
            {
                if (ArrayIndex == ArrayPicInfoEizen.Count() - 1)
                {
                    this.UC_PBoxNavigator.BtnLast.Enabled = false;
                    this.UC_PBoxNavigator.BtnNext.Enabled = false;
                }
                else
                {
                    this.UC_PBoxNavigator.BtnLast.Enabled = true;
                    this.UC_PBoxNavigator.BtnNext.Enabled = true;
                }
                if (ArrayIndex == 0)
                {
                    this.UC_PBoxNavigator.BtnFirst.Enabled = false;
                    this.UC_PBoxNavigator.BtnPrev.Enabled = false;
                }
                else
                {
                    this.UC_PBoxNavigator.BtnFirst.Enabled = true;
                    this.UC_PBoxNavigator.BtnPrev.Enabled = true;
                }
            }
            // The label shows a 1-based position; for index 0 of 5, LBL_NAVIGATE is formatted with
            // 1 and 5.
            if (Normal)
                this.UC_PBoxNavigator.LblPageNumber.Text = string.Format(LBL_NAVIGATE, ArrayIndex + 1, ArrayPicInfo.Count());
            else
                this.UC_PBoxNavigator.LblPageNumber.Text = string.Format(LBL_NAVIGATE, ArrayIndex + 1, ArrayPicInfoEizen.Count());
        }
        #endregion

        #region 共通
        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            // The comment is committed before closing; the FormClosing handler then saves the
            // sizes.
            RegistComment();
            this.Close();
        }
        #endregion

        #region 写真情報表示関係
        
        /// <summary>
        /// 参考図リスト項目がクリックされたら
        /// </summary>
        private void RefDgmList_Click(object sender, EventArgs e)
        {
            // The list's last selected index picks the entry, and its file name is appended to
            // DraDir to open the diagram upright.
            this.UC_ImgViewRefDgm.OpenImageFile(this.DraDir + PicInfo.AdditionalInfomation[this.UC_SFLP_RefDgm.SelectPic.Last()].ReferenceFigureFileName, Constants.IMG_ROTATE_UP);
            // Refreshes the detail grid so it describes the diagram just opened.
            AnalysisDispRefDgmInfo();
        }
        
        /// <summary>
        /// 詳細な情報を表示する(通常)
        /// </summary>
        private void Display()
        {
            // A null photo goes to DataNothing, which disables the controls rather than leaving
            // the previous photo on screen.
            if (this.PicInfo != null)
            {
                // Relies on the navigator label having been set earlier in Form_Load.
                this.Text = string.Format(FORM_TITLE_PHOTO_INFO, this.PicInfo.ShootingTypeClassification.PhotoTitle, this.UC_PBoxNavigator.LblPageNumber.Text);
                
                // Enabled設定
                this.TabC_Main.Enabled = true;
                this.TxtComment.Enabled = true;
                this.UC_ImgViewLarge.Enabled = true;

                // Opens the photo with its stored rotation.
                this.UC_ImgViewLarge.OpenImageFile(this.PicDir + this.PicInfo.PhotoFileInformation.PhotoFileName, this.PicInfo.ImageRotateValue);
                 
                this.TxtComment.Text = this.PicInfo.Comment;

                // Passes null for the Eizen slot, so the panel shows normal-photo fields.
                this.UC_PhotoInfo.Form_Load(this.PicDir, this.DraDir, this.PicInfo, null, this.Category, Normal);

                // 参考図タブの表示制御
                this.TabC_Main.TabPages.Remove(this.TabP_ReferenceDiagram);
                // The tab is removed first and inserted again only when reference data exists, so
                // it is never added twice and disappears for photos without it.
                if (PicInfo.AdditionalInfomation != null)
                {
                    this.TabC_Main.TabPages.Insert(Idx_RefDgmTab, this.TabP_ReferenceDiagram);
                    // The list must be filled before the grid, because both read the list's
                    // selection.
                    DispRefDgmImageList();
                    AnalysisDispRefDgmInfo();

                    // Restores the tab the user was on before the move, which may be the reference
                    // tab.
                    TabC_Main.SelectedIndex = SelectTabIndex;
                }
                else
                {
                    // Without the reference tab index 2 does not exist, so a saved choice of that
                    // tab falls back to the information tab.
                    if (SelectTabIndex == Idx_RefDgmTab)
                        TabC_Main.SelectedIndex = 0;
                }
            }
            else
            {
                DataNothing();
            }
        }

        /// <summary>
        /// 詳細な情報を表示する(映絵)
        /// </summary>
        private void DisplayEizen()
        {
            // An Eizen item with a null SerialNumber is treated the same as having no photo.
            if (this.PicInfoEizen != null && this.PicInfoEizen.SerialNumber != null)
            {
                this.Text = string.Format(FORM_TITLE_PHOTO_INFO, PTViewer.Class.Common.GetFileNameWithoutExtension(PicInfoEizen.PhotoFileName), this.UC_PBoxNavigator.LblPageNumber.Text);

                // Enabled設定
                this.TabC_Main.Enabled = true;
                this.TxtComment.Enabled = true;
                // Steps back from the reference tab to the image tab before that tab is removed
                // below.
                if (TabC_Main.SelectedIndex == Idx_RefDgmTab)
                    TabC_Main.SelectedIndex = Idx_RefDgmTab - 1;
                this.UC_ImgViewLarge.Enabled = true;

                // Eizen items carry their own folder, joined to the file name with a backslash;
                // PicDir is not used for the photo path.
                this.UC_ImgViewLarge.OpenImageFile(PicInfoEizen.DirPath + "\\" + this.PicInfoEizen.PhotoFileName, this.PicInfoEizen.ImageRotateValue);
                 
                this.TxtComment.Text = this.PicInfoEizen.Comment;

                // Passes null for the normal slot so the panel shows Eizen fields.
                this.UC_PhotoInfo.Form_Load(this.PicDir, this.DraDir, null, this.PicInfoEizen, this.Category, Normal);

                // 参考図タブの表示制御
                this.TabC_Main.TabPages.Remove(this.TabP_ReferenceDiagram);
                // Eizen shows the tab whenever a diagram file name is set; no detail grid is
                // filled, since that grid is hidden in Eizen mode.
                if (PicInfoEizen.RefDgmFileName != null)
                {
                    this.TabC_Main.TabPages.Insert(Idx_RefDgmTab, this.TabP_ReferenceDiagram);
                    DispRefDgmImageList();

                    TabC_Main.SelectedIndex = SelectTabIndex;
                }
                else
                {
                    // Same fallback as Display when the reference tab is absent.
                    if (SelectTabIndex == Idx_RefDgmTab)
                        TabC_Main.SelectedIndex = 0;
                }
            }
            else
            {
                DataNothing();
            }
        }
        /// <summary>
        /// 表示すべき写真がない場合
        /// </summary>
        private void DataNothing()
        {
            // Enabled設定
            this.TabC_Main.Enabled = false;
            // Disabling the comment box stops edits while no photo is shown; RegistComment also
            // skips when the photo is null.
            this.TxtComment.Enabled = false;
            this.TabC_Main.SelectedIndex = 0;

            // Clears the large view directly, because no file is opened.
            this.UC_ImgViewLarge.picImage.Image = null;
            this.UC_ImgViewLarge.Enabled = false;

            this.TxtComment.Text = "";

            // The info panel is still loaded, with both photo slots null, so it clears its own
            // fields.
            this.UC_PhotoInfo.Form_Load(this.PicDir, this.DraDir, null, null, this.Category, Normal);

            // 参考図タブを消す
            this.TabC_Main.TabPages.Remove(this.TabP_ReferenceDiagram);
        }
        /// <summary>
        /// 参考図リスト表示処理
        /// </summary>
        private void DispRefDgmImageList()
        {
            // Normal data can hold several diagrams, one list entry each; Eizen has at most one,
            // so the list gets the photo object itself.
            if (Normal)
            {
                this.UC_SFLP_RefDgm.StrPics.Clear();
                // Replaces the cleared list with the photo's diagram entries as plain objects.
                this.UC_SFLP_RefDgm.StrPics = PicInfo.AdditionalInfomation.Cast<object>().ToList();
                // Init builds the panels and sets SelectPic, which the next line needs.
                this.UC_SFLP_RefDgm.Init();
                // Opens the diagram for the last selected entry, matching RefDgmList_Click.
                this.UC_ImgViewRefDgm.OpenImageFile(this.DraDir + PicInfo.AdditionalInfomation[this.UC_SFLP_RefDgm.SelectPic.Last()].ReferenceFigureFileName, Constants.IMG_ROTATE_UP);
            }
            else
            {
                this.UC_SFLP_RefDgm.StrPics.Clear();
                this.UC_SFLP_RefDgm.StrPics.Add(PicInfoEizen);
                this.UC_SFLP_RefDgm.Init();
                // Path is built the same way as the Eizen photo path in DisplayEizen.
                this.UC_ImgViewRefDgm.OpenImageFile(PicInfoEizen.DirPath + "\\" + PicInfoEizen.RefDgmFileName, Constants.IMG_ROTATE_UP);
            }
        }
        
        /// <summary>
        /// 参考図情報を解析して表示する
        /// </summary>
        private void AnalysisDispRefDgmInfo()
        {
            // Only normal data fills the grid; for Eizen it is hidden and this does nothing.
            if (Normal)
            {
                // Each row pairs a marker constant with a caption and a value from the diagram
                // entry selected in the list.
                List<BasicConstGrid> ConstDat = new List<BasicConstGrid>();
                BasicConstGrid info;
                info = new BasicConstGrid();
                // Categories other than JH get four rows; JH drops the Japanese file name row and
                // marks the file name with EXIST_COK instead of EXIST_MD.
                if (Category != APPLICABLE_CATEGORY.JH)
                {
                    info.Set(EXIST_MD, "参考図ファイル名", PicInfo.AdditionalInfomation[this.UC_SFLP_RefDgm.SelectPic.Last()].ReferenceFigureFileName);	//1.参考図ファイル名
                    ConstDat.Add(info);
                    info.Set(EXIST_COK, "参考図ファイル日本語名", PicInfo.AdditionalInfomation[this.UC_SFLP_RefDgm.SelectPic.Last()].ReferenceFigureFileJapaneseName);	//2.参考図ファイル日本語名
                    ConstDat.Add(info);
                    info.Set(EXIST_MD, "参考図タイトル", PicInfo.AdditionalInfomation[this.UC_SFLP_RefDgm.SelectPic.Last()].ReferenceFigureTitle);	//3.参考図タイトル
                    ConstDat.Add(info);
                    info.Set(EXIST_OPT, "付加情報予備", PicInfo.AdditionalInfomation[this.UC_SFLP_RefDgm.SelectPic.Last()].AdditionalInformationReserve);	//4.付加情報予備
                    ConstDat.Add(info);
                }
                else
                {
                    info.Set(EXIST_COK, "参考図ファイル名", PicInfo.AdditionalInfomation[this.UC_SFLP_RefDgm.SelectPic.Last()].ReferenceFigureFileName);	//1.参考図ファイル名
                    ConstDat.Add(info);
                    info.Set(EXIST_COK, "参考図タイトル", PicInfo.AdditionalInfomation[this.UC_SFLP_RefDgm.SelectPic.Last()].ReferenceFigureTitle);	//3.参考図タイトル
                    ConstDat.Add(info);
                    info.Set(EXIST_OPT, "付加情報予備", PicInfo.AdditionalInfomation[this.UC_SFLP_RefDgm.SelectPic.Last()].AdditionalInformationReserve);	//4.付加情報予備
                    ConstDat.Add(info);
                }
                // The grid is rebuilt from this list on every call.
                CustomDgvML_RefDgm.DgvDisp(ConstDat);
            }
        }
        #endregion

        #region 写真移動ボタンクリック（親の画面の画像を切り替える）
        /// <summary>
        /// 可能な場合の再描画処理
        /// </summary>
        private void Reload(FormPhotoInfo form)
        {
            // Saves the current tab so Display can return to it after the move.
            this.SelectTabIndex = TabC_Main.SelectedIndex;
            if (!ArrayMode)
            {
                // In single mode the photo and folders come from the form
                // FormMain.MoveNavigatePhoto returned, not from this one.
                if (Normal)
                    Form_Load(form.PicDir, form.DraDir, form.PicInfo, null);
                else
                    Form_Load(form.PicDir, form.DraDir, null, form.PicInfoEizen);
            }
            else
            {
                // In array mode the handler has already moved ArrayIndex; the element at that
                // index is loaded.
                Form_Load(this.PicDir, this.DraDir, ArrayPicInfo != null ? ArrayPicInfo[ArrayIndex] : null, ArrayPicInfoEizen != null ? ArrayPicInfoEizen[ArrayIndex] : null);
            }
        }

        /// <summary>
        /// 10戻りボタンがクリックされたら
        /// </summary>
        private void BoxUpNavigate_Click(object sender, EventArgs e)
        {
            // Commits the comment before moving, so it is stored on the photo being left.
            RegistComment();
            FormMain form = (FormMain)Owner;
            // FormMain moves its own selection, updates this navigator and returns the form whose
            // fields describe the photo to show.
            Reload(form.MoveNavigatePhoto(this.UC_PBoxNavigator, NAVIGATE.BOXUP));
        }

        /// <summary>
        /// 最初ボタンがクリックされたら
        /// </summary>
        private void FirstNavigate_Click(object sender, EventArgs e)
        {
            RegistComment();
            FormMain form = (FormMain)Owner;
            Reload(form.MoveNavigatePhoto(this.UC_PBoxNavigator, NAVIGATE.FIRST));
        }

        /// <summary>
        /// 戻りボタンがクリックされたら
        /// </summary>
        private void UpNavigate_Click(object sender, EventArgs e)
        {
            RegistComment();
            FormMain form = (FormMain)Owner;
            Reload(form.MoveNavigatePhoto(this.UC_PBoxNavigator, NAVIGATE.PREV));
        }

        /// <summary>
        /// 進むボタンがクリックされたら
        /// </summary>
        private void DownNavigate_Click(object sender, EventArgs e)
        {
            RegistComment();
            FormMain form = (FormMain)Owner;
            Reload(form.MoveNavigatePhoto(this.UC_PBoxNavigator, NAVIGATE.NEXT));
        }

        /// <summary>
        /// 最終ボタンがクリックされたら
        /// </summary>
        private void LastNavigate_Click(object sender, EventArgs e)
        {
            RegistComment();
            FormMain form = (FormMain)Owner;
            Reload(form.MoveNavigatePhoto(this.UC_PBoxNavigator, NAVIGATE.LAST));
        }

        /// <summary>
        /// 10進むボタンがクリックされたら
        /// </summary>
        private void BoxDownNavigate_Click(object sender, EventArgs e)
        {
            RegistComment();
            FormMain form = (FormMain)Owner;
            Reload(form.MoveNavigatePhoto(this.UC_PBoxNavigator, NAVIGATE.BOXDOWN));
        }

        #region 配列モード用
        /// <summary>
        /// 最初ボタンがクリックされたら
        /// </summary>
        private void FirstNavigate_Click_ArrayMode(object sender, EventArgs e)
        {
            RegistComment();
            // Every array handler follows the same order: commit, change ArrayIndex, reload.
            ArrayIndex = 0;
            Reload(this);
        }
        /// <summary>
        /// 戻りボタンがクリックされたら
        /// </summary>
        private void UpNavigate_Click_ArrayMode(object sender, EventArgs e)
        {
            RegistComment();
            // Never reached at index 0 by a click, because NavigatePhotoEnable_ArrayMode disables
            // Prev there.
            ArrayIndex--;
            Reload(this);
        }

        /// <summary>
        /// 進むボタンがクリックされたら
        /// </summary>
        private void DownNavigate_Click_ArrayMode(object sender, EventArgs e)
        {
            RegistComment();
            // Likewise Next is disabled at the last index, so this stays within the array.
            ArrayIndex++;
            Reload(this);
        }
        /// <summary>
        /// 最終ボタンがクリックされたら
        /// </summary>
        private void LastNavigate_Click_ArrayMode(object sender, EventArgs e)
        {
            RegistComment();
            // The last index comes from whichever array the mode uses; for 4 items it is 3.
            if(Normal)
                ArrayIndex = ArrayPicInfo.Count() - 1;
            else
                ArrayIndex = ArrayPicInfoEizen.Count() - 1;
            Reload(this);
        }
        #endregion
        #endregion
        #region コメント機能
        /// <summary>
        /// 'KeyPressイベント	(Enterキー制御)
        /// </summary>
        private void TxtComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits the comment without closing the form or moving to another photo.
            if (e.KeyChar == '\r')
            {
                RegistComment();
            }
        }

        /// <summary>
        /// 'TextChangeイベント
        /// </summary>
        private void TxtComment_TextChanged(object sender, EventArgs e)
        {
            // Round-trips the text through Shift_JIS, so a character that encoding cannot hold is
            // replaced by the encoding's fallback and the box only keeps text that survives
            // conversion. Assigning Text raises this event again, but converting text that has
            // already been converted gives the same string back.
            Encoding targetEncoding = Encoding.GetEncoding("Shift_JIS");
            string enco_string = TxtComment.Text;
            byte[] enableCheck_byte = targetEncoding.GetBytes(enco_string);
            string enableCheck_string = targetEncoding.GetString(enableCheck_byte);
            // The caret position is saved because assigning Text moves the caret to the start.
            int pos = TxtComment.SelectionStart;
            TxtComment.Text = enableCheck_string;
            TxtComment.SelectionStart = pos;
        }


        /// <summary>
        /// コメントの登録
        /// </summary>
        private void RegistComment()
        {
            // Writes only when the text differs from the stored comment, so navigating without
            // editing sets no change flag and leaves the owner alone.
            if(!ArrayMode)
            {
                if (Normal)
                {
                    // Single mode writes into PicInfo, which is the shared object from the owner,
                    // so the change shows up in the main data.
                    if (PicInfo != null && TxtComment.Text != PicInfo.Comment)
                    {
                        PicInfo.Comment = TxtComment.Text;
                        // CommentChangeFlg marks the photo as changed.
                        PicInfo.CommentChangeFlg = true;

                        // スクロールに表示している写真のコメント更新
                        ((FormMain)Owner).UpdatePhotoScrollComment(PicInfo.PhotoFileInformation.SerialNumber);
                    }
                }
                else
                {
                    if (PicInfoEizen != null && TxtComment.Text != PicInfoEizen.Comment)
                    {
                        PicInfoEizen.Comment = TxtComment.Text;
                        PicInfoEizen.CommentChangeFlg = true;

                        // スクロールに表示している写真のコメント更新
                        ((FormMain)Owner).UpdatePhotoScrollComment(PicInfoEizen.SerialNumber);
                    }
                }
            }
            else
            {
                if (Normal)
                {
                    // Array mode writes into the current array element directly.
                    if (ArrayPicInfo != null && TxtComment.Text != ArrayPicInfo[ArrayIndex].Comment)
                    {
                        ArrayPicInfo[ArrayIndex].Comment = TxtComment.Text;
                        ArrayPicInfo[ArrayIndex].CommentChangeFlg = true;

                        // スクロールに表示している写真のコメント更新
                        ((FormMain)Owner).UpdatePhotoScrollComment(ArrayPicInfo[ArrayIndex].PhotoFileInformation.SerialNumber);
                    }
                }
                else
                {
                    if (ArrayPicInfoEizen != null && TxtComment.Text != ArrayPicInfoEizen[ArrayIndex].Comment)
                    {
                        ArrayPicInfoEizen[ArrayIndex].Comment = TxtComment.Text;
                        ArrayPicInfoEizen[ArrayIndex].CommentChangeFlg = true;

                        // スクロールに表示している写真のコメント更新
                        ((FormMain)Owner).UpdatePhotoScrollComment(ArrayPicInfoEizen[ArrayIndex].SerialNumber);
                    }
                }
            }
        }
        #endregion
        #region キー操作
        private void FormPhotoInfo_KeyDown_Normal(object sender, KeyEventArgs e)
        {
            // When the tab strip has focus the key is marked handled so the tab control does not
            // also act on it. The navigation below still runs.
            if (TabC_Main.Focused)
                e.Handled = true;

            FormMain form = (FormMain)Owner;
            // KeyData includes modifiers, so only the bare keys match; Shift+PageUp, for example,
            // falls through and does nothing.
            switch (e.KeyData)
            {
                case Keys.PageUp:
                    // Each key first checks the matching navigator button, so the keyboard cannot
                    // move past the limits the buttons enforce.
                    if (!this.UC_PBoxNavigator.BtnPrev.Enabled)
                        return;
                    RegistComment();
                    Reload(form.MoveNavigatePhoto(this.UC_PBoxNavigator, NAVIGATE.PREV));
                    break;
                case Keys.PageDown:
                    if (!this.UC_PBoxNavigator.BtnNext.Enabled)
                        return;
                    RegistComment();
                    Reload(form.MoveNavigatePhoto(this.UC_PBoxNavigator, NAVIGATE.NEXT));
                    break;
                case Keys.Home:
                    if (!this.UC_PBoxNavigator.BtnFirst.Enabled)
                        return;
                    RegistComment();
                    Reload(form.MoveNavigatePhoto(this.UC_PBoxNavigator, NAVIGATE.FIRST));
                    break;
                case Keys.End:
                    if (!this.UC_PBoxNavigator.BtnLast.Enabled)
                        return;
                    RegistComment();
                    Reload(form.MoveNavigatePhoto(this.UC_PBoxNavigator, NAVIGATE.LAST));
                    break;
                // Escape closes without calling RegistComment, unlike OK; the FormClosing handler
                // still saves the sizes.
                case Keys.Escape:
                    this.Close();
                    break;
            }
        }
        private void FormPhotoInfo_KeyDown_ArrayMode(object sender, KeyEventArgs e)
        {
            // Same focus handling as the single-mode handler.
            if (TabC_Main.Focused)
                e.Handled = true;

            switch (e.KeyData)
            {
                case Keys.PageUp:
                    // The Enabled checks here are what keep ArrayIndex within the array when keys
                    // are used.
                    if (!this.UC_PBoxNavigator.BtnPrev.Enabled)
                        return;
                    RegistComment();
                    ArrayIndex--;
                    Reload(this);
                    break;
                case Keys.PageDown:
                    if (!this.UC_PBoxNavigator.BtnNext.Enabled)
                        return;
                    RegistComment();
                    ArrayIndex++;
                    Reload(this);
                    break;
                case Keys.Home:
                    if (!this.UC_PBoxNavigator.BtnFirst.Enabled)
                        return;
                    RegistComment();
                    ArrayIndex = 0;
                    Reload(this);
                    break;
                case Keys.End:
                    if (!this.UC_PBoxNavigator.BtnLast.Enabled)
                        return;
                    RegistComment();
                    // Same end-index rule as the Last button: the array's count minus one.
                    if(Normal)
                        ArrayIndex = ArrayPicInfo.Count() - 1;
                    else
                        ArrayIndex = ArrayPicInfoEizen.Count() - 1;
                    Reload(this);
                    break;
                case Keys.Escape:
                    // As in single mode, Escape closes without committing the comment.
                    this.Close();
                    break;
            }
        }
        #endregion
        #region FormSize
        /// <summary>
		/// ウィンドウ書き込み
		/// </summary>
		private void Save_FormSize()
        {
            int maxFlag;
            // Window state becomes two 0/1 flags; only the maximized flag is stored.
            maxFlag = this.WindowState == FormWindowState.Maximized ? 1 : 0;

            int minFlag;
            minFlag = this.WindowState == FormWindowState.Minimized ? 1 : 0;

            int height = this.Height;
            int width = this.Width;

            // Both splitter positions are read before the writes, from the info panel's splitter
            // and the reference tab's splitter.
            int outlineSpliterWidth = this.UC_PhotoInfo.SplitContainerLeftRight.SplitterDistance;
            int refDgmLRSpliterWidth = this.Split_RefDgm_LR.SplitterDistance;

            // Height and width are saved only in the normal state, so a maximized or minimized
            // close keeps the last normal size in the registry.
            if (maxFlag != 1 && minFlag != 1)
            {
                //最大化あるいは最小化されていない、
                //通常時のサイズを設定する
                ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_SIZE_PINFO_H, height);
                ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_SIZE_PINFO_W, width);
            }
            // Stored so Read_FormSize can reopen the form maximized.
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_SIZE_PINFO_MAXIMIZE, maxFlag);

            // Splitter positions are written in every state.
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_SIZE_PINFO_D, outlineSpliterWidth);
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_SIZE_PINFO_REFDGM_D, refDgmLRSpliterWidth);
        }

        /// <summary>
        /// ウィンドウ情報読み込み
        /// </summary>
        private void Read_FormSize()
        {
            // Called from CommonConstructor after InitializeComponent, so the values read here
            // overwrite the designer sizes; the defaults apply when nothing is stored.
            int maxFlag = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_SIZE_PINFO_MAXIMIZE, 0, true);
            int height = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_SIZE_PINFO_H, Constants.PINFO_DEFAULT_SIZE_H, true);
            int width = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_SIZE_PINFO_W, Constants.PINFO_DEFAULT_SIZE_W, true);

            int outlineSpliterWidth = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_SIZE_PINFO_D, Constants.PINFO_DEFAULT_SIZE_D, true);
            int refDgmLRSpliterWidth = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_SIZE_PINFO_REFDGM_D, Constants.PINFO_DEFAULT_SIZE_REFDGM_D, true);

            // When maximized, the stored size is not applied; it stays in the registry for a later
            // normal-state open.
            if (maxFlag == 1)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.Height = height;
                this.Width = width;
            }

            // A stored splitter position is used only if it is smaller than the form width and
            // larger than the container's minimum width; otherwise the designer position stays.
            if (this.Width > outlineSpliterWidth)
            {
                if (this.UC_PhotoInfo.SplitContainerLeftRight.MinimumSize.Width < outlineSpliterWidth)
                {
                    this.UC_PhotoInfo.SplitContainerLeftRight.SplitterDistance = outlineSpliterWidth;
                }
            }

            // Example: Split_RefDgm_LR has a minimum width of 200, so with a form width of 800 a
            // stored 254 is applied and a stored 150 is ignored, leaving the designer's 254.
            if (this.Width > refDgmLRSpliterWidth)
            {
                if (this.Split_RefDgm_LR.MinimumSize.Width < refDgmLRSpliterWidth)
                {
                    this.Split_RefDgm_LR.SplitterDistance = refDgmLRSpliterWidth;
                }
            }
        }
        #endregion
    }
}

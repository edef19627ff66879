/*
 * Shows one photo record in two alternative ways: a normal record as a row grid with a
 * construction-value table, or a second record type as plain text. Form_Load stores the paths,
 * records, category and mode in fields, resets every control with Init, then calls Display or
 * DisplayEizen according to Normal. The Load event calls Form_Load again with those stored fields,
 * and reads ViewMode to decide whether the file list and property column are shown. Choosing an
 * entry in the list reopens that file in the viewer and refreshes the file-property labels. Image
 * edits raised by the viewer are passed on through OnConvertImageEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PTViewer.Data.Eizen;
using PTViewer.Data.Photo;
using PTViewer.Class;
using PTViewer.Util;
using System.IO;
using System.Drawing;

namespace PTViewer.Custom
{
    /// <summary>
    /// 写真情報パネル
    /// </summary>
    public partial class UC_PhotoInfoPanel : UserControl
    {
        #region 定数

        #endregion

        #region 変数

        /// <summary>
        /// Record shown when Normal is true; null leaves the panel in its cleared state.
        /// </summary>
        private PictureInfomationDao PicInfo = null;

        /// <summary>
        /// Record shown when Normal is false; it is displayed only when its SerialNumber is not
        /// null.
        /// </summary>
        private EizenPhotoInfomationDao PicInfoEizen = null;

        /// <summary>
        /// Joined straight onto the photo file name with no separator, so it must already end with
        /// one.
        /// </summary>
        private string PicDir = "";

        /// <summary>
        /// Joined straight onto each reference drawing file name, so it must end with a separator
        /// too.
        /// </summary>
        private string DraDir = "";

        /// <summary>
        /// Chooses which record, which display method and which path rules every other method uses.
        /// </summary>
        private bool Normal = true;

        /// <summary>
        /// Drives which rows AnalysisDispPhotoInfo adds and with which first argument.
        /// </summary>
        Class.Constants.APPLICABLE_CATEGORY Category = Class.Constants.APPLICABLE_CATEGORY.None;

        /// <summary> 表示モード：true -> 写真/参考図選択可能</summary>
        public bool ViewMode = true;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UC_PhotoInfoPanel()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the grid it sets up is created there.
            CustomDgvML_PInfo.Init_Column();
        }

        #endregion

        #region Viewイベント

        /// <summary>
        /// FromLoadイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_PhotoInfoPanel_Load(object sender, EventArgs e)
        {
            // The designer sizes both rows by percent, so a height of 0 gives the
            // construction-value table no space until the check box is ticked.
            TblPnlTopBottom.RowStyles[1].Height = 0;

            LBImage.Enabled = false;

            // ビューワの場合
            if (ViewMode)
            {
                LBImage.Enabled = true;
                TblPnlLeftRight.ColumnStyles[1].Width = 240;
            }
            else
            {
                // Only the non-view layout forwards edit notifications from the viewer, through
                // EffectChangedEvent to OnConvertImage.
                UC_ImgViewNormal.OnConvertImageEvent += new EventHandler(EffectChangedEvent);
                // The second column is absolute-sized, so 0 hides the property panel and 240 shows
                // it.
                TblPnlLeftRight.ColumnStyles[1].Width = 0;
            }
            // Re-runs the display with the stored fields, so a Form_Load call made before the
            // control loaded still shows its data.
            Form_Load(PicDir, DraDir, PicInfo, PicInfoEizen, Category ,Normal);
        }

        #endregion

        #region 外部公開メソッド

        public void Form_Load(string picDir, string draDir, PictureInfomationDao info, EizenPhotoInfomationDao infoEizen, Class.Constants.APPLICABLE_CATEGORY category, bool normal = true)
        {
            PicDir = picDir;
            DraDir = draDir;
            PicInfo = info;
            PicInfoEizen = infoEizen;
            Category = category;

            Normal = normal;

            // Clears the image, grids, text, list and labels first, so nothing from the previous
            // record remains when the new one is null.
            Init();

            if (Normal)
            {
                Display();

                // 施工管理情報非表示のチェックボックス操作可
                ChkConstructionControlValueDisp.Enabled = true;
                ChkConstructionControlValueDisp.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Control);
            }
            else
            {
                // Unchecking raises CheckedChanged, which sets the table row height to 0 before
                // the box is disabled, so the table stays hidden in this mode.
                ChkConstructionControlValueDisp.Checked = false;

                ChkConstructionControlValueDisp.Enabled = false;
                ChkConstructionControlValueDisp.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.LightGray);

                DisplayEizen();
            }
        }

        /// <summary>
        /// 画像を回転
        /// </summary>
        /// <param name="info"></param>
        public void ImageRotate(PictureInfomationDao info, EizenPhotoInfomationDao infoEizen)
        {
            // Takes the rotation from the record stored by Form_Load, so the new value must be set
            // on that object before this is called.
            if (Normal)
            {
                if (PicInfo != null)
                {
                    UC_ImgViewNormal.Enabled = true;
                    UC_ImgViewNormal.ImageRotate(PicInfo.ImageRotateValue);
                }
            }
            else
            {
                if (PicInfoEizen != null)
                {
                    UC_ImgViewNormal.Enabled = true;
                    UC_ImgViewNormal.ImageRotate(PicInfoEizen.ImageRotateValue);
                }
            }
        }

        /// <summary>
        /// フォームリセット
        /// </summary>
        public void Init()
        {
            UC_ImgViewNormal.picImage.Image = null;
            UC_ImgViewNormal.Init();
            // Stays disabled until Display, DisplayEizen or ImageRotate finds a record to show.
            UC_ImgViewNormal.Enabled = false;

            CustomDgvML_PInfo.Rows.Clear();
            TxtPhotoInfo.Text = "";
            CustomDgvConstructionControlValue.Rows.Clear();
            // Clearing the items can raise SelectedIndexChanged with an index of -1, so the list
            // is disabled meanwhile, as the handler skips a disabled list.
            bool lbImageEnabled = LBImage.Enabled;
            LBImage.Enabled = false;
            LBImage.Items.Clear();
            LBImage.Enabled = lbImageEnabled;
            InitLbl();
        }

        #endregion

        #region 画面イベント

        /// <summary>
        /// 施工管理値表示チェックボックスチェック変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkConstructionControlValueDisp_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkConstructionControlValueDisp.Checked)
            {
                // 施工管理値を表で表示
                TblPnlTopBottom.RowStyles[1].Height = 22;
            }
            else
            {
                // 施工管理値の表を非表示
                TblPnlTopBottom.RowStyles[1].Height = 0;
            }
        }

        #endregion

        /// <summary>画像編集イベント</summary>
        public event EventHandler OnConvertImageEvent;
        //画像を編集したときに発生させるイベント
        protected virtual void OnConvertImage()
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a null call.
            EventArgs e = new EventArgs();
            EventHandler handler = OnConvertImageEvent;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// 親への通知を受け取った時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EffectChangedEvent(object sender, EventArgs e)
        {
            // Forwards the viewer's edit notification to this control's own subscribers, with this
            // panel as sender.
            OnConvertImage();
        }

        //Effect用のイメージを設定
        public void Set_ImageView_Image(Bitmap img)
        {
            // Hands the bitmap straight to the viewer.
            UC_ImgViewNormal.SetImage(img);
        }

        //Effect用のイメージを取得
        public Bitmap Get_ImageView_Image()
        {
            return UC_ImgViewNormal.GetImage();
        }

        #region メソッド

        #region 表示項目編集

        /// <summary>
        /// 表示処理
        /// </summary>
        private void Display()
        {
            // The normal record uses the grid, so the text box that shares its panel is hidden.
            CustomDgvML_PInfo.Visible = true;
            TxtPhotoInfo.Visible = false;

            if (PicInfo != null)
            {
                UC_ImgViewNormal.Enabled = true;
                // Opens the file before the list is filled, so the list selection made later does
                // not need to load it again.
                UC_ImgViewNormal.OpenImageFile(PicDir + PicInfo.PhotoFileInformation.PhotoFileName, PicInfo.ImageRotateValue);

                AnalysisDispPhotoInfo();

                // 施工管理値
                DisplayConstructionControlValue();

                // 画像プロパティを表示
                DisplayPictureProperty(PicDir + PicInfo.PhotoFileInformation.PhotoFileName);
            }
        }

        /// <summary>
        /// 表示処理
        /// </summary>
        private void DisplayEizen()
        {
            // This record type is shown as text, so the grid is hidden in its place.
            CustomDgvML_PInfo.Visible = false;
            TxtPhotoInfo.Visible = true;

            if (PicInfoEizen != null && PicInfoEizen.SerialNumber != null)
            {
                UC_ImgViewNormal.Enabled = true;
                // Unlike the normal record, the directory and file name are joined with a
                // backslash here.
                UC_ImgViewNormal.OpenImageFile(PicInfoEizen.DirPath + @"\" + PicInfoEizen.PhotoFileName, PicInfoEizen.ImageRotateValue);

                AnalysisDispPhotoInfoEizen();

                // 画像プロパティを表示
                DisplayPictureProperty(PicInfoEizen.DirPath + @"\" + PicInfoEizen.PhotoFileName);
            }
        }

        /// <summary>
        /// 「写真情報ファイル」情報解析
        /// </summary>
        private void AnalysisDispPhotoInfo()
        {
            // Rows are collected in display order and handed to the grid in one DgvDisp call at
            // the end.
            List<Class.Constants.BasicConstGrid> listGridSrc = new List<Class.Constants.BasicConstGrid>();

            Class.Constants.BasicConstGrid cst = new Class.Constants.BasicConstGrid();

            // シリアル番号
            cst.Set(Constants.EXIST_MD, "シリアル番号", PicInfo.PhotoFileInformation.SerialNumber);
            listGridSrc.Add(cst);

            // 写真ファイル名
            cst.Set(Constants.EXIST_MD, "写真ファイル名", PicInfo.PhotoFileInformation.PhotoFileName);
            listGridSrc.Add(cst);

            // 写真ファイル日本語名
            if (Category != Class.Constants.APPLICABLE_CATEGORY.JH)
            {
                // The JH category skips this row and the two photo-flag rows further down.
                cst.Set(Constants.EXIST_OPT, "写真ファイル日本語名", PicInfo.PhotoFileInformation.PhotoFileJapaneseName);
                listGridSrc.Add(cst);
            }

            // メディア番号
            cst.Set(Constants.EXIST_MD, "メディア番号", PicInfo.PhotoFileInformation.MediaNumber);
            listGridSrc.Add(cst);

            // 大分類
            cst.Set(Constants.EXIST_MD, "写真-大分類", PicInfo.ShootingTypeClassification.PhotoLargeClassification);
            listGridSrc.Add(cst);

            // 写真区分
            cst.Set(Constants.EXIST_COK, "写真区分", PicInfo.ShootingTypeClassification.PhotoClassification);
            listGridSrc.Add(cst);

            // 工種
            cst.Set(Constants.EXIST_COK, "工種", PicInfo.ShootingTypeClassification.WorkTypeElement);
            listGridSrc.Add(cst);

            // 種別
            cst.Set(Constants.EXIST_COK, "種別", PicInfo.ShootingTypeClassification.TypeElement);
            listGridSrc.Add(cst);

            // 細別
            cst.Set(Constants.EXIST_COK, "細別", PicInfo.ShootingTypeClassification.SubdivisionElement);
            listGridSrc.Add(cst);

            // 写真タイトル
            cst.Set(Constants.EXIST_MD, "写真タイトル", PicInfo.ShootingTypeClassification.PhotoTitle);
            listGridSrc.Add(cst);

            // 工種区分予備
            string[] AryReserveElement = PicInfo.ShootingTypeClassification.ClassificationReserveElement;
            // Pads the reserve array with nulls, or truncates it, to exactly three entries so the
            // three indexes below are valid; a length-1 array becomes [a, null, null], and a null
            // array becomes three nulls.
            Array.Resize(ref AryReserveElement, 3);

            // 工種区分予備(1)
            cst.Set(Constants.EXIST_OPT, "工種区分予備(1)", AryReserveElement[0]);
            listGridSrc.Add(cst);

            // 工種区分予備(2)
            cst.Set(Constants.EXIST_OPT, "工種区分予備(2)", AryReserveElement[1]);
            listGridSrc.Add(cst);

            // 工種区分予備(3)
            cst.Set(Constants.EXIST_OPT, "工種区分予備(3)", AryReserveElement[2]);
            listGridSrc.Add(cst);

            // 撮影箇所
            cst.Set(Constants.EXIST_COK, "撮影箇所", PicInfo.ShootingInformation.ShootingLocation);
            listGridSrc.Add(cst);

            // 撮影年月日
            cst.Set(Constants.EXIST_MD, "撮影年月日", PicInfo.ShootingInformation.ShootingDate);
            listGridSrc.Add(cst);

            // 代表写真
            if (Category != Class.Constants.APPLICABLE_CATEGORY.JH)
            {
                if (Category == Constants.APPLICABLE_CATEGORY.MC)
                {
                    // MC uses the EXIST_COK marker for this row, and the other non-JH categories
                    // use EXIST_MD.
                    cst.Set(Constants.EXIST_COK, "代表写真", PicInfo.RepresentativePhoto);
                }
                else
                {
                    cst.Set(Constants.EXIST_MD, "代表写真", PicInfo.RepresentativePhoto);
                }
                listGridSrc.Add(cst);
            }

            // 提出頻度写真
            if (Category != Class.Constants.APPLICABLE_CATEGORY.JH)
            {
                cst.Set(Constants.EXIST_MD, "提出頻度写真", PicInfo.SubmissionFrequencyPhoto);
                listGridSrc.Add(cst);
            }

            // 施工管理値
            cst.Set(Constants.EXIST_COK, "施工管理値", PicInfo.ConstructionControlValue);
            listGridSrc.Add(cst);

            // 請負者説明文
            cst.Set(Constants.EXIST_OPT, "請負者説明文", PicInfo.ContractorDescription);
            listGridSrc.Add(cst);

            cst.Set(Constants.EXIST_NONE, "コメント", PicInfo.Comment);
            listGridSrc.Add(cst);

            // 写真情報候補リスト作成
            CustomDgvML_PInfo.DgvDisp(listGridSrc);

            if (ViewMode)
            {
                // Disabled while refilling so the handler ignores the selection changes below; the
                // photo is already open from Display.
                LBImage.Enabled = false;

                LBImage.Items.Clear();
                // 写真
                LBImage.Items.Add("(写真)" + PicInfo.PhotoFileInformation.PhotoFileName);

                // 参考資料なら
                if (PicInfo.AdditionalInfomation != null)
                {
                    foreach (AdditionalInfomationDao info in PicInfo.AdditionalInfomation)
                    {
                        // Drawings are listed in AdditionalInfomation order after the photo, so
                        // list index i maps to AdditionalInfomation[i - 1].
                        LBImage.Items.Add("(参考図)" + info.ReferenceFigureFileName);
                    }
                }

                // Selects the photo entry, which always sits at index 0.
                LBImage.SelectedIndex = 0;

                LBImage.Enabled = true;
            }
        }

        /// <summary>
        /// 「写真情報ファイル」情報解析
        /// </summary>
        private void AnalysisDispPhotoInfoEizen()
        {
            // The whole photo description is shown as one text block, with no per-field rows.
            TxtPhotoInfo.Text = PicInfoEizen.PhotoInfo;

            if (ViewMode)
            {
                LBImage.Enabled = false;
                LBImage.Items.Clear();

                // 写真
                LBImage.Items.Add("(写真)" + PicInfoEizen.PhotoFileName);

                // 参考資料なら
                if (PicInfoEizen.RefDgmFileName != null)
                {
                    // This record type holds at most one reference drawing, so the list has one or
                    // two entries.
                    LBImage.Items.Add("(参考図)" + PicInfoEizen.RefDgmFileName);
                }

                LBImage.SelectedIndex = 0;

                LBImage.Enabled = true;
            }
        }

        /// <summary>
        ///  施工管理値表示処理
        /// </summary>
        private void DisplayConstructionControlValue()
        {
            // Cleared again so the table holds only this record's rows even when called on its
            // own.
            CustomDgvConstructionControlValue.Rows.Clear();

            // Each parsed array becomes one row, its entries filling the five columns in order.
            List<string[]> listArray = Class.Common.Analysis_Str_ConstructionControlValue(PicInfo.ConstructionControlValue);

            foreach (string[] item in listArray)
            {
                CustomDgvConstructionControlValue.Rows.Add(item);
            }

            // Users cannot add rows, so there is no new-row placeholder and this count equals the
            // rows just added.
            int AddCnt = CustomDgvConstructionControlValue.Rows.Count;

            // 施工管理値は常に5行分表示
            if (5 > AddCnt)
            {
                // 5行になるまでループ
                for (int i = 0, LoopTimes = 5 - AddCnt; i < LoopTimes; i++)
                {
                    // Pads with blank rows; for example, 2 parsed rows give LoopTimes 3 and a
                    // 5-row table, while 6 or more rows get no padding.
                    CustomDgvConstructionControlValue.Rows.Add();
                }
            }
        }

        /// <summary>
        /// 参考資料一覧の選択変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LBImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the changes raised while the list is cleared or refilled, since those run with
            // the list disabled.
            if (!LBImage.Enabled)
            {
                return;
            }

            string path = "";

            // Reference drawings keep this default.
            int rotate = Constants.IMG_ROTATE_UP;

            if (Normal)
            {
                // 写真
                if (LBImage.SelectedIndex == 0)
                {
                    path = PicDir + PicInfo.PhotoFileInformation.PhotoFileName;
                    // Reference drawings always open unrotated. Only the photo uses the stored
                    // rotation.
                    rotate = PicInfo.ImageRotateValue;
                }
                else
                {
                    // Index 0 is the photo, so the drawing index is one less than the list index.
                    path = DraDir + PicInfo.AdditionalInfomation[LBImage.SelectedIndex - 1].ReferenceFigureFileName;
                }
            }
            else
            {
                // 写真
                if (LBImage.SelectedIndex == 0)
                {
                    path = PicInfoEizen.DirPath + @"\" + PicInfoEizen.PhotoFileName;
                    rotate = PicInfoEizen.ImageRotateValue;
                }
                else
                {
                    // Any index other than 0 can only be the single reference drawing this record
                    // type holds.
                    path = PicInfoEizen.DirPath + @"\" + PicInfoEizen.RefDgmFileName;
                }
            }

            // The same method serves both the photo and the drawings, with the drawings using the
            // default rotation.
            UC_ImgViewNormal.OpenImageFile(path ,rotate);

            // 画像プロパティを表示
            DisplayPictureProperty(path);
        }

        #endregion

        #region 画像

        /// <summary>
        /// Lblの初期化
        /// </summary>
        private void InitLbl()
        {
            // Blanks all six value labels so a missing or unreadable file shows no stale values
            // from the last one.
            LblFileNameValue.Text = "";
            LblFileSizeValue.Text = "";
            LblImageSizeValue.Text = "";
            LblUpdateDateValue.Text = "";
            LblFormatValue.Text = "";
            LblExifShootingDateValue.Text = "";
        }

        /// <summary>
        /// 画像プロパティを表示
        /// </summary>
        /// <param name="selectPhotoPath"></param>            
        private void DisplayPictureProperty(string selectPhotoPath)
        {
            try
            {
                // Clears first, so a missing file returns with the labels empty.
                InitLbl();

                FileInfo fileInfo = new FileInfo(selectPhotoPath);

                // A path that does not exist gives Exists false, not an exception, so it returns
                // here.
                if (!fileInfo.Exists)
                {
                    return;
                }

                //ファイル名
                LblFileNameValue.Text = Path.GetFileName(selectPhotoPath);

                //ファイルサイズ
                LblFileSizeValue.Text = string.Format("{0:#,0} バイト", fileInfo.Length);

                //更新日時
                LblUpdateDateValue.Text = fileInfo.LastWriteTime.ToString(Constants.DATE_FORMAT);

                //フォーマット
                string imageSize;
                // The format string is shown later together with the Exif version.
                string imageFormat;
                // Only the size string is shown right away.
                FileUtil.GetFileFormat(out imageSize, out imageFormat, selectPhotoPath);
                LblImageSizeValue.Text = imageSize;

                //ExifShootingDate
                string exifVersion;
                string exfShootingDate;
                // The shooting date is shown as it comes back, so it may be empty.
                FileUtil.GetExifShootingDate(selectPhotoPath, out exifVersion, out exfShootingDate);
                // An empty exifVersion shows the format alone. Otherwise it is appended, as in
                // "JPEG(Exif2.2)".
                if (string.IsNullOrEmpty(exifVersion))
                {
                    LblFormatValue.Text = string.Format("{0}", imageFormat);
                }
                else
                {
                    LblFormatValue.Text = string.Format(Constants.LBL_FORMAT_AND_EXIF_VER, imageFormat, exifVersion);
                }
                // Any exception in the try skips the remaining labels and leaves those already
                // set.
                LblExifShootingDateValue.Text = exfShootingDate;
            }
            catch
            {
                //上記の処理に失敗してもアプリ上の問題は無いので、エラーとして扱わない
            }
        }

        #endregion

        #endregion

    }
}

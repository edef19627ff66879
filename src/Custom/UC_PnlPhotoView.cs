/*
 * Shows one photo, reference figure or Eizen photo record as a rounded card. The card holds status
 * icons, a scaled thumbnail, and either a caption label (list modes) or a grid of property rows
 * plus a reference figure list (card mode). A caller configures the panel through the constructor
 * or Construct_UC_PnlPhotoView, then calls one of the three UpdatePanel overloads. Each overload
 * stores the record and the media path, then calls UpdateImage and DispPanel in that order.
 * UpdateImage sets the layout, fills the reference list and starts a background thumbnail job.
 * DispPanel writes the text and paints the icons. The background job marshals back with Invoke and
 * overlays the thumbnail onto the icon bitmap, but only if ImagePath still names the same file.
 * Mouse input from the child controls is forwarded to the public events.
 */
using static PTViewer.Class.Constants;
using PTViewer.Data.Eizen;
using PTViewer.Data.Photo;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading.Tasks;
using PTViewer.Properties;

namespace PTViewer.Custom
{
    public partial class UC_PnlPhotoView : UserControl
    {
        #region 定数
        private const int LBL_COMMENT_Y = 0;
        private const int LBL_COMMENT_H = 0;

        /// <summary>
        /// Width and height of every status icon painted by DispIcon and of the jump icon; both
        /// sides are 16 pixels.
        /// </summary>
        private const int ICO_STATUS_WH = 16;

        /// <summary>
        /// Height of the top strip that holds the icons. Thumbnails are drawn from y = 22 downward,
        /// so icons painted at y = 3..19 stay visible above them.
        /// </summary>
        private const int PNL_HEADER_H = 22;
        /// <summary>
        /// Used as the lower Y bound of the jump icon hit test. At 0, any click with Y above 0 and
        /// below 19 can qualify.
        /// </summary>
        private const int PNL_FOOTER_H = 0;

        /// <summary>
        /// Horizontal insets for the thumbnail area. With PicPhoto at its designer width of 190,
        /// the area is 190 - 3 - 6 = 181 pixels wide.
        /// </summary>
        private const int PNL_MARGIN_L = 3;
        private const int PNL_MARGIN_R = 6;

        private const int BTN_JUMP_WH = 16;		//「移動先」のアイコンのサイズ
        private const int BTN_JUMP_MRGIN_L = 3;		//左側のマージン
        private const int BTN_JUMP_MRGIN_T = 3;		//上側のマージン

        #endregion

        #region フィールド

        /// <summary>
        /// Only one of PicInfo, RefDgmInfo and EizenInfo is filled, depending on which UpdatePanel
        /// overload ran. Later code picks among them by PanelType, so the two must agree or a null
        /// record is dereferenced.
        /// </summary>
        public PictureInfomationDao PicInfo;
        public bool JumpFlg { get; private set; }
        private AdditionalInfomationDao RefDgmInfo;
        public EizenPhotoInfomationDao EizenInfo;
        /// <summary>
        /// Extra rotation handed to Common.ImageRotate after any orientation read from the file
        /// itself. It is captured by each UpdatePanel overload and read by the background thumbnail
        /// jobs.
        /// </summary>
        private int Rotate;
        public PANEL_DISPLAY_MODE DisplayMode;
        /// <summary>
        /// Derived from DisplayMode in Construct_UC_PnlPhotoView. It is true only for the card
        /// mode, which shows the property grid and reference list instead of the caption label.
        /// </summary>
        private bool DispModeCard;
        private bool ReferenceListVisible;
        private PANEL_TYPE PanelType;
        public string[] DispCardPropPath;
        private bool BrabetecFlg;

        public int index = -1;

        /// <summary>
        /// VideoCodecの都合上、動画サムネイルには静止画を渡す。
        /// 静止画にMediaPath.DARULTのパスを指定してしまうと共有違反が発生するので退避しておく
        /// </summary>
        private string DraPath = "";
        /// <summary>
        /// Full path of the media currently assigned to the panel. Every background thumbnail job
        /// compares its own path against this value before drawing, so a job that finishes after
        /// the panel was re-pointed to another file is discarded.
        /// </summary>
        private string ImagePath = "";

        /// <summary>
        /// Property path passed to XmlClass.GetProperty to produce the caption label in list modes,
        /// for both normal and Eizen records.
        /// </summary>
        public string DispItemPropPath = "PhotoFileInformation.PhotoFileName";

        #region アイコン

        /// <summary>
        /// Each status has an on and an off bitmap. DispIcon chooses between them per record and
        /// paints the chosen one onto the panel image.
        /// </summary>
        private Bitmap RepIcoOn = Resources.代表;
        private Bitmap RepIcoOff = Resources.代表_無効;
        private Bitmap SubIcoOn = Resources.提出;
        private Bitmap SubIcoOff = Resources.提出_無効;
        private Bitmap AddIcoOn = Resources.参考;
        private Bitmap AddIcoOff = Resources.参考_無効;
        private Bitmap JumpIco = Resources.Node_Jump;

        #endregion

        #endregion

        #region プロパティ

        //WindowsFormsの描画を高速化するプロパティ
        protected override CreateParams CreateParams
        {
            get
            {
                // WS_EX_COMPOSITED makes Windows paint this control and all its descendants
                // together through one off-screen buffer, which suppresses the flicker of the many
                // overlapping child panels. CreateParams is read only when the window handle is
                // created.
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED   
                return cp;
            }
        }

        #endregion

        #region コントラクタ

        /// <summary>
        /// コントラクタ
        /// </summary>
        /// <param name="displayMode">写真台帳表示モード→Constants.PANEL_DISPLAY_MODE</param>
        /// <param name="referenceListVisible">資料一覧の表示・非表示フラグ→trueで表示</param>
        /// <param name="pnlType">パネルのタイプ→Constants.PANEL_TYPE</param>
        /// <param name="brabetec">NEXCO指定の表示フラグ→trueで表示</param>
        public UC_PnlPhotoView(PANEL_DISPLAY_MODE displayMode, bool referenceListVisible, PANEL_TYPE pnlType, bool brabetec)
        {
            // The designer controls must exist before any later code touches Tlp, PicPhoto or the
            // other controls.
            InitializeComponent();

            Construct_UC_PnlPhotoView(displayMode, referenceListVisible, pnlType, brabetec);
        }//public UC_PnlPhotoView()

        /// <summary>
        /// Public so an existing panel can be reconfigured. The stored values only take effect on
        /// the next UpdatePanel call, because UpdateImage and DispPanel read them.
        /// </summary>
        public void Construct_UC_PnlPhotoView(PANEL_DISPLAY_MODE displayMode, bool referenceListVisible, PANEL_TYPE pnlType, bool brabetec)
        {
            this.DisplayMode = displayMode;
            this.DispModeCard = (displayMode == PANEL_DISPLAY_MODE.card);
            this.ReferenceListVisible = referenceListVisible;
            this.PanelType = pnlType;
            this.BrabetecFlg = brabetec;
        }//public void Construct_UC_PnlPhotoView()

        /// <summary>
        /// 読み込み時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_PnlPhotoView_Load(object sender, EventArgs e)
        {
            //ユーザーコントロールを円にする
            UC_PnlPhotoView_ReLoad();

        }

        /// <summary>
        /// The regions are built from the current control sizes and do not follow later resizing.
        /// Call this again after changing the size.
        /// </summary>
        public void UC_PnlPhotoView_ReLoad()
        {
            //ユーザーコントロールを円にする
            SetRegion(this);

            // The shadow, border and main panels are rounded as well. The offset shadow (at 9,9)
            // and the border (at 4,4) are both 388x238, so the gray shadow shows as a rounded edge
            // at the lower right.
            SetRegion(PnlShadow);
            SetRegion(PnlBorder);
            SetRegion(PnlMain);
        }

        #endregion

        #region イベント

        //イベント用宣言

        /// <summary>
        /// コントロールを左クリックした時に発生するイベント
        /// </summary>
        public event EventHandler OnUC_PnlPhotoViewClick;
        /// <summary>
        /// コントロールを右クリックした時に発生するイベント
        /// </summary>
        public event EventHandler OnUC_PnlPhotoViewRightClick;
        /// <summary>
        /// コントロールをダブルクリックした時に発生するイベント
        /// </summary>
        public event EventHandler OnUC_PnlPhotoViewDoubleClick;
        /// <summary>
        /// 「メディア」ボタンを左クリックした時に発生するイベント
        /// </summary>
        public event EventHandler OnUC_BtnDiskClick;
        /// <summary>
        /// アイコン「移動先」をクリックした時に発生するイベント
        /// </summary>
        public event EventHandler OnUC_BtnJumpClick;

        /// <summary>
        /// 各コントロールにセット
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Panel_MouseClick(object sender, MouseEventArgs e)
        {
            // Left and right buttons raise separate events. Other buttons, such as the middle
            // button, raise nothing.
            if (e.Button == MouseButtons.Left)
            {
                OnUC_PnlPhotoViewClick(this, e);
            }
            if (e.Button == MouseButtons.Right)
            {
                OnUC_PnlPhotoViewRightClick(this, e);
            }
        }
        /// <summary>
        /// 各コントロールにセット
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Panel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                OnUC_PnlPhotoViewDoubleClick(this, e);
            }
        }
        /// <summary>
        /// panelPhotoにセット
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PnlPhoto_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // e.Location is relative to the sender, PnlPhoto or PicPhoto. Both sit at (0,0)
                // inside PnlPhoto, so the coordinates can be tested against PicPhoto.Width
                // directly. At width 190 the jump icon zone is X 172..189 and Y 1..18, matching
                // the icon that DispIcon paints at (171,3).
                Point MarkerPoint = e.Location;
                //アイコン「移動先」クリック時
                if (JumpFlg &&
                    PicPhoto.Width - BTN_JUMP_WH - BTN_JUMP_MRGIN_L < MarkerPoint.X &&
                    PicPhoto.Width > MarkerPoint.X &&
                    PNL_FOOTER_H < MarkerPoint.Y &&
                    BTN_JUMP_WH + BTN_JUMP_MRGIN_T > MarkerPoint.Y)
                {
                    // The plain click event is raised first, so a listener can select this panel
                    // before it handles the jump.
                    OnUC_PnlPhotoViewClick(this, e);
                    OnUC_BtnJumpClick(this, e);
                }
                else
                {
                    OnUC_PnlPhotoViewDoubleClick(this, e);
                }
            }
        }

        /// <summary>
        /// Forwards the media button click. The button is shown only when the media file is absent
        /// from ImagePath.
        /// </summary>
        private void BtnMedia_Click(object sender, EventArgs e)
        {
            OnUC_BtnDiskClick(this, e);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コントロールを円にする
        /// </summary>
        private void SetRegion(Control ctrl)
        {
            // The corner radius is w = 10. Each pie fills a quarter circle inside a 20x20 box in
            // its corner.
            var w = 10;
            var w2 = w * 2;

            var path = new GraphicsPath();
            path.AddPie(0, 0, w2, w2, 180, 90);
            path.AddPie(ctrl.Width - w2, 0, w2, w2, 270, 90);
            path.AddPie(0, ctrl.Height - w2, w2, w2, 90, 90);
            path.AddPie(ctrl.Width - w2, ctrl.Height - w2, w2, w2, 0, 90);
            // The three rectangles cover the middle column and the left and right strips between
            // the corners. For a 400x250 control they are (10,0,380,250), (0,10,10,230) and
            // (390,10,10,230). None overlaps a pie or another rectangle, so the path's default
            // alternate fill mode does not punch holes where shapes meet.
            path.AddRectangle(new Rectangle(w, 0, ctrl.Width - w2, ctrl.Height));
            path.AddRectangle(new Rectangle(0, w, w, ctrl.Height - w2));
            path.AddRectangle(new Rectangle(ctrl.Width - w, w, w, ctrl.Height - w2));
            ctrl.Region = new Region(path);
        }
        /// <summary>
        /// サムネイル画像作成
        /// </summary>
        /// <param name="jpg"></param>
        /// <returns></returns>
        private Image CreateThumbnail(string jpg, int rotate)
        {
            // Builds a w x h bitmap with the photo fitted and centered on PicPhoto's background
            // color. Any failure, such as an unreadable file, returns an empty bitmap of the same
            // size instead of throwing.
            Image Thumbnail = null;

            //表示エリア全体を256表示可能
            int w = PicPhoto.Width - PNL_MARGIN_L - PNL_MARGIN_R;
            //ラベル「コメント」は使用しない
            int h = PicPhoto.Height - PNL_HEADER_H;

            try
            {
                // The file is read through a stream that closes when the using block ends.
                // Image.FromStream is called with validation off.
                using (FileStream img = File.OpenRead(jpg))
                {
                    var original = Image.FromStream(img, false, false);
                    // Applies the orientation stored in the file first, then the user's extra
                    // rotation. The order matters because the second rotation is relative to the
                    // upright image.
                    original.RotateFlip(Util.FileUtil.GetOrientation(jpg));
                    PTViewer.Class.Common.ImageRotate(ref original, rotate);
                    // The ratio is the smaller of the two scale factors, so the image fits both
                    // ways while keeping its aspect ratio. Example: a 4000x3000 photo into 181x189
                    // gives 0.04525 against 0.063. The thumbnail becomes 181x135 and is drawn at y
                    // = (189 - 135) / 2 = 27.
                    float wfix = (float)w / original.Width;
                    float hfix = (float)h / original.Height;
                    float ratio = Math.Min(wfix, hfix);
                    wfix = original.Width * ratio;
                    hfix = original.Height * ratio;
                    Thumbnail = original.GetThumbnailImage((int)wfix, (int)hfix,
                        new Image.GetThumbnailImageAbort(() => { return false; }), IntPtr.Zero);
                    original.Dispose();
                }
                // The canvas is the full target size, so every thumbnail has the same dimensions
                // whatever the photo's shape.
                Bitmap bmp = new Bitmap(w, h);
                Graphics canvas = Graphics.FromImage(bmp);
                //背景を灰色に塗りつぶす
                canvas.FillRectangle(new SolidBrush(PicPhoto.BackColor), 0, 0, w, h);
                //Graphicsは図の(w/2,h/2)が指定位置になる(左上が(0,0))ので位置を調整
                canvas.DrawImage(Thumbnail, (w - Thumbnail.Width) / 2, (h - Thumbnail.Height) / 2, Thumbnail.Width, Thumbnail.Height);
                canvas.Dispose();
                Thumbnail.Dispose();
                return bmp;
            }
            catch (Exception)
            {
                // An empty bitmap of the same size lets the caller draw without special cases.
                return new Bitmap(w, h);
            }
        }

        /// <summary>
        /// 動画サムネイル画像作成
        /// </summary>
        /// <param name="jpg"></param>
        /// <returns></returns>
        private Image CreateThumbnail_movie(string mv, int rotate)
        {
            // Same fit-and-center method as CreateThumbnail, but the source image is a frame taken
            // by ClsMovie.CreateVideoBitmap at time 0.0.
            Image Thumbnail = null;
            //表示エリア全体を256表示可能
            int w = PicPhoto.Width - PNL_MARGIN_L - PNL_MARGIN_R;
            //ラベル「コメント」は使用しない
            int h = PicPhoto.Height - PNL_HEADER_H;

            try
            {
                // When no frame comes back, Thumbnail stays null. DrawImage then throws, and the
                // catch returns an empty bitmap.
                Image original = Class.ClsMovie.CreateVideoBitmap(this.ImagePath, 0.0);
                if (original != null)
                {
                    PTViewer.Class.Common.ImageRotate(ref original, rotate);
                    float wfix = (float)w / original.Width;
                    float hfix = (float)h / original.Height;
                    float ratio = Math.Min(wfix, hfix);
                    wfix = original.Width * ratio;
                    hfix = original.Height * ratio;
                    Thumbnail = original.GetThumbnailImage((int)wfix, (int)hfix,
                        new Image.GetThumbnailImageAbort(() => { return false; }), IntPtr.Zero);
                    original.Dispose();
                }
                Bitmap bmp = new Bitmap(w, h);
                Graphics canvas = Graphics.FromImage(bmp);
                //背景を灰色に塗りつぶす
                canvas.FillRectangle(new SolidBrush(PicPhoto.BackColor), 0, 0, w, h);
                //Graphicsは図の(w/2,h/2)が指定位置になる(左上が(0,0))ので位置を調整
                canvas.DrawImage(Thumbnail, (w - Thumbnail.Width) / 2, (h - Thumbnail.Height) / 2, Thumbnail.Width, Thumbnail.Height);
                canvas.Dispose();
                Thumbnail.Dispose();
                return bmp;
            }
            catch (Exception)
            {
                return new Bitmap(w, h);
            }
        }

        /// <summary>
        /// サムネイル画像作成
        /// </summary>
        /// <param name="image"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        private Image CreateThumbnail(Image image, int w, int h, Color color)
        {
            // Scales an image already in memory to fit w x h on a solid background. The input
            // image is not disposed here; the caller owns it.
            try
            {
                Bitmap bmp = new Bitmap(w, h);
                Graphics canvas = Graphics.FromImage(bmp);
                canvas.FillRectangle(new SolidBrush(color), 0, 0, w, h);
                float wfix = (float)w / image.Width;
                float hfix = (float)h / image.Height;
                float ratio = Math.Min(wfix, hfix);
                wfix = image.Width * ratio;
                hfix = image.Height * ratio;
                // Uses float coordinates, so the centering is not rounded. Example: 640x480 into
                // 181x189 scales by 0.2828 to 181x135.75, and is drawn at y = (189 - 135.75) / 2 =
                // 26.6.
                canvas.DrawImage(image, (w - wfix) / 2, (h - hfix) / 2, wfix, hfix);
                canvas.Dispose();
                return bmp;
            }
            catch (Exception)
            {
                return new Bitmap(w, h);
            }
        }

        #region データ取得

        /// <summary>
        /// Normal photo record. DraPath becomes the folder prefix for reference figure files, and
        /// ImagePath joins basePath with the photo file name by plain concatenation, so basePath
        /// must end with a separator.
        /// </summary>
        public void UpdatePanel(string basePath, string draPath, PictureInfomationDao data)
        {
            PicInfo = data;
            DraPath = draPath;
            // Set before UpdateImage, which both checks this file and starts the thumbnail job for
            // it.
            ImagePath = basePath + PicInfo.PhotoFileInformation.PhotoFileName;
            Rotate = PicInfo.ImageRotateValue;

            //各データの取得
            UpdateImage();

            DispPanel();
        }

        /// <summary>
        /// Reference figure record. Only RefDgmInfo and ImagePath change; PicInfo keeps whatever an
        /// earlier call stored.
        /// </summary>
        public void UpdatePanel(string basePath, AdditionalInfomationDao data)
        {
            RefDgmInfo = data;
            ImagePath = basePath + RefDgmInfo.ReferenceFigureFileName;
            Rotate = RefDgmInfo.ImageRotateValue;

            //各データの取得
            UpdateImage();

            DispPanel();
        }

        //自在型工納品対応2015
        public void UpdatePanel(EizenPhotoInfomationDao data, bool ref_dgm_flg = false)
        {
            // ref_dgm_flg chooses between the photo and its reference figure inside the same Eizen
            // folder. Each has its own rotation value.
            EizenInfo = data;
            if (ref_dgm_flg)
            {
                ImagePath = EizenInfo.DirPath + "\\" + EizenInfo.RefDgmFileName;
                Rotate = EizenInfo.ImageRotateValue_RefDgm;
            }
            else
            {
                ImagePath = EizenInfo.DirPath + "\\" + EizenInfo.PhotoFileName;
                Rotate = EizenInfo.ImageRotateValue;
            }

            //各データの取得
            UpdateImage();
            DispPanel();
        }

        /// <summary>
        /// Called after UpdateImage. The thumbnail job can only draw through Invoke once the UI
        /// thread is free again, which is after this method has installed the icon bitmap it
        /// expects to copy.
        /// </summary>
        private void DispPanel()
        {
            // Clearing the image first makes DispIcon start from a blank bitmap. Otherwise it
            // would copy the previous picture together with its old icons.
            PicPhoto.Image = null;
            if (DispModeCard)
            {
                DispPhotoInfo();
            }
            else
            {
                DispLabel();
            }
            // Reset here so that a panel re-pointed to a record without the Under flag no longer
            // reacts to double-clicks on the jump icon area.
            JumpFlg = false;
            //各ステータスアイコンの設定
            DispIcon();
        }

        /// <summary>
        /// Card-mode text. Normal records fill the read-only grid; Eizen records show their
        /// prepared PhotoInfo text. Other panel types leave both controls as they were.
        /// </summary>
        public void DispPhotoInfo()
        {
            switch (PanelType)
            {
                case PANEL_TYPE.NORMAL:

                    DgvPhotoInfo.Visible = true;
                    TxtPhotoInfo.Visible = false;
                    // The grid is rebuilt from scratch on every update, so rows never accumulate
                    // across calls.
                    DgvPhotoInfo.Rows.Clear();

                    int i = 0;
                    object o = null;

                    try
                    {
                        // Each entry is an index string into the DISP_ITEM_PROP tables. The same
                        // index selects the property path (PropertyName row) and the row caption
                        // (Title row). A null array or a non-numeric entry throws; the empty catch
                        // swallows it and keeps the rows added so far.
                        foreach (string s in DispCardPropPath)
                        {
                            o = Class.XmlClass.GetProperty(PicInfo, Class.Constants.DISP_ITEM_PROP[(int)DISP_ITEM_Prop.PropertyName][int.Parse(s)]);
                            DgvPhotoInfo.Rows.Add(new object[] { Class.Constants.DISP_ITEM_PROP[(int)DISP_ITEM_Prop.Title][int.Parse(s)], Class.XmlClass.ConvertObjToStr(o) ?? "" });
                            i++;
                        }
                    }
                    catch
                    {
                    }
                    // Clears the current cell so no row appears selected after filling.
                    DgvPhotoInfo.CurrentCell = null;
                    break;

                case PANEL_TYPE.EIZEN:
                    DgvPhotoInfo.Visible = false;
                    TxtPhotoInfo.Visible = true;
                    TxtPhotoInfo.Text = EizenInfo.PhotoInfo;
                    break;
            }
        }

        private void DispIcon()
        {
            // Starts as a blank bitmap the size of PicPhoto. DispPanel has just set PicPhoto.Image
            // to null, so this blank bitmap is the one normally drawn on.
            Bitmap OrgToIcon = new Bitmap(PicPhoto.Width, PicPhoto.Height);
            if (PicPhoto.Image != null)
            {
                //元画像からコピーを作成
                OrgToIcon = new Bitmap(PicPhoto.Image);
            }
            Graphics g = Graphics.FromImage(OrgToIcon);

            // Icon x positions for normal records: the first slot at 16 - 12 = 4, the second at
            // 22, the third at 22 + 16 + 2 = 40. All sit at y = 3, which gives three 16-pixel
            // icons with 2-pixel gaps.
            switch (PanelType)
            {
                case PANEL_TYPE.NORMAL:
                    if (!BrabetecFlg)
                    {
                        //「代表」
                        if (PicInfo.RepresentativePhoto == "1")
                        {
                            // The representative and submission flags count as set only when they
                            // equal the string "1". Any other value, including null, shows the off
                            // icon.
                            g.DrawImage(RepIcoOn, BTN_JUMP_WH - 12, BTN_JUMP_MRGIN_L, ICO_STATUS_WH, ICO_STATUS_WH);
                        }
                        else
                        {
                            g.DrawImage(RepIcoOff, BTN_JUMP_WH - 12, BTN_JUMP_MRGIN_L, ICO_STATUS_WH, ICO_STATUS_WH);
                        }
                        //「提出」
                        if (PicInfo.SubmissionFrequencyPhoto == "1")
                        {
                            g.DrawImage(SubIcoOn, PNL_HEADER_H, BTN_JUMP_MRGIN_L, ICO_STATUS_WH, ICO_STATUS_WH);
                        }
                        else
                        {
                            g.DrawImage(SubIcoOff, PNL_HEADER_H, BTN_JUMP_MRGIN_L, ICO_STATUS_WH, ICO_STATUS_WH);
                        }
                        //「参考図」
                        if (PicInfo.AdditionalInfomation != null && PicInfo.AdditionalInfomation.Length != 0)
                        {
                            // The reference icon is on when the record has at least one additional
                            // info entry.
                            g.DrawImage(AddIcoOn, PNL_HEADER_H + ICO_STATUS_WH + 2, BTN_JUMP_MRGIN_L, ICO_STATUS_WH, ICO_STATUS_WH);
                        }
                        else
                        {
                            g.DrawImage(AddIcoOff, PNL_HEADER_H + ICO_STATUS_WH + 2, BTN_JUMP_MRGIN_L, ICO_STATUS_WH, ICO_STATUS_WH);
                        }

                    }
                    //NEXCOの場合
                    else
                    {
                        //「参考図」
                        if (PicInfo.AdditionalInfomation != null && PicInfo.AdditionalInfomation.Length != 0)
                        {
                            g.DrawImage(AddIcoOn, BTN_JUMP_WH - 12, BTN_JUMP_MRGIN_L, ICO_STATUS_WH, ICO_STATUS_WH);
                        }
                        else
                        {
                            g.DrawImage(AddIcoOff, BTN_JUMP_WH - 12, BTN_JUMP_MRGIN_L, ICO_STATUS_WH, ICO_STATUS_WH);
                        }
                    }
                    //「移動先」
                    if (PicInfo.Under)
                    {
                        // JumpFlg makes PnlPhoto_MouseDoubleClick treat double-clicks on this
                        // icon's area as a jump. The icon is drawn at the same rectangle the hit
                        // test checks.
                        JumpFlg = true;
                        g.DrawImage(JumpIco, PicPhoto.Width - BTN_JUMP_WH - BTN_JUMP_MRGIN_L, BTN_JUMP_MRGIN_L, ICO_STATUS_WH, ICO_STATUS_WH);
                    }
                    break;
                case PANEL_TYPE.EIZEN:
                case PANEL_TYPE.EIZEN_REF_DGM:
                    //「移動先」
                    if (PanelType == PANEL_TYPE.EIZEN && EizenInfo.Under)
                    {
                        // Only the Eizen photo panel gets a jump icon. An Eizen reference figure
                        // panel shows just the reference icon, even when Under is set.
                        JumpFlg = true;
                        g.DrawImage(JumpIco, PicPhoto.Width - BTN_JUMP_WH - BTN_JUMP_MRGIN_L, BTN_JUMP_MRGIN_L, ICO_STATUS_WH, ICO_STATUS_WH);
                    }
                    //「参考図」
                    if (EizenInfo.RefDgmFileName != null)
                    {
                        g.DrawImage(AddIcoOn, BTN_JUMP_WH - 12, BTN_JUMP_MRGIN_L, ICO_STATUS_WH, ICO_STATUS_WH);
                    }
                    else
                    {
                        g.DrawImage(AddIcoOff, BTN_JUMP_WH - 12, BTN_JUMP_MRGIN_L, ICO_STATUS_WH, ICO_STATUS_WH);
                    }
                    break;
            }

            //メモリ解放
            g.Dispose();

            // Becomes the base image that a background thumbnail job later copies and draws onto.
            PicPhoto.Image = OrgToIcon;
        }

        /// <summary>
        /// List-mode caption. Normal and Eizen records format a property looked up by
        /// DispItemPropPath. Reference figure panels show the figure's title or file name as is. A
        /// null formatted value becomes an empty caption.
        /// </summary>
        public void DispLabel()
        {
            object o = null;
            string strInfo = "";

            switch (PanelType)
            {
                case PANEL_TYPE.NORMAL:
                    o = Class.XmlClass.GetProperty(PicInfo, DispItemPropPath);
                    break;
                case PANEL_TYPE.REF_DGM:
                    strInfo = RefDgmInfo.ReferenceFigureTitle;
                    break;
                case PANEL_TYPE.EIZEN:
                    o = Class.XmlClass.GetProperty(EizenInfo, DispItemPropPath);
                    break;
                case PANEL_TYPE.EIZEN_REF_DGM:
                    strInfo = EizenInfo.RefDgmFileName;
                    break;
            }
            if (PanelType == PANEL_TYPE.NORMAL || PanelType == PANEL_TYPE.EIZEN)
            {
                strInfo = Class.XmlClass.ConvertObjToStr(o) ?? "";
            }
            PaintLblComment(strInfo);
        }

        /// <summary>
        /// Center alignment is used only when the measured text is narrower than the label.
        /// Example: in a 184-pixel label, text measuring 120 is centered, while text measuring 200
        /// stays top-left so its beginning remains visible.
        /// </summary>
        private void PaintLblComment(string comment)
        {
            LblComment.Text = comment;

            //コメントが収まらない場合は中央揃えにして収める
            if (LblComment.Width > CalcPaintLblWidth(comment, PicPhoto.Font))
            {
                //コメントの中央揃え（コメントの表示幅以下の場合）
                LblComment.TextAlign = ContentAlignment.MiddleCenter;
            }
            else
            {
                LblComment.TextAlign = ContentAlignment.TopLeft;
            }
        }

        /// <summary>
        /// Measures with PicPhoto's font. A failure returns 0, which makes PaintLblComment center
        /// the text.
        /// </summary>
        private int CalcPaintLblWidth(string str, Font font)
        {
            int ret = 0;

            try
            {
                // The 300x300 bitmap exists only to get a Graphics for measuring; its size does
                // not limit the result.
                Bitmap bmp = new Bitmap(300, 300);
                Graphics g = Graphics.FromImage(bmp);
                // Size.Ceiling rounds up, so a width of 119.2 counts as 120.
                Size strSize = Size.Ceiling(g.MeasureString(str, font));
                bmp.Dispose();
                g.Dispose();
                ret = strSize.Width;
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// コントロールのボーダーの色を変える
        /// </summary>
        public void SetPanelColor(Color color)
        {
            //選択項目例
            //Brown
            //Chartreuse
            //CornflowerBlue
            //DeepSkyBlue
            //Magenta
            //Green
            PnlMain.BackColor = color;
            // PnlShadow keeps its own color, so the shadow stays gray whatever color is chosen.
            PnlBorder.BackColor = color;
        }

        /// <summary>
        /// Sets the layout for the display mode, fills the reference list in card mode, and then
        /// either starts a thumbnail job or shows the media button.
        /// </summary>
        private void UpdateImage()
        {
            //ユーザーコントロールの一番上の列に何もデータがないと列幅を0
            if (this.DispModeCard)
            {
                // The columns are percentage-sized. 50 against 50 splits the card evenly, while 0
                // gives the photo column the full width in list modes.
                Tlp.ColumnStyles[1].Width = 50;
            }
            else
            {
                Tlp.ColumnStyles[1].Width = 0;
            }

            //リストと画像の表示状態の設定
            LblComment.Visible = !this.DispModeCard;

            //資料一覧・表示
            //ユーザーコントロールの行が1つでは見た目が悪いので修正
            if (ReferenceListVisible && DispModeCard)
            {
                // The second row holds the reference list. The photo panel spans both rows, so
                // setting this row to 0 only gives the info panel the full height.
                Tlp.RowStyles[1].Height = 50;
                switch (PanelType)
                {
                    case PANEL_TYPE.NORMAL:
                        if (PicInfo.AdditionalInfomation != null)
                        {
                            LvReferenceDiagram.Items.Clear();
                            // A new ImageList is made for every update. The previous one is
                            // disposed before it is replaced, so old thumbnails are released.
                            ImageList imgs = new ImageList();
                            string jpg = "";
                            int i = 0;

                            imgs.ImageSize = new Size(REF_W, REF_H);
                            // Disposed before the replacement is assigned, so the list never
                            // points at an ImageList being disposed while it stays attached.
                            LvReferenceDiagram.LargeImageList?.Dispose();
                            LvReferenceDiagram.LargeImageList = imgs;

                            //参考図のファイルから取得する形に修正
                            foreach (AdditionalInfomationDao info in PicInfo.AdditionalInfomation)
                            {
                                jpg = DraPath + info.ReferenceFigureFileName;
                                if (File.Exists(jpg))
                                {
                                    // The original is disposed once the thumbnail is made. The
                                    // thumbnail is not: Mono's ImageList keeps that image and draws
                                    // it later.
                                    Image original = Image.FromFile(jpg.Replace('\\', Path.DirectorySeparatorChar));
                                    Image thumb = CreateThumbnail(original, REF_W, REF_H, Color.White);
                                    imgs.Images.Add(thumb);
                                    // i counts only the files that exist, so each item's image
                                    // index matches the position of its thumbnail in imgs even
                                    // when some files are missing.
                                    LvReferenceDiagram.Items.Add(info.ReferenceFigureFileName, i);
                                    original.Dispose();
                                    i++;
                                }
                            }
                        }
                        else
                        {
                            LvReferenceDiagram.Items.Clear();
                        }

                        break;

                    case PANEL_TYPE.EIZEN:
                        if (!String.IsNullOrEmpty(EizenInfo.RefDgmFileName))
                        {
                            LvReferenceDiagram.Items.Clear();
                            // At most one reference figure is listed for an Eizen record; its item
                            // always uses image index 0.
                            ImageList imgs = new ImageList();
                            string jpg = "";

                            imgs.ImageSize = new Size(REF_W, REF_H);
                            LvReferenceDiagram.LargeImageList?.Dispose();
                            LvReferenceDiagram.LargeImageList = imgs;

                            //参考図のファイルから取得する形に修正
                            jpg = EizenInfo.DirPath + "\\" + EizenInfo.RefDgmFileName;
                            if (File.Exists(jpg))
                            {
                                Image original = Image.FromFile(jpg.Replace('\\', Path.DirectorySeparatorChar));
                                Image thumb = CreateThumbnail(original, REF_W, REF_H, Color.White);
                                imgs.Images.Add(thumb);
                                LvReferenceDiagram.Items.Add(EizenInfo.RefDgmFileName, 0);
                                original.Dispose();
                            }
                        }
                        else
                        {
                            LvReferenceDiagram.Items.Clear();
                        }

                        break;

                    default:
                        LvReferenceDiagram.Items.Clear();
                        break;
                }
            }
            else
            {
                // Without the reference list, the row collapses to zero height.
                Tlp.RowStyles[1].Height = 0;
            }

            #region メディアボタン

            //静止画表示
            if (File.Exists(ImagePath))
            {
                // The media button is hidden whenever the file exists, even if its extension
                // matches none of the known types. In that case no thumbnail job starts either.
                BtnMedia.Visible = false;

                // The uppercase extension is matched against the image list, then the single SVG
                // extension, then the movie list.
                string extension = Class.Common.GetUppercaseExtension(ImagePath);

                if (Class.Constants.ImageExtensions.Contains(extension))
                {

					// The four, large and card modes use the _High jobs, which load the full file
					// and scale it with DrawImage. The other modes use GetThumbnailImage.
					switch(this.DisplayMode)
                    {
                        case PANEL_DISPLAY_MODE.four:
                        case PANEL_DISPLAY_MODE.large:
                        case PANEL_DISPLAY_MODE.card:
							DrawThumbnailAsync(ImagePath, FILE_TYPE.IMAGE_HIGH);
							break;
                        default:
							DrawThumbnailAsync(ImagePath, FILE_TYPE.IMAGE);
							break;
					}
				}
                //SVG画像表示
                else if (Class.Constants.SvgExtensions == extension)
                {
                    // The browser is never added to a form. It exists only to load the SVG file,
                    // and web_DocumentCompleted renders it to a bitmap and disposes it once the
                    // document has loaded.
                    WebBrowser web = new WebBrowser();
                    web.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(web_DocumentCompleted);
                    web.Url = new Uri(ImagePath);
                }
                //動画表示
                else if (Class.Constants.MovieExtensions.Contains(extension))
                {
                    switch (this.DisplayMode)
                    {
                        case PANEL_DISPLAY_MODE.four:
                        case PANEL_DISPLAY_MODE.large:
                        case PANEL_DISPLAY_MODE.card:
                            DrawThumbnailAsync(ImagePath, FILE_TYPE.MOVIE_HIGH);
                            break;
                        default:
                            DrawThumbnailAsync(ImagePath, FILE_TYPE.MOVIE);
                            break;
                    }
                }
            }
            //メディアボタンの表示
            else if (PanelType == PANEL_TYPE.NORMAL)
            {
                // Shown only for normal records whose file is missing. For other panel types the
                // button's visibility is left as it was.
                BtnMedia.Visible = true;
                BtnMedia.Text = "メディア" + PicInfo.PhotoFileInformation.MediaNumber;
            }

            #endregion
        }

        #region SVG描画方法

        /// <summary>
        /// Webbrowserのドキュメント表示完了後に実行するイベントハンドラ
        /// </summary>
        private void web_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The browser's local path is passed as the job path, so the stale check compares it
            // with ImagePath like the other jobs do. The handler is removed before disposal; a new
            // delegate for the same method and target removes the existing one.
            DrawThumbnailAsync_SVG(((WebBrowser)sender).Url.LocalPath, Class.ClsSVG.Convert_WebbrowserToBitmap((WebBrowser)sender));

            ((WebBrowser)sender).DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(web_DocumentCompleted);
            ((WebBrowser)sender).Dispose();
        }

        #endregion


        /// <summary>
        /// UpdateImage calls this without awaiting, so UpdatePanel returns before the thumbnail
        /// appears.
        /// </summary>
        private async Task DrawThumbnailAsync(string path, FILE_TYPE fType)
        {
            Task<int> task = null;
            switch (fType)
            {
                case FILE_TYPE.IMAGE:
                    //0.5秒の時間のかかる処理をUIスレッドで動かす場合
                    task = CreateAndDrawThumbnail(path);
                    break;
                case FILE_TYPE.IMAGE_HIGH:
                    task = CreateAndDrawThumbnail_High(path);
                    break;
                case FILE_TYPE.MOVIE:
                    //0.5秒の時間のかかる処理をUIスレッドで動かす場合
                    task = CreateAndDrawThumbnail_Movie(path);
                    break;
                case FILE_TYPE.MOVIE_HIGH:
                    task = CreateAndDrawThumbnail_Movie_High(path);
                    break;
            }
            await task;
        }

        /// <summary>
        /// Same pattern as DrawThumbnailAsync, for a bitmap already rendered from an SVG document.
        /// </summary>
        private async Task DrawThumbnailAsync_SVG(string path, Image img)
        {
            await CreateAndDrawThumbnail_SVG(path, img);
        }

        /// <summary> CreateAndDrawThumbnail(asynchronously) </summary>
        private async Task<int> CreateAndDrawThumbnail(string path)
        {
            // The file is decoded and scaled on a thread-pool thread. Only the final drawing runs
            // on the UI thread through Invoke.
            await Task.Run(() =>
            {
                //0.5秒の時間のかかる処理
                Image img = CreateThumbnail(path, Rotate);

                // Invoke blocks this worker until the UI thread has run the delegate. That is why
                // img can be disposed right after the call.
                this.Invoke(new Action(() =>
                {
                    // The comparison ignores case. If the panel now shows another file, the
                    // finished thumbnail is dropped.
                    if (string.Compare(path, ImagePath, true) == 0)
                    {
                        //元画像からコピーを作成
                        Bitmap bmp = new Bitmap(PicPhoto.Image);
                        Graphics g = Graphics.FromImage(bmp);
                        // Draws inside the rectangle that starts at (3,22), below the icon strip,
                        // so the icons from DispIcon remain.
                        g.DrawImage(img, PNL_MARGIN_L, PNL_HEADER_H, PicPhoto.Width - PNL_MARGIN_R, PicPhoto.Height - PNL_HEADER_H);
                        //メモリ解放
                        g.Dispose();
                        //元画像にステータスを上書き
                        Image old = PicPhoto.Image;
                        PicPhoto.Image = bmp;
                        old.Dispose();
                    }
                }));
                // Freed in every case, whether or not it was drawn.
                img.Dispose();
            });

            return 1;
        }

        /// <summary> CreateAndDrawThumbnail(asynchronously) </summary>
        private async Task<int> CreateAndDrawThumbnail_High(string path)
        {

            // Unlike the plain job, this loads the whole image into memory and applies the file
            // orientation and the user rotation before scaling onto PnlMain's background color.
            await Task.Run(() =>
            {
                //0.5秒の時間のかかる処理
                Image original = Image.FromFile(path.Replace('\\', Path.DirectorySeparatorChar));
                original.RotateFlip(Util.FileUtil.GetOrientation(path));
                PTViewer.Class.Common.ImageRotate(ref original, Rotate);
                // The target size is the same 181x189 area (at the designer size) used by the
                // plain variant.
                Image img = CreateThumbnail(original, this.PicPhoto.Width - PNL_MARGIN_L - PNL_MARGIN_R, this.PicPhoto.Height - PNL_HEADER_H, this.PnlMain.BackColor);

                this.Invoke(new Action(() =>
                {
                    if (string.Compare(path, ImagePath, true) == 0)
                    {
                        //元画像からコピーを作成
                        Bitmap bmp = new Bitmap(PicPhoto.Image);
                        Graphics g = Graphics.FromImage(bmp);
                        g.DrawImage(img, PNL_MARGIN_L,PNL_HEADER_H, PicPhoto.Width - PNL_MARGIN_R, PicPhoto.Height - PNL_HEADER_H);
                        //メモリ解放
                        g.Dispose();
                        //元画像にステータスを上書き
                        Image old = PicPhoto.Image;
                        PicPhoto.Image = bmp;
                        old.Dispose();
                    }
                }));
                // Both the scaled thumbnail and the full-size original are disposed inside the
                // worker after drawing.
                img.Dispose();

                if (original != null)
                {
                    original.Dispose();
                }
            });

            return 1;
        }

        /// <summary> CreateAndDrawThumbnail(asynchronously) </summary>
        private async Task<int> CreateAndDrawThumbnail_Movie(string path)
        {
            // Same flow as CreateAndDrawThumbnail, but the source is a video frame produced by
            // CreateThumbnail_movie.
            await Task.Run(() =>
            {
                //0.5秒の時間のかかる処理
                Image img = CreateThumbnail_movie(path, Rotate);

                this.Invoke(new Action(() =>
                {
                    if (string.Compare(path, ImagePath, true) == 0)
                    {
                        //元画像からコピーを作成
                        Bitmap bmp = new Bitmap(PicPhoto.Image);
                        Graphics g = Graphics.FromImage(bmp);
                        g.DrawImage(img, PNL_MARGIN_L, PNL_HEADER_H, PicPhoto.Width - PNL_MARGIN_R, PicPhoto.Height - PNL_HEADER_H);
                        //メモリ解放
                        g.Dispose();
                        //元画像にステータスを上書き
                        Image old = PicPhoto.Image;
                        PicPhoto.Image = bmp;
                        old.Dispose();
                    }
                }));
                img.Dispose();
            });

            return 1;
        }

        /// <summary> CreateAndDrawThumbnail(asynchronously) </summary>
        private async Task<int> CreateAndDrawThumbnail_Movie_High(string path)
        {
            await Task.Run(() =>
            {
                //0.5秒の時間のかかる処理
                Image originalMov = Class.ClsMovie.CreateVideoBitmap(path, 0.0);
                // When no frame can be taken, the job ends without drawing, and the panel keeps
                // only its icon bitmap.
                if (originalMov == null) { return; }
                PTViewer.Class.Common.ImageRotate(ref originalMov, Rotate);
                Image img = CreateThumbnail(originalMov, this.PicPhoto.Width - PNL_MARGIN_L - PNL_MARGIN_R, this.PicPhoto.Height - PNL_HEADER_H, this.PnlMain.BackColor);

                this.Invoke(new Action(() =>
                {
                    if (string.Compare(path, ImagePath, true) == 0)
                    {
                        //元画像からコピーを作成
                        Bitmap bmp = new Bitmap(PicPhoto.Image);
                        Graphics g = Graphics.FromImage(bmp);
                        g.DrawImage(img, PNL_MARGIN_L, PNL_HEADER_H, PicPhoto.Width - PNL_MARGIN_R, PicPhoto.Height - PNL_HEADER_H);
                        //メモリ解放
                        g.Dispose();
                        //元画像にステータスを上書き
                        Image old = PicPhoto.Image;
                        PicPhoto.Image = bmp;
                        old.Dispose();
                    }
                }));
                img.Dispose();
                if (originalMov != null)
                {
                    originalMov.Dispose();
                }
            });

            return 1;
        }

        /// <summary>
        /// Takes ownership of the bitmap rendered from the SVG document, rotates and scales it, and
        /// disposes it at the end.
        /// </summary>
        private async Task<int> CreateAndDrawThumbnail_SVG(string path, Image original)
        {
            await Task.Run(() =>
            {
                //0.5秒の時間のかかる処理
                PTViewer.Class.Common.ImageRotate(ref original, Rotate);
                // Scaled onto PnlMain's background color, like the other _High jobs.
                Image img = CreateThumbnail(original, this.PicPhoto.Width - PNL_MARGIN_L - PNL_MARGIN_R, this.PicPhoto.Height - PNL_HEADER_H, this.PnlMain.BackColor);

                this.Invoke(new Action(() =>
                {
                    if (string.Compare(path, ImagePath, true) == 0)
                    {
                        //元画像からコピーを作成
                        Bitmap bmp = new Bitmap(PicPhoto.Image);
                        Graphics g = Graphics.FromImage(bmp);
                        g.DrawImage(img, PNL_MARGIN_L, PNL_HEADER_H, PicPhoto.Width - PNL_MARGIN_R, PicPhoto.Height - PNL_HEADER_H);
                        //メモリ解放
                        g.Dispose();
                        //元画像にステータスを上書き
                        Image old = PicPhoto.Image;
                        PicPhoto.Image = bmp;
                        old.Dispose();
                    }
                }));
                img.Dispose();
                if (original != null)
                {
                    original.Dispose();
                }
            });

            return 1;
        }
        #endregion
        #endregion
    }
}

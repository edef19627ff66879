/*
 * Shows one picture in a PictureBox and lets the user pan, zoom and rotate it through one GDI+
 * Matrix, _matAffine, which maps the source bitmap _image onto a back-buffer bitmap held in
 * picImage.Image. OpenImageFile, SetImage, the effect dialog or a finished SVG render sets _image;
 * ZoomFit then fits the matrix and the fitted M11 value is kept in MaxScale, the floor for zooming
 * out. Mouse, wheel and menu handlers change the matrix and end in RedrawImage, which clears the
 * buffer, draws through the matrix, updates the label and menu states, and refreshes. SVG files
 * are rendered later by a WebBrowser created for each render, and the two layer toggles render
 * them again.
 */
#region usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using PTViewer.Forms;
using PTViewer.Properties;
using PTViewer.Util;
using Clipboard = System.Windows.Forms.Clipboard;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using Panel = System.Windows.Forms.Panel;
using WebBrowser = System.Windows.Forms.WebBrowser;

#endregion

namespace PTViewer.Class
{
    /// <summary>
    /// The control owns _image, the back-buffer Graphics _gPic and the matrix; each is replaced by
    /// disposing the previous one first, except where noted below.
    /// </summary>
    public class UC_ImageViewer : UserControl
    {

        #region 初期化

        public UC_ImageViewer()
        {
            InitializeComponent();
            // The wheel handler is attached here rather than in InitializeComponent; it only
            // receives wheel input while picImage has focus, which picImage_MouseDown gives it.
            picImage.MouseWheel += new MouseEventHandler(picImage_MouseWheel);
            // The mouse and menu handlers use the matrix before any file is opened.
            this._matAffine = new Matrix();
        }

        /// <summary>
        /// Last value passed to ImageRotate, starting at Constants.IMG_ROTATE_UP.
        /// </summary>
        private int Rotate = Constants.IMG_ROTATE_UP;

        #region デザイナで設定したコントロール

        public PictureBox picImage;

        /// <summary>
        /// Source bitmap being shown; null when no file loaded, while an SVG is still rendering, or
        /// after Init.
        /// </summary>
        private Bitmap _image;
        /// <summary>
        /// Graphics over the back-buffer bitmap in picImage.Image; null when the box has zero width
        /// or height, or after Init.
        /// </summary>
        private Graphics _gPic;
        /// <summary>
        /// Set by a press of any button, cleared only by a left release; a left drag pans only
        /// while it is set.
        /// </summary>
        private bool _mouseDownFlg;
        /// <summary>
        /// Last mouse position in picImage pixels; also the anchor for the menu zoom in and zoom
        /// out.
        /// </summary>
        private PointF _oldPoint;
        /// <summary>
        /// M11 of the matrix right after the last fit; wheel zoom-out and the zoom-out menu item
        /// stop at it. Zero until the first fit.
        /// </summary>
        private float MaxScale = 0;

        #endregion

        /// <summary>
        /// Called at the start of OpenImageFile: a fresh back buffer and an identity matrix, so the
        /// new file does not inherit the old pan, zoom or rotation before ImageRotate fits it.
        /// </summary>
        private void load()
        {
            CreateGraphics(this.picImage, ref this._gPic);

            // The old matrix is disposed before it is replaced.
            this._matAffine.Dispose();
            this._matAffine = new Matrix();

            this.picImage.AllowDrop = false;

            //SVGチェック欄表示切替
            Disp_SVGMenu(false);
        }

        private void UC_ImageViewer_Load(object sender, EventArgs e)
        {
            this.BtnEffect.Visible = true;
        }

        /// <summary>
        /// A resize discards any pan and zoom: the buffer is rebuilt at the new size and the image
        /// is fitted again.
        /// </summary>
        private void UC_ImageViewer_Resize(object sender, EventArgs e)
        {
            CreateGraphics(this.picImage, ref this._gPic);
            // CreateGraphics leaves _gPic null when the box has a zero dimension, for example
            // while minimized, and then nothing is fitted or drawn.
            if (this._gPic != null)
            {
                ClsAffineImage.ZoomFit(this._matAffine, this.picImage, this._image, 0);
                if (_matAffine != null)
                {
                    // Example: a 1064-pixel-wide image fitted into a 532-pixel box gives M11 0.5,
                    // which becomes the zoom-out floor.
                    MaxScale = _matAffine.Elements[0];
                }

                RedrawImage();
            }
        }

        #endregion


        //----------------------------------
        // コントロール操作
        //----------------------------------

        #region マウスイベント


        private void picImage_MouseDown(object sender, MouseEventArgs e)
        {
            // Focus lets the PictureBox receive wheel events; the press also sets the anchor used
            // by the context menu zoom, since a right-click reaches here before the menu opens.
            this.picImage.Focus();

            this._oldPoint.X = e.X;
            this._oldPoint.Y = e.Y;
            this._mouseDownFlg = true;
        }

        private void picImage_MouseMove(object sender, MouseEventArgs e)
        {

            // Panning appends the cursor delta after the existing transform, so it moves the image
            // by screen pixels at any zoom or rotation: pressing at (100,50) and moving to
            // (110,47) translates by (10,-3).
            if (e.Button == MouseButtons.Left)
            {
                if (this._mouseDownFlg)
                {
                    // 移動させる。
                    this._matAffine.Translate(e.X - this._oldPoint.X, e.Y - this._oldPoint.Y, MatrixOrder.Append);
                    RedrawImage();

                    // The stored point moves with each step, so each MouseMove applies only the
                    // delta since the previous one.
                    this._oldPoint.X = e.X;
                    this._oldPoint.Y = e.Y;
                }

                Matrix invMat = this._matAffine.Clone();
                invMat.Invert();

                var pt = new PointF[] { e.Location };
                invMat.TransformPoints(pt);
                invMat.Dispose();
            }
        }

        private void picImage_MouseUp(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                // 移動完了。
                this._mouseDownFlg = false;
            }
        }

        private void picImage_MouseWheel(object sender, MouseEventArgs e)
        {

            // OpenImageFile disables the whole control when no image loads, and a child reports
            // Enabled false when its parent does, so the wheel then does nothing.
            if (!this.picImage.Enabled)
                return;

            //SHIFTが押されているか
            bool isShift = false;
            // Shift is read from the keyboard state at the moment the wheel event is handled.
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                isShift = true;
            }

            // Any positive delta counts as one step up and anything else as one step down,
            // whatever the size of the delta.
            if (e.Delta > 0)
            {
                if (isShift)
                {
                    // 回転。
                    this._matAffine.RotateAt(5, e.Location, MatrixOrder.Append);
                } else
                {
                    // 拡大。
                    if(_matAffine.Elements[0] < 100)
                    {
                        ClsAffineImage.ScaleAt(this._matAffine, 1.5f, e.Location);
                    }                 
                }
            } else
            {
                if (isShift)
                {
                    // 回転。
                    this._matAffine.RotateAt(-5, e.Location, MatrixOrder.Append);
                } else
                {
                    // 縮小。
                    if (_matAffine.Elements[0] > MaxScale)
                    {
                        ClsAffineImage.ScaleAt(this._matAffine, 1.0f / 1.5f, e.Location);
                    } else
                    {
                        ClsAffineImage.ZoomFit(this._matAffine, this.picImage, this._image, 0);
                    }             
                }
            }

            RedrawImage();
        }

        private void picImage_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            // A left double-click returns to the fitted view but keeps MaxScale as it is.
            if (e.Button == MouseButtons.Left)
            {
                // 画面に合わせて表示する。
                ClsAffineImage.ZoomFit(_matAffine, picImage, this._image, 0);
                RedrawImage();
            }
        }

        private void picImage_DragEnter(object sender, DragEventArgs e)
        {

            if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
            {
                e.Effect = DragDropEffects.Copy; // ファイルのドロップを受け付ける。
            } else
            {
                e.Effect = DragDropEffects.None; // ドロップを受け付けない。
            }
        }

        private void picImage_DragDrop(object sender, DragEventArgs e)
        {

            // Only the first file that passes GetImageFiles is opened; if none passes, the current
            // image stays.
            var filenames = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            var files = GetImageFiles(filenames);
            if (files.Length == 0) return;

            OpenImageFile(files[0], Constants.IMG_ROTATE_UP);
        }

        #endregion

        //----------------------------------
        // 画像・SVG表示
        //----------------------------------

        #region 画像表示

        private static void CreateGraphics(PictureBox pic, ref Graphics g)
        {

            // Disposes the previous Graphics and back-buffer bitmap before making new ones, so
            // repeated resizes do not accumulate GDI objects.
            if (g != null)
            {
                g.Dispose();
                g = null;
            }

            if (pic.Image != null)
            {
                pic.Image.Dispose();
                pic.Image = null;
            }

            // コントロールが小さいと例外が発生する。
            if (pic.Width == 0 || pic.Height == 0)
                return;

            // The buffer matches the box size exactly, so with SizeMode Zoom it is shown at 1:1.
            pic.Image = new Bitmap(pic.Width, pic.Height);
            g = Graphics.FromImage(pic.Image);

            // 補完方法をニアレストネイバー法に変更する。
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // Init does not reset the matrix; the next OpenImageFile calls load, which does.
            this.ImagePath = ""; //ファイルパス

            //画像データ
            if (_image != null)
            {
                _image.Dispose();
            }

            _image = null;

            //描画オブジェクト
            if (_gPic != null)
            {
                _gPic.Dispose();
            }

            _gPic = null;

            //ビットマップ
            this.picImage.Image = null;
            // Refresh repaints the box empty now that it has no image.
            this.picImage.Refresh();

            //表示倍率表示
            this.LblMagnification.Text = "";
        }

        /// <summary>
        /// 画像表示
        /// </summary>
        /// <param name="filename">ファイル名</param>
        /// <param name="rotate">ファイルの回転</param>
        public void OpenImageFile(string filename, int rotate = Constants.IMG_ROTATE_UP)
        {

            // The path is stored first because the SVG layer toggles, video playback and the
            // property dialog read ImagePath later.
            this.ImagePath = filename;
            this.load();

            if (_image != null)
            {
                _image.Dispose();
                // Until a new image is read, none is shown, so nothing draws the disposed one.
                _image = null;
            }

            try
            {
                // A missing file, an unrecognized extension or any exception while reading leaves
                // _image null, and the control is then disabled.
                if (File.Exists(ImagePath))
                {
                    // The extension is compared in uppercase against the lists in Constants.
                    var ext = Common.GetUppercaseExtension(ImagePath);//拡張子の取得;
                    if (Constants.ImageExtensions.Contains(ext))
                    {
                        BtnVideoPlayBack.Visible = false;
                        // Backslashes are turned into the platform's directory separator before
                        // the file is opened.
                        _image = new Bitmap(ImagePath.Replace('\\', Path.DirectorySeparatorChar));
                        // The RotateFlip value FileUtil.GetOrientation gives for the file is
                        // applied to the pixels before the requested rotation in ImageRotate.
                        _image.RotateFlip(FileUtil.GetOrientation(ImagePath));
                    }
                    else if (Constants.SvgExtensions == ext)
                    {
                        BtnVideoPlayBack.Visible = false;
                        // Both layer checks are reset to on before Disp_SVG reads them, so each
                        // SVG opens with both layers shown.
                        Disp_SVGMenu(true);
                        this.Disp_SVG(ImagePath);
                        // The SVG render finishes later in web_DocumentCompleted, which fits and
                        // redraws; Enabled keeps its previous value and the rotate argument is not
                        // applied to SVG files.
                        return;
                    } else
                    {
                        if (Constants.MovieExtensions.Contains(ext))
                        {
                            BtnVideoPlayBack.Visible = true;
                            // For movie files a still bitmap from ClsMovie.CreateVideoBitmap is
                            // shown, and the play button opens the file itself.
                            _image = ClsMovie.CreateVideoBitmap(this.ImagePath, 0);
                        }
                    }
                } else
                {
                    _image = null;
                }
            } catch
            {
                _image = null;
            }

            if (_image != null)
            {
                this.Enabled = true;
            } else
            {
                this.Enabled = false;
            }

            // Every successful or failed load ends here, so the new image is always fitted and
            // drawn, or the empty box is redrawn.
            ImageRotate(rotate);
        }

        /// <summary>
        /// 画像回転
        /// </summary>
        /// <param name="rotate"></param>
        public void ImageRotate(int rotate = Constants.IMG_ROTATE_UP)
        {
            Rotate = rotate;

            // Common.ImageRotate takes _image by ref and may replace it with the rotated result;
            // the fit that follows is computed on that result.
            Common.ImageRotate(ref _image, this.Rotate);
            //画像を画面にフィットさせて表示
            ClsAffineImage.ZoomFit(_matAffine, picImage, _image, 0);

            //最大倍率取得
            MaxScale = _matAffine.Elements[0];

            RedrawImage();
        }

        private void web_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Raised once the document text from Disp_SVG has loaded; the browser is converted to
            // the bitmap shown, then unhooked and disposed, so each render uses a new browser.
            _image = ClsSVG.Convert_WebbrowserToBitmap((WebBrowser)sender);

            ((WebBrowser)sender).DocumentCompleted -= web_DocumentCompleted;
            ((WebBrowser)sender).Dispose();

            //画像を画面にフィットさせて表示
            ClsAffineImage.ZoomFit(_matAffine, picImage, _image, 0);

            //最大倍率取得
            MaxScale = _matAffine.Elements[0];

            RedrawImage();
        }

        /// <summary>
        /// Called after every change to the matrix or to _image; the menu states and the label
        /// follow the matrix as it is now.
        /// </summary>
        private void RedrawImage()
        {
            //メニュー[倍率][縮小]判定
            Zoom_Enable();

            // Every redraw repaints the whole back buffer: clear to the box's background colour,
            // draw the image through _matAffine, then Refresh so the PictureBox shows the updated
            // bitmap. The last DrawImage argument is true when the scale is at or below the fit
            // scale. Init leaves no back buffer until the next file or resize; nothing is drawn then.
            _gPic?.Clear(this.picImage.BackColor);

            ClsAffineImage.DrawImage(_gPic, _image, _matAffine, picImage, _matAffine != null && _matAffine.Elements[0] <= MaxScale);

            //表示倍率表示
            DispMagnification();

            this.picImage.Refresh();
        }

        #endregion 

        #region 表示倍率表示

        private void DispMagnification()
        {

            try
            {
                if (_matAffine != null)
                {
                    // M11 times 100, rounded to one decimal with halves away from zero: 0.41234
                    // gives 41.2 and 1.5 gives 150.
                    string sMag = System.Math.Round(_matAffine.Elements[0] * 100.0f, 1, MidpointRounding.AwayFromZero).ToString();

                    this.LblMagnification.Text = string.Format("倍率    {0}%", sMag);
                }
            } catch
            {
                // Any failure while formatting blanks the label rather than showing a stale value.
                this.LblMagnification.Text = "";
            }
        }

        #endregion

        #region 許容できる拡張子判定

        /// <summary>
        /// Keeps, in input order, the names whose lowercased extension is one of five raster types;
        /// a.JPG passes and a.tif is dropped. This list is separate from Constants.ImageExtensions.
        /// </summary>
        private string[] GetImageFiles(string[] filenames)
        {

            var files = new List<string>();
            var exts = new string[] { ".bmp", ".gif", ".png", ".jpg", ".jpeg" };

            foreach (var filename in filenames)
            {
                if (Array.IndexOf(exts, Path.GetExtension(filename).ToLower()) != -1)
                {
                    files.Add(filename);
                }
            }

            return files.ToArray();
        }

        #endregion


        //----------------------------------
        // メインメニュー処理
        //----------------------------------

        #region メニュー非表示・表示 [レイヤ表示切替]

        private void Disp_SVGMenu(bool flg)
        {
            // The layer menu, its separator and both layer buttons are shown only while an SVG is
            // open.
            CMenuLayer.Visible = flg;
            toolStripSeparator5.Visible = flg;
            ChkAnnotation.Visible = flg;
            ChkChalkboard.Visible = flg;

            //メニューの初期値をチェックありにする
            if (flg)
            {
                // Setting Checked raises CheckStateChanged only when the value actually changes,
                // and those handlers render the SVG again.
                this.CMenuLayer_Annotation.Checked = true;
                this.CMenuLayer_Chalkboard.Checked = true;
                
                this.ChkAnnotation.Checked = true;
                this.ChkChalkboard.Checked = true;
            }
        }

        #endregion

        #region SVG表示

        /// <summary>
        /// SVG用ファイルの解析
        /// </summary>
        /// <param name="filename"></param>
        private void Disp_SVG(string filename)
        {

            // A new WebBrowser is created for each render; it is disposed either in
            // web_DocumentCompleted or in the catch below.
            var web = new WebBrowser();

            try
            {
                //SVG変換・解析
                var svg = ClsSVG.ReadSVG(filename, this.CMenuLayer_Annotation.Checked, this.CMenuLayer_Chalkboard.Checked);

                // The handler is attached before DocumentText is set, so the completion raised
                // after the load is not missed.
                web.DocumentCompleted += web_DocumentCompleted;
                web.DocumentText = svg;
            } catch
            {
                // If ReadSVG throws, no render starts, and _image stays as it was.
                web.DocumentCompleted -= web_DocumentCompleted;
                web.Dispose();
            }
        }

        #endregion


        #region 画像加工イベントハンドラ

        public event EventHandler OnConvertImageEvent;
        private void BtnEffect_Click(object sender, EventArgs e)
        {
            // The dialog receives the current bitmap; on OK a copy of its ConvertImage replaces
            // _image, and the view is fitted and redrawn before listeners hear of the change.
            var frm = new FormEffectAdjustment(_image);
            frm.ShowDialog();

            if (frm.DialogResult == DialogResult.OK)
            {
                // new Bitmap copies the result, so the dialog can be disposed below without
                // affecting the image shown.
                _image = new Bitmap(frm.ConvertImage);

                //画像を画面にフィットさせて表示
                ClsAffineImage.ZoomFit(_matAffine, picImage, _image, 0);

                RedrawImage();

                OnConvertedImage();
            }
            frm.Dispose();
        }

        protected virtual void OnConvertedImage()
        {
            var e = new EventArgs();
            // The delegate is copied to a local first, so the null check and the call see the same
            // handler list.
            var handler = OnConvertImageEvent;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// 画像設定
        /// </summary>
        /// <param name="img"></param>
        public void SetImage(Bitmap img)
        {
            // A null bitmap is ignored. The bitmap is stored as passed, not copied, so Init or the
            // next OpenImageFile disposes it.
            if (img != null)
            {
                this._image = img;

                //画像を画面にフィットさせて表示
                ClsAffineImage.ZoomFit(_matAffine, picImage, _image, 0);

                //最大倍率取得
                MaxScale = _matAffine.Elements[0];

                RedrawImage();
            }
        }

        public Bitmap GetImage()
        {
            // Returns the same bitmap the control draws and later disposes.
            return _image;
        }
        #endregion

        #region ビデオ再生

        //動画再生ボタン押下時 → 標準プレイヤーで起動
        private void BtnVideoPlayBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure to start the file is ignored.
                Process.Start(ImagePath.Replace('\\', Path.DirectorySeparatorChar));
            } catch
            {
            }
        }

        #endregion

        #region 右クリックメニュー [ウィンドウに合わせて表示(&F)][拡大(&U)][縮小(&D)][クリップボードに転送(&C)][プロパティ(&P)]

        /// <summary>
        /// [ウィンドウに合わせて表示(&F)]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CMenuWindowMatch_Click(object sender, EventArgs e)
        {
            //画像を画面にフィットさせて表示
            ClsAffineImage.ZoomFit(_matAffine, picImage, _image, 0);
            // Fits and redraws without updating MaxScale.
            RedrawImage();
        }

        /// <summary>
        /// [拡大(&U)]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CMenuZoomIn_Click(object sender, EventArgs e)
        {
            // 拡大。
            if (_matAffine.Elements[0] < 100)
            {
                // Zooms about the last mouse-down point, which for a context menu is where it was
                // opened.
                ClsAffineImage.ScaleAt(this._matAffine, 1.5f, this._oldPoint);
            }

            RedrawImage();
        }

        private void Zoom_Enable()
        {

            // The matrix is created in the constructor, so this return only guards against it
            // being missing.
            if (_matAffine == null) return;

            // Zoom in stays available below M11 100 (10000%); zoom out is enabled only above the
            // fit scale.
            if (_matAffine.Elements[0] < 100)
            {
                this.CMenuZoomIn.Enabled = true;
            } else
            {
                this.CMenuZoomIn.Enabled = false;
            }

            if (_matAffine.Elements[0] > MaxScale)
            {
                this.CMenuZoomOut.Enabled = true;
            } else
            {
                this.CMenuZoomOut.Enabled = false;
            }
        }

        /// <summary>
        /// [縮小(&D)]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CMenuZoomOut_Click(object sender, EventArgs e)
        {
            // 縮小。
            if (_matAffine.Elements[0] > 0.01)
            {
                ClsAffineImage.ScaleAt(this._matAffine, 1.0f / 1.5f, this._oldPoint);
            }

            RedrawImage();
        }

        private void CMenuMagnification25_MouseClick(object sender, MouseEventArgs e)
        {
            // The magnification items act on MouseDown, as wired in InitializeComponent.
            Zoom_ToValue(0.25f);
        }

        private void CMenuMagnification50_MouseClick(object sender, MouseEventArgs e)
        {
            Zoom_ToValue(0.5f);
        }

        private void CMenuMagnification75_MouseClick(object sender, MouseEventArgs e)
        {
            Zoom_ToValue(0.75f);
        }

        private void CMenuMagnification100_MouseClick(object sender, MouseEventArgs e)
        {
            Zoom_ToValue(1f);
        }

        private void CMenuMagnification200_MouseClick(object sender, MouseEventArgs e)
        {
            Zoom_ToValue(2f);
        }

        private void CMenuMagnification300_MouseClick(object sender, MouseEventArgs e)
        {
            Zoom_ToValue(3f);
        }

        private void CMenuMagnification400_MouseClick(object sender, MouseEventArgs e)
        {
            Zoom_ToValue(4f);
        }

        /// <summary>
        /// [クリップボードに転送(&C)]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CMenuClipBoard_Click(object sender, EventArgs e)
        {
            Clipboard.SetImage(this._image);
        }

        /// <summary>
        /// [プロパティ(&P)]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CMenuProperty_Click(object sender, EventArgs e)
        {
            var dlg = new FormPictureProperty(ImagePath);
            dlg.ShowDialog();
            dlg.Dispose();
        }

        /// <summary>
        /// 倍率指定
        /// </summary>
        /// <param name="mag"></param>
        private void Zoom_ToValue(float mag)
        {
            // A non-zero last argument asks ZoomFit for that fixed magnification instead of a fit;
            // 0.25 shows 25%.
            ClsAffineImage.ZoomFit(this._matAffine, this.picImage, this._image, mag);
            RedrawImage();
        }

        #endregion

        private void CMenuLayer_CheckStateChanged(object sender, EventArgs e)
        {
            // The menu items and the buttons mirror each other: copying a changed value raises the
            // other handler, whose copy back writes the same value and raises nothing more, so the
            // chain stops.
            this.ChkAnnotation.Checked = this.CMenuLayer_Annotation.Checked;
            this.ChkChalkboard.Checked = this.CMenuLayer_Chalkboard.Checked;
            ChangeChkLayerImage();
            // Each toggle renders the SVG again with the current layer choices from ImagePath.
            this.Disp_SVG(this.ImagePath);
        }

        private void ChkLayer_CheckStateChanged(object sender, EventArgs e)
        {
            this.CMenuLayer_Annotation.Checked = this.ChkAnnotation.Checked;
            this.CMenuLayer_Chalkboard.Checked = this.ChkChalkboard.Checked;
            ChangeChkLayerImage();
            this.Disp_SVG(this.ImagePath);
        }

        private void ChangeChkLayerImage()
        {
            // Each button image shows whether its layer is on.
            if (this.ChkChalkboard.Checked)
            {
                ChkChalkboard.Image = Resources.blackboard_On;
            } else
            {
                ChkChalkboard.Image = Resources.blackboard_Off;
            }

            if (this.ChkAnnotation.Checked)
            {
                ChkAnnotation.Image = Resources.Annotation_On;
            } else
            {
                ChkAnnotation.Image = Resources.Annotation_Off;
            }
        }

        #region 画像独自編集処理

        /// <summary>
        /// Path of the file last passed to OpenImageFile; Init sets it to an empty string.
        /// </summary>
        private string ImagePath = "";

        /// <summary>
        /// 回転操作用のメンバ変数
        /// </summary>
        public Matrix _matAffine { get; private set; }

        #endregion


        #region Component Designer generated code

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is the container the context menu was created with.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ImageViewer));
            this.CMenuWindowMatch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.CMenuLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.CMenuLayer_Annotation = new System.Windows.Forms.ToolStripMenuItem();
            this.CMenuLayer_Chalkboard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.CMenuZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.CMenuZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.CMenuMagnification25 = new System.Windows.Forms.ToolStripMenuItem();
            this.CMenuMagnification50 = new System.Windows.Forms.ToolStripMenuItem();
            this.CMenuMagnification75 = new System.Windows.Forms.ToolStripMenuItem();
            this.CMenuMagnification100 = new System.Windows.Forms.ToolStripMenuItem();
            this.CMenuMagnification200 = new System.Windows.Forms.ToolStripMenuItem();
            this.CMenuMagnification300 = new System.Windows.Forms.ToolStripMenuItem();
            this.CMenuMagnification400 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.CMenuClipBoard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.CMenuProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.LblMagnification = new System.Windows.Forms.Label();
            this.ChkAnnotation = new System.Windows.Forms.CheckBox();
            this.ChkChalkboard = new System.Windows.Forms.CheckBox();
            this.BtnVideoPlayBack = new System.Windows.Forms.Button();
            this.BtnEffect = new System.Windows.Forms.Button();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // CMenuWindowMatch
            // 
            this.CMenuWindowMatch.Name = "CMenuWindowMatch";
            this.CMenuWindowMatch.Size = new System.Drawing.Size(204, 22);
            this.CMenuWindowMatch.Text = "ウィンドウに合わせて表示(&F)";
            this.CMenuWindowMatch.Click += new System.EventHandler(this.CMenuWindowMatch_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(201, 6);
            // 
            // CMenuLayer
            // 
            this.CMenuLayer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CMenuLayer_Annotation,
            this.CMenuLayer_Chalkboard});
            this.CMenuLayer.Name = "CMenuLayer";
            this.CMenuLayer.Size = new System.Drawing.Size(204, 22);
            this.CMenuLayer.Text = "レイヤ表示切替(&L)";
            // 
            // CMenuLayer_Annotation
            // 
            this.CMenuLayer_Annotation.Checked = true;
            this.CMenuLayer_Annotation.CheckOnClick = true;
            this.CMenuLayer_Annotation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CMenuLayer_Annotation.Name = "CMenuLayer_Annotation";
            this.CMenuLayer_Annotation.Size = new System.Drawing.Size(114, 22);
            this.CMenuLayer_Annotation.Text = "注釈(&A)";
            this.CMenuLayer_Annotation.CheckStateChanged += new System.EventHandler(this.CMenuLayer_CheckStateChanged);
            // 
            // CMenuLayer_Chalkboard
            // 
            this.CMenuLayer_Chalkboard.Checked = true;
            this.CMenuLayer_Chalkboard.CheckOnClick = true;
            this.CMenuLayer_Chalkboard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CMenuLayer_Chalkboard.Name = "CMenuLayer_Chalkboard";
            this.CMenuLayer_Chalkboard.Size = new System.Drawing.Size(114, 22);
            this.CMenuLayer_Chalkboard.Text = "黒板(&B)";
            this.CMenuLayer_Chalkboard.CheckStateChanged += new System.EventHandler(this.CMenuLayer_CheckStateChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(201, 6);
            // 
            // CMenuZoomIn
            // 
            this.CMenuZoomIn.Name = "CMenuZoomIn";
            this.CMenuZoomIn.Size = new System.Drawing.Size(204, 22);
            this.CMenuZoomIn.Text = "拡大(&U)";
            this.CMenuZoomIn.Click += new System.EventHandler(this.CMenuZoomIn_Click);
            // 
            // CMenuZoomOut
            // 
            this.CMenuZoomOut.Name = "CMenuZoomOut";
            this.CMenuZoomOut.Size = new System.Drawing.Size(204, 22);
            this.CMenuZoomOut.Text = "縮小(&D)";
            this.CMenuZoomOut.Click += new System.EventHandler(this.CMenuZoomOut_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(201, 6);
            // 
            // CMenuMagnification25
            // 
            this.CMenuMagnification25.Name = "CMenuMagnification25";
            this.CMenuMagnification25.Size = new System.Drawing.Size(204, 22);
            this.CMenuMagnification25.Text = "25%";
            this.CMenuMagnification25.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CMenuMagnification25_MouseClick);
            // 
            // CMenuMagnification50
            // 
            this.CMenuMagnification50.Name = "CMenuMagnification50";
            this.CMenuMagnification50.Size = new System.Drawing.Size(204, 22);
            this.CMenuMagnification50.Text = "50%";
            this.CMenuMagnification50.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CMenuMagnification50_MouseClick);
            // 
            // CMenuMagnification75
            // 
            this.CMenuMagnification75.Name = "CMenuMagnification75";
            this.CMenuMagnification75.Size = new System.Drawing.Size(204, 22);
            this.CMenuMagnification75.Text = "75%";
            this.CMenuMagnification75.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CMenuMagnification75_MouseClick);
            // 
            // CMenuMagnification100
            // 
            this.CMenuMagnification100.Name = "CMenuMagnification100";
            this.CMenuMagnification100.Size = new System.Drawing.Size(204, 22);
            this.CMenuMagnification100.Text = "100%";
            this.CMenuMagnification100.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CMenuMagnification100_MouseClick);
            // 
            // CMenuMagnification200
            // 
            this.CMenuMagnification200.Name = "CMenuMagnification200";
            this.CMenuMagnification200.Size = new System.Drawing.Size(204, 22);
            this.CMenuMagnification200.Text = "200%";
            this.CMenuMagnification200.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CMenuMagnification200_MouseClick);
            // 
            // CMenuMagnification300
            // 
            this.CMenuMagnification300.Name = "CMenuMagnification300";
            this.CMenuMagnification300.Size = new System.Drawing.Size(204, 22);
            this.CMenuMagnification300.Text = "300%";
            this.CMenuMagnification300.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CMenuMagnification300_MouseClick);
            // 
            // CMenuMagnification400
            // 
            this.CMenuMagnification400.Name = "CMenuMagnification400";
            this.CMenuMagnification400.Size = new System.Drawing.Size(204, 22);
            this.CMenuMagnification400.Text = "400%";
            this.CMenuMagnification400.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CMenuMagnification400_MouseClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(201, 6);
            // 
            // CMenuClipBoard
            // 
            this.CMenuClipBoard.Name = "CMenuClipBoard";
            this.CMenuClipBoard.Size = new System.Drawing.Size(204, 22);
            this.CMenuClipBoard.Text = "クリップボードに転送(&C)";
            this.CMenuClipBoard.Click += new System.EventHandler(this.CMenuClipBoard_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(201, 6);
            // 
            // CMenuProperty
            // 
            this.CMenuProperty.Name = "CMenuProperty";
            this.CMenuProperty.Size = new System.Drawing.Size(204, 22);
            this.CMenuProperty.Text = "プロパティ(&P)";
            this.CMenuProperty.Click += new System.EventHandler(this.CMenuProperty_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CMenuWindowMatch,
            this.toolStripSeparator5,
            this.CMenuLayer,
            this.toolStripSeparator1,
            this.CMenuZoomIn,
            this.CMenuZoomOut,
            this.toolStripSeparator2,
            this.CMenuMagnification25,
            this.CMenuMagnification50,
            this.CMenuMagnification75,
            this.CMenuMagnification100,
            this.CMenuMagnification200,
            this.CMenuMagnification300,
            this.CMenuMagnification400,
            this.toolStripSeparator3,
            this.CMenuClipBoard,
            this.toolStripSeparator4,
            this.CMenuProperty});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(205, 320);
            // 
            // LblMagnification
            // 
            this.LblMagnification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblMagnification.AutoSize = true;
            this.LblMagnification.Location = new System.Drawing.Point(3, 383);
            this.LblMagnification.Name = "LblMagnification";
            this.LblMagnification.Size = new System.Drawing.Size(29, 12);
            this.LblMagnification.TabIndex = 7;
            this.LblMagnification.Text = "倍率";
            // 
            // ChkAnnotation
            // 
            this.ChkAnnotation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkAnnotation.Appearance = System.Windows.Forms.Appearance.Button;
            this.ChkAnnotation.Checked = true;
            this.ChkAnnotation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkAnnotation.Image = ((System.Drawing.Image)(resources.GetObject("ChkAnnotation.Image")));
            this.ChkAnnotation.Location = new System.Drawing.Point(391, 373);
            this.ChkAnnotation.Margin = new System.Windows.Forms.Padding(0);
            this.ChkAnnotation.Name = "ChkAnnotation";
            this.ChkAnnotation.Size = new System.Drawing.Size(76, 33);
            this.ChkAnnotation.TabIndex = 10;
            this.ChkAnnotation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ChkAnnotation.UseVisualStyleBackColor = true;
            this.ChkAnnotation.CheckStateChanged += new System.EventHandler(this.ChkLayer_CheckStateChanged);
            // 
            // ChkChalkboard
            // 
            this.ChkChalkboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkChalkboard.Appearance = System.Windows.Forms.Appearance.Button;
            this.ChkChalkboard.Checked = true;
            this.ChkChalkboard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkChalkboard.Image = global::PTViewer.Properties.Resources.blackboard_On;
            this.ChkChalkboard.Location = new System.Drawing.Point(315, 373);
            this.ChkChalkboard.Margin = new System.Windows.Forms.Padding(0);
            this.ChkChalkboard.Name = "ChkChalkboard";
            this.ChkChalkboard.Size = new System.Drawing.Size(76, 33);
            this.ChkChalkboard.TabIndex = 9;
            this.ChkChalkboard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ChkChalkboard.UseVisualStyleBackColor = true;
            this.ChkChalkboard.CheckStateChanged += new System.EventHandler(this.ChkLayer_CheckStateChanged);
            // 
            // BtnVideoPlayBack
            // 
            this.BtnVideoPlayBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnVideoPlayBack.Image = global::PTViewer.Properties.Resources.video;
            this.BtnVideoPlayBack.Location = new System.Drawing.Point(467, 373);
            this.BtnVideoPlayBack.Margin = new System.Windows.Forms.Padding(0);
            this.BtnVideoPlayBack.Name = "BtnVideoPlayBack";
            this.BtnVideoPlayBack.Size = new System.Drawing.Size(33, 33);
            this.BtnVideoPlayBack.TabIndex = 8;
            this.BtnVideoPlayBack.UseVisualStyleBackColor = true;
            this.BtnVideoPlayBack.Click += new System.EventHandler(this.BtnVideoPlayBack_Click);
            // 
            // BtnEffect
            // 
            this.BtnEffect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnEffect.Image = global::PTViewer.Properties.Resources.EffectAdjustment;
            this.BtnEffect.Location = new System.Drawing.Point(500, 373);
            this.BtnEffect.Margin = new System.Windows.Forms.Padding(0);
            this.BtnEffect.Name = "BtnEffect";
            this.BtnEffect.Size = new System.Drawing.Size(33, 33);
            this.BtnEffect.TabIndex = 6;
            this.BtnEffect.UseVisualStyleBackColor = true;
            this.BtnEffect.Click += new System.EventHandler(this.BtnEffect_Click);
            // 
            // picImage
            // 
            this.picImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.picImage.BackColor = System.Drawing.Color.DarkGray;
            this.picImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImage.ContextMenuStrip = this.contextMenuStrip1;
            this.picImage.Location = new System.Drawing.Point(1, 1);
            this.picImage.Margin = new System.Windows.Forms.Padding(1);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(532, 367);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 3;
            this.picImage.TabStop = false;
            this.picImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseDoubleClick);
            this.picImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseDown);
            this.picImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseMove);
            this.picImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseUp);
            // 
            // UC_ImageViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BtnEffect);
            this.Controls.Add(this.BtnVideoPlayBack);
            this.Controls.Add(this.ChkAnnotation);
            this.Controls.Add(this.ChkChalkboard);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.LblMagnification);
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "UC_ImageViewer";
            this.Size = new System.Drawing.Size(534, 406);
            this.Load += new System.EventHandler(this.UC_ImageViewer_Load);
            this.Resize += new System.EventHandler(this.UC_ImageViewer_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ToolStripMenuItem CMenuWindowMatch;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem CMenuZoomIn;
        private ToolStripMenuItem CMenuZoomOut;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Each magnification item calls Zoom_ToValue with its own percentage.
        /// </summary>
        private ToolStripMenuItem CMenuMagnification25;
        private ToolStripMenuItem CMenuMagnification50;
        private ToolStripMenuItem CMenuMagnification75;
        private ToolStripMenuItem CMenuMagnification100;
        private ToolStripMenuItem CMenuMagnification200;
        private ToolStripMenuItem CMenuMagnification300;
        private ToolStripMenuItem CMenuMagnification400;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem CMenuClipBoard;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem CMenuProperty;
        private ToolStripMenuItem CMenuLayer;
        private ToolStripMenuItem CMenuLayer_Annotation;
        private ToolStripMenuItem CMenuLayer_Chalkboard;
        private ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// Attached to picImage, so it opens on a right-click in the image area.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private Label LblMagnification;
        /// <summary>
        /// Shown only when OpenImageFile loads a movie file.
        /// </summary>
        private Button BtnVideoPlayBack;
        /// <summary>
        /// The two layer buttons and the layer menu items hold the same two flags that Disp_SVG
        /// passes to ClsSVG.ReadSVG.
        /// </summary>
        private CheckBox ChkChalkboard;
        private CheckBox ChkAnnotation;
        private Button BtnEffect;
    }
}

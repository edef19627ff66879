/*
 * Shows a list of pictures one at a time in a maximized window, starting at index 0, with
 * navigation from keys, the context menu, left clicks on the picture and, in auto mode, a timer.
 * Every navigation path changes IndexPhoto and then calls UpdateDispPhoto, which picks a renderer
 * by uppercase extension: raster images load by path, SVG files are turned into a bitmap through a
 * short-lived WebBrowser, and movies show a still bitmap. The move command closes the form with
 * DialogResult.OK and leaves the current picture's serial number in SerialNumber for the caller.
 * With LoopFlg set, stepping past either end wraps around; otherwise the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using PTViewer.Class;

namespace PTViewer.Forms
{
    /// <summary>
    /// スライドショー
    /// </summary>
    public partial class FormSlideshow : Form
    {
        private string PicDir = "";
        /// <summary>
        /// The code indexes this directly with IndexPhoto, so an empty array throws at the first
        /// display in Load.
        /// </summary>
        private Constants.PicturePath[] SlidePhotos;
        /// <summary>
        /// When true, TSMenu_Move_Click asks the user to confirm before closing with the current
        /// photo.
        /// </summary>
        private bool SearchFlg;
        private bool Auto;
        /// <summary>
        /// Chooses between wrapping around and closing the form when Next or Prev steps past an
        /// end.
        /// </summary>
        private bool LoopFlg;
        /// <summary>
        /// Auto-advance interval in milliseconds; the constructor raises any value below 1000 to
        /// 1000.
        /// </summary>
        private int AutoMilliseconds=1000;               //5000:5秒
        /// <summary>
        /// Position of the displayed entry in SlidePhotos; starts at 0, so the show opens on the
        /// first entry.
        /// </summary>
        private int IndexPhoto;
        /// <summary>
        /// Created for every instance, but only started, stopped and disposed when Auto is set.
        /// </summary>
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Set only by Move_DisplayPhoto right before closing with OK; stays null on every other
        /// way of closing.
        /// </summary>
        public string SerialNumber;     // 表示した写真の連番

        public FormSlideshow(string dir, Constants.PicturePath[] data,
                            bool searchFlg, bool loop, bool autoFlg = false, int milliseconds = 1000)
        {
            InitializeComponent();

            this.PicDir = dir;
            this.SlidePhotos = data;
            this.SearchFlg = searchFlg;
            this.LoopFlg = loop;
            this.Auto = autoFlg;
            this.AutoMilliseconds = milliseconds;

            // Example: a request of 500 becomes 1000, while 5000 stays 5000.
            if (this.AutoMilliseconds < 1000)
            {
                this.AutoMilliseconds = 1000;
            }
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSlideshow_Load(object sender, EventArgs e)
        {
            //ウインド最大化
            this.WindowState = FormWindowState.Maximized;

            // init true hides the layer menu and re-checks both layer items before the first
            // picture is drawn.
            UpdateDispPhoto(true);

            //自動送り
            if (Auto)
            {
                this.timer.Interval = this.AutoMilliseconds;
                // The Tick handler is attached only here, so without Auto the timer never fires.
                this.timer.Tick += Timer_Tick;
                this.timer.Start();
            }
        }

        /// <summary>
        /// フォームクローズ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSlideshow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Gated by Auto because the timer is only started in auto mode.
            if (Auto)
            {
                this.timer.Interval = this.AutoMilliseconds;
                this.timer.Stop();
                this.timer.Dispose();
            }
        }

        /// <summary>
        /// 前の写真
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Prev_Click(object sender, EventArgs e)
        {
            Prev();
        }

        private void PB_Main_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A left click advances like PageDown; other buttons do nothing here, and the
                // right button opens the context menu.
                Next();
            };
        }
        
        /// <summary>
        /// 次の写真
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Next_Click(object sender, EventArgs e)
        {
            Next();
        }

        /// <summary>
        /// 最初の写真
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void First_Click(object sender, EventArgs e)
        {
            First();
        }

        /// <summary>
        /// 最後の写真
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Last_Click(object sender, EventArgs e)
        {
            Last();
        }

        /// <summary>
        /// 表示中の写真へ移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TSMenu_Move_Click(object sender, EventArgs e)
        {

            // On a search result the user must answer Yes to clearing the search; No leaves the
            // slideshow open on the same picture.
            if(SearchFlg)
            {
                if (Common.MessageBoxShow("検索を解除します。よろしいですか？",
                                    MessageBoxIcon.Question, MessageBoxButtons.YesNo) ==DialogResult.Yes)
                {
                    Move_DisplayPhoto();
                }
            }
            else
            {
                Move_DisplayPhoto();
            }
        }

        private void CMenuLayer_CheckStateChanged(object sender, EventArgs e)
        {
            // Re-renders with init false so the layer menu stays visible and the user's check
            // states are kept; for an SVG this rebuilds the image with the new layer choice.
            // Setting Checked in UpdateDispPhoto(true) raises this event too when an item was
            // unchecked.
            UpdateDispPhoto(false);
        }

        /// <summary>
        /// 表示中の写真へ移動
        /// </summary>
        private void Move_DisplayPhoto()
        {
            // Read before Close so the caller can take the serial number once the form has closed
            // with OK.
            SerialNumber = SlidePhotos[this.IndexPhoto].serialNumber;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void End_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 自動送り（切り替え）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Tick(object sender, EventArgs e)
        {
            Next();
        }

        #region "■ 表示中の写真を設定"
        /// <summary>
        /// 表示中の写真を設定
        /// </summary>
        /// <param name="init">初期化</param>
        private void UpdateDispPhoto(bool init = true)
        {
            //表示する写真のパスを取得
            var path = SlidePhotos[IndexPhoto].picturePath;
            var ext = Common.GetUppercaseExtension(path);

            // Each new picture starts with the layer menu hidden and both layers checked; only the
            // SVG branch shows the menu again.
            if (init)
            {
                this.TSMenu_Layer.Visible = false;
                this.toolStripSeparator4.Visible = false;
                this.TSMenu_Layer_Annotation.Checked = true;
                this.TSMenu_Layer_Chalkboard.Checked = true;
            }

            // Extensions in none of the three groups leave PB_Main as it was; only the title
            // changes.
            if (Constants.ImageExtensions.Contains(ext))
            {
                // "JPG", "PNG", "BMP"
                PB_Main.ImageLocation = path;
            }
            else if(Constants.SvgExtensions == ext)
            {
                this.TSMenu_Layer.Visible = true;
                this.toolStripSeparator4.Visible = true;
                // SVG rendering finishes later: Disp_SVG returns before the picture appears, and
                // web_DocumentCompleted assigns PB_Main.Image.
                Disp_SVG(path);
            }
            else if (Constants.MovieExtensions.Contains(ext))
            {
                // Movies are shown as a single still bitmap, not played.
                PB_Main.Image = ClsMovie.CreateVideoBitmap(path, 0);
            }
            // Runs on every render, so the counter in the title always follows IndexPhoto.
            UpdateTitle();

            System.GC.Collect();
        }
        #endregion

        /// <summary>
        /// SVG表示
        /// </summary>
        /// <param name="filename"></param>
        private void Disp_SVG(string filename)
        {
            // A fresh WebBrowser for each SVG render; it is never added to the form and is
            // disposed either in the catch block or after DocumentCompleted.
            WebBrowser web = new WebBrowser();

            try
            {
                // The current check states of both layer items go into the generated HTML, so the
                // rendering follows the menu.
                string html = ClsSVG.ReadSVG(filename, TSMenu_Layer_Annotation.Checked, TSMenu_Layer_Chalkboard.Checked);

                // Subscribed before DocumentText is set so the completion event is not missed.
                web.DocumentCompleted += web_DocumentCompleted;
                web.DocumentText = html;
            }
            catch
            {
                // On any failure the browser is released and PB_Main keeps its previous image.
                web.DocumentCompleted -= web_DocumentCompleted;
                web.Dispose();
            }
        }

        /// <summary>
        /// Web編集完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void web_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // sender is the browser created in Disp_SVG; after capture the handler is removed and
            // the browser disposed, so each browser serves exactly one render.
            PB_Main.Image = ClsSVG.Convert_WebbrowserToBitmap((WebBrowser)sender);

            //イベント解放
            ((WebBrowser)sender).DocumentCompleted -= web_DocumentCompleted;
            ((WebBrowser)sender).Dispose();

        }

        #region "■　写真切り替え"
        /// <summary>
        /// 次の写真に切り替え
        /// </summary>
        private void Next()
        {
            // Example with 5 entries: index 3 moves to 4; at index 4, Next wraps to 0 when LoopFlg
            // is set, or else closes the form.
            if (IndexPhoto < SlidePhotos.Count() - 1)
            {
                IndexPhoto += 1;
            }
            else
            {
                if (LoopFlg)
                {
                    IndexPhoto = 0;
                }
                else
                {
                    // IndexPhoto is unchanged here, so the UpdateDispPhoto call below redraws the
                    // same last picture as the form closes.
                    this.Close();
                }
            }
            UpdateDispPhoto(true);

        }

        /// <summary>
        /// 前の写真に切り替え
        /// </summary>
        private void Prev()
        {
            if (IndexPhoto > 0)
            {
                IndexPhoto -= 1;
            }
            else
            {
                if (LoopFlg)
                {
                    // Mirror of Next: with 5 entries, Prev at index 0 wraps to 4.
                    IndexPhoto = SlidePhotos.Count() - 1;
                }
                else
                {
                    this.Close();
                }
            }
            UpdateDispPhoto(true);
        }

        /// <summary>
        /// 最初の写真に切り替え
        /// </summary>
        private void First()
        {
            // First and Last ignore LoopFlg and re-render even when already at that end.
            IndexPhoto = 0;
            UpdateDispPhoto(true);
        }

        /// <summary>
        /// 最後の写真に移動
        /// </summary>
        private void Last()
        {
            IndexPhoto = SlidePhotos.Count() - 1;
            UpdateDispPhoto(true);
        }
        #endregion

        /// <summary>
        /// 表示中の写真のタイトルを編集
        /// </summary>
        private void UpdateTitle()
        {
            // The counter is 1-based: IndexPhoto 0 of 12 entries shows (1/12).
            this.Text = string.Format("スライドショー『{0}』({1}/{2})",
                                                        SlidePhotos[IndexPhoto].pictureName,
                                                        IndexPhoto + 1,
                                                        SlidePhotos.Count());
        }

        /// <summary>
        /// ショートカットキー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSlideshow_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so combinations such as Shift+PageDown match no case
            // and are ignored.
            switch (e.KeyData)
            {
                case Keys.Escape:
                    // Closes without setting DialogResult, so the caller gets no OK result and
                    // SerialNumber stays unset.
                    this.Close();
                    break;
                case Keys.PageUp:
                    Prev();
                    break;
                case Keys.PageDown:
                    Next();
                    break;
                case Keys.Home:
                    First();
                    break;
                case Keys.End:
                    Last();
                    break;
            }
        }
    }
}

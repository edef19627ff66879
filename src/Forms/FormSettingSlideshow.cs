/*
 * Collects slideshow options: which photos to show, manual or timed advance with its interval, and
 * whether to repeat. The choices stay in the controls until the run button is pressed; BtnOk_Click
 * then copies them into the public members and sets DialogResult to OK, so until then those
 * members hold their initial values. Changing either feed radio button decides again whether the
 * seconds box is enabled. The title panel paints its own gradient behind labels with a transparent
 * back color.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static PTViewer.Class.Constants;

namespace PTViewer.Forms
{
    /// <summary>
    /// Slideshow settings dialog; the caller reads Target, Auto, AutoMilliseconds and Loop after
    /// an OK result.
    /// </summary>
    public class FormSettingSlideshow : Form
    {
        #region フィールド
        /// <summary>
        /// フィルタータイプ
        /// </summary>
        public SLIDESHOW_FILTER_TYPE Target { get; set; }
        /// <summary>
        /// 自動実行判定
        /// </summary>
        public bool Auto;
        /// <summary>
        /// 自動実行の時間
        /// </summary>
        public int AutoMilliseconds = 1000;
        /// <summary>
        /// ループ判定
        /// </summary>
        public bool Loop;
        #endregion
        #region コンストラクタ
        public FormSettingSlideshow()
        {
            InitializeComponent();
        }
        #endregion

        #region オーバーライド系
        /// <summary>
        /// リソースをすべて解放します
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はtrue、破棄しない場合はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region イベントハンドラ
        /// <summary>
        /// [タイトル]部分の描画
        /// </summary>
        private void PnlTitle_Paint(object sender, PaintEventArgs e)
        {
            // Fills the panel with a left-to-right gradient from white to light blue; the labels
            // have a transparent back color, so the gradient shows behind them.
            Graphics g = e.Graphics;
            System.Drawing.Drawing2D.LinearGradientBrush gb
                = new System.Drawing.Drawing2D.LinearGradientBrush(
                    ((Panel)sender).ClientRectangle, Color.White
                    , Color.FromArgb(212, 230, 255)
                    , System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            g.FillRectangle(gb, ((Panel)sender).ClientRectangle);
            // A new brush is created on every paint, so it is disposed right after the fill.
            gb.Dispose();
            this.LblTitle.ForeColor = Color.FromArgb(10, 36, 106);
            this.LblExplanation.ForeColor = Color.FromArgb(10, 36, 106);
        }

        /// <summary>
        /// ロード時初期設定
        /// </summary>
        private void FormSettingSlideshow_Load(object sender, System.EventArgs e)
        {
            // Manual feed is checked in the designer, so the seconds box starts disabled to match;
            // Rdo_CheckedChanged takes over once the user switches.
            this.NumUDSeconds.Enabled = false;
        }
        /// <summary>
        /// [キャンセル]ボタンクリック時の処理
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// [実行]ボタンクリック時の処理
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            // The four target buttons share a group box and one starts checked, so normally
            // exactly one is checked; if none were checked, Target would keep its earlier value.
            if (this.RdoTargetConst.Checked)
            {
                this.Target = SLIDESHOW_FILTER_TYPE.ALL;
            }
            else if (this.RdoTargetPhotoBox.Checked)
            {
                this.Target = SLIDESHOW_FILTER_TYPE.DIRECTLY_BELOW;
            }
            else if (this.RdoTargetPhotoboxUnder.Checked)
            {
                this.Target = SLIDESHOW_FILTER_TYPE.UNDER_ALL;
            }
            else if (this.RdoTargetSelectPhoto.Checked)
            {
                this.Target = SLIDESHOW_FILTER_TYPE.SELECT;
            }
            this.Auto = this.RdoFeedAuto.Checked;
            // The seconds box allows 1 to 999, so the interval runs from 1000 to 999000 ms; for
            // example, 5 gives 5000. The value is taken even when manual feed is chosen.
            this.AutoMilliseconds = decimal.ToInt32(this.NumUDSeconds.Value) * 1000;
            this.Loop = this.ChkLoop.Checked;

            // Setting DialogResult on a dialog shown with ShowDialog closes it, which is why no
            // Close call follows.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 手動送り、自動送りの切り替えが起こった時の処理
        /// </summary>
        private void Rdo_CheckedChanged(object sender, EventArgs e)
        {
            // Both feed buttons raise this handler, once for the button that is unchecked and once
            // for the one that is checked; the result depends only on RdoFeedAuto, so either order
            // ends in the same state.
            if (this.RdoFeedAuto.Checked)
            {
                // [自動送り]選択時は秒指定コントロールを有効にする
                this.NumUDSeconds.Enabled = true;
            }
            else
            {
                this.NumUDSeconds.Enabled = false;
            }
        }
        #endregion

        #region デザイナ

        private IContainer components;
        private Panel PnlTitle;
        private GroupBox GBoxTargetPic;
        private GroupBox GBoxFeed;
        private RadioButton RdoTargetSelectPhoto;
        private RadioButton RdoTargetPhotoboxUnder;
        private RadioButton RdoTargetPhotoBox;
        private RadioButton RdoTargetConst;
        private CheckBox ChkLoop;
        private RadioButton RdoFeedAuto;
        private RadioButton RdoFeedManual;
        private Button BtnCancel;
        private Button BtnOk;
        private Label LblExplanation;
        private Label LblTitle;
        private Label LblSeconds;
        private NumericUpDown NumUDSeconds;

        /// <summary>
        /// BeginInit and EndInit bracket the numeric box so that its Minimum, Maximum and initial
        /// Value of 1 are applied together.
        /// </summary>
        private void InitializeComponent()
        {
            this.PnlTitle = new Panel();
            this.LblExplanation = new Label();
            this.LblTitle = new Label();
            this.GBoxTargetPic = new GroupBox();
            this.RdoTargetSelectPhoto = new RadioButton();
            this.RdoTargetPhotoboxUnder = new RadioButton();
            this.RdoTargetPhotoBox = new RadioButton();
            this.RdoTargetConst = new RadioButton();
            this.GBoxFeed = new GroupBox();
            this.LblSeconds = new Label();
            this.NumUDSeconds = new NumericUpDown();
            this.ChkLoop = new CheckBox();
            this.RdoFeedAuto = new RadioButton();
            this.RdoFeedManual = new RadioButton();
            this.BtnCancel = new Button();
            this.BtnOk = new Button();
            this.PnlTitle.SuspendLayout();
            this.GBoxTargetPic.SuspendLayout();
            this.GBoxFeed.SuspendLayout();
            ((ISupportInitialize)this.NumUDSeconds).BeginInit();
            this.SuspendLayout();
            // PnlTitle
            this.PnlTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.PnlTitle.Controls.Add(this.LblExplanation);
            this.PnlTitle.Controls.Add(this.LblTitle);
            this.PnlTitle.Location = new Point(0, 0);
            this.PnlTitle.Name = "PnlTitle";
            this.PnlTitle.Size = new Size(404, 65);
            this.PnlTitle.TabIndex = 0;
            this.PnlTitle.Paint += new PaintEventHandler(this.PnlTitle_Paint);
            // LblExplanation
            this.LblExplanation.AutoSize = true;
            this.LblExplanation.BackColor = Color.Transparent;
            this.LblExplanation.Location = new Point(23, 26);
            this.LblExplanation.Name = "LblExplanation";
            this.LblExplanation.Size = new Size(255, 12);
            this.LblExplanation.TabIndex = 1;
            this.LblExplanation.Text = "スライドショーの操作や表示方法について設定します。";
            // LblTitle
            this.LblTitle.AutoSize = true;
            this.LblTitle.BackColor = Color.Transparent;
            this.LblTitle.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.LblTitle.Location = new Point(12, 9);
            this.LblTitle.Name = "LblTitle";
            this.LblTitle.Size = new Size(99, 12);
            this.LblTitle.TabIndex = 0;
            this.LblTitle.Text = "スライドショー設定";
            // GBoxTargetPic
            this.GBoxTargetPic.Controls.Add(this.RdoTargetSelectPhoto);
            this.GBoxTargetPic.Controls.Add(this.RdoTargetPhotoboxUnder);
            this.GBoxTargetPic.Controls.Add(this.RdoTargetPhotoBox);
            this.GBoxTargetPic.Controls.Add(this.RdoTargetConst);
            this.GBoxTargetPic.Location = new Point(12, 71);
            this.GBoxTargetPic.Name = "GBoxTargetPic";
            this.GBoxTargetPic.Size = new Size(173, 109);
            this.GBoxTargetPic.TabIndex = 1;
            this.GBoxTargetPic.TabStop = false;
            this.GBoxTargetPic.Text = "スライドショーの対象写真";
            // RdoTargetSelectPhoto
            this.RdoTargetSelectPhoto.AutoSize = true;
            this.RdoTargetSelectPhoto.Location = new Point(19, 84);
            this.RdoTargetSelectPhoto.Name = "RdoTargetSelectPhoto";
            this.RdoTargetSelectPhoto.Size = new Size(99, 16);
            this.RdoTargetSelectPhoto.TabIndex = 3;
            this.RdoTargetSelectPhoto.Text = "選択された写真";
            this.RdoTargetSelectPhoto.UseVisualStyleBackColor = true;
            // RdoTargetPhotoboxUnder
            this.RdoTargetPhotoboxUnder.AutoSize = true;
            this.RdoTargetPhotoboxUnder.Location = new Point(19, 62);
            this.RdoTargetPhotoboxUnder.Name = "RdoTargetPhotoboxUnder";
            this.RdoTargetPhotoboxUnder.Size = new Size(129, 16);
            this.RdoTargetPhotoboxUnder.TabIndex = 2;
            this.RdoTargetPhotoboxUnder.Text = "写真箱以下の全写真";
            this.RdoTargetPhotoboxUnder.UseVisualStyleBackColor = true;
            // RdoTargetPhotoBox
            this.RdoTargetPhotoBox.AutoSize = true;
            this.RdoTargetPhotoBox.Location = new Point(19, 40);
            this.RdoTargetPhotoBox.Name = "RdoTargetPhotoBox";
            this.RdoTargetPhotoBox.Size = new Size(117, 16);
            this.RdoTargetPhotoBox.TabIndex = 1;
            this.RdoTargetPhotoBox.Text = "写真箱内の全写真";
            this.RdoTargetPhotoBox.UseVisualStyleBackColor = true;
            // RdoTargetConst
            this.RdoTargetConst.AutoSize = true;
            this.RdoTargetConst.Checked = true;
            this.RdoTargetConst.Location = new Point(19, 18);
            this.RdoTargetConst.Name = "RdoTargetConst";
            this.RdoTargetConst.Size = new Size(105, 16);
            this.RdoTargetConst.TabIndex = 0;
            this.RdoTargetConst.TabStop = true;
            this.RdoTargetConst.Text = "工事内の全写真";
            this.RdoTargetConst.UseVisualStyleBackColor = true;
            // GBoxFeed
            this.GBoxFeed.Controls.Add(this.LblSeconds);
            this.GBoxFeed.Controls.Add(this.NumUDSeconds);
            this.GBoxFeed.Controls.Add(this.ChkLoop);
            this.GBoxFeed.Controls.Add(this.RdoFeedAuto);
            this.GBoxFeed.Controls.Add(this.RdoFeedManual);
            this.GBoxFeed.Location = new Point(191, 71);
            this.GBoxFeed.Name = "GBoxFeed";
            this.GBoxFeed.Size = new Size(201, 109);
            this.GBoxFeed.TabIndex = 2;
            this.GBoxFeed.TabStop = false;
            this.GBoxFeed.Text = "写真送り機能";
            // LblSeconds
            this.LblSeconds.AutoSize = true;
            this.LblSeconds.Location = new Point(167, 52);
            this.LblSeconds.Name = "LblSeconds";
            this.LblSeconds.Size = new Size(17, 12);
            this.LblSeconds.TabIndex = 4;
            this.LblSeconds.Text = "秒";
            // NumUDSeconds
            this.NumUDSeconds.Location = new Point(109, 49);
            this.NumUDSeconds.Maximum = 999M;
            this.NumUDSeconds.Minimum = 1M;
            this.NumUDSeconds.Name = "NumUDSeconds";
            this.NumUDSeconds.Size = new Size(51, 19);
            this.NumUDSeconds.TabIndex = 3;
            this.NumUDSeconds.Value = 1M;
            // ChkLoop
            this.ChkLoop.AutoSize = true;
            this.ChkLoop.Location = new Point(23, 83);
            this.ChkLoop.Name = "ChkLoop";
            this.ChkLoop.Size = new Size(89, 16);
            this.ChkLoop.TabIndex = 2;
            this.ChkLoop.Text = "繰り返し表示";
            this.ChkLoop.UseVisualStyleBackColor = true;
            // RdoFeedAuto
            this.RdoFeedAuto.AutoSize = true;
            this.RdoFeedAuto.Location = new Point(22, 49);
            this.RdoFeedAuto.Name = "RdoFeedAuto";
            this.RdoFeedAuto.Size = new Size(67, 16);
            this.RdoFeedAuto.TabIndex = 1;
            this.RdoFeedAuto.Text = "自動送り";
            this.RdoFeedAuto.UseVisualStyleBackColor = true;
            this.RdoFeedAuto.CheckedChanged += new EventHandler(this.Rdo_CheckedChanged);
            // RdoFeedManual
            this.RdoFeedManual.AutoSize = true;
            this.RdoFeedManual.Checked = true;
            this.RdoFeedManual.Location = new Point(22, 18);
            this.RdoFeedManual.Name = "RdoFeedManual";
            this.RdoFeedManual.Size = new Size(67, 16);
            this.RdoFeedManual.TabIndex = 0;
            this.RdoFeedManual.TabStop = true;
            this.RdoFeedManual.Text = "手動送り";
            this.RdoFeedManual.UseVisualStyleBackColor = true;
            this.RdoFeedManual.CheckedChanged += new EventHandler(this.Rdo_CheckedChanged);
            // BtnCancel
            this.BtnCancel.DialogResult = DialogResult.Cancel;
            this.BtnCancel.Location = new Point(307, 186);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new Size(85, 23);
            this.BtnCancel.TabIndex = 13;
            this.BtnCancel.Text = "キャンセル";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);
            // BtnOk
            this.BtnOk.Location = new Point(216, 186);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new Size(85, 23);
            this.BtnOk.TabIndex = 12;
            this.BtnOk.Text = "実行";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new EventHandler(this.BtnOk_Click);
            // FormSettingSlideshow
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new Size(404, 221);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.GBoxFeed);
            this.Controls.Add(this.GBoxTargetPic);
            this.Controls.Add(this.PnlTitle);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettingSlideshow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "スライドショー設定";
            this.Load += new EventHandler(this.FormSettingSlideshow_Load);
            this.PnlTitle.ResumeLayout(false);
            this.PnlTitle.PerformLayout();
            this.GBoxTargetPic.ResumeLayout(false);
            this.GBoxTargetPic.PerformLayout();
            this.GBoxFeed.ResumeLayout(false);
            this.GBoxFeed.PerformLayout();
            ((ISupportInitialize)this.NumUDSeconds).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

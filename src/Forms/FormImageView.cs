/*
 * Shows one image filling the whole window. The constructor stores the title and the path, and the
 * Load handler opens the file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PTViewer.Class;

namespace PTViewer.Forms
{
    /// <summary>
    /// 画像表示画面。参考図などの画像を1枚表示する。
    /// </summary>
    public class FormImageView : Form
    {
        #region フィールド
        /// <summary>
        /// 表示する画像のパス
        /// </summary>
        private readonly string ImagePath;
        #endregion

        #region コンストラクタ
        public FormImageView(string title, string imagePath)
        {
            InitializeComponent();
            this.Text = title;
            // The path is only held here. The file is not opened until Load.
            this.ImagePath = imagePath;
        }
        #endregion

        #region オーバーライド系
        /// <summary>
        /// リソースをすべて解放します
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はtrue、破棄しない場合はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it can be null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// ロード時に画像を表示する
        /// </summary>
        private void FormImageView_Load(object sender, EventArgs e)
        {
            // Called without a rotation value, unlike the comparison form.
            this.UC_ImgView.OpenImageFile(this.ImagePath);
        }
        #endregion

        #region デザイナ

        private IContainer components;
        private UC_ImageViewer UC_ImgView;

        private void InitializeComponent()
        {
            this.UC_ImgView = new UC_ImageViewer();
            this.SuspendLayout();
            // UC_ImgView
            this.UC_ImgView.Dock = DockStyle.Fill;
            this.UC_ImgView.MinimumSize = new Size(100, 100);
            this.UC_ImgView.Name = "UC_ImgView";
            this.UC_ImgView.TabIndex = 0;
            // FormImageView
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.UC_ImgView);
            this.Name = "FormImageView";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FormImageView_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

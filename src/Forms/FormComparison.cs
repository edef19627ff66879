/*
 * Shows two photos side by side, each under a caption label, in a two-column, two-row table. Each
 * constructor takes either photo XML entries or folder-mode entries. It fills in the file paths,
 * rotation values, captions and window title. Nothing is loaded until the Load event, so the
 * readonly fields must be set by the constructor first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PTViewer.Class;
using PTViewer.Data.Eizen;
using PTViewer.Data.Photo;

namespace PTViewer.Forms
{
    /// <summary>
    /// 写真対比画面。選択された2枚の写真を左右に並べて表示する。
    /// </summary>
    public class FormComparison : Form
    {
        #region フィールド
        /// <summary>
        /// 左の写真のパス、回転値
        /// </summary>
        private readonly string FirstPath;
        /// <summary>
        /// Passed unchanged, together with FirstPath, to the left viewer when the form loads.
        /// </summary>
        private readonly int FirstRotate;
        /// <summary>
        /// 右の写真のパス、回転値
        /// </summary>
        private readonly string SecondPath;
        private readonly int SecondRotate;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 写真(PHOTO.XML)の対比。写真タイトルを写真の上に表示する。
        /// </summary>
        public FormComparison(string constructionName, string picDir, PictureInfomationDao first, PictureInfomationDao second)
        {
            // This must run first, because it creates the labels and sets Text to the base title
            // that the next line appends to.
            InitializeComponent();
            this.Text += " - " + constructionName;
            this.LblFirst.Text = first.ShootingTypeClassification.PhotoTitle;
            this.LblSecond.Text = second.ShootingTypeClassification.PhotoTitle;
            // picDir is joined with no separator, so it must already end with one.
            this.FirstPath = picDir + first.PhotoFileInformation.PhotoFileName;
            this.FirstRotate = first.ImageRotateValue;
            this.SecondPath = picDir + second.PhotoFileInformation.PhotoFileName;
            this.SecondRotate = second.ImageRotateValue;
        }

        /// <summary>
        /// 営繕工事の写真の対比。ファイル名を写真の上に表示する。
        /// 工事名は基準フォルダ直下のフォルダ名。
        /// </summary>
        public FormComparison(string baseDir, EizenPhotoInfomationDao first, EizenPhotoInfomationDao second)
        {
            InitializeComponent();
            // Example: baseDir "C:\base\" and DirPath "C:\base\工事A\写真" give "工事A\写真", and the
            // title then uses "工事A". If DirPath is outside baseDir, the whole path is split
            // instead.
            string relativeDir = first.DirPath.StartsWith(baseDir) ? first.DirPath.Substring(baseDir.Length) : first.DirPath;
            this.Text += " - " + relativeDir.Split('\\', '/')[0];
            this.LblFirst.Text = first.PhotoFileName;
            this.LblSecond.Text = second.PhotoFileName;
            // DirPath carries no trailing separator here, so a backslash is inserted.
            this.FirstPath = first.DirPath + "\\" + first.PhotoFileName;
            this.FirstRotate = first.ImageRotateValue;
            this.SecondPath = second.DirPath + "\\" + second.PhotoFileName;
            this.SecondRotate = second.ImageRotateValue;
        }
        #endregion

        #region オーバーライド系
        /// <summary>
        /// リソースをすべて解放します
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はtrue、破棄しない場合はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it may be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// ロード時に2枚の写真を表示する
        /// </summary>
        private void FormComparison_Load(object sender, EventArgs e)
        {
            // The rotation value goes along with each path, so each viewer applies its own photo's
            // rotation.
            this.UC_ImgViewFirst.OpenImageFile(this.FirstPath, this.FirstRotate);
            this.UC_ImgViewSecond.OpenImageFile(this.SecondPath, this.SecondRotate);
        }
        #endregion

        #region デザイナ

        private IContainer components;
        private TableLayoutPanel TlpMain;
        private Label LblFirst;
        private Label LblSecond;
        private UC_ImageViewer UC_ImgViewFirst;
        private UC_ImageViewer UC_ImgViewSecond;

        /// <summary>
        /// Row 0 is a fixed 24-pixel caption strip, and row 1 takes all remaining height. Layout is
        /// suspended while the controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.TlpMain = new TableLayoutPanel();
            this.LblFirst = new Label();
            this.LblSecond = new Label();
            this.UC_ImgViewFirst = new UC_ImageViewer();
            this.UC_ImgViewSecond = new UC_ImageViewer();
            this.TlpMain.SuspendLayout();
            this.SuspendLayout();
            // TlpMain
            this.TlpMain.ColumnCount = 2;
            this.TlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.TlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.TlpMain.Controls.Add(this.LblFirst, 0, 0);
            this.TlpMain.Controls.Add(this.LblSecond, 1, 0);
            this.TlpMain.Controls.Add(this.UC_ImgViewFirst, 0, 1);
            this.TlpMain.Controls.Add(this.UC_ImgViewSecond, 1, 1);
            this.TlpMain.Dock = DockStyle.Fill;
            this.TlpMain.Name = "TlpMain";
            this.TlpMain.RowCount = 2;
            this.TlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.TlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TlpMain.TabIndex = 0;
            // LblFirst
            this.LblFirst.Dock = DockStyle.Fill;
            this.LblFirst.Name = "LblFirst";
            this.LblFirst.TabIndex = 0;
            this.LblFirst.TextAlign = ContentAlignment.MiddleLeft;
            // LblSecond
            this.LblSecond.Dock = DockStyle.Fill;
            this.LblSecond.Name = "LblSecond";
            this.LblSecond.TabIndex = 1;
            this.LblSecond.TextAlign = ContentAlignment.MiddleLeft;
            // UC_ImgViewFirst
            this.UC_ImgViewFirst.Dock = DockStyle.Fill;
            this.UC_ImgViewFirst.MinimumSize = new Size(100, 100);
            this.UC_ImgViewFirst.Name = "UC_ImgViewFirst";
            this.UC_ImgViewFirst.TabIndex = 2;
            // UC_ImgViewSecond
            this.UC_ImgViewSecond.Dock = DockStyle.Fill;
            this.UC_ImgViewSecond.MinimumSize = new Size(100, 100);
            this.UC_ImgViewSecond.Name = "UC_ImgViewSecond";
            this.UC_ImgViewSecond.TabIndex = 3;
            // FormComparison
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 560);
            this.Controls.Add(this.TlpMain);
            this.Icon = Properties.Resources.ico_comp;
            this.Name = "FormComparison";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "写真対比";
            this.Load += new EventHandler(this.FormComparison_Load);
            this.TlpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Shows the titles of a supplied array of reference figure entries in a list and opens one
 * FormImageView for each selected entry, passing it the entry's title and the folder path joined
 * to its file name. The constructor stores the path and the array, and the Load handler fills the
 * list. The OK button and a left double-click on the list both call ShowRefImage, which opens the
 * views and then closes the dialog. The list position of each item is its index in the array, and
 * that is how a selection is mapped back to its entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PTViewer.Data.Photo;

namespace PTViewer.Forms
{
    public class FormSelectReferenceDiagram : Form
    {
        #region フィールド

        /// <summary>
        /// 参考図データリスト
        /// </summary>
        private AdditionalInfomationDao[] referenceFigures;

        /// <summary>
        /// Prefix put directly in front of each file name; the constructor appends the given path
        /// to this empty string, so it ends up equal to that path, or empty if the path is null.
        /// </summary>
        private string DraPath = "";

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 参考図選択画面生成時の処理と、参考図の情報を保持します
        /// </summary>
        /// <param name="dra">写真drファイルのあるフォルダのパス</param>
        /// <param name="data">参考図情報の配列</param>
        public FormSelectReferenceDiagram(string dra, AdditionalInfomationDao[] data)
        {
            InitializeComponent();

            this.DraPath += dra;

            this.referenceFigures = data;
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
        /// ロード時初期設定
        /// </summary>
        private void FormSelectReferenceDiagram_Load(object sender, EventArgs e)
        {
            this.BtnOk.Enabled = false;
            // Titles are added in array order, so list position i refers to referenceFigures[i];
            // ShowRefImage relies on this when it indexes the array.
            foreach (AdditionalInfomationDao dao in this.referenceFigures)
            {
                this.LBReferenceDiagrams.Items.Add(dao.ReferenceFigureTitle);
            }
        }
        /// <summary>
        /// [キャンセル]ボタンクリック時の処理
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// [OK]ボタンクリック時の処理
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            this.ShowRefImage();
        }
        /// <summary>
        /// リストが選択が変わったときの処理
        /// </summary>
        private void LBReferenceDiagrams_SelectedIndexChanged(object sender, EventArgs e)
        {
            // [OK]ボタンのEnable制御
            if (LBReferenceDiagrams.SelectedIndex < 0)
            {
                BtnOk.Enabled = false;
            }
            else
            {
                BtnOk.Enabled = true;
            }
        }
        /// <summary>
        /// リストの項目をダブルクリックした時の処理
        /// </summary>
        private void LBReferenceDiagrams_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // 左クリックされた場合のみ処理する
            if (e.Button == MouseButtons.Left)
            {
                ShowRefImage();
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 参考図画面を表示する処理
        /// </summary>
        private void ShowRefImage()
        {
            // With nothing selected no view is opened, but the dialog still closes below.
            if (this.LBReferenceDiagrams.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.LBReferenceDiagrams.SelectedItems.Count; i++)
                {
                    int index = this.LBReferenceDiagrams.SelectedIndices[i];
                    // No separator is inserted between DraPath and the file name, so DraPath must
                    // already end with one for the result to name a file inside that folder.
                    FormImageView viewForm
                        = new FormImageView(this.referenceFigures[index].ReferenceFigureTitle
                            , this.DraPath + this.referenceFigures[index].ReferenceFigureFileName);
                    // The view is owned by this dialog's owner rather than by the dialog itself,
                    // so it stays open after the Close call below.
                    viewForm.Owner = this.Owner;
                    viewForm.Show();
                }
            }
            this.Close();
        }
        #endregion

        #region デザイナ

        private IContainer components;
        private ListBox LBReferenceDiagrams;
        private Button BtnOk;
        private Button BtnCancel;

        /// <summary>
        /// The list uses MultiSimple mode, where each click toggles an item, so several figures can
        /// be opened at once; Cancel is also the form's CancelButton, so Escape closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.LBReferenceDiagrams = new ListBox();
            this.BtnOk = new Button();
            this.BtnCancel = new Button();
            this.SuspendLayout();
            // LBReferenceDiagrams
            this.LBReferenceDiagrams.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.LBReferenceDiagrams.FormattingEnabled = true;
            this.LBReferenceDiagrams.ItemHeight = 12;
            this.LBReferenceDiagrams.Location = new Point(12, 12);
            this.LBReferenceDiagrams.Name = "LBReferenceDiagrams";
            this.LBReferenceDiagrams.SelectionMode = SelectionMode.MultiSimple;
            this.LBReferenceDiagrams.Size = new Size(216, 184);
            this.LBReferenceDiagrams.TabIndex = 0;
            this.LBReferenceDiagrams.SelectedIndexChanged += new EventHandler(this.LBReferenceDiagrams_SelectedIndexChanged);
            this.LBReferenceDiagrams.MouseDoubleClick += new MouseEventHandler(this.LBReferenceDiagrams_MouseDoubleClick);
            // BtnOk
            this.BtnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BtnOk.Location = new Point(247, 12);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new Size(65, 23);
            this.BtnOk.TabIndex = 1;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new EventHandler(this.BtnOk_Click);
            // BtnCancel
            this.BtnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BtnCancel.DialogResult = DialogResult.Cancel;
            this.BtnCancel.Location = new Point(247, 41);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new Size(65, 23);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "キャンセル";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);
            // FormSelectReferenceDiagram
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new Size(324, 213);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.LBReferenceDiagrams);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(340, 252);
            this.Name = "FormSelectReferenceDiagram";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "参考図の選択";
            this.Load += new EventHandler(this.FormSelectReferenceDiagram_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

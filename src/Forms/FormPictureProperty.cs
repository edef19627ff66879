/*
 * Shows a picture file's name, byte size, creation and update times, format and image size as
 * label texts. The constructor only stores the path; on Load the value labels are blanked, then
 * filled from FileInfo and FileUtil.GetFileFormat. A missing file produces an error message and
 * closes the form, while any other failure produces a different error message and leaves the form
 * open.
 */
using System;
using System.Windows.Forms;
using System.IO;
using PTViewer.Util;

namespace PTViewer.Forms
{
    public partial class FormPictureProperty : Form
    {
        /// <summary>
        /// 画像のパス
        /// </summary>
        private String PicturePath = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="picturePath">画像パス</param>
        public FormPictureProperty(String picturePath)
        {
            // コンポーネントの初期化
            InitializeComponent();

            // 画像のパスを設定
            PicturePath = picturePath;
        }

        /// <summary>
        /// フォーム呼び出し時イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void FormPictureProperty_Load(Object sender, EventArgs e)
        {
            // Blanking first means the designer's placeholder texts, such as the sample dates,
            // never stay visible when filling stops early.
            this.InitLbl();

            // 画像のプロパティを表示
            this.DisplayPictureProperty();
        }

        /// <summary>
        /// ラベルの初期化
        /// </summary>
        private void InitLbl()
        {
            // ファイル名の初期化
            this.LblFileNameValue.Text = "";

            // ファイルサイズの初期化
            this.LblFileSizeValue.Text = "";

            // 作成日時の初期化
            this.LblCreateDateValue.Text = "";

            // 更新日時の初期化
            this.LblUpdateDateValue.Text = "";

            // フォーマットの初期化
            this.LblFormatValue.Text = "";

            // 画像サイズの初期化
            this.LblImageSizeValue.Text = "";
        }

        /// <summary>
        /// 画像のプロパティを画面へ表示
        /// </summary>
        private void DisplayPictureProperty()
        {
            // Exceptions from reading file info or the image are caught below, so labels already
            // filled before the failure keep their values.
            try
            {
                // ファイル情報の取得
                FileInfo fileInfoPicture = new FileInfo(PicturePath);

                // ファイルの存在チェック
                if (!fileInfoPicture.Exists)
                {
                    // ファイルが見つからない場合
                    PTViewer.Class.Common.MessageBoxShow("ファイルが見つかりません。\nファイルパス:" + PicturePath,
                        MessageBoxIcon.Error, MessageBoxButtons.OK);

                    // フォームを閉じる
                    this.Close();

                    // Close does not end this method, so without this return the labels would
                    // still be filled for a missing file.
                    return;
                }

                // ファイル名を取得
                this.LblFileNameValue.Text = Path.GetFileNameWithoutExtension(PicturePath);

                // ファイルサイズを取得
                this.LblFileSizeValue.Text = String.Format("{0:#,0} バイト", fileInfoPicture.Length);

                // 作成日時を取得
                this.LblCreateDateValue.Text = fileInfoPicture.CreationTime.ToString(Class.Constants.DATE_FORMAT);

                // 更新日時を取得
                this.LblUpdateDateValue.Text = fileInfoPicture.LastWriteTime.ToString(Class.Constants.DATE_FORMAT);

                // 画像サイズを取得
                // フォーマットを取得
                String picImgSize;
                String picFormat;
                // One call fills both display strings through out parameters, the image size first
                // and the format second.
                FileUtil.GetFileFormat(out picImgSize, out picFormat, PicturePath);
                this.LblImageSizeValue.Text = picImgSize;
                this.LblFormatValue.Text = picFormat;
            }
            catch
            {
                // Unlike the missing-file case, the form is not closed here, so the dialog stays
                // open with blank or partly filled labels.
                PTViewer.Class.Common.MessageBoxShow("ファイルの読み込みに失敗しました。\nファイルパス:" + PicturePath,
                        MessageBoxIcon.Error, MessageBoxButtons.OK);
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // BtnClose is also the form's CancelButton, so pressing Escape reaches this handler
            // too.
            this.Close();
        }
    }
}

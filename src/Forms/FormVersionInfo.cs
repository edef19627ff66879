using System;
using System.Diagnostics;
using System.Windows.Forms;
using PTViewer.Class;

namespace PTViewer.Forms
{
    public partial class FormVersionInfo : Form
    {
        public FormVersionInfo()
        {
            InitializeComponent();
        }

        #region "■ ユーザーイベントハンドラ ■"

        private void FormVersionInfo_Load(object sender, EventArgs e)
        {
            // The name and version are fixed text, not read from the assembly.
            LblAppName.Text = "CALSMASTER フォトXMLビューア(14. 0. 0. 5)";
            LblCopyRight.Text = @"(C) 2021 CALBERIA JAPAN Inc.";
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        ///　ライセンス情報
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnLicense_Click(object sender, EventArgs e)
        {
            OpenLicense();
        }
        #endregion

        #region "■　ライセンス確認　■"
        /// <summary>
        /// ライセンスファイル
        /// </summary>
        private void OpenLicense()
        {
            // Any failure opening the file is reported in a message box instead of propagating.
            try
            {
                // BaseDirectory ends with a separator, so the file is looked up in the application
                // folder.
                string pdfPath = System.AppDomain.CurrentDomain.BaseDirectory + @"License.txt";
                if (System.IO.File.Exists(pdfPath))
                {
                    //ファイルがある場合、関連付けされているアプリを起動する
                    Process.Start(pdfPath);
                }
                else
                {
                    Common.MessageBoxShow("指定されたファイルが見つかりませんでした。",
                                    MessageBoxIcon.Asterisk, MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                Common.MessageBoxShow("エラーが発生しました。\n\n" + ex.StackTrace,
                                    MessageBoxIcon.Error, MessageBoxButtons.OK);
            }
        }
        #endregion
    }
}

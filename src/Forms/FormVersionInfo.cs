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
            // Name and version are joined with no separator, so any spacing must come from the
            // constants themselves.
            LblAppName.Text = Constants.APP_NAME + Constants.APP_VERSION;
            LblCopyRight.Text = Constants.COPY_RIGHT;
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
            try
            {
                // BaseDirectory normally ends with a directory separator, which is why plain
                // concatenation forms a valid path.
                string licensePath = System.AppDomain.CurrentDomain.BaseDirectory + Constants.PTVIEWER_LICENSE;
                if (System.IO.File.Exists(licensePath))
                {
                    //ファイルがある場合、関連付けされているアプリを起動する
                    Process.Start(licensePath);
                }
                else
                {
                    Common.MessageBoxShow("指定されたファイルが見つかりませんでした。",
                                    MessageBoxIcon.Asterisk, MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                // The message shows the stack trace, not the exception message.
                Common.MessageBoxShow("エラーが発生しました。\n\n" + ex.StackTrace,
                                    MessageBoxIcon.Error, MessageBoxButtons.OK);
            }
        }
        #endregion
    }
}

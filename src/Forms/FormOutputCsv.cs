/*
 * Builds the designer layout of the dialog for choosing output items; only the cancel handler is
 * wired, and it closes the form.
 */
using System;
using System.Windows.Forms;

using PTViewer.Class;
using PTViewer.Data.Eizen;

namespace PTViewer.Forms
{
    /// <summary>
    /// CSV出力画面クラス
    /// </summary>
    public partial class FormOutputCsv : Form
    {
        #region メンバ

        public FormOutputCsv()
        {
            InitializeComponent();
        }

        #endregion

        #region イベント

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel, so a ShowDialog caller sees Cancel.
            this.Close();
        }

        #endregion
    }
}

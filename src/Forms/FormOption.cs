/*
 * Loads the viewer's option settings from the registry into the dialog's controls, lets the user
 * edit them, and writes them back only when OK is pressed. On Load, init runs one Set method per
 * setting; each reads a single value under REG_OPT and falls back to a fixed default when the read
 * or the control assignment throws. The thumbnail button's BackColor holds the chosen color until
 * saving. Save_Option writes each control's state as a combo index, a 0/1 flag, or a hex color
 * string, and each Set method's decoding must stay matched to it. Cancel closes without writing
 * anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PTViewer.Class;

namespace PTViewer.Forms
{
    public partial class FormOption : Form
    {
        public FormOption(Constants.OPEN_DATA_TYPE opentype)
        {
            InitializeComponent();
        }

        private void FormOption_Load(object sender, EventArgs e)
        {
            // Controls are filled on Load, not in the constructor, so the registry is read each
            // time the dialog is shown.
            init();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Settings are written before DialogResult is set, so a caller that sees OK can read
            // the new values straight away.
            Save_Option();

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // BtnCancel is also the form's CancelButton, so Esc takes this path too and nothing is
            // saved.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 画面の初期化
        /// </summary>
        private void init()
        {
            // Each call sets only its own control and catches its own errors, so one bad registry
            // value cannot stop the rest from loading.
            SetThumbnailColor();
            SetNumSheet();
            SetOpeningClosingMethod();
            SetPhotoBoxConfiguration();
            SetSort();
            SetFilter();
            SetReferenceDiagramCard();
            SetPhotoBoxVisible();
            SetPhotoClassConfiguration();
        }

        /// <summary>
        /// サムネールの色設定
        /// </summary>
        private void SetThumbnailColor()
        {
            try
            {
                // A missing value gives null or an empty string and takes the default branch; a
                // non-string value makes the cast throw and lands in the catch.
                string strColor = (string)ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.REG_OPT_COLOR_SUBMISSION);
                if (String.IsNullOrEmpty(strColor))
                {
                    // The default is pale yellow, which Save_Option would store as "#FFFF80".
                    BtnThumbnailColorSubmission.BackColor = Color.FromArgb(255, 255, 128);
                }
                else
                {
                    // The string is expected in the "#RRGGBB" form that Save_Option writes; text
                    // that does not parse as a color throws and falls to the catch.
                    BtnThumbnailColorSubmission.BackColor = ColorTranslator.FromHtml(strColor);
                }
            }
            catch
            {
                BtnThumbnailColorSubmission.BackColor = Color.FromArgb(255, 255, 128);
            }
        }

        /// <summary>
        /// 写真箱の枚数表示
        /// </summary>
        private void SetNumSheet()
        {
            try
            {
                int iNumSheet = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_SELECT_NUMSHEET, 3, true);
                // The combo has four items, so indexes 0 to 3 are valid; for example, a stored 7
                // makes this assignment throw, and the catch selects index 3, the last item.
                CmbNumSheet.SelectedIndex = iNumSheet;
            }
            catch
            {
                CmbNumSheet.SelectedIndex = 3;
            }
        }

        /// <summary>
        /// 工事を開いた直後の写真箱の開閉方法
        /// </summary>
        private void SetOpeningClosingMethod()
        {
            try
            {
                int iOpeningClosingMethod = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_SELECT_OPENING_CLOSING_METHOD, 0, true);
                // The combo has only two items, so a stored value above 1 throws and resets the
                // selection to index 0.
                CmbOpeningClosingMethod.SelectedIndex = iOpeningClosingMethod;
            }
            catch
            {
                CmbOpeningClosingMethod.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 写真箱の写真の構成
        /// </summary>
        private void SetPhotoBoxConfiguration()
        {
            try
            {
                int iPhotoBoxConfiguration = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_SELECT_PHOTOBOX_CONFIGURATION, 0, true);

                // Only an exact 1 selects the second radio button; 0 or any other number selects
                // the first, matching the 0/1 that Save_Option writes.
                if (iPhotoBoxConfiguration == 1)
                {
                    RdoSelectPhotoBoxUnder.Checked = true;
                }
                else
                {
                    RdoSelectPhotoBox.Checked = true;
                }
            }
            catch
            {
                RdoSelectPhotoBox.Checked = true;
            }
        }

        /// <summary>
        /// 写真表示順
        /// </summary>
        private void SetSort()
        {
            try
            {
                int iSort = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_SELECT_SORT, 0, true);

                if (iSort == 1)
                {
                    RdoSortOff.Checked = true;
                }
                else
                {
                    RdoSortFileNameAsc.Checked = true;
                }
            }
            catch
            {
                RdoSortFileNameAsc.Checked = true;
            }
        }

        /// <summary>
        /// 絞込み表示(PHOTO.XMLのみ)
        /// </summary>
        private void SetFilter()
        {
            try
            {
                // Unlike the other flags, this one defaults to 1, so the box starts checked when
                // no value is stored.
                int iFilter = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_SELECT_FILTER, 1, true);
                // Only an exact 1 checks the box; a stored 2 leaves it unchecked.
                ChkFilterDisplay.Checked = iFilter == 1 ? true : false;
            }
            catch
            {
                ChkFilterDisplay.Checked = true;
            }
        }

        /// <summary>
        /// カード表示の参考図
        /// </summary>
        private void SetReferenceDiagramCard()
        {
            try
            {
                int iReferenceDiagramCard = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_SELECT_REFERENCEDIAGRAM_CARD, 0, true);
                ChkReferenceDiagramDisplay.Checked = iReferenceDiagramCard == 1 ? true : false;
            }
            catch
            {
                ChkReferenceDiagramDisplay.Checked = false;
            }
        }

        /// <summary>
        /// 写真箱の非表示
        /// </summary>
        private void SetPhotoBoxVisible()
        {
            try
            {
                int iPhotoBoxVisible = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_SELECT_PHOTOBOX_VISIBLE, 0, true);
                ChkPhotoBoxVisible.Checked = iPhotoBoxVisible == 1 ? true : false;
            }
            catch
            {
                ChkPhotoBoxVisible.Checked = false;
            }
        }

        /// <summary>
        /// 写真区分の構成(PHOTO.XMLのみ)
        /// </summary>
        private void SetPhotoClassConfiguration()
        {
            try
            {
                int iPhotoClassConfiguration = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_SELECT_PHOTO_CLASS_CONFIGURATION, 0, true);

                if (iPhotoClassConfiguration == 1)
                {
                    RdoPhotoClassSubmission.Checked = true;
                }
                else
                {
                    RdoPhotoClassBasic.Checked = true;
                }
            }
            catch
            {
                RdoPhotoClassBasic.Checked = true;
            }
        }

        /// <summary>
        /// The button's own BackColor is the working copy of the color; cancelling the color dialog
        /// leaves it unchanged.
        /// </summary>
        private void BtnThumbnailColorSubmission_Click(object sender, EventArgs e)
        {
            //色の選択パネルを表示する
            if (ColorDlg.ShowDialog() == DialogResult.OK)
            {
                //OKボタンがクリックされたとき
                BtnThumbnailColorSubmission.BackColor = ColorDlg.Color;

            }
        }

        /// <summary>
        /// オプション設定を保存する
        /// </summary>
        private void Save_Option()
        {
            // Only red, green and blue go into the string and alpha is dropped; for example, (255,
            // 255, 128) becomes "#FFFF80", which ColorTranslator.FromHtml reads back in
            // SetThumbnailColor.
            string strColor = string.Format("#{0:X2}{1:X2}{2:X2}", BtnThumbnailColorSubmission.BackColor.R, BtnThumbnailColorSubmission.BackColor.G, BtnThumbnailColorSubmission.BackColor.B);
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_OPT_COLOR_SUBMISSION, strColor);
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_OPT_SELECT_NUMSHEET, CmbNumSheet.SelectedIndex);
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_OPT_SELECT_OPENING_CLOSING_METHOD, CmbOpeningClosingMethod.SelectedIndex);
            // For each radio pair, only the button that stands for 1 is written: Convert.ToInt32
            // turns true into 1 and false into 0, so the other button in the pair is implied.
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_OPT_SELECT_PHOTOBOX_CONFIGURATION, Convert.ToInt32(RdoSelectPhotoBoxUnder.Checked));
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_OPT_SELECT_SORT, Convert.ToInt32(RdoSortOff.Checked));
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_OPT_SELECT_FILTER, Convert.ToInt32(ChkFilterDisplay.Checked));
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_OPT_SELECT_REFERENCEDIAGRAM_CARD, Convert.ToInt32(ChkReferenceDiagramDisplay.Checked));
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_OPT_SELECT_PHOTOBOX_VISIBLE, Convert.ToInt32(ChkPhotoBoxVisible.Checked));
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_OPT_SELECT_PHOTO_CLASS_CONFIGURATION, Convert.ToInt32(RdoPhotoClassSubmission.Checked));
        }
    }
}

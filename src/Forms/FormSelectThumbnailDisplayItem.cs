/*
 * Lets the user pick which item appears under each thumbnail and stores that choice in the
 * registry as a list index. The data type given to the constructor decides which title table fills
 * the list in the Load handler, which registry value is read to preselect an item, and which value
 * Save_SelectItem writes. OK and a left double-click both go through Save_SelectItem, which writes
 * the selected index, sets DialogResult to OK and closes; Cancel closes without writing. The
 * stored number is a position in the list, so it stays meaningful only while the item table keeps
 * its order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PTViewer.Class;
using static PTViewer.Class.Constants;

namespace PTViewer.Forms
{
    /// <summary>
    /// Dialog for picking the thumbnail caption item, stored under a separate registry value for
    /// the FOLDER data type and for all others.
    /// </summary>
    public class FormSelectThumbnailDisplayItem : Form
    {
        #region フィールド
        /// <summary>
        /// Set once in the constructor and read by both the Load handler and Save_SelectItem, so
        /// the list shown and the registry value written always belong to the same data type.
        /// </summary>
        private OPEN_DATA_TYPE OpenType;
        #endregion
        #region コンストラクタ
        public FormSelectThumbnailDisplayItem(OPEN_DATA_TYPE type)
        {
            InitializeComponent();
            this.OpenType = type;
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
        /// [キャンセル]ボタンクリック時の処理
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Closing here writes nothing; the button's DialogResult of Cancel is what the caller
            // sees.
            this.Close();
        }
        /// <summary>
        /// ロード時初期設定
        /// </summary>
        private void FormSelectThumbnailDisplayItem_Load(object sender, EventArgs e)
        {
            // 写真箱選択によってリストを切り替え
            if (this.OpenType == OPEN_DATA_TYPE.FOLDER)
            {
                // Only the Title row of the table is shown; an item's position in that row is the
                // index that is later saved.
                foreach (string item in Constants.DISP_ITEM_PROP_EIZEN[(int)Constants.DISP_ITEM_Prop.Title])
                {
                    // アイテムを追加
                    this.LBThumbnailDisplayItems.Items.Add(item);
                }
                // Preselection has to come after the list is filled, because setting SelectedIndex
                // needs the items to exist.
                this.SelectRegistryData_Eizen();
            }
            else
            {
                foreach (string item in Constants.DISP_ITEM_PROP[(int)Constants.DISP_ITEM_Prop.Title])
                {
                    // アイテムを追加
                    this.LBThumbnailDisplayItems.Items.Add(item);
                }
                this.SelectRegistryData();
            }
        }
        /// <summary>
        /// [OK]ボタン
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            this.Save_SelectItem();
        }
        /// <summary>
        /// リストの項目ダブルクリック
        /// </summary>
        private void LBThumbnailDisplayItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // 左クリックされた場合のみ処理する
            if (e.Button == MouseButtons.Left)
            {
                this.Save_SelectItem();
            }
        }
        #endregion
        #region メソッド
        /// <summary>
        /// サムネイルの表示項目選択ダイアログの処理
        /// </summary>
        private void Save_SelectItem()
        {
            // 写真箱選択によってレジストリを切り替え
            if (this.OpenType == OPEN_DATA_TYPE.FOLDER)
            {
                // SelectedIndex is written as it is; if nothing is selected it is -1, which
                // SelectRegistryData_Eizen treats as unset and replaces with the default the next
                // time the dialog opens.
                ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_OPT_DISP_THUMB_EIZEN, this.LBThumbnailDisplayItems.SelectedIndex);
            }
            else
            {
                // The same rule applies to the other data types, whose value is read back by
                // SelectRegistryData.
                ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_OPT_DISP_THUMB, this.LBThumbnailDisplayItems.SelectedIndex);
            }
            // A caller that shows the dialog modally can check for OK to know that a new value was
            // saved, since Cancel only closes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// 表示項目の選択用
        /// </summary>
        private void SelectRegistryData()
        {
            // Missing or negative values fall back to the default item, so the item table must hold
            // at least ten entries.
            int selectedItemIndex = ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.REG_OPT_DISP_THUMB) != null
                ? (int)ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.REG_OPT_DISP_THUMB) : -1;
            // A missing registry value becomes -1 here, as does a stored -1; for example, a stored
            // 3 selects the fourth item, while -1 selects DISP_ITEM_PROP_DEFAULT.
            if (selectedItemIndex < 0)
            {
                selectedItemIndex = Constants.DISP_ITEM_PROP_DEFAULT;
            }
            this.LBThumbnailDisplayItems.SelectedIndex = selectedItemIndex;
        }
        /// <summary>
        /// 表示項目の選択用（写真箱データ）
        /// </summary>
        private void SelectRegistryData_Eizen()
        {
            // This reads REG_OPT_DISP_THUMB_EIZEN, the value Save_SelectItem writes for the FOLDER
            // type, so the two data types keep independent choices.
            int selectedItemIndex = ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.REG_OPT_DISP_THUMB_EIZEN) != null
                ? (int)ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.REG_OPT_DISP_THUMB_EIZEN) : -1;
            if (selectedItemIndex < 0)
            {
                // EIZEN data falls back to its own default, the first item.
                selectedItemIndex = Constants.DISP_ITEM_PROP_EIZEN_DEFAULT;
            }
            this.LBThumbnailDisplayItems.SelectedIndex = selectedItemIndex;
        }
        #endregion

        #region デザイナ

        private IContainer components;
        private Button BtnCancel;
        private Button BtnOk;
        private ListBox LBThumbnailDisplayItems;

        /// <summary>
        /// The list keeps the default single-selection mode, so at most one item is chosen and
        /// SelectedIndex describes the whole selection; Cancel is also the form's CancelButton, so
        /// Escape closes without saving.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnCancel = new Button();
            this.BtnOk = new Button();
            this.LBThumbnailDisplayItems = new ListBox();
            this.SuspendLayout();
            // BtnCancel
            this.BtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnCancel.DialogResult = DialogResult.Cancel;
            this.BtnCancel.Location = new Point(178, 226);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new Size(85, 23);
            this.BtnCancel.TabIndex = 5;
            this.BtnCancel.Text = "キャンセル";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);
            // BtnOk
            this.BtnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnOk.Location = new Point(55, 226);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new Size(86, 23);
            this.BtnOk.TabIndex = 4;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new EventHandler(this.BtnOk_Click);
            // LBThumbnailDisplayItems
            this.LBThumbnailDisplayItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.LBThumbnailDisplayItems.FormattingEnabled = true;
            this.LBThumbnailDisplayItems.ItemHeight = 12;
            this.LBThumbnailDisplayItems.Location = new Point(12, 12);
            this.LBThumbnailDisplayItems.Name = "LBThumbnailDisplayItems";
            this.LBThumbnailDisplayItems.Size = new Size(280, 208);
            this.LBThumbnailDisplayItems.TabIndex = 3;
            this.LBThumbnailDisplayItems.MouseDoubleClick += new MouseEventHandler(this.LBThumbnailDisplayItems_MouseDoubleClick);
            // FormSelectThumbnailDisplayItem
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new Size(304, 261);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.LBThumbnailDisplayItems);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(320, 300);
            this.Name = "FormSelectThumbnailDisplayItem";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "サムネイルの表示項目選択";
            this.Load += new EventHandler(this.FormSelectThumbnailDisplayItem_Load);
            this.ResumeLayout(false);
        }

        #endregion

    }
}

/*
 * A details-view list with six fixed columns that uses full-row, single-item selection and raises
 * ClickPhotoListEvent whenever its selection changes while it is enabled. GetSelectRowKey and
 * GetIndex read the selected item. The SelectFirst, SelectPrev, SelectNext and SelectLast methods
 * work out a target index from the item count or the current index, then select that item, focus
 * the list, scroll the item into view and raise the event themselves.
 */
using System;
using System.Windows.Forms;

namespace PTViewer.Custom {
    public class Custom_ListView : ListView {
        /// <summary>
        /// 必須のデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ColumnHeader ColFileName;
        private System.Windows.Forms.ColumnHeader ColFileSize;
        private System.Windows.Forms.ColumnHeader ColDispSize;
        private System.Windows.Forms.ColumnHeader ColFormat;
        private System.Windows.Forms.ColumnHeader ColUpdate;
        private System.Windows.Forms.ColumnHeader ColExifShootDate;

        public Custom_ListView() {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe) {
            base.OnPaint(pe);
        }


        /// <summary>
        /// ItemSelectionChanged fires for the item losing selection as well as the one gaining it,
        /// so a single selection change can raise ClickPhotoListEvent more than once.
        /// </summary>
        private void Custom_ListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            if (Enabled == true) {
                this.OnClickList();
            }
        }

        public event EventHandler ClickPhotoListEvent;

        protected virtual void OnClickList() {
            EventArgs e = new EventArgs();
            // Reading the event into a local once means the null check and the call use the same
            // subscriber list.
            EventHandler handler = ClickPhotoListEvent;

            // コントロール側でイベントを用意する場合は以下のコードを記述する
            if (handler != null) {
                handler(this, e); // イベント発生！
            }
        }

        /// <summary>
        /// Returns the selected item's Name, or null when nothing is selected, so callers must
        /// handle null.
        /// </summary>
        public string GetSelectRowKey() {
            if (this.SelectedItems.Count > 0) {
                return this.SelectedItems[0].Name;
            }
            return null;
        }

        /// <summary>
        /// Returns -1 when nothing is selected, and SelectPrev and SelectNext build on that value.
        /// </summary>
        public int GetIndex() {
            if (this.SelectedItems.Count > 0) {
                return this.SelectedItems[0].Index;
            }
            return -1;
        }

        public void SelectFirst() {
            if (this.Items.Count > 0) {
                this.Items[0].Selected = true;
                this.Select();
                this.EnsureVisible(0);
                this.OnClickList();
            }
        }

        public void SelectPrev() {
            // With item 0 selected idx is -1, and with nothing selected it is -2, so in both cases
            // nothing changes.
            int idx = this.GetIndex() - 1;
            if (idx >= 0) {
                this.Items[idx].Selected = true;
                this.Select();
                this.EnsureVisible(idx);
                this.OnClickList();
            }
        }

        public void SelectNext() {
            // With nothing selected idx is 0, so the first item gets selected. With 5 items and
            // index 4 selected, idx is 5 and fails idx < 5, so nothing changes.
            int idx = this.GetIndex() + 1;
            if (idx >= 0 && idx < this.Items.Count) {
                this.Items[idx].Selected = true;
                this.Select();
                this.EnsureVisible(idx);
                this.OnClickList();
            }
        }

        public void SelectLast() {
            if (this.Items.Count > 0) {
                int idx = this.Items.Count - 1;
                this.Items[idx].Selected = true;
                this.Select();
                this.EnsureVisible(idx);
                this.OnClickList();
            }
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.ColFileName = new System.Windows.Forms.ColumnHeader();
            this.ColFileSize = new System.Windows.Forms.ColumnHeader();
            this.ColDispSize = new System.Windows.Forms.ColumnHeader();
            this.ColFormat = new System.Windows.Forms.ColumnHeader();
            this.ColUpdate = new System.Windows.Forms.ColumnHeader();
            this.ColExifShootDate = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // ColFileName
            // 
            this.ColFileName.Text = "ファイル名";
            this.ColFileName.Width = 120;
            // 
            // ColFileSize
            // 
            this.ColFileSize.Text = "ファイルサイズ";
            this.ColFileSize.Width = 100;
            // 
            // ColDispSize
            // 
            this.ColDispSize.Text = "画像サイズ";
            this.ColDispSize.Width = 100;
            // 
            // ColFormat
            // 
            this.ColFormat.Text = "フォーマット";
            this.ColFormat.Width = 100;
            // 
            // ColUpdate
            // 
            this.ColUpdate.Text = "更新日時";
            this.ColUpdate.Width = 100;
            // 
            // ColExifShootDate
            // 
            this.ColExifShootDate.Text = "Exif撮影日時";
            this.ColExifShootDate.Width = 100;
            // 
            // Custom_ListView
            // 
            this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColFileName,
            this.ColFileSize,
            this.ColDispSize,
            this.ColFormat,
            this.ColUpdate,
            this.ColExifShootDate});
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FullRowSelect = true;
            this.GridLines = true;
            this.MultiSelect = false;
            this.View = System.Windows.Forms.View.Details;
            this.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.Custom_ListView_ItemSelectionChanged);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

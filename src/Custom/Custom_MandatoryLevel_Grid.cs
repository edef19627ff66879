/*
 * A read-only grid that selects whole rows and shows a three-column table: a narrow centered
 * column headed 必, a fixed 200-pixel item-name column, and a wrapping data column that fills the
 * rest of the width. Init_Column builds these columns and the header style, and it adds new
 * columns on every call. It has to run before DgvDisp, which clears all rows and appends one row
 * per BasicConstGrid from the value its Get method returns. Row heights grow to fit wrapped text
 * because AutoSizeRowsMode is AllCells.
 */
using System.Drawing;
using System.Windows.Forms;
using static PTViewer.Class.Constants;
using System.Collections.Generic;

namespace PTViewer.Custom {
    public class Custom_MandatoryLevel_Grid : DataGridView {
        /// <summary>
        /// 必須のデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Custom_MandatoryLevel_Grid() {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe) {
            base.OnPaint(pe);
        }

        public void Init_Column() {
            // Styles 1 and 2 give C1 and C2 the same light grey background (240,240,240) as header
            // style 4, so the label columns match the header while C3 keeps the grid's default
            // background.
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewTextBoxColumn C1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn C2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn C3 = new DataGridViewTextBoxColumn();

            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();

            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(240, 240, 240);
            dataGridViewCellStyle2.BackColor = Color.FromArgb(240, 240, 240);

            // Together with AutoSizeRowsMode.AllCells, this lets long text in the data column wrap
            // and the row grow taller instead of cutting the text off.
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;

            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(240, 240, 240);
            // Character set 128 selects Shift-JIS for the Japanese header text.
            dataGridViewCellStyle4.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;

            C1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            C1.DefaultCellStyle = dataGridViewCellStyle1;
            C1.HeaderText = "必";
            C1.Name = "必";
            C1.ReadOnly = true;
            C1.Resizable = DataGridViewTriState.False;
            C1.SortMode = DataGridViewColumnSortMode.NotSortable;
            C1.Width = 20;

            C2.DefaultCellStyle = dataGridViewCellStyle2;
            C2.HeaderText = "項目名";
            C2.Name = "項目名";
            C2.ReadOnly = true;
            C2.Resizable = DataGridViewTriState.False;
            C2.SortMode = DataGridViewColumnSortMode.NotSortable;
            C2.Width = 200;

            // Fill gives C3 whatever width remains after C1 (20) and C2 (200), so it is the only
            // column that follows the grid's width.
            C3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            C3.DefaultCellStyle = dataGridViewCellStyle3;
            C3.HeaderText = "項目データ";
            C3.Name = "項目データ";
            C3.ReadOnly = true;
            C3.SortMode = DataGridViewColumnSortMode.NotSortable;

            // This header style only shows because InitializeComponent sets
            // EnableHeadersVisualStyles to false; otherwise the system theme would draw the
            // headers.
            ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;

            //列をデータグリッドビューに加えます
            Columns.AddRange(new DataGridViewColumn[] { C1, C2, C3 });
        }

        public void DgvDisp(List<BasicConstGrid> array) {
            //更新前にクリアしとく
            this.Rows.Clear();
            // Rows appear in list order. Rows.Add throws when the grid has no columns, so
            // Init_Column must have run, and a null list fails in the foreach.
            foreach (BasicConstGrid p in array) {
                Rows.Add(p.Get());
            }
        }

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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // Custom_MandatoryLevel_Grid
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeColumns = false;
            this.AllowUserToResizeRows = false;
            this.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.EnableHeadersVisualStyles = false;
            this.ReadOnly = true;
            this.RowHeadersVisible = false;
            this.RowTemplate.Height = 21;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

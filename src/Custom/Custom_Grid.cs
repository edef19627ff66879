/*
 * Extends DataGridView into a read-only, single-selection grid that raises ClickPhotoGridEvent
 * when the selected row changes and draws one-based row numbers in the row headers.
 * SelectionChanged compares the first selected cell's row with the cached SelectRow, so the event
 * fires only for a new row or a cleared selection. The four navigation methods select column 1 of
 * a target row, focus the grid and raise the event themselves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace PTViewer.Custom
{
    public class Custom_Grid : DataGridView
    {
        private IContainer components;
        /// <summary>
        /// Row last reported through the event, or -1 when nothing is selected.
        /// </summary>
        private int SelectRow = -1;


        public Custom_Grid()
        {
            InitializeComponent();

            SelectRow = -1;
        }


        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

        }


        private void Custom_Grid_SelectionChanged(object sender, EventArgs e)
        {
            // Moving from row 3 column 0 to row 3 column 2 keeps SelectRow at 3 and raises
            // nothing; moving to row 4 stores 4 and raises.
            if (this.SelectedCells.Count > 0 && this.SelectRow != this.SelectedCells[0].RowIndex)
            {
                this.SelectRow = this.SelectedCells[0].RowIndex;
                this.OnClickGrid();
            }
            else if (this.SelectedCells.Count <= 0 && this.SelectRow != -1)
            {
                this.SelectRow = -1;
                this.OnClickGrid();
            }
        }


        // クリック後のイベント
        public event EventHandler ClickPhotoGridEvent;
        protected virtual void OnClickGrid()
        {
            EventArgs e = new EventArgs();
            EventHandler handler = this.ClickPhotoGridEvent;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        // 現在選択されてるセルの位置をGET
        public int GetIndex()
        {
            if (this.SelectedCells.Count > 0)
            {
                return this.SelectedCells[0].RowIndex;
            }
            return -1;
        }

        // ボタンを押した際、グリッドを選択する（先頭ボタン）
        public void SelectFirst()
        {
            if (this.Rows.Count > 0)
            {
                // Column 1 is fixed, so the grid needs at least two columns here and in the other
                // navigation methods.
                this.Rows[0].Cells[1].Selected = true;
                this.Select();
                this.OnClickGrid();
            }
        }

        // ボタンを押した際、グリッドを選択する（前へ）
        public void SelectPrev()
        {
            // With no selection GetIndex gives -1, so index is -2 and nothing happens; on row 0
            // index is -1, also ignored.
            int index = GetIndex() - 1;
            if (index >= 0)
            {
                this.Rows[index].Cells[1].Selected = true;
                this.Select();
                this.OnClickGrid();
            }
        }

        // ボタンを押した際、グリッドを選択する（次へ）
        public void SelectNext()
        {
            // With no selection index becomes 0, so the first row is chosen; the upper bound stops
            // at the last row.
            int index = GetIndex() + 1;
            if (index >= 0 && index < this.Rows.Count)
            {
                this.Rows[index].Cells[1].Selected = true;
                this.Select();
                this.OnClickGrid();
            }
        }

        // ボタンを押した際、グリッドを選択する（最後へ）
        public void SelectLast()
        {
            if (this.Rows.Count > 0)
            {
                this.Rows[this.Rows.Count - 1].Cells[1].Selected = true;
                this.Select();
                this.OnClickGrid();
            }
        }



        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            // A negative ColumnIndex is the row header, and RowIndex -1 excludes the column header
            // row. The default header is painted first, then the number is drawn right-aligned
            // inside a 2-pixel inset, so row index 0 shows "1". Handled keeps the default painting
            // from drawing over it.
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                Rectangle indexRect = e.CellBounds;
                indexRect.Inflate(-2, -2);
                TextRenderer.DrawText(e.Graphics,
                    (e.RowIndex + 1).ToString(),
                    e.CellStyle.Font,
                    indexRect,
                    e.CellStyle.ForeColor,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeRows = false;
            this.Dock = DockStyle.Fill;
            this.MultiSelect = false;
            this.ReadOnly = true;
            this.RowTemplate.Height = 21;
            this.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.SelectionChanged += new EventHandler(this.Custom_Grid_SelectionChanged);
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }
    }
}

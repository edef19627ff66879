/*
 * Shows a long list of photo, diagram or Eizen records as a grid of reusable tiles, with only
 * about one screen of tiles in existence at a time. StrPics holds every record, and the vertical
 * scroll bar's value is the index of the top row. FlpInit works out how many tiles fit per row and
 * per page, CreateDispCtrl builds or reuses that many tiles, and FlpDisp loads the records for the
 * current row into them. Mouse, keyboard and scroll input change SelectPic and the scroll value.
 * Selection changes are painted as lime borders and reported through the public events.
 */
#region

using PTViewer.Class;
using static PTViewer.Class.Constants;
using PTViewer.Data.Eizen;
using PTViewer.Data.Photo;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace PTViewer.Custom
{
    public partial class UC_ScrollFlowLayoutPanel : UserControl
    {
        /// <summary>
        /// Border colour of selected tiles; unselected tiles use Pnl_Color.
        /// </summary>
        private static readonly System.Drawing.Color BORDER_COLOR_LIME = System.Drawing.Color.Lime;

        /// <summary>
        /// Decides how each StrPics element is cast: NORMAL as PictureInfomationDao, REF_DGM as
        /// AdditionalInfomationDao, and both Eizen types as EizenPhotoInfomationDao.
        /// </summary>
        public PANEL_TYPE PanelType;
        public string PicDir = "";
        public string DraDir = "";

        /// <summary>
        /// Read by ChangeDisplayMode to choose the tile size and handed to every tile; it takes
        /// effect only on the next Init.
        /// </summary>
        public PANEL_DISPLAY_MODE DisplayMode;
        private int UcSizeHeight;
        private int UcSizeWidth;
        /// <summary>
        /// The tiles in use, in on-screen order; tile j shows the record at top row * LineSize + j.
        /// </summary>
        public List<UC_PnlPhotoView> TheUCs { get; private set; } = new List<UC_PnlPhotoView>();

        /// <summary>
        /// Tiles per page, which is one row more than the number of whole rows that fit.
        /// </summary>
        public int PageSize { get; private set; }
        /// <summary>
        /// Tiles per row; -1 until FlpInit has run, and PageUp and PageDown do nothing while it is
        /// negative.
        /// </summary>
        public int LineSize { get; private set; } = -1;
        /// <summary>
        /// Every record in the list; a record's position here is the index used by tiles and by
        /// SelectPic.
        /// </summary>
        public List<object> StrPics = new List<object>();

        /// <summary>
        /// Selected record indices in order. The last entry is the current item that keyboard
        /// moves, paging and the shift anchor start from.
        /// </summary>
        public List<int> SelectPic = new List<int>();
        /// <summary>
        /// True while the scroll thumb is being dragged, so that ValueChanged does not reload tiles
        /// on every step.
        /// </summary>
        private bool ScrollFlg;
        /// <summary>
        /// True between consecutive shift-clicks, so they share one anchor.
        /// </summary>
        private bool OnShift;

        /// <summary>
        /// Up and Down tell listeners whether the view can scroll further; FlpDisp sets them before
        /// raising ScrollNotificationEvent.
        /// </summary>
        public bool Up { get; private set; }
        public bool Down { get; private set; }
        /// <summary>
        /// The fixed end of a shift range, taken from the last selection at the first shift-click.
        /// </summary>
        private int ShiftStartIndex = -1;
        public string[] DispCardPropPath;

        public System.Drawing.Color Pnl_Color = System.Drawing.Color.FromArgb(240, 240, 240);
        public bool ReferenceListVisible;
        /// <summary>
        /// Passed to each tile as DispItemPropPath, here and in UpdateDispLabel.
        /// </summary>
        public string DispItemPropPath = "PhotoFileInformation.PhotoFileName";
        public bool BrabetecFlg = false;

        public event EventHandler ScrollNotificationEvent;
        public event EventHandler ClickPhotoPanelEvent;
        public event EventHandler RightClickPhotoPanelEvent;
        public event EventHandler DoubleClickPanelEvent;
        public event EventHandler DiskBtnClickEvent;
        public event EventHandler JumpBtnClickEvent;

        public UC_ScrollFlowLayoutPanel()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Init runs on load, so StrPics, DisplayMode and PanelType need to be set before then for
        /// the first display to use them.
        /// </summary>
        private void UC_ScrollFlowLayoutPanel_Load(object sender, EventArgs e)
        {
            this.C_FlowLayoutPnl.MouseWheel += C_FlowLayoutPnl_MouseWheel;
            Init();
        }

        /// <summary>
        /// Each wheel event moves one row, whatever the size of Delta. Downward movement stops at
        /// the last row (Maximum - ScrollAdjustment) and upward movement stops at row 0. The change
        /// of Value reloads the tiles through ValueChanged.
        /// </summary>
        private void C_FlowLayoutPnl_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                if (VScroll_C_FlowLayoutPnl.Value < (VScroll_C_FlowLayoutPnl.Maximum - ScrollAdjustment))
                {
                    VScroll_C_FlowLayoutPnl.Value += 1;
                }
            }
            else
            {
                if (VScroll_C_FlowLayoutPnl.Value != 0)
                {
                    VScroll_C_FlowLayoutPnl.Value -= 1;
                }
            }
        }

        /// <summary>
        /// Reloads the tiles on every value change unless a thumb drag is in progress; during a
        /// drag, the Scroll handler reloads once at EndScroll.
        /// </summary>
        private void VScroll_C_FlowLayoutPnl_ValueChanged(object sender, EventArgs e)
        {
            if (ScrollFlg == false)
            {
                FlpDisp();
            }
        }

        /// <summary>
        /// FlpInit rebuilds only when the new size changes the tiles per row or per page.
        /// </summary>
        private void UC_ScrollFlowLayoutPanel_Resize(object sender, EventArgs e)
        {
            FlpInit();
        }

        /// <summary>
        /// Each raiser copies the delegate to a local before invoking it, so a handler removed in
        /// between does not cause a null call.
        /// </summary>
        protected virtual void OnScrollNotification()
        {
            EventArgs e = new EventArgs();
            EventHandler handler = ScrollNotificationEvent;
            handler?.Invoke(this, e);
        }

        protected virtual void OnClickPanel()
        {
            EventArgs e = new EventArgs();
            EventHandler handler = ClickPhotoPanelEvent;
            handler?.Invoke(this, e);
            // Focus is moved here so that later arrow and page keys go through this control's
            // ProcessCmdKey.
            this.Focus();
        }

        protected virtual void OnRightClickPanel()
        {
            EventArgs e = new EventArgs();
            EventHandler handler = RightClickPhotoPanelEvent;
            handler?.Invoke(this, e);
        }

        protected virtual void OnDoubleClickPanel()
        {
            EventArgs e = new EventArgs();
            EventHandler handler = DoubleClickPanelEvent;
            handler?.Invoke(this, e);
        }

        protected virtual void OnDiskBtnClickEvent()
        {
            EventArgs e = new EventArgs();
            EventHandler handler = DiskBtnClickEvent;
            handler?.Invoke(this, e);
        }

        protected virtual void OnJumpBtnClickEvent()
        {
            EventArgs e = new EventArgs();
            EventHandler handler = JumpBtnClickEvent;
            handler?.Invoke(this, e);
        }


        /// <summary>
        /// The tile sends itself as sender, and its index is the absolute record index.
        /// </summary>
        private void Panel_Click(object sender, EventArgs e)
        {
            UC_PnlPhotoView panel = (UC_PnlPhotoView) sender;
            int selectIndex = panel.index;
            Panel_Click_Proc(selectIndex);
        }

        /// <summary>
        /// Applies Windows-style selection rules, reading the modifier keys as they are now.
        /// Keyboard moves also call this, so Shift+arrow extends a range. Expects SelectPic to hold
        /// at least one index.
        /// </summary>
        private void Panel_Click_Proc(int selectIndex)
        {
            // The last selection and the count before the change; the repaint check below compares
            // against them.
            var ctrlPre = SelectPic.Last();
            var countPre = SelectPic.Count;
            
            if((ModifierKeys & Keys.Control) == Keys.Control)
            {
                OnShift = false;
                if (SelectPic.Contains(selectIndex))
                {
                    // A Ctrl-click never removes the only selected item, so the selection cannot
                    // become empty.
                    if (SelectPic.Count > 1)
                    {
                        SelectPic.Remove(selectIndex);
                        // Setting -1 forces the repaint check below to succeed after a removal.
                        selectIndex = -1;
                    }
                }
                else
                {
                    SelectPic.Add(selectIndex);
                }
            }  else if((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                // The anchor is taken only at the first shift-click; later shift-clicks reuse it
                // until a plain click or Ctrl-click clears OnShift.
                if (OnShift == false)
                {
                    OnShift = true;
                    ShiftStartIndex = SelectPic.Last();
                }

                // The range is rebuilt so that the clicked index always ends up last. For example,
                // anchor 5 and click 2 give 3, 4, 5, 2, and arrow keys then continue from 2.
                SelectPic.Clear();
                if (ShiftStartIndex == selectIndex)
                {
                    SelectPic.Add(selectIndex);

                }
                else if (ShiftStartIndex < selectIndex)
                {
                    for (int i = ShiftStartIndex; i <= selectIndex; i++)
                    {
                        SelectPic.Add(i);
                    }
                }
                else
                {
                    for (int i = (selectIndex + 1); i <= ShiftStartIndex; i++)
                    {
                        SelectPic.Add(i);
                    }
                    SelectPic.Add(selectIndex);
                }
            } else
            {
                OnShift = false;
                SelectPic.Clear();
                SelectPic.Add(selectIndex);
            }

            // Colours are repainted, and the click event is raised, only when the resulting index
            // differs from the previous last selection or the number of selected items changed.
            if (selectIndex != ctrlPre || SelectPic.Count != countPre)
            {
                Panel_Click_Color();
            }
            this.Focus();

        }

        /// <summary>
        /// A right-click on a selected item keeps the selection and moves that item to the end. A
        /// right-click elsewhere selects only that item.
        /// </summary>
        private void Panel_RightClick(object sender, EventArgs e)
        {
            UC_PnlPhotoView panel = (UC_PnlPhotoView) sender;
            int rightClickIndex = panel.index;
            int preIndex = SelectPic.Last();

            if (SelectPic.Contains(rightClickIndex))
            {
                SelectPic.Remove(rightClickIndex);
            }
            else
            {
                SelectPic.Clear();
            }
            SelectPic.Add(rightClickIndex);

            // Repaint and the click event happen only when the current item changed; the
            // right-click event below is raised either way.
            if (rightClickIndex != preIndex)
            {
                Panel_Click_Color();
            }

            this.OnRightClickPanel();
        }

        /// <summary>
        /// Sets every tile's border from SelectPic and then raises ClickPhotoPanelEvent. Every
        /// selection change that reaches here therefore notifies listeners.
        /// </summary>
        private void Panel_Click_Color()
        {
            foreach (UC_PnlPhotoView pnl in TheUCs)
            {
                if (this.SelectPic.Contains(pnl.index) == false && pnl.PnlBorder.BackColor != Pnl_Color)
                {
                    pnl.PnlBorder.BackColor = Pnl_Color;
                }
                if (this.SelectPic.Contains(pnl.index))
                {
                    pnl.PnlBorder.BackColor = BORDER_COLOR_LIME;
                }
            }
            OnClickPanel();
        }

        private void Panel_DoubleClick(object sender, EventArgs e)
        {
            this.OnDoubleClickPanel();
        }

        /// <summary>
        /// Selects only the tile whose disk button was pressed, then raises DiskBtnClickEvent. The
        /// repaint happens only if that index differs from the previous current item.
        /// </summary>
        private void BtnDisk_Click(object sender, EventArgs e)
        {
            UC_PnlPhotoView panel = (UC_PnlPhotoView) sender;
            int selectIndex = panel.index;
            int preIndex = SelectPic.Last();

            SelectPic.Clear();
            SelectPic.Add(selectIndex);

            if (selectIndex != preIndex)
            {
                Panel_Click_Color();
            }
            this.OnDiskBtnClickEvent();
        }

        private void BtnJump_Click(object sender, EventArgs e)
        {
            this.OnJumpBtnClickEvent();
        }


        /// <summary>
        /// Arrow and page keys move the selection or the view only while something is selected.
        /// base.ProcessCmdKey is always called, so the keys are not consumed here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (this.SelectPic.Count > 0)
            {
                // 0x0100 is the Win32 key-down message; other messages pass straight to the base
                // class.
                if (msg.Msg == 0x0100)
                {
                    Console.WriteLine(keyData);
                    switch (keyData)
                    {
                        // Home and End are matched but do nothing.
                        case Keys.End:
                        case Keys.Home:
                            break;
                        case Keys.Down:
                        case Keys.Down | Keys.Shift:
                            this.PanelNextLine();
                            break;
                        case Keys.Up:
                        case Keys.Up | Keys.Shift:
                            this.PanelPrevLine();
                            break;
                        case Keys.Right:
                        case Keys.Right | Keys.Shift:
                            this.PanelNext(true);
                            break;
                        case Keys.Left:
                        case Keys.Left | Keys.Shift:
                            this.PanelPrev(true);
                            break;
                        case Keys.Prior:
                            this.PageUp(false);
                            break;
                        case Keys.Next:
                            this.PageDown(false);
                            break;
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Moves the view up. With line set, it puts the current item's row at the top. Otherwise
        /// it moves up by one page of whole rows, stopping at row 0.
        /// </summary>
        public void PageUp(bool line = false)
        {
            if (this.LineSize < 0)
            {
                return;
            }
            // The number of whole rows on screen, without the extra partial row. For example,
            // PageSize 9 and LineSize 3 give (9 - 3) / 3 = 2.
            int view = ((this.PageSize - this.LineSize) / this.LineSize);

            if (line == true)
            {
                this.VScroll_C_FlowLayoutPnl.Value = this.SelectPic.Last() / this.LineSize;
            }
            else
            {
                if ((this.VScroll_C_FlowLayoutPnl.Value - view) > 0)
                {
                    this.VScroll_C_FlowLayoutPnl.Value -= view;
                }
                else
                {
                    this.VScroll_C_FlowLayoutPnl.Value = 0;
                }
            }
        }

        /// <summary>
        /// Moves the view down. With line set, it either steps one row or puts the current item's
        /// row at the top. Otherwise it moves down one page of whole rows, stopping at the last
        /// row.
        /// </summary>
        public void PageDown(bool line = false)
        {
            if (this.LineSize < 0)
            {
                return;
            }
            int view = ((this.PageSize - this.LineSize) / this.LineSize);

            if (line == true)
            {
                // This holds when the current row equals Value + view, which is the partial row
                // just below the whole rows. For example, Value 4, view 2 and current row 6 give 4
                // + 1 + 2 - 6 = 1, so the view steps to row 5.
                if ((this.VScroll_C_FlowLayoutPnl.Value + 1 + view) - (this.SelectPic.Last() / this.LineSize) == 1)
                {
                    this.VScroll_C_FlowLayoutPnl.Value += 1;
                }
                else
                {
                    this.VScroll_C_FlowLayoutPnl.Value = (this.SelectPic.Last() / this.LineSize);
                }
            }
            else
            {
                if ((this.VScroll_C_FlowLayoutPnl.Value + view) < (this.VScroll_C_FlowLayoutPnl.Maximum - ScrollAdjustment))
                {
                    this.VScroll_C_FlowLayoutPnl.Value += view;
                }
                else
                {
                    this.VScroll_C_FlowLayoutPnl.Value = (this.VScroll_C_FlowLayoutPnl.Maximum - ScrollAdjustment);
                }
            }
        }

        /// <summary>
        /// Selects the first record, scrolls to the top, and repaints with a click event.
        /// </summary>
        public void PanelFirst()
        {
            this.SelectPic.Clear();
            this.SelectPic.Add(0);
            this.VScroll_C_FlowLayoutPnl.Value = 0;
            Panel_Click_Color();
        }

        /// <summary>
        /// Scrolls to the last row and selects the highest index among the tiles in use after the
        /// reload, which is the last record.
        /// </summary>
        public void PanelLast()
        {
            this.VScroll_C_FlowLayoutPnl.Value = (VScroll_C_FlowLayoutPnl.Maximum - ScrollAdjustment);
            var lastIndex = TheUCs.Max(record => record.index);

            this.SelectPic.Clear();
            this.SelectPic.Add(lastIndex);
            Panel_Click_Color();
        }

        /// <summary>
        /// Moves the current item one forward, stopping at the last record. It scrolls only when
        /// the new item is not on a visible tile within the whole rows. The extra partial row
        /// counts as off screen.
        /// </summary>
        public void PanelNext(bool line = false)
        {
            int next = this.SelectPic.Last() + 1;
            if ((this.StrPics.Count - 1) < next)
            {
                next = this.SelectPic.Last();
            }
            this.Panel_Click_Proc(next);
            // Take(PageSize - LineSize) leaves out the last tile row, which may be cut off by the
            // panel's edge.
            bool onScreen = TheUCs.Take(PageSize - LineSize).Any(num => num.index == next && num.Visible == true);
            if (onScreen == false)
            {
                this.PageDown(line);
            }
        }

        /// <summary>
        /// Moves the current item back by one, stopping at 0, and scrolls up if it is not on a
        /// whole visible row.
        /// </summary>
        public void PanelPrev(bool line = false)
        {
            int next = ((this.SelectPic.Last() - 1) < 0 ? 0 : this.SelectPic.Last() - 1);
            this.Panel_Click_Proc(next);
            bool onScreen = TheUCs.Take(PageSize - LineSize).Any(num => num.index == next && num.Visible == true);
            if (onScreen == false)
            {
                this.PageUp(line);
            }
        }

        /// <summary>
        /// Moves one row down. If no record exists directly below, nothing happens. For example,
        /// with 10 records and LineSize 3, index 6 moves to 9, but index 8 stays because 11 is past
        /// 9.
        /// </summary>
        public void PanelNextLine()
        {
            int next = this.SelectPic.Last() + this.LineSize;
            if ((this.StrPics.Count - 1) < (next))
            {
                return;
            }
            Panel_Click_Proc(next);
            bool onScreen = TheUCs.Take(PageSize - LineSize).Any(num => num.index == next && num.Visible == true);
            if (onScreen == false)
            {
                this.PageDown(true);
            }
        }

        /// <summary>
        /// Moves one row up, and does nothing from the first row.
        /// </summary>
        public void PanelPrevLine()
        {
            int next = this.SelectPic.Last() - this.LineSize;
            if (next < 0)
            {
                return;
            }
            Panel_Click_Proc(next);
            bool onScreen = TheUCs.Take(PageSize - LineSize).Any(num => num.index == next && num.Visible == true);
            if (onScreen == false)
            {
                this.PageUp(true);
            }
        }

        /// <summary>
        /// Selects the record with the given serial number and scrolls so that its row is at the
        /// top. The serial has to exist in StrPics for the NORMAL and EIZEN types. For other types
        /// the selection is unchanged, but the scroll and repaint still run.
        /// </summary>
        public void MoveSelectPanel(string serialNumber)
        {
            if (this.PanelType == PANEL_TYPE.NORMAL)
            {
                // Pairs each record with its position before filtering, so that the position is
                // kept after the match.
                var data = StrPics.Select((p, i) => new { Index = i, Content = p }).Where(i => ((PictureInfomationDao)i.Content).PhotoFileInformation.SerialNumber == serialNumber).Select(ano => ano.Index);

                this.SelectPic.Clear();
                this.SelectPic.Add(data.ToList()[0]);
            }
            else if (this.PanelType == PANEL_TYPE.EIZEN)
            {
                var data = StrPics.Select((p, i) => new { Index = i, Content = p }).Where(i => ((EizenPhotoInfomationDao)i.Content).SerialNumber == serialNumber).Select(ano => ano.Index);

                this.SelectPic.Clear();
                this.SelectPic.Add(data.ToList()[0]);
            }

            // Changing Value reloads the tiles through ValueChanged before Panel_Click_Color
            // paints them.
            this.VScroll_C_FlowLayoutPnl.Value = (this.SelectPic.Last() / LineSize);
            Panel_Click_Color();
        }

        /// <summary>
        /// Resets selection, sizes and scrolling, then rebuilds the grid for the current StrPics.
        /// When there are records, index 0 starts selected.
        /// </summary>
        public void Init()
        {
            this.OnShift = false;
            SelectPic.Clear();
            // PageSize is set to 0 before Value is set to 0. If that change raises ValueChanged,
            // FlpDisp then takes no records and loads no tile.
            UcSizeHeight = 0;
            UcSizeWidth = 0;
            PageSize = 0;
            LineSize = -1;
            VScroll_C_FlowLayoutPnl.Value = 0;
            VScroll_C_FlowLayoutPnl.Maximum = 0;
            this.Up = false;
            this.Down = false;
            ChangeDisplayMode();
            if (StrPics.Count > 0)
            {
                this.C_FlowLayoutPnl.Visible = true;
                SelectPic.Add(0);

                FlpInit();
                // Removing the handler before adding it keeps a single wheel handler, even though
                // Load has already attached one.
                this.C_FlowLayoutPnl.MouseWheel -= C_FlowLayoutPnl_MouseWheel;
                this.C_FlowLayoutPnl.MouseWheel += C_FlowLayoutPnl_MouseWheel;
            }
            else
            {
                // With no records, every existing tile is hidden and the wheel is detached.
                // SelectPic stays empty, which disables the key handling.
                this.C_FlowLayoutPnl.Visible = false;
                for (int i = 0; i < this.C_FlowLayoutPnl.Controls.Count; i++)
                {
                    ((UC_PnlPhotoView)this.C_FlowLayoutPnl.Controls[i]).Visible = false;
                }
                this.C_FlowLayoutPnl.Visible = true;
                this.C_FlowLayoutPnl.MouseWheel -= C_FlowLayoutPnl_MouseWheel;
            }
        }
        

        /// <summary>
        /// Reuses tiles in the flow panel and creates new ones only until there are PageSize of
        /// them; extras are never removed. Every tile is reset, hidden and given index -1. The
        /// first PageSize tiles are then shown and listed in TheUCs.
        /// </summary>
        private void CreateDispCtrl()
        {
            try
            {
                this.C_FlowLayoutPnl.Visible = false;

                TheUCs.Clear();
                TheUCs = new List<UC_PnlPhotoView>();
                UC_PnlPhotoView ctrl = new UC_PnlPhotoView(DisplayMode, ReferenceListVisible, PanelType, BrabetecFlg);


                for (int i = 0; i < PageSize; i++)
                {
                    // Event handlers are attached only when a tile is created, so reused tiles do
                    // not get a second subscription.
                    if (C_FlowLayoutPnl.Controls.Count < PageSize)
                    {
                        ctrl = new UC_PnlPhotoView(DisplayMode, ReferenceListVisible, PanelType, BrabetecFlg);
                        ctrl.Height = UcSizeHeight;
                        ctrl.Width = UcSizeWidth;
                        ctrl.OnUC_PnlPhotoViewClick += new EventHandler(Panel_Click);
                        ctrl.OnUC_PnlPhotoViewRightClick += new EventHandler(Panel_RightClick);
                        ctrl.OnUC_PnlPhotoViewDoubleClick += new EventHandler(Panel_DoubleClick);
                        ctrl.OnUC_BtnDiskClick += new EventHandler(BtnDisk_Click);
                        ctrl.OnUC_BtnJumpClick += new EventHandler(BtnJump_Click);
                        ctrl.DispItemPropPath = this.DispItemPropPath;
                        ctrl.DispCardPropPath = DispCardPropPath;
                        ctrl.SetPanelColor(this.Pnl_Color);
                        C_FlowLayoutPnl.Controls.Add(ctrl);
                    }

                }
                // Existing tiles are rebuilt for the current mode and size, so a change of
                // DisplayMode applies to reused tiles too.
                for (int j = 0; j < C_FlowLayoutPnl.Controls.Count; j++)
                {
                    ((UC_PnlPhotoView)C_FlowLayoutPnl.Controls[j]).Construct_UC_PnlPhotoView(DisplayMode, ReferenceListVisible, PanelType, BrabetecFlg);
                    ((UC_PnlPhotoView)C_FlowLayoutPnl.Controls[j]).Height = UcSizeHeight;
                    ((UC_PnlPhotoView)C_FlowLayoutPnl.Controls[j]).Width = UcSizeWidth;
                    ((UC_PnlPhotoView)C_FlowLayoutPnl.Controls[j]).DispItemPropPath = this.DispItemPropPath;
                    ((UC_PnlPhotoView)C_FlowLayoutPnl.Controls[j]).DispCardPropPath = DispCardPropPath;
                    ((UC_PnlPhotoView)C_FlowLayoutPnl.Controls[j]).SetPanelColor(this.Pnl_Color);
                    ((UC_PnlPhotoView)C_FlowLayoutPnl.Controls[j]).UC_PnlPhotoView_ReLoad();
                    ((UC_PnlPhotoView)C_FlowLayoutPnl.Controls[j]).Visible = false;
                    ((UC_PnlPhotoView)C_FlowLayoutPnl.Controls[j]).index = -1;
                    // Tiles beyond PageSize remain hidden with index -1, so they never match a
                    // selection.
                    if (j < PageSize)
                    {
                        ((UC_PnlPhotoView)C_FlowLayoutPnl.Controls[j]).Visible = true;
                        TheUCs.Add((UC_PnlPhotoView)C_FlowLayoutPnl.Controls[j]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only written to the console; finally shows the panel again in either
                // case.
                Console.WriteLine(ex);
            }
            finally
            {
                this.C_FlowLayoutPnl.Visible = true;
            }
        }

        /// <summary>
        /// With a serial number, refreshes the info of the one visible NORMAL tile that shows it.
        /// Without one, it pushes DispCardPropPath to every tile in use and refreshes them all.
        /// </summary>
        public void UpdateDispPhotoInfo(string serialNum = null)
        {
            if (serialNum != null)
            {
                if (this.PanelType == PANEL_TYPE.NORMAL)
                {
                    try
                    {
                        // Single throws if the serial is not on a shown tile. The exception is
                        // swallowed, so an item that is off screen is just skipped; a hidden tile
                        // that still holds the item is not counted.
                        var view = this.TheUCs.Single((i) => i.PicInfo != null && i.PicInfo.PhotoFileInformation.SerialNumber == serialNum && i.Visible);
                        view.DispPhotoInfo();
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                foreach (UC_PnlPhotoView pnl in this.TheUCs)
                {
                    pnl.DispCardPropPath = DispCardPropPath;
                    // In EIZEN mode, tiles without EizenInfo are skipped.
                    if (this.PanelType != PANEL_TYPE.EIZEN || pnl.EizenInfo != null)
                    {
                        pnl.DispPhotoInfo();
                    }
                }
            }
        }

        /// <summary>
        /// Like UpdateDispPhotoInfo but for labels. With a serial, it handles both NORMAL and EIZEN
        /// tiles. If there is no match, or more than one, the exception is logged and nothing else
        /// happens.
        /// </summary>
        public void UpdateDispLabel(string serialNum = null)
        {
            if (serialNum != null)
            {
                try
                {
                    if (PanelType == PANEL_TYPE.NORMAL)
                    {
                        var view = this.TheUCs.Single((i) => i.PicInfo != null && i.PicInfo.PhotoFileInformation.SerialNumber == serialNum && i.Visible);
                        view.DispLabel();
                    }
                    else if (PanelType == PANEL_TYPE.EIZEN)
                    {
                        var view = this.TheUCs.Single((i) => i.EizenInfo != null && i.EizenInfo.SerialNumber == serialNum && i.Visible);
                        view.DispLabel();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.StackTrace);
                }
            }
            else
            {
                foreach (var Ctrl in this.TheUCs)
                {
                    Ctrl.DispItemPropPath = this.DispItemPropPath;
                    // In EIZEN mode, tiles without EizenInfo are skipped.
                    if (this.PanelType != PANEL_TYPE.EIZEN || Ctrl.EizenInfo != null)
                    {
                        Ctrl.DispLabel();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the tile size for DisplayMode from the PNL_* constants. Only the four mode derives
        /// it from the panel's size.
        /// </summary>
        private void ChangeDisplayMode()
        {
            switch (DisplayMode)
            {
                case PANEL_DISPLAY_MODE.four:
                    // Splits the panel in two, less twice the margins and a small gap, then raises
                    // the result to the middle size. For example, a width of 267 with 3-pixel
                    // margins gives (267 - 12) / 2 - 3 = 124.
                    UcSizeHeight = ((this.C_FlowLayoutPnl.Size.Height) - (this.C_FlowLayoutPnl.Margin.Top + this.C_FlowLayoutPnl.Margin.Bottom) * 2) / 2 - 10;
                    UcSizeWidth = ((this.C_FlowLayoutPnl.Size.Width) - (this.C_FlowLayoutPnl.Margin.Left + this.C_FlowLayoutPnl.Margin.Right) * 2) / 2 - 3;
                    UcSizeHeight = UcSizeHeight < PNL_H_MIDDLE ? PNL_H_MIDDLE : UcSizeHeight;
                    UcSizeWidth = UcSizeWidth < PNL_W_MIDDLE ? PNL_W_MIDDLE : UcSizeWidth;
                    break;
                case PANEL_DISPLAY_MODE.large:
                    UcSizeHeight = PNL_H_LARGE;
                    UcSizeWidth = PNL_W_LARGE;
                    break;
                case PANEL_DISPLAY_MODE.middle:
                    UcSizeHeight = PNL_H_MIDDLE;
                    UcSizeWidth = PNL_W_MIDDLE;
                    break;
                case PANEL_DISPLAY_MODE.small:
                    UcSizeHeight = PNL_H_SMALL;
                    UcSizeWidth = PNL_W_SMALL;
                    break;
                case PANEL_DISPLAY_MODE.card:
                    UcSizeHeight = PNL_H_CARD;
                    UcSizeWidth = PNL_W_CARD;
                    break;
                case PANEL_DISPLAY_MODE.RefDgm:
                    UcSizeHeight = PNL_H_REF;
                    UcSizeWidth = PNL_W_REF;
                    break;
                // The list mode takes the default tile size, since Init has just cleared it.
                case PANEL_DISPLAY_MODE.list:
                default:
                    UcSizeHeight = PNL_H_DEFAULT;
                    UcSizeWidth = PNL_W_DEFAULT;
                    break;
            }
        }

        /// <summary>
        /// Works out the tiles per row and per page from the panel's client size. When either count
        /// changes, it resets the scroll range and rebuilds and refills the tiles. Nothing happens
        /// while StrPics is empty.
        /// </summary>
        private void FlpInit()
        {
            if (StrPics.Count > 0)
            {
                // At least one tile per row, even when the panel is narrower than a tile.
                int lineSize = C_FlowLayoutPnl.ClientSize.Width / UcSizeWidth == 0 ? 1 : this.C_FlowLayoutPnl.ClientSize.Width / UcSizeWidth;
                int pageSize = (C_FlowLayoutPnl.ClientSize.Height / UcSizeHeight) * lineSize;

                if (lineSize == 0)
                {
                    lineSize = 1;
                }
                // pageSize is already a multiple of lineSize, so this adds one extra row. For
                // example, 3 per row and 2 whole rows give 6 + 3 = 9 tiles.
                pageSize = pageSize - (pageSize % lineSize) + lineSize;
                if (PageSize != pageSize || LineSize != lineSize)
                {
                    this.PageSize = pageSize;
                    this.LineSize = lineSize;
                    // These steps leave Maximum - ScrollAdjustment equal to the row of the last
                    // record. For example, 10 records at 3 per row give 3, but 9 records give 10/3
                    // = 3, and the check lowers it to 2.
                    VScroll_C_FlowLayoutPnl.Maximum = (StrPics.Count / LineSize) + ScrollAdjustment;
                    if (StrPics.Count <= (this.LineSize * (this.VScroll_C_FlowLayoutPnl.Maximum - ScrollAdjustment)))
                    {
                        VScroll_C_FlowLayoutPnl.Maximum -= 1;
                    }
                    // Moves the view back to the last row if the current top row is past the end
                    // of the list.
                    if ((StrPics.Count) < (VScroll_C_FlowLayoutPnl.Value * this.LineSize))
                    {
                        VScroll_C_FlowLayoutPnl.Value = (this.VScroll_C_FlowLayoutPnl.Maximum - ScrollAdjustment);
                    }
                    // The tiles are rebuilt before FlpDisp, so it indexes a TheUCs of PageSize
                    // entries.
                    this.CreateDispCtrl();
                    this.FlpDisp();
                }
            }
        }

        private void FlpCalc()
        {
        }

        /// <summary>
        /// Loads the records from the top row into the tiles in order and sets each tile's absolute
        /// index and border colour. Unused tiles are hidden, and ScrollNotificationEvent is raised
        /// at the end.
        /// </summary>
        public void FlpDisp()
        {
            int pagecnt = VScroll_C_FlowLayoutPnl.Value;
            // Up and Down are true when the view is not at row 0 or at the last row.
            Up = VScroll_C_FlowLayoutPnl.Value != 0;
            Down = VScroll_C_FlowLayoutPnl.Value < (VScroll_C_FlowLayoutPnl.Maximum - ScrollAdjustment);

            // The count of records from the top row, at most PageSize. For example, 10 records,
            // LineSize 3 and top row 2 give 4, so tiles 0 to 3 show records 6 to 9.
            int i = StrPics.Skip(pagecnt * LineSize).Take(PageSize).ToArray().Count();
            for (int j = 0; j < i; j++)
            {
                switch (PanelType)
                {
                    case PANEL_TYPE.NORMAL:
                        TheUCs[j].UpdatePanel(this.PicDir, DraDir, (PictureInfomationDao)StrPics[pagecnt * LineSize + j]);
                        break;
                    case PANEL_TYPE.REF_DGM:
                        TheUCs[j].UpdatePanel(this.DraDir, (AdditionalInfomationDao)StrPics[pagecnt * LineSize + j]);
                        break;
                    case PANEL_TYPE.EIZEN:
                        TheUCs[j].UpdatePanel((EizenPhotoInfomationDao)StrPics[pagecnt * LineSize + j], false);
                        break;
                    case PANEL_TYPE.EIZEN_REF_DGM:
                        TheUCs[j].UpdatePanel((EizenPhotoInfomationDao)StrPics[pagecnt * LineSize + j], true);
                        break;
                    default:
                        break;
                }

                TheUCs[j].Visible = true;
                TheUCs[j].index = pagecnt * this.LineSize + j;

                if (this.SelectPic.Contains(TheUCs[j].index))
                {
                    TheUCs[j].PnlBorder.BackColor = BORDER_COLOR_LIME;
                }
                else
                {
                    TheUCs[j].PnlBorder.BackColor = this.Pnl_Color;
                }
            }
            // Tiles after the loaded ones are hidden only when at least one record was loaded.
            if (TheUCs.Count > i && i > 0)
            {
                for (int m = 0; m < (TheUCs.Count - i); m++)
                {
                    TheUCs[i + m].Visible = false;
                }
            }

            // If the view is past the end of the list, it jumps to the last row. The value change
            // then calls FlpDisp again through ValueChanged, unless a drag is in progress.
            if (i == 0)
            {
                if (VScroll_C_FlowLayoutPnl.Value != 0)
                {
                    VScroll_C_FlowLayoutPnl.Value = VScroll_C_FlowLayoutPnl.Maximum - ScrollAdjustment;
                }
            }
            OnScrollNotification();
        }

        /// <summary>
        /// A drag only sets ScrollFlg. EndScroll clears it after one reload. For other scroll types
        /// the reload comes from ValueChanged, and EndScroll reloads again.
        /// </summary>
        private void VScroll_C_FlowLayoutPnl_Scroll(object sender, ScrollEventArgs e)
        {
            if ((e.Type == ScrollEventType.ThumbPosition) || (e.Type == ScrollEventType.ThumbTrack))
            {
                ScrollFlg = true;
            }
            else if (e.Type == ScrollEventType.EndScroll)
            {
                this.FlpDisp();
                ScrollFlg = false;
            }
        }


        /// <summary>
        /// Keys that reach the scroll bar are marked handled; keyboard navigation is done in
        /// ProcessCmdKey.
        /// </summary>
        private void VScroll_C_FlowLayoutPnl_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Reloads the data of selected tiles from StrPics, leaving other tiles unchanged.
        /// </summary>
        public void UpdateSelectPanel()
        {
            if (this.SelectPic != null)
            {
                if (this.SelectPic.Count() > 0)
                {
                    foreach (UC_PnlPhotoView pnl in this.TheUCs)
                    {
                        // Only tiles currently showing a selected record are reloaded; selected
                        // records off screen are skipped.
                        if (this.SelectPic.Contains(pnl.index))
                        {
                            switch (PanelType)
                            {
                                case PANEL_TYPE.NORMAL:
                                    pnl.UpdatePanel(this.PicDir, DraDir, (PictureInfomationDao)StrPics[pnl.index]);
                                    break;
                                case PANEL_TYPE.REF_DGM:
                                    pnl.UpdatePanel(this.DraDir, (AdditionalInfomationDao)StrPics[pnl.index]);
                                    break;
                                case PANEL_TYPE.EIZEN:
                                    pnl.UpdatePanel((EizenPhotoInfomationDao)StrPics[pnl.index], false);
                                    break;
                                case PANEL_TYPE.EIZEN_REF_DGM:
                                    pnl.UpdatePanel((EizenPhotoInfomationDao)StrPics[pnl.index], true);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
        }
    }
}

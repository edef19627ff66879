namespace PTViewer.Forms
{
    partial class FormSlideshow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSlideshow));
            this.PB_Main = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMenu_Prev = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenu_Next = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMenu_First = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenu_Last = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMenu_Move = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMenu_Layer = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenu_Layer_Annotation = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenu_Layer_Chalkboard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMenu_End = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Main)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PB_Main
            // 
            this.PB_Main.BackColor = System.Drawing.Color.Black;
            this.PB_Main.ContextMenuStrip = this.contextMenuStrip1;
            this.PB_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PB_Main.Location = new System.Drawing.Point(0, 0);
            this.PB_Main.Name = "PB_Main";
            this.PB_Main.Size = new System.Drawing.Size(800, 450);
            this.PB_Main.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_Main.TabIndex = 0;
            this.PB_Main.TabStop = false;
            this.PB_Main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PB_Main_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMenu_Prev,
            this.TSMenu_Next,
            this.toolStripSeparator2,
            this.TSMenu_First,
            this.TSMenu_Last,
            this.toolStripSeparator1,
            this.TSMenu_Move,
            this.toolStripSeparator3,
            this.TSMenu_Layer,
            this.toolStripSeparator4,
            this.TSMenu_End});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(212, 182);
            // 
            // TSMenu_Prev
            // 
            this.TSMenu_Prev.Name = "TSMenu_Prev";
            this.TSMenu_Prev.ShortcutKeyDisplayString = "PageUP";
            this.TSMenu_Prev.Size = new System.Drawing.Size(211, 22);
            this.TSMenu_Prev.Text = "前の写真へ(&P)";
            this.TSMenu_Prev.Click += new System.EventHandler(this.Prev_Click);
            // 
            // TSMenu_Next
            // 
            this.TSMenu_Next.Name = "TSMenu_Next";
            this.TSMenu_Next.ShortcutKeyDisplayString = "PageDown";
            this.TSMenu_Next.Size = new System.Drawing.Size(211, 22);
            this.TSMenu_Next.Text = "次の写真へ(&N)";
            this.TSMenu_Next.Click += new System.EventHandler(this.Next_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(208, 6);
            // 
            // TSMenu_First
            // 
            this.TSMenu_First.Name = "TSMenu_First";
            this.TSMenu_First.ShortcutKeyDisplayString = "Home";
            this.TSMenu_First.Size = new System.Drawing.Size(211, 22);
            this.TSMenu_First.Text = "最初の写真へ(&F)";
            this.TSMenu_First.Click += new System.EventHandler(this.First_Click);
            // 
            // TSMenu_Last
            // 
            this.TSMenu_Last.Name = "TSMenu_Last";
            this.TSMenu_Last.ShortcutKeyDisplayString = "End";
            this.TSMenu_Last.Size = new System.Drawing.Size(211, 22);
            this.TSMenu_Last.Text = "最後の写真へ(&L)";
            this.TSMenu_Last.Click += new System.EventHandler(this.Last_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(208, 6);
            // 
            // TSMenu_Move
            // 
            this.TSMenu_Move.Name = "TSMenu_Move";
            this.TSMenu_Move.Size = new System.Drawing.Size(211, 22);
            this.TSMenu_Move.Text = "表示中の写真へ移動(&M)";
            this.TSMenu_Move.Click += new System.EventHandler(this.TSMenu_Move_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(208, 6);
            // 
            // TSMenu_Layer
            // 
            this.TSMenu_Layer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMenu_Layer_Annotation,
            this.TSMenu_Layer_Chalkboard});
            this.TSMenu_Layer.Name = "TSMenu_Layer";
            this.TSMenu_Layer.Size = new System.Drawing.Size(211, 22);
            this.TSMenu_Layer.Text = "レイヤ表示切替(&L)";
            // 
            // TSMenu_Layer_Annotation
            // 
            this.TSMenu_Layer_Annotation.Checked = true;
            this.TSMenu_Layer_Annotation.CheckOnClick = true;
            this.TSMenu_Layer_Annotation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSMenu_Layer_Annotation.Name = "TSMenu_Layer_Annotation";
            this.TSMenu_Layer_Annotation.Size = new System.Drawing.Size(98, 22);
            this.TSMenu_Layer_Annotation.Text = "注釈";
            this.TSMenu_Layer_Annotation.CheckStateChanged += new System.EventHandler(this.CMenuLayer_CheckStateChanged);
            // 
            // TSMenu_Layer_Chalkboard
            // 
            this.TSMenu_Layer_Chalkboard.Checked = true;
            this.TSMenu_Layer_Chalkboard.CheckOnClick = true;
            this.TSMenu_Layer_Chalkboard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSMenu_Layer_Chalkboard.Name = "TSMenu_Layer_Chalkboard";
            this.TSMenu_Layer_Chalkboard.Size = new System.Drawing.Size(98, 22);
            this.TSMenu_Layer_Chalkboard.Text = "黒板";
            this.TSMenu_Layer_Chalkboard.CheckStateChanged += new System.EventHandler(this.CMenuLayer_CheckStateChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(208, 6);
            // 
            // TSMenu_End
            // 
            this.TSMenu_End.Name = "TSMenu_End";
            this.TSMenu_End.ShortcutKeyDisplayString = "Esc";
            this.TSMenu_End.Size = new System.Drawing.Size(211, 22);
            this.TSMenu_End.Text = "終了(&X)";
            this.TSMenu_End.Click += new System.EventHandler(this.End_Click);
            // 
            // FormSlideshow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.PB_Main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSlideshow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "スライドショー";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSlideshow_FormClosing);
            this.Load += new System.EventHandler(this.FormSlideshow_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSlideshow_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.PB_Main)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox PB_Main;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem TSMenu_Prev;
        private System.Windows.Forms.ToolStripMenuItem TSMenu_Next;
        private System.Windows.Forms.ToolStripMenuItem TSMenu_First;
        private System.Windows.Forms.ToolStripMenuItem TSMenu_Last;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem TSMenu_Move;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem TSMenu_End;
        private System.Windows.Forms.ToolStripMenuItem TSMenu_Layer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem TSMenu_Layer_Annotation;
        private System.Windows.Forms.ToolStripMenuItem TSMenu_Layer_Chalkboard;
    }
}

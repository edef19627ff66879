namespace PTViewer.Custom
{
    partial class UC_PnlPhotoView
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.PnlMain = new System.Windows.Forms.Panel();
            this.Tlp = new System.Windows.Forms.TableLayoutPanel();
            this.PnlPhotoInfo = new System.Windows.Forms.Panel();
            this.DgvPhotoInfo = new System.Windows.Forms.DataGridView();
            this.Col_DataName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TxtPhotoInfo = new System.Windows.Forms.TextBox();
            this.LvReferenceDiagram = new System.Windows.Forms.ListView();
            this.PnlPhoto = new System.Windows.Forms.Panel();
            this.LblComment = new System.Windows.Forms.Label();
            this.BtnMedia = new System.Windows.Forms.Button();
            this.PicPhoto = new System.Windows.Forms.PictureBox();
            this.PnlBorder = new System.Windows.Forms.Panel();
            this.PnlShadow = new System.Windows.Forms.Panel();
            this.PnlMain.SuspendLayout();
            this.Tlp.SuspendLayout();
            this.PnlPhotoInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvPhotoInfo)).BeginInit();
            this.PnlPhoto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicPhoto)).BeginInit();
            this.PnlBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlMain
            // 
            this.PnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.PnlMain.Controls.Add(this.Tlp);
            this.PnlMain.Location = new System.Drawing.Point(4, 4);
            this.PnlMain.Name = "PnlMain";
            this.PnlMain.Size = new System.Drawing.Size(380, 230);
            this.PnlMain.TabIndex = 8;
            this.PnlMain.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseClick);
            this.PnlMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDoubleClick);
            // 
            // Tlp
            // 
            this.Tlp.ColumnCount = 2;
            this.Tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Tlp.Controls.Add(this.PnlPhotoInfo, 1, 0);
            this.Tlp.Controls.Add(this.LvReferenceDiagram, 1, 1);
            this.Tlp.Controls.Add(this.PnlPhoto, 0, 0);
            this.Tlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tlp.Location = new System.Drawing.Point(0, 0);
            this.Tlp.Name = "Tlp";
            this.Tlp.RowCount = 2;
            this.Tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Tlp.Size = new System.Drawing.Size(380, 230);
            this.Tlp.TabIndex = 1;
            this.Tlp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseClick);
            this.Tlp.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDoubleClick);
            // 
            // PnlPhotoInfo
            // 
            this.PnlPhotoInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlPhotoInfo.Controls.Add(this.DgvPhotoInfo);
            this.PnlPhotoInfo.Controls.Add(this.TxtPhotoInfo);
            this.PnlPhotoInfo.Location = new System.Drawing.Point(190, 0);
            this.PnlPhotoInfo.Margin = new System.Windows.Forms.Padding(0);
            this.PnlPhotoInfo.Name = "PnlPhotoInfo";
            this.PnlPhotoInfo.Size = new System.Drawing.Size(190, 115);
            this.PnlPhotoInfo.TabIndex = 7;
            // 
            // DgvPhotoInfo
            // 
            this.DgvPhotoInfo.AllowUserToAddRows = false;
            this.DgvPhotoInfo.AllowUserToDeleteRows = false;
            this.DgvPhotoInfo.AllowUserToResizeColumns = false;
            this.DgvPhotoInfo.AllowUserToResizeRows = false;
            this.DgvPhotoInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DgvPhotoInfo.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.DgvPhotoInfo.ColumnHeadersVisible = false;
            this.DgvPhotoInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_DataName,
            this.Col_Data});
            this.DgvPhotoInfo.Location = new System.Drawing.Point(0, 3);
            this.DgvPhotoInfo.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.DgvPhotoInfo.Name = "DgvPhotoInfo";
            this.DgvPhotoInfo.ReadOnly = true;
            this.DgvPhotoInfo.RowHeadersVisible = false;
            this.DgvPhotoInfo.RowTemplate.Height = 21;
            this.DgvPhotoInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvPhotoInfo.Size = new System.Drawing.Size(190, 112);
            this.DgvPhotoInfo.TabIndex = 0;
            // 
            // Col_DataName
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.Col_DataName.DefaultCellStyle = dataGridViewCellStyle1;
            this.Col_DataName.HeaderText = "項目名";
            this.Col_DataName.Name = "Col_DataName";
            this.Col_DataName.ReadOnly = true;
            this.Col_DataName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_DataName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_DataName.Width = 105;
            // 
            // Col_Data
            // 
            this.Col_Data.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_Data.DefaultCellStyle = dataGridViewCellStyle2;
            this.Col_Data.HeaderText = "項目データ";
            this.Col_Data.Name = "Col_Data";
            this.Col_Data.ReadOnly = true;
            this.Col_Data.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TxtPhotoInfo
            // 
            this.TxtPhotoInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtPhotoInfo.BackColor = System.Drawing.Color.White;
            this.TxtPhotoInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtPhotoInfo.Location = new System.Drawing.Point(0, 3);
            this.TxtPhotoInfo.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.TxtPhotoInfo.Multiline = true;
            this.TxtPhotoInfo.Name = "TxtPhotoInfo";
            this.TxtPhotoInfo.ReadOnly = true;
            this.TxtPhotoInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtPhotoInfo.Size = new System.Drawing.Size(190, 112);
            this.TxtPhotoInfo.TabIndex = 8;
            // 
            // LvReferenceDiagram
            // 
            this.LvReferenceDiagram.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LvReferenceDiagram.HideSelection = false;
            this.LvReferenceDiagram.Location = new System.Drawing.Point(190, 118);
            this.LvReferenceDiagram.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.LvReferenceDiagram.Name = "LvReferenceDiagram";
            this.LvReferenceDiagram.Size = new System.Drawing.Size(190, 112);
            this.LvReferenceDiagram.TabIndex = 1;
            this.LvReferenceDiagram.UseCompatibleStateImageBehavior = false;
            // 
            // PnlPhoto
            // 
            this.PnlPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlPhoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PnlPhoto.Controls.Add(this.LblComment);
            this.PnlPhoto.Controls.Add(this.BtnMedia);
            this.PnlPhoto.Controls.Add(this.PicPhoto);
            this.PnlPhoto.Location = new System.Drawing.Point(0, 0);
            this.PnlPhoto.Margin = new System.Windows.Forms.Padding(0);
            this.PnlPhoto.Name = "PnlPhoto";
            this.Tlp.SetRowSpan(this.PnlPhoto, 2);
            this.PnlPhoto.Size = new System.Drawing.Size(190, 230);
            this.PnlPhoto.TabIndex = 7;
            this.PnlPhoto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseClick);
            this.PnlPhoto.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PnlPhoto_MouseDoubleClick);
            // 
            // LblComment
            // 
            this.LblComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LblComment.BackColor = System.Drawing.SystemColors.Window;
            this.LblComment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblComment.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LblComment.Location = new System.Drawing.Point(3, 212);
            this.LblComment.Name = "LblComment";
            this.LblComment.Size = new System.Drawing.Size(184, 16);
            this.LblComment.TabIndex = 0;
            this.LblComment.Text = "label1";
            this.LblComment.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseClick);
            this.LblComment.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDoubleClick);
            // 
            // BtnMedia
            // 
            this.BtnMedia.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnMedia.BackColor = System.Drawing.SystemColors.Control;
            this.BtnMedia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnMedia.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.BtnMedia.Image = global::PTViewer.Properties.Resources.NotImage;
            this.BtnMedia.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnMedia.Location = new System.Drawing.Point(67, 91);
            this.BtnMedia.Margin = new System.Windows.Forms.Padding(0);
            this.BtnMedia.Name = "BtnMedia";
            this.BtnMedia.Size = new System.Drawing.Size(60, 49);
            this.BtnMedia.TabIndex = 2;
            this.BtnMedia.Text = "メディアn";
            this.BtnMedia.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnMedia.UseVisualStyleBackColor = false;
            this.BtnMedia.Click += new System.EventHandler(this.BtnMedia_Click);
            // 
            // PicPhoto
            // 
            this.PicPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PicPhoto.Location = new System.Drawing.Point(0, 0);
            this.PicPhoto.Margin = new System.Windows.Forms.Padding(0);
            this.PicPhoto.Name = "PicPhoto";
            this.PicPhoto.Size = new System.Drawing.Size(190, 211);
            this.PicPhoto.TabIndex = 3;
            this.PicPhoto.TabStop = false;
            this.PicPhoto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseClick);
            this.PicPhoto.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PnlPhoto_MouseDoubleClick);
            // 
            // PnlBorder
            // 
            this.PnlBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlBorder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.PnlBorder.Controls.Add(this.PnlMain);
            this.PnlBorder.Location = new System.Drawing.Point(4, 4);
            this.PnlBorder.Name = "PnlBorder";
            this.PnlBorder.Size = new System.Drawing.Size(388, 238);
            this.PnlBorder.TabIndex = 9;
            this.PnlBorder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseClick);
            this.PnlBorder.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDoubleClick);
            // 
            // PnlShadow
            // 
            this.PnlShadow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlShadow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.PnlShadow.Location = new System.Drawing.Point(9, 9);
            this.PnlShadow.Name = "PnlShadow";
            this.PnlShadow.Size = new System.Drawing.Size(388, 238);
            this.PnlShadow.TabIndex = 10;
            this.PnlShadow.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseClick);
            this.PnlShadow.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDoubleClick);
            // 
            // UC_PnlPhotoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.PnlBorder);
            this.Controls.Add(this.PnlShadow);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_PnlPhotoView";
            this.Size = new System.Drawing.Size(400, 250);
            this.Load += new System.EventHandler(this.UC_PnlPhotoView_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDoubleClick);
            this.PnlMain.ResumeLayout(false);
            this.Tlp.ResumeLayout(false);
            this.PnlPhotoInfo.ResumeLayout(false);
            this.PnlPhotoInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvPhotoInfo)).EndInit();
            this.PnlPhoto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicPhoto)).EndInit();
            this.PnlBorder.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel PnlBorder;
        public System.Windows.Forms.Panel PnlMain;
        public System.Windows.Forms.Panel PnlShadow;
        private System.Windows.Forms.DataGridView DgvPhotoInfo;
        public System.Windows.Forms.TextBox TxtPhotoInfo;
        private System.Windows.Forms.ListView LvReferenceDiagram;
        private System.Windows.Forms.Panel PnlPhotoInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DataName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Data;
        private System.Windows.Forms.TableLayoutPanel Tlp;
        private System.Windows.Forms.Panel PnlPhoto;
        private System.Windows.Forms.Button BtnMedia;
        private System.Windows.Forms.PictureBox PicPhoto;
        private System.Windows.Forms.Label LblComment;
    }
}

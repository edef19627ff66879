namespace PTViewer.Custom
{
    partial class UC_PhotoInfoPanel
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

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.SplitContainerLeftRight = new System.Windows.Forms.SplitContainer();
            this.TblPnlTopBottom = new System.Windows.Forms.TableLayoutPanel();
            this.CustomDgvConstructionControlValue = new PTViewer.Custom.Custom_Grid();
            this.Col_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PnlTop = new System.Windows.Forms.Panel();
            this.CustomDgvML_PInfo = new PTViewer.Custom.Custom_MandatoryLevel_Grid();
            this.TxtPhotoInfo = new System.Windows.Forms.TextBox();
            this.ChkConstructionControlValueDisp = new System.Windows.Forms.CheckBox();
            this.TblPnlLeftRight = new System.Windows.Forms.TableLayoutPanel();
            this.PnlPhotoInfo = new System.Windows.Forms.Panel();
            this.LblExifShootingDateValue = new System.Windows.Forms.Label();
            this.LblExifShootingDate = new System.Windows.Forms.Label();
            this.LblUpdateDateValue = new System.Windows.Forms.Label();
            this.LblUpdateDate = new System.Windows.Forms.Label();
            this.LblFormatValue = new System.Windows.Forms.Label();
            this.LblFormat = new System.Windows.Forms.Label();
            this.LblImageSizeValue = new System.Windows.Forms.Label();
            this.LblImageSize = new System.Windows.Forms.Label();
            this.LblFileSizeValue = new System.Windows.Forms.Label();
            this.LblFileSize = new System.Windows.Forms.Label();
            this.LblFileNameValue = new System.Windows.Forms.Label();
            this.LblFileName = new System.Windows.Forms.Label();
            this.LBImage = new System.Windows.Forms.ListBox();
            this.LblDispChange = new System.Windows.Forms.Label();
            this.UC_ImgViewNormal = new PTViewer.Class.UC_ImageViewer();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerLeftRight)).BeginInit();
            this.SplitContainerLeftRight.Panel1.SuspendLayout();
            this.SplitContainerLeftRight.Panel2.SuspendLayout();
            this.SplitContainerLeftRight.SuspendLayout();
            this.TblPnlTopBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CustomDgvConstructionControlValue)).BeginInit();
            this.PnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CustomDgvML_PInfo)).BeginInit();
            this.TblPnlLeftRight.SuspendLayout();
            this.PnlPhotoInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitContainerLeftRight
            // 
            this.SplitContainerLeftRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainerLeftRight.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SplitContainerLeftRight.Location = new System.Drawing.Point(0, 0);
            this.SplitContainerLeftRight.MinimumSize = new System.Drawing.Size(200, 0);
            this.SplitContainerLeftRight.Name = "SplitContainerLeftRight";
            // 
            // SplitContainerLeftRight.Panel1
            // 
            this.SplitContainerLeftRight.Panel1.Controls.Add(this.TblPnlTopBottom);
            this.SplitContainerLeftRight.Panel1.Controls.Add(this.ChkConstructionControlValueDisp);
            this.SplitContainerLeftRight.Panel1MinSize = 200;
            // 
            // SplitContainerLeftRight.Panel2
            // 
            this.SplitContainerLeftRight.Panel2.Controls.Add(this.TblPnlLeftRight);
            this.SplitContainerLeftRight.Panel2MinSize = 200;
            this.SplitContainerLeftRight.Size = new System.Drawing.Size(1000, 430);
            this.SplitContainerLeftRight.SplitterDistance = 262;
            this.SplitContainerLeftRight.TabIndex = 7;
            // 
            // TblPnlTopBottom
            // 
            this.TblPnlTopBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TblPnlTopBottom.ColumnCount = 1;
            this.TblPnlTopBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TblPnlTopBottom.Controls.Add(this.CustomDgvConstructionControlValue, 0, 1);
            this.TblPnlTopBottom.Controls.Add(this.PnlTop, 0, 0);
            this.TblPnlTopBottom.Location = new System.Drawing.Point(3, 3);
            this.TblPnlTopBottom.Margin = new System.Windows.Forms.Padding(0);
            this.TblPnlTopBottom.Name = "TblPnlTopBottom";
            this.TblPnlTopBottom.RowCount = 2;
            this.TblPnlTopBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TblPnlTopBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TblPnlTopBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TblPnlTopBottom.Size = new System.Drawing.Size(256, 402);
            this.TblPnlTopBottom.TabIndex = 2;
            // 
            // CustomDgvConstructionControlValue
            // 
            this.CustomDgvConstructionControlValue.AllowUserToAddRows = false;
            this.CustomDgvConstructionControlValue.AllowUserToDeleteRows = false;
            this.CustomDgvConstructionControlValue.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.CustomDgvConstructionControlValue.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.CustomDgvConstructionControlValue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CustomDgvConstructionControlValue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_1,
            this.Col_2,
            this.Col_3,
            this.Col_4,
            this.Col_5});
            this.CustomDgvConstructionControlValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CustomDgvConstructionControlValue.EnableHeadersVisualStyles = false;
            this.CustomDgvConstructionControlValue.Location = new System.Drawing.Point(0, 201);
            this.CustomDgvConstructionControlValue.Margin = new System.Windows.Forms.Padding(0);
            this.CustomDgvConstructionControlValue.MultiSelect = false;
            this.CustomDgvConstructionControlValue.Name = "CustomDgvConstructionControlValue";
            this.CustomDgvConstructionControlValue.ReadOnly = true;
            this.CustomDgvConstructionControlValue.RowTemplate.Height = 19;
            this.CustomDgvConstructionControlValue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.CustomDgvConstructionControlValue.Size = new System.Drawing.Size(256, 201);
            this.CustomDgvConstructionControlValue.TabIndex = 2;
            // 
            // Col_1
            // 
            this.Col_1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_1.DefaultCellStyle = dataGridViewCellStyle2;
            this.Col_1.FillWeight = 107.8173F;
            this.Col_1.HeaderText = "測定項目";
            this.Col_1.Name = "Col_1";
            this.Col_1.ReadOnly = true;
            this.Col_1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_2
            // 
            this.Col_2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col_2.FillWeight = 107.8173F;
            this.Col_2.HeaderText = "記号";
            this.Col_2.Name = "Col_2";
            this.Col_2.ReadOnly = true;
            this.Col_2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_3
            // 
            this.Col_3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Col_3.DefaultCellStyle = dataGridViewCellStyle3;
            this.Col_3.FillWeight = 107.8173F;
            this.Col_3.HeaderText = "設計値";
            this.Col_3.Name = "Col_3";
            this.Col_3.ReadOnly = true;
            this.Col_3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_4
            // 
            this.Col_4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Col_4.DefaultCellStyle = dataGridViewCellStyle4;
            this.Col_4.FillWeight = 107.8173F;
            this.Col_4.HeaderText = "実測値";
            this.Col_4.Name = "Col_4";
            this.Col_4.ReadOnly = true;
            this.Col_4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_5
            // 
            this.Col_5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col_5.FillWeight = 107.8173F;
            this.Col_5.HeaderText = "単位";
            this.Col_5.Name = "Col_5";
            this.Col_5.ReadOnly = true;
            this.Col_5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PnlTop
            // 
            this.PnlTop.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlTop.Controls.Add(this.CustomDgvML_PInfo);
            this.PnlTop.Controls.Add(this.TxtPhotoInfo);
            this.PnlTop.Location = new System.Drawing.Point(0, 0);
            this.PnlTop.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.PnlTop.Name = "PnlTop";
            this.PnlTop.Size = new System.Drawing.Size(256, 198);
            this.PnlTop.TabIndex = 3;
            // 
            // CustomDgvML_PInfo
            // 
            this.CustomDgvML_PInfo.AllowUserToAddRows = false;
            this.CustomDgvML_PInfo.AllowUserToDeleteRows = false;
            this.CustomDgvML_PInfo.AllowUserToResizeColumns = false;
            this.CustomDgvML_PInfo.AllowUserToResizeRows = false;
            this.CustomDgvML_PInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.CustomDgvML_PInfo.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CustomDgvML_PInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.CustomDgvML_PInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CustomDgvML_PInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CustomDgvML_PInfo.EnableHeadersVisualStyles = false;
            this.CustomDgvML_PInfo.Location = new System.Drawing.Point(0, 0);
            this.CustomDgvML_PInfo.Margin = new System.Windows.Forms.Padding(0);
            this.CustomDgvML_PInfo.Name = "CustomDgvML_PInfo";
            this.CustomDgvML_PInfo.ReadOnly = true;
            this.CustomDgvML_PInfo.RowHeadersVisible = false;
            this.CustomDgvML_PInfo.RowTemplate.Height = 21;
            this.CustomDgvML_PInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CustomDgvML_PInfo.Size = new System.Drawing.Size(256, 198);
            this.CustomDgvML_PInfo.TabIndex = 1;
            // 
            // TxtPhotoInfo
            // 
            this.TxtPhotoInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtPhotoInfo.BackColor = System.Drawing.Color.White;
            this.TxtPhotoInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtPhotoInfo.Location = new System.Drawing.Point(0, 0);
            this.TxtPhotoInfo.Multiline = true;
            this.TxtPhotoInfo.Name = "TxtPhotoInfo";
            this.TxtPhotoInfo.ReadOnly = true;
            this.TxtPhotoInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtPhotoInfo.Size = new System.Drawing.Size(256, 198);
            this.TxtPhotoInfo.TabIndex = 9;
            // 
            // ChkConstructionControlValueDisp
            // 
            this.ChkConstructionControlValueDisp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkConstructionControlValueDisp.AutoSize = true;
            this.ChkConstructionControlValueDisp.Location = new System.Drawing.Point(3, 411);
            this.ChkConstructionControlValueDisp.Name = "ChkConstructionControlValueDisp";
            this.ChkConstructionControlValueDisp.Size = new System.Drawing.Size(163, 16);
            this.ChkConstructionControlValueDisp.TabIndex = 1;
            this.ChkConstructionControlValueDisp.Text = "施工管理値を表形式で表示";
            this.ChkConstructionControlValueDisp.UseVisualStyleBackColor = true;
            this.ChkConstructionControlValueDisp.CheckedChanged += new System.EventHandler(this.ChkConstructionControlValueDisp_CheckedChanged);
            // 
            // TblPnlLeftRight
            // 
            this.TblPnlLeftRight.ColumnCount = 2;
            this.TblPnlLeftRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TblPnlLeftRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.TblPnlLeftRight.Controls.Add(this.PnlPhotoInfo, 1, 0);
            this.TblPnlLeftRight.Controls.Add(this.UC_ImgViewNormal, 0, 0);
            this.TblPnlLeftRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TblPnlLeftRight.Location = new System.Drawing.Point(0, 0);
            this.TblPnlLeftRight.Margin = new System.Windows.Forms.Padding(0);
            this.TblPnlLeftRight.Name = "TblPnlLeftRight";
            this.TblPnlLeftRight.RowCount = 1;
            this.TblPnlLeftRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TblPnlLeftRight.Size = new System.Drawing.Size(734, 430);
            this.TblPnlLeftRight.TabIndex = 0;
            // 
            // PnlPhotoInfo
            // 
            this.PnlPhotoInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlPhotoInfo.AutoScroll = true;
            this.PnlPhotoInfo.Controls.Add(this.LblExifShootingDateValue);
            this.PnlPhotoInfo.Controls.Add(this.LblExifShootingDate);
            this.PnlPhotoInfo.Controls.Add(this.LblUpdateDateValue);
            this.PnlPhotoInfo.Controls.Add(this.LblUpdateDate);
            this.PnlPhotoInfo.Controls.Add(this.LblFormatValue);
            this.PnlPhotoInfo.Controls.Add(this.LblFormat);
            this.PnlPhotoInfo.Controls.Add(this.LblImageSizeValue);
            this.PnlPhotoInfo.Controls.Add(this.LblImageSize);
            this.PnlPhotoInfo.Controls.Add(this.LblFileSizeValue);
            this.PnlPhotoInfo.Controls.Add(this.LblFileSize);
            this.PnlPhotoInfo.Controls.Add(this.LblFileNameValue);
            this.PnlPhotoInfo.Controls.Add(this.LblFileName);
            this.PnlPhotoInfo.Controls.Add(this.LBImage);
            this.PnlPhotoInfo.Controls.Add(this.LblDispChange);
            this.PnlPhotoInfo.Location = new System.Drawing.Point(497, 3);
            this.PnlPhotoInfo.Name = "PnlPhotoInfo";
            this.PnlPhotoInfo.Size = new System.Drawing.Size(234, 424);
            this.PnlPhotoInfo.TabIndex = 9;
            // 
            // LblExifShootingDateValue
            // 
            this.LblExifShootingDateValue.AutoSize = true;
            this.LblExifShootingDateValue.Location = new System.Drawing.Point(37, 247);
            this.LblExifShootingDateValue.Name = "LblExifShootingDateValue";
            this.LblExifShootingDateValue.Size = new System.Drawing.Size(121, 12);
            this.LblExifShootingDateValue.TabIndex = 25;
            this.LblExifShootingDateValue.Text = "yyyy/MM/dd hh:mm:ss";
            // 
            // LblExifShootingDate
            // 
            this.LblExifShootingDate.AutoSize = true;
            this.LblExifShootingDate.Location = new System.Drawing.Point(3, 235);
            this.LblExifShootingDate.Name = "LblExifShootingDate";
            this.LblExifShootingDate.Size = new System.Drawing.Size(85, 12);
            this.LblExifShootingDate.TabIndex = 24;
            this.LblExifShootingDate.Text = "▼Exif撮影日時";
            // 
            // LblUpdateDateValue
            // 
            this.LblUpdateDateValue.AutoSize = true;
            this.LblUpdateDateValue.Location = new System.Drawing.Point(37, 223);
            this.LblUpdateDateValue.Name = "LblUpdateDateValue";
            this.LblUpdateDateValue.Size = new System.Drawing.Size(121, 12);
            this.LblUpdateDateValue.TabIndex = 23;
            this.LblUpdateDateValue.Text = "yyyy/MM/dd hh:mm:ss";
            // 
            // LblUpdateDate
            // 
            this.LblUpdateDate.AutoSize = true;
            this.LblUpdateDate.Location = new System.Drawing.Point(3, 211);
            this.LblUpdateDate.Name = "LblUpdateDate";
            this.LblUpdateDate.Size = new System.Drawing.Size(65, 12);
            this.LblUpdateDate.TabIndex = 22;
            this.LblUpdateDate.Text = "▼更新日時";
            // 
            // LblFormatValue
            // 
            this.LblFormatValue.AutoSize = true;
            this.LblFormatValue.Location = new System.Drawing.Point(37, 199);
            this.LblFormatValue.Name = "LblFormatValue";
            this.LblFormatValue.Size = new System.Drawing.Size(71, 12);
            this.LblFormatValue.TabIndex = 19;
            this.LblFormatValue.Text = "XXXX ファイル";
            // 
            // LblFormat
            // 
            this.LblFormat.AutoSize = true;
            this.LblFormat.Location = new System.Drawing.Point(3, 187);
            this.LblFormat.Name = "LblFormat";
            this.LblFormat.Size = new System.Drawing.Size(67, 12);
            this.LblFormat.TabIndex = 18;
            this.LblFormat.Text = "▼フォーマット";
            // 
            // LblImageSizeValue
            // 
            this.LblImageSizeValue.AutoSize = true;
            this.LblImageSizeValue.Location = new System.Drawing.Point(34, 175);
            this.LblImageSizeValue.Name = "LblImageSizeValue";
            this.LblImageSizeValue.Size = new System.Drawing.Size(142, 12);
            this.LblImageSizeValue.TabIndex = 17;
            this.LblImageSizeValue.Text = "9999 X 9999(nnBitColores)";
            // 
            // LblImageSize
            // 
            this.LblImageSize.AutoSize = true;
            this.LblImageSize.Location = new System.Drawing.Point(3, 163);
            this.LblImageSize.Name = "LblImageSize";
            this.LblImageSize.Size = new System.Drawing.Size(70, 12);
            this.LblImageSize.TabIndex = 16;
            this.LblImageSize.Text = "▼画像サイズ";
            // 
            // LblFileSizeValue
            // 
            this.LblFileSizeValue.AutoSize = true;
            this.LblFileSizeValue.Location = new System.Drawing.Point(34, 151);
            this.LblFileSizeValue.Name = "LblFileSizeValue";
            this.LblFileSizeValue.Size = new System.Drawing.Size(74, 12);
            this.LblFileSizeValue.TabIndex = 15;
            this.LblFileSizeValue.Text = "xxx,xxx バイト";
            // 
            // LblFileSize
            // 
            this.LblFileSize.AutoSize = true;
            this.LblFileSize.Location = new System.Drawing.Point(3, 139);
            this.LblFileSize.Name = "LblFileSize";
            this.LblFileSize.Size = new System.Drawing.Size(80, 12);
            this.LblFileSize.TabIndex = 14;
            this.LblFileSize.Text = "▼ファイルサイズ";
            // 
            // LblFileNameValue
            // 
            this.LblFileNameValue.AutoSize = true;
            this.LblFileNameValue.Location = new System.Drawing.Point(34, 127);
            this.LblFileNameValue.Name = "LblFileNameValue";
            this.LblFileNameValue.Size = new System.Drawing.Size(54, 12);
            this.LblFileNameValue.TabIndex = 13;
            this.LblFileNameValue.Text = "Pnnnnnnn";
            // 
            // LblFileName
            // 
            this.LblFileName.AutoSize = true;
            this.LblFileName.Location = new System.Drawing.Point(3, 115);
            this.LblFileName.Name = "LblFileName";
            this.LblFileName.Size = new System.Drawing.Size(63, 12);
            this.LblFileName.TabIndex = 12;
            this.LblFileName.Text = "▼ファイル名";
            // 
            // LBImage
            // 
            this.LBImage.FormattingEnabled = true;
            this.LBImage.ItemHeight = 12;
            this.LBImage.Location = new System.Drawing.Point(5, 15);
            this.LBImage.Name = "LBImage";
            this.LBImage.Size = new System.Drawing.Size(227, 88);
            this.LBImage.TabIndex = 3;
            this.LBImage.SelectedIndexChanged += new System.EventHandler(this.LBImage_SelectedIndexChanged);
            // 
            // LblDispChange
            // 
            this.LblDispChange.AutoSize = true;
            this.LblDispChange.Location = new System.Drawing.Point(3, 0);
            this.LblDispChange.Name = "LblDispChange";
            this.LblDispChange.Size = new System.Drawing.Size(70, 12);
            this.LblDispChange.TabIndex = 0;
            this.LblDispChange.Text = "表示切り替え";
            // 
            // UC_ImgViewNormal
            // 
            this.UC_ImgViewNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UC_ImgViewNormal.Location = new System.Drawing.Point(3, 3);
            this.UC_ImgViewNormal.MinimumSize = new System.Drawing.Size(100, 100);
            this.UC_ImgViewNormal.Name = "UC_ImgViewNormal";
            this.UC_ImgViewNormal.Size = new System.Drawing.Size(488, 424);
            this.UC_ImgViewNormal.TabIndex = 4;
            // 
            // UC_PhotoInfoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SplitContainerLeftRight);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_PhotoInfoPanel";
            this.Size = new System.Drawing.Size(1000, 430);
            this.Load += new System.EventHandler(this.UC_PhotoInfoPanel_Load);
            this.SplitContainerLeftRight.Panel1.ResumeLayout(false);
            this.SplitContainerLeftRight.Panel1.PerformLayout();
            this.SplitContainerLeftRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerLeftRight)).EndInit();
            this.SplitContainerLeftRight.ResumeLayout(false);
            this.TblPnlTopBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CustomDgvConstructionControlValue)).EndInit();
            this.PnlTop.ResumeLayout(false);
            this.PnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CustomDgvML_PInfo)).EndInit();
            this.TblPnlLeftRight.ResumeLayout(false);
            this.PnlPhotoInfo.ResumeLayout(false);
            this.PnlPhotoInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel TblPnlTopBottom;
        private Custom_MandatoryLevel_Grid CustomDgvML_PInfo;
        private Custom_Grid CustomDgvConstructionControlValue;
        private System.Windows.Forms.CheckBox ChkConstructionControlValueDisp;
        private PTViewer.Class.UC_ImageViewer UC_ImgViewNormal;
        private System.Windows.Forms.Panel PnlPhotoInfo;
        private System.Windows.Forms.Label LblDispChange;
        private System.Windows.Forms.Panel PnlTop;
        public System.Windows.Forms.TextBox TxtPhotoInfo;
        private System.Windows.Forms.ListBox LBImage;
        private System.Windows.Forms.TableLayoutPanel TblPnlLeftRight;
        private System.Windows.Forms.Label LblExifShootingDateValue;
        private System.Windows.Forms.Label LblExifShootingDate;
        private System.Windows.Forms.Label LblUpdateDateValue;
        private System.Windows.Forms.Label LblUpdateDate;
        private System.Windows.Forms.Label LblFormatValue;
        private System.Windows.Forms.Label LblFormat;
        private System.Windows.Forms.Label LblImageSizeValue;
        private System.Windows.Forms.Label LblImageSize;
        private System.Windows.Forms.Label LblFileSizeValue;
        private System.Windows.Forms.Label LblFileSize;
        private System.Windows.Forms.Label LblFileNameValue;
        private System.Windows.Forms.Label LblFileName;
        public System.Windows.Forms.SplitContainer SplitContainerLeftRight;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_5;
    }
}

namespace PTViewer.Forms
{
    partial class FormOption
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.GBThumbnailColor = new System.Windows.Forms.GroupBox();
            this.BtnThumbnailColorSubmission = new System.Windows.Forms.Button();
            this.LblSubmission = new System.Windows.Forms.Label();
            this.GBFilter = new System.Windows.Forms.GroupBox();
            this.ChkFilterDisplay = new System.Windows.Forms.CheckBox();
            this.GBNumSheet = new System.Windows.Forms.GroupBox();
            this.CmbNumSheet = new System.Windows.Forms.ComboBox();
            this.GBReferenceDiagramCard = new System.Windows.Forms.GroupBox();
            this.ChkReferenceDiagramDisplay = new System.Windows.Forms.CheckBox();
            this.GBOpeningClosingMethod = new System.Windows.Forms.GroupBox();
            this.CmbOpeningClosingMethod = new System.Windows.Forms.ComboBox();
            this.GBPhotoBoxVisible = new System.Windows.Forms.GroupBox();
            this.ChkPhotoBoxVisible = new System.Windows.Forms.CheckBox();
            this.GBPhotoBoxConfiguration = new System.Windows.Forms.GroupBox();
            this.RdoSelectPhotoBoxUnder = new System.Windows.Forms.RadioButton();
            this.RdoSelectPhotoBox = new System.Windows.Forms.RadioButton();
            this.GBPhotoClassConfiguration = new System.Windows.Forms.GroupBox();
            this.RdoPhotoClassSubmission = new System.Windows.Forms.RadioButton();
            this.RdoPhotoClassBasic = new System.Windows.Forms.RadioButton();
            this.GBSort = new System.Windows.Forms.GroupBox();
            this.RdoSortOff = new System.Windows.Forms.RadioButton();
            this.RdoSortFileNameAsc = new System.Windows.Forms.RadioButton();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.ColorDlg = new System.Windows.Forms.ColorDialog();
            this.GBThumbnailColor.SuspendLayout();
            this.GBFilter.SuspendLayout();
            this.GBNumSheet.SuspendLayout();
            this.GBReferenceDiagramCard.SuspendLayout();
            this.GBOpeningClosingMethod.SuspendLayout();
            this.GBPhotoBoxVisible.SuspendLayout();
            this.GBPhotoBoxConfiguration.SuspendLayout();
            this.GBPhotoClassConfiguration.SuspendLayout();
            this.GBSort.SuspendLayout();
            this.SuspendLayout();
            // 
            // GBThumbnailColor
            // 
            this.GBThumbnailColor.Controls.Add(this.BtnThumbnailColorSubmission);
            this.GBThumbnailColor.Controls.Add(this.LblSubmission);
            this.GBThumbnailColor.Location = new System.Drawing.Point(12, 12);
            this.GBThumbnailColor.Name = "GBThumbnailColor";
            this.GBThumbnailColor.Size = new System.Drawing.Size(236, 62);
            this.GBThumbnailColor.TabIndex = 0;
            this.GBThumbnailColor.TabStop = false;
            this.GBThumbnailColor.Text = "サムネイルの表示色";
            // 
            // BtnThumbnailColorSubmission
            // 
            this.BtnThumbnailColorSubmission.Location = new System.Drawing.Point(148, 22);
            this.BtnThumbnailColorSubmission.Name = "BtnThumbnailColorSubmission";
            this.BtnThumbnailColorSubmission.Size = new System.Drawing.Size(41, 23);
            this.BtnThumbnailColorSubmission.TabIndex = 2;
            this.BtnThumbnailColorSubmission.Text = "変更";
            this.BtnThumbnailColorSubmission.UseVisualStyleBackColor = true;
            this.BtnThumbnailColorSubmission.Click += new System.EventHandler(this.BtnThumbnailColorSubmission_Click);
            // 
            // LblSubmission
            // 
            this.LblSubmission.AutoSize = true;
            this.LblSubmission.Location = new System.Drawing.Point(6, 27);
            this.LblSubmission.Name = "LblSubmission";
            this.LblSubmission.Size = new System.Drawing.Size(57, 12);
            this.LblSubmission.TabIndex = 0;
            this.LblSubmission.Text = "提出データ";
            // 
            // GBFilter
            // 
            this.GBFilter.Controls.Add(this.ChkFilterDisplay);
            this.GBFilter.Location = new System.Drawing.Point(254, 149);
            this.GBFilter.Name = "GBFilter";
            this.GBFilter.Size = new System.Drawing.Size(236, 66);
            this.GBFilter.TabIndex = 1;
            this.GBFilter.TabStop = false;
            this.GBFilter.Text = "絞込み表示(PHOTO.XMLのみ)";
            // 
            // ChkFilterDisplay
            // 
            this.ChkFilterDisplay.AutoSize = true;
            this.ChkFilterDisplay.Location = new System.Drawing.Point(6, 20);
            this.ChkFilterDisplay.Name = "ChkFilterDisplay";
            this.ChkFilterDisplay.Size = new System.Drawing.Size(212, 28);
            this.ChkFilterDisplay.TabIndex = 0;
            this.ChkFilterDisplay.Text = "撮影箇所・代表写真による絞込み表示\r\nを行う";
            this.ChkFilterDisplay.UseVisualStyleBackColor = true;
            // 
            // GBNumSheet
            // 
            this.GBNumSheet.Controls.Add(this.CmbNumSheet);
            this.GBNumSheet.Location = new System.Drawing.Point(12, 81);
            this.GBNumSheet.Name = "GBNumSheet";
            this.GBNumSheet.Size = new System.Drawing.Size(236, 62);
            this.GBNumSheet.TabIndex = 1;
            this.GBNumSheet.TabStop = false;
            this.GBNumSheet.Text = "写真箱の枚数表示";
            // 
            // CmbNumSheet
            // 
            this.CmbNumSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbNumSheet.FormattingEnabled = true;
            this.CmbNumSheet.Items.AddRange(new object[] {
            "枚数表示なし",
            "(写真箱内)の枚数",
            "[写真箱以下]の枚数",
            "[写真箱以下]と(写真箱内)の枚数"});
            this.CmbNumSheet.Location = new System.Drawing.Point(6, 24);
            this.CmbNumSheet.Name = "CmbNumSheet";
            this.CmbNumSheet.Size = new System.Drawing.Size(220, 20);
            this.CmbNumSheet.TabIndex = 0;
            // 
            // GBReferenceDiagramCard
            // 
            this.GBReferenceDiagramCard.Controls.Add(this.ChkReferenceDiagramDisplay);
            this.GBReferenceDiagramCard.Location = new System.Drawing.Point(12, 289);
            this.GBReferenceDiagramCard.Name = "GBReferenceDiagramCard";
            this.GBReferenceDiagramCard.Size = new System.Drawing.Size(236, 62);
            this.GBReferenceDiagramCard.TabIndex = 1;
            this.GBReferenceDiagramCard.TabStop = false;
            this.GBReferenceDiagramCard.Text = "カード表示の参考図";
            // 
            // ChkReferenceDiagramDisplay
            // 
            this.ChkReferenceDiagramDisplay.AutoSize = true;
            this.ChkReferenceDiagramDisplay.Location = new System.Drawing.Point(6, 28);
            this.ChkReferenceDiagramDisplay.Name = "ChkReferenceDiagramDisplay";
            this.ChkReferenceDiagramDisplay.Size = new System.Drawing.Size(112, 16);
            this.ChkReferenceDiagramDisplay.TabIndex = 1;
            this.ChkReferenceDiagramDisplay.Text = "参考図も表示する";
            this.ChkReferenceDiagramDisplay.UseVisualStyleBackColor = true;
            // 
            // GBOpeningClosingMethod
            // 
            this.GBOpeningClosingMethod.Controls.Add(this.CmbOpeningClosingMethod);
            this.GBOpeningClosingMethod.Location = new System.Drawing.Point(12, 149);
            this.GBOpeningClosingMethod.Name = "GBOpeningClosingMethod";
            this.GBOpeningClosingMethod.Size = new System.Drawing.Size(236, 66);
            this.GBOpeningClosingMethod.TabIndex = 1;
            this.GBOpeningClosingMethod.TabStop = false;
            this.GBOpeningClosingMethod.Text = "工事を開いた直後の写真箱開閉方法";
            // 
            // CmbOpeningClosingMethod
            // 
            this.CmbOpeningClosingMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbOpeningClosingMethod.FormattingEnabled = true;
            this.CmbOpeningClosingMethod.Items.AddRange(new object[] {
            "すべて開く",
            "工種まで表示するように開く"});
            this.CmbOpeningClosingMethod.Location = new System.Drawing.Point(6, 28);
            this.CmbOpeningClosingMethod.Name = "CmbOpeningClosingMethod";
            this.CmbOpeningClosingMethod.Size = new System.Drawing.Size(220, 20);
            this.CmbOpeningClosingMethod.TabIndex = 1;
            // 
            // GBPhotoBoxVisible
            // 
            this.GBPhotoBoxVisible.Controls.Add(this.ChkPhotoBoxVisible);
            this.GBPhotoBoxVisible.Location = new System.Drawing.Point(254, 12);
            this.GBPhotoBoxVisible.Name = "GBPhotoBoxVisible";
            this.GBPhotoBoxVisible.Size = new System.Drawing.Size(236, 62);
            this.GBPhotoBoxVisible.TabIndex = 1;
            this.GBPhotoBoxVisible.TabStop = false;
            this.GBPhotoBoxVisible.Text = "写真箱の非表示";
            // 
            // ChkPhotoBoxVisible
            // 
            this.ChkPhotoBoxVisible.AutoSize = true;
            this.ChkPhotoBoxVisible.Location = new System.Drawing.Point(6, 23);
            this.ChkPhotoBoxVisible.Name = "ChkPhotoBoxVisible";
            this.ChkPhotoBoxVisible.Size = new System.Drawing.Size(211, 28);
            this.ChkPhotoBoxVisible.TabIndex = 1;
            this.ChkPhotoBoxVisible.Text = "子階層を含め写真が０件の場合、写真\r\n箱を非表示にする";
            this.ChkPhotoBoxVisible.UseVisualStyleBackColor = true;
            // 
            // GBPhotoBoxConfiguration
            // 
            this.GBPhotoBoxConfiguration.Controls.Add(this.RdoSelectPhotoBoxUnder);
            this.GBPhotoBoxConfiguration.Controls.Add(this.RdoSelectPhotoBox);
            this.GBPhotoBoxConfiguration.Location = new System.Drawing.Point(12, 221);
            this.GBPhotoBoxConfiguration.Name = "GBPhotoBoxConfiguration";
            this.GBPhotoBoxConfiguration.Size = new System.Drawing.Size(236, 62);
            this.GBPhotoBoxConfiguration.TabIndex = 1;
            this.GBPhotoBoxConfiguration.TabStop = false;
            this.GBPhotoBoxConfiguration.Text = "写真箱の写真の構成";
            // 
            // RdoSelectPhotoBoxUnder
            // 
            this.RdoSelectPhotoBoxUnder.AutoSize = true;
            this.RdoSelectPhotoBoxUnder.Location = new System.Drawing.Point(6, 40);
            this.RdoSelectPhotoBoxUnder.Name = "RdoSelectPhotoBoxUnder";
            this.RdoSelectPhotoBoxUnder.Size = new System.Drawing.Size(198, 16);
            this.RdoSelectPhotoBoxUnder.TabIndex = 1;
            this.RdoSelectPhotoBoxUnder.TabStop = true;
            this.RdoSelectPhotoBoxUnder.Text = "指定された写真箱以下すべての写真";
            this.RdoSelectPhotoBoxUnder.UseVisualStyleBackColor = true;
            // 
            // RdoSelectPhotoBox
            // 
            this.RdoSelectPhotoBox.AutoSize = true;
            this.RdoSelectPhotoBox.Location = new System.Drawing.Point(6, 18);
            this.RdoSelectPhotoBox.Name = "RdoSelectPhotoBox";
            this.RdoSelectPhotoBox.Size = new System.Drawing.Size(166, 16);
            this.RdoSelectPhotoBox.TabIndex = 0;
            this.RdoSelectPhotoBox.TabStop = true;
            this.RdoSelectPhotoBox.Text = "指定された写真箱の写真のみ";
            this.RdoSelectPhotoBox.UseVisualStyleBackColor = true;
            // 
            // GBPhotoClassConfiguration
            // 
            this.GBPhotoClassConfiguration.Controls.Add(this.RdoPhotoClassSubmission);
            this.GBPhotoClassConfiguration.Controls.Add(this.RdoPhotoClassBasic);
            this.GBPhotoClassConfiguration.Location = new System.Drawing.Point(254, 80);
            this.GBPhotoClassConfiguration.Name = "GBPhotoClassConfiguration";
            this.GBPhotoClassConfiguration.Size = new System.Drawing.Size(236, 63);
            this.GBPhotoClassConfiguration.TabIndex = 1;
            this.GBPhotoClassConfiguration.TabStop = false;
            this.GBPhotoClassConfiguration.Text = "写真区分の構成(PHOTO.XMLのみ)";
            // 
            // RdoPhotoClassSubmission
            // 
            this.RdoPhotoClassSubmission.AutoSize = true;
            this.RdoPhotoClassSubmission.Location = new System.Drawing.Point(6, 40);
            this.RdoPhotoClassSubmission.Name = "RdoPhotoClassSubmission";
            this.RdoPhotoClassSubmission.Size = new System.Drawing.Size(184, 16);
            this.RdoPhotoClassSubmission.TabIndex = 1;
            this.RdoPhotoClassSubmission.TabStop = true;
            this.RdoPhotoClassSubmission.Text = "提出データに記入された写真区分";
            this.RdoPhotoClassSubmission.UseVisualStyleBackColor = true;
            // 
            // RdoPhotoClassBasic
            // 
            this.RdoPhotoClassBasic.AutoSize = true;
            this.RdoPhotoClassBasic.Location = new System.Drawing.Point(6, 18);
            this.RdoPhotoClassBasic.Name = "RdoPhotoClassBasic";
            this.RdoPhotoClassBasic.Size = new System.Drawing.Size(176, 16);
            this.RdoPhotoClassBasic.TabIndex = 0;
            this.RdoPhotoClassBasic.TabStop = true;
            this.RdoPhotoClassBasic.Text = "基準に規定された写真区分";
            this.RdoPhotoClassBasic.UseVisualStyleBackColor = true;
            // 
            // GBSort
            // 
            this.GBSort.Controls.Add(this.RdoSortOff);
            this.GBSort.Controls.Add(this.RdoSortFileNameAsc);
            this.GBSort.Location = new System.Drawing.Point(254, 221);
            this.GBSort.Name = "GBSort";
            this.GBSort.Size = new System.Drawing.Size(236, 62);
            this.GBSort.TabIndex = 1;
            this.GBSort.TabStop = false;
            this.GBSort.Text = "写真表示順(営繕工事のみ)";
            // 
            // RdoSortOff
            // 
            this.RdoSortOff.AutoSize = true;
            this.RdoSortOff.Location = new System.Drawing.Point(6, 40);
            this.RdoSortOff.Name = "RdoSortOff";
            this.RdoSortOff.Size = new System.Drawing.Size(79, 16);
            this.RdoSortOff.TabIndex = 1;
            this.RdoSortOff.TabStop = true;
            this.RdoSortOff.Text = "ソートしない";
            this.RdoSortOff.UseVisualStyleBackColor = true;
            // 
            // RdoSortFileNameAsc
            // 
            this.RdoSortFileNameAsc.AutoSize = true;
            this.RdoSortFileNameAsc.Location = new System.Drawing.Point(6, 18);
            this.RdoSortFileNameAsc.Name = "RdoSortFileNameAsc";
            this.RdoSortFileNameAsc.Size = new System.Drawing.Size(117, 16);
            this.RdoSortFileNameAsc.TabIndex = 0;
            this.RdoSortFileNameAsc.TabStop = true;
            this.RdoSortFileNameAsc.Text = "ファイル名順（昇順）";
            this.RdoSortFileNameAsc.UseVisualStyleBackColor = true;
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(151, 357);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(87, 23);
            this.BtnOk.TabIndex = 2;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(269, 357);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(87, 23);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Text = "キャンセル";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FormOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(502, 383);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.GBFilter);
            this.Controls.Add(this.GBReferenceDiagramCard);
            this.Controls.Add(this.GBOpeningClosingMethod);
            this.Controls.Add(this.GBNumSheet);
            this.Controls.Add(this.GBPhotoBoxVisible);
            this.Controls.Add(this.GBPhotoBoxConfiguration);
            this.Controls.Add(this.GBPhotoClassConfiguration);
            this.Controls.Add(this.GBSort);
            this.Controls.Add(this.GBThumbnailColor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOption";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "オプション設定";
            this.Load += new System.EventHandler(this.FormOption_Load);
            this.GBThumbnailColor.ResumeLayout(false);
            this.GBThumbnailColor.PerformLayout();
            this.GBFilter.ResumeLayout(false);
            this.GBFilter.PerformLayout();
            this.GBNumSheet.ResumeLayout(false);
            this.GBReferenceDiagramCard.ResumeLayout(false);
            this.GBReferenceDiagramCard.PerformLayout();
            this.GBOpeningClosingMethod.ResumeLayout(false);
            this.GBPhotoBoxVisible.ResumeLayout(false);
            this.GBPhotoBoxVisible.PerformLayout();
            this.GBPhotoBoxConfiguration.ResumeLayout(false);
            this.GBPhotoBoxConfiguration.PerformLayout();
            this.GBPhotoClassConfiguration.ResumeLayout(false);
            this.GBPhotoClassConfiguration.PerformLayout();
            this.GBSort.ResumeLayout(false);
            this.GBSort.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GBThumbnailColor;
        private System.Windows.Forms.GroupBox GBFilter;
        private System.Windows.Forms.GroupBox GBNumSheet;
        private System.Windows.Forms.GroupBox GBReferenceDiagramCard;
        private System.Windows.Forms.GroupBox GBOpeningClosingMethod;
        private System.Windows.Forms.GroupBox GBPhotoBoxVisible;
        private System.Windows.Forms.GroupBox GBPhotoBoxConfiguration;
        private System.Windows.Forms.GroupBox GBPhotoClassConfiguration;
        private System.Windows.Forms.GroupBox GBSort;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Label LblSubmission;
        private System.Windows.Forms.CheckBox ChkFilterDisplay;
        private System.Windows.Forms.CheckBox ChkReferenceDiagramDisplay;
        private System.Windows.Forms.CheckBox ChkPhotoBoxVisible;
        private System.Windows.Forms.ComboBox CmbNumSheet;
        private System.Windows.Forms.ComboBox CmbOpeningClosingMethod;
        private System.Windows.Forms.RadioButton RdoSelectPhotoBoxUnder;
        private System.Windows.Forms.RadioButton RdoSelectPhotoBox;
        private System.Windows.Forms.RadioButton RdoPhotoClassSubmission;
        private System.Windows.Forms.RadioButton RdoPhotoClassBasic;
        private System.Windows.Forms.RadioButton RdoSortOff;
        private System.Windows.Forms.RadioButton RdoSortFileNameAsc;
        private System.Windows.Forms.Button BtnThumbnailColorSubmission;
        private System.Windows.Forms.ColorDialog ColorDlg;
    }
}

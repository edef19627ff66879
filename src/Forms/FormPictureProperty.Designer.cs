namespace PTViewer.Forms
{
    partial class FormPictureProperty
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.LblFileName = new System.Windows.Forms.Label();
            this.LblFileNameValue = new System.Windows.Forms.Label();
            this.LblFileSizeValue = new System.Windows.Forms.Label();
            this.LblFileSize = new System.Windows.Forms.Label();
            this.LblImageSizeValue = new System.Windows.Forms.Label();
            this.LblImageSize = new System.Windows.Forms.Label();
            this.LblUpdateDateValue = new System.Windows.Forms.Label();
            this.LblUpdateDate = new System.Windows.Forms.Label();
            this.LblCreateDateValue = new System.Windows.Forms.Label();
            this.LblCreateDate = new System.Windows.Forms.Label();
            this.LblFormatValue = new System.Windows.Forms.Label();
            this.LblFormat = new System.Windows.Forms.Label();
            this.BtnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblFileName
            // 
            this.LblFileName.AutoSize = true;
            this.LblFileName.Location = new System.Drawing.Point(16, 10);
            this.LblFileName.Name = "LblFileName";
            this.LblFileName.Size = new System.Drawing.Size(51, 12);
            this.LblFileName.TabIndex = 0;
            this.LblFileName.Text = "ファイル名";
            // 
            // LblFileNameValue
            // 
            this.LblFileNameValue.AutoSize = true;
            this.LblFileNameValue.Location = new System.Drawing.Point(115, 10);
            this.LblFileNameValue.Name = "LblFileNameValue";
            this.LblFileNameValue.Size = new System.Drawing.Size(54, 12);
            this.LblFileNameValue.TabIndex = 1;
            this.LblFileNameValue.Text = "Pnnnnnnn";
            // 
            // LblFileSizeValue
            // 
            this.LblFileSizeValue.AutoSize = true;
            this.LblFileSizeValue.Location = new System.Drawing.Point(115, 33);
            this.LblFileSizeValue.Name = "LblFileSizeValue";
            this.LblFileSizeValue.Size = new System.Drawing.Size(74, 12);
            this.LblFileSizeValue.TabIndex = 3;
            this.LblFileSizeValue.Text = "xxx,xxx バイト";
            // 
            // LblFileSize
            // 
            this.LblFileSize.AutoSize = true;
            this.LblFileSize.Location = new System.Drawing.Point(16, 33);
            this.LblFileSize.Name = "LblFileSize";
            this.LblFileSize.Size = new System.Drawing.Size(68, 12);
            this.LblFileSize.TabIndex = 2;
            this.LblFileSize.Text = "ファイルサイズ";
            // 
            // LblImageSizeValue
            // 
            this.LblImageSizeValue.AutoSize = true;
            this.LblImageSizeValue.Location = new System.Drawing.Point(115, 56);
            this.LblImageSizeValue.Name = "LblImageSizeValue";
            this.LblImageSizeValue.Size = new System.Drawing.Size(142, 12);
            this.LblImageSizeValue.TabIndex = 5;
            this.LblImageSizeValue.Text = "9999 X 9999(nnBitColores)";
            // 
            // LblImageSize
            // 
            this.LblImageSize.AutoSize = true;
            this.LblImageSize.Location = new System.Drawing.Point(16, 56);
            this.LblImageSize.Name = "LblImageSize";
            this.LblImageSize.Size = new System.Drawing.Size(58, 12);
            this.LblImageSize.TabIndex = 4;
            this.LblImageSize.Text = "画像サイズ";
            // 
            // LblUpdateDateValue
            // 
            this.LblUpdateDateValue.AutoSize = true;
            this.LblUpdateDateValue.Location = new System.Drawing.Point(115, 125);
            this.LblUpdateDateValue.Name = "LblUpdateDateValue";
            this.LblUpdateDateValue.Size = new System.Drawing.Size(121, 12);
            this.LblUpdateDateValue.TabIndex = 11;
            this.LblUpdateDateValue.Text = "yyyy/MM/dd hh:mm:ss";
            // 
            // LblUpdateDate
            // 
            this.LblUpdateDate.AutoSize = true;
            this.LblUpdateDate.Location = new System.Drawing.Point(16, 125);
            this.LblUpdateDate.Name = "LblUpdateDate";
            this.LblUpdateDate.Size = new System.Drawing.Size(53, 12);
            this.LblUpdateDate.TabIndex = 10;
            this.LblUpdateDate.Text = "更新日時";
            // 
            // LblCreateDateValue
            // 
            this.LblCreateDateValue.AutoSize = true;
            this.LblCreateDateValue.Location = new System.Drawing.Point(115, 102);
            this.LblCreateDateValue.Name = "LblCreateDateValue";
            this.LblCreateDateValue.Size = new System.Drawing.Size(121, 12);
            this.LblCreateDateValue.TabIndex = 9;
            this.LblCreateDateValue.Text = "yyyy/MM/dd hh:mm:ss";
            // 
            // LblCreateDate
            // 
            this.LblCreateDate.AutoSize = true;
            this.LblCreateDate.Location = new System.Drawing.Point(16, 102);
            this.LblCreateDate.Name = "LblCreateDate";
            this.LblCreateDate.Size = new System.Drawing.Size(53, 12);
            this.LblCreateDate.TabIndex = 8;
            this.LblCreateDate.Text = "作成日時";
            // 
            // LblFormatValue
            // 
            this.LblFormatValue.AutoSize = true;
            this.LblFormatValue.Location = new System.Drawing.Point(115, 79);
            this.LblFormatValue.Name = "LblFormatValue";
            this.LblFormatValue.Size = new System.Drawing.Size(71, 12);
            this.LblFormatValue.TabIndex = 7;
            this.LblFormatValue.Text = "XXXX ファイル";
            // 
            // LblFormat
            // 
            this.LblFormat.AutoSize = true;
            this.LblFormat.Location = new System.Drawing.Point(16, 79);
            this.LblFormat.Name = "LblFormat";
            this.LblFormat.Size = new System.Drawing.Size(55, 12);
            this.LblFormat.TabIndex = 6;
            this.LblFormat.Text = "フォーマット";
            // 
            // BtnClose
            // 
            this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnClose.Location = new System.Drawing.Point(142, 143);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(75, 23);
            this.BtnClose.TabIndex = 12;
            this.BtnClose.Text = "閉じる";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // FormPictureProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnClose;
            this.ClientSize = new System.Drawing.Size(353, 175);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.LblUpdateDateValue);
            this.Controls.Add(this.LblUpdateDate);
            this.Controls.Add(this.LblCreateDateValue);
            this.Controls.Add(this.LblCreateDate);
            this.Controls.Add(this.LblFormatValue);
            this.Controls.Add(this.LblFormat);
            this.Controls.Add(this.LblImageSizeValue);
            this.Controls.Add(this.LblImageSize);
            this.Controls.Add(this.LblFileSizeValue);
            this.Controls.Add(this.LblFileSize);
            this.Controls.Add(this.LblFileNameValue);
            this.Controls.Add(this.LblFileName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPictureProperty";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "プロパティ";
            this.Load += new System.EventHandler(this.FormPictureProperty_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LblFileName;
        private System.Windows.Forms.Label LblFileNameValue;
        private System.Windows.Forms.Label LblFileSizeValue;
        private System.Windows.Forms.Label LblFileSize;
        private System.Windows.Forms.Label LblImageSizeValue;
        private System.Windows.Forms.Label LblImageSize;
        private System.Windows.Forms.Label LblUpdateDateValue;
        private System.Windows.Forms.Label LblUpdateDate;
        private System.Windows.Forms.Label LblCreateDateValue;
        private System.Windows.Forms.Label LblCreateDate;
        private System.Windows.Forms.Label LblFormatValue;
        private System.Windows.Forms.Label LblFormat;
        private System.Windows.Forms.Button BtnClose;
    }
}

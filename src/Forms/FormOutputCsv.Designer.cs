namespace PTViewer.Forms
{
    partial class FormOutputCsv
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
            this.LblOutput = new System.Windows.Forms.Label();
            this.LBOutputItem = new System.Windows.Forms.ListBox();
            this.BtnDelete = new System.Windows.Forms.Button();
            this.BtnClear = new System.Windows.Forms.Button();
            this.BtnUp = new System.Windows.Forms.Button();
            this.BtnDown = new System.Windows.Forms.Button();
            this.BtnInsert = new System.Windows.Forms.Button();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.LBItems = new System.Windows.Forms.ListBox();
            this.LblItems = new System.Windows.Forms.Label();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.LblNumberOfPhoto = new System.Windows.Forms.Label();
            this.LbOutputDestination = new System.Windows.Forms.Label();
            this.TxtOutputPath = new System.Windows.Forms.TextBox();
            this.BtnSelectOutPutFolder = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblOutput
            // 
            this.LblOutput.AutoSize = true;
            this.LblOutput.Location = new System.Drawing.Point(12, 9);
            this.LblOutput.Name = "LblOutput";
            this.LblOutput.Size = new System.Drawing.Size(53, 12);
            this.LblOutput.TabIndex = 0;
            this.LblOutput.Text = "出力項目";
            // 
            // LBOutputItem
            // 
            this.LBOutputItem.FormattingEnabled = true;
            this.LBOutputItem.ItemHeight = 12;
            this.LBOutputItem.Location = new System.Drawing.Point(14, 24);
            this.LBOutputItem.Name = "LBOutputItem";
            this.LBOutputItem.Size = new System.Drawing.Size(158, 172);
            this.LBOutputItem.TabIndex = 1;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(14, 202);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(65, 23);
            this.BtnDelete.TabIndex = 2;
            this.BtnDelete.Text = "削除(D)";
            this.BtnDelete.UseVisualStyleBackColor = true;
            // 
            // BtnClear
            // 
            this.BtnClear.Location = new System.Drawing.Point(105, 202);
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.Size = new System.Drawing.Size(67, 23);
            this.BtnClear.TabIndex = 3;
            this.BtnClear.Text = "クリア(D)";
            this.BtnClear.UseVisualStyleBackColor = true;
            // 
            // BtnUp
            // 
            this.BtnUp.Location = new System.Drawing.Point(187, 76);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Size = new System.Drawing.Size(40, 23);
            this.BtnUp.TabIndex = 4;
            this.BtnUp.Text = "↑";
            this.BtnUp.UseVisualStyleBackColor = true;
            // 
            // BtnDown
            // 
            this.BtnDown.Location = new System.Drawing.Point(187, 129);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Size = new System.Drawing.Size(40, 23);
            this.BtnDown.TabIndex = 5;
            this.BtnDown.Text = "↓";
            this.BtnDown.UseVisualStyleBackColor = true;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(335, 202);
            this.BtnInsert.Name = "BtnInsert";
            this.BtnInsert.Size = new System.Drawing.Size(67, 23);
            this.BtnInsert.TabIndex = 9;
            this.BtnInsert.Text = "挿入(I)";
            this.BtnInsert.UseVisualStyleBackColor = true;
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new System.Drawing.Point(244, 202);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(65, 23);
            this.BtnAdd.TabIndex = 8;
            this.BtnAdd.Text = "追加(A)";
            this.BtnAdd.UseVisualStyleBackColor = true;
            // 
            // LBItems
            // 
            this.LBItems.FormattingEnabled = true;
            this.LBItems.ItemHeight = 12;
            this.LBItems.Location = new System.Drawing.Point(244, 24);
            this.LBItems.Name = "LBItems";
            this.LBItems.Size = new System.Drawing.Size(158, 172);
            this.LBItems.TabIndex = 7;
            // 
            // LblItems
            // 
            this.LblItems.AutoSize = true;
            this.LblItems.Location = new System.Drawing.Point(242, 9);
            this.LblItems.Name = "LblItems";
            this.LblItems.Size = new System.Drawing.Size(53, 12);
            this.LblItems.TabIndex = 6;
            this.LblItems.Text = "項目一覧";
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(224, 320);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(85, 23);
            this.BtnOk.TabIndex = 10;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(317, 320);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(85, 23);
            this.BtnCancel.TabIndex = 11;
            this.BtnCancel.Text = "キャンセル";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // LblNumberOfPhoto
            // 
            this.LblNumberOfPhoto.AutoSize = true;
            this.LblNumberOfPhoto.Location = new System.Drawing.Point(12, 233);
            this.LblNumberOfPhoto.Name = "LblNumberOfPhoto";
            this.LblNumberOfPhoto.Size = new System.Drawing.Size(103, 12);
            this.LblNumberOfPhoto.TabIndex = 12;
            this.LblNumberOfPhoto.Text = "出力写真件数:nn件";
            // 
            // LbOutputDestination
            // 
            this.LbOutputDestination.AutoSize = true;
            this.LbOutputDestination.Location = new System.Drawing.Point(12, 250);
            this.LbOutputDestination.Name = "LbOutputDestination";
            this.LbOutputDestination.Size = new System.Drawing.Size(41, 12);
            this.LbOutputDestination.TabIndex = 13;
            this.LbOutputDestination.Text = "出力先";
            // 
            // TxtOutputPath
            // 
            this.TxtOutputPath.Location = new System.Drawing.Point(12, 265);
            this.TxtOutputPath.Name = "TxtOutputPath";
            this.TxtOutputPath.ReadOnly = true;
            this.TxtOutputPath.Size = new System.Drawing.Size(390, 19);
            this.TxtOutputPath.TabIndex = 14;
            // 
            // BtnSelectOutPutFolder
            // 
            this.BtnSelectOutPutFolder.Location = new System.Drawing.Point(317, 290);
            this.BtnSelectOutPutFolder.Name = "BtnSelectOutPutFolder";
            this.BtnSelectOutPutFolder.Size = new System.Drawing.Size(85, 23);
            this.BtnSelectOutPutFolder.TabIndex = 15;
            this.BtnSelectOutPutFolder.Text = "参照(R)";
            this.BtnSelectOutPutFolder.UseVisualStyleBackColor = true;
            // 
            // FormOutputCsv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(414, 349);
            this.Controls.Add(this.BtnSelectOutPutFolder);
            this.Controls.Add(this.TxtOutputPath);
            this.Controls.Add(this.LbOutputDestination);
            this.Controls.Add(this.LblNumberOfPhoto);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnInsert);
            this.Controls.Add(this.BtnAdd);
            this.Controls.Add(this.LBItems);
            this.Controls.Add(this.LblItems);
            this.Controls.Add(this.BtnDown);
            this.Controls.Add(this.BtnUp);
            this.Controls.Add(this.BtnClear);
            this.Controls.Add(this.BtnDelete);
            this.Controls.Add(this.LBOutputItem);
            this.Controls.Add(this.LblOutput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOutputCsv";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "表示項目の選択";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LblOutput;
        private System.Windows.Forms.ListBox LBOutputItem;
        private System.Windows.Forms.Button BtnDelete;
        private System.Windows.Forms.Button BtnClear;
        private System.Windows.Forms.Button BtnUp;
        private System.Windows.Forms.Button BtnDown;
        private System.Windows.Forms.Button BtnInsert;
        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.ListBox LBItems;
        private System.Windows.Forms.Label LblItems;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Label LblNumberOfPhoto;
        private System.Windows.Forms.Label LbOutputDestination;
        private System.Windows.Forms.TextBox TxtOutputPath;
        private System.Windows.Forms.Button BtnSelectOutPutFolder;
    }
}

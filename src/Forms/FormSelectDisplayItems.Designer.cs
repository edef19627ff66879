using PTViewer.Properties;
namespace PTViewer.Forms
{
    partial class FormSelectDisplayItems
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
            this.BtnDelete = new System.Windows.Forms.Button();
            this.BtnClear = new System.Windows.Forms.Button();
            this.BtnUp = new System.Windows.Forms.Button();
            this.BtnDown = new System.Windows.Forms.Button();
            this.BtnInsert = new System.Windows.Forms.Button();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.LblItems = new System.Windows.Forms.Label();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.LvOutputItem = new System.Windows.Forms.ListView();
            this.Col1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.LvItems = new System.Windows.Forms.ListView();
            this.col2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.BtnSelectOutPutFolder = new System.Windows.Forms.Button();
            this.TxtOutputPath = new System.Windows.Forms.TextBox();
            this.LbOutputDestination = new System.Windows.Forms.Label();
            this.LblNumberOfPhoto = new System.Windows.Forms.Label();
            this.PnlOutputPhotoInfo = new System.Windows.Forms.Panel();
            this.PnlOutputPhotoInfo.SuspendLayout();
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
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(14, 202);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(65, 23);
            this.BtnDelete.TabIndex = 2;
            this.BtnDelete.TabStop = false;
            this.BtnDelete.Text = "削除(&D)";
            this.BtnDelete.UseVisualStyleBackColor = true;
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // BtnClear
            // 
            this.BtnClear.Location = new System.Drawing.Point(105, 202);
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.Size = new System.Drawing.Size(67, 23);
            this.BtnClear.TabIndex = 3;
            this.BtnClear.TabStop = false;
            this.BtnClear.Text = "クリア(&C)";
            this.BtnClear.UseVisualStyleBackColor = true;
            this.BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // BtnUp
            // 
            this.BtnUp.Location = new System.Drawing.Point(187, 76);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Size = new System.Drawing.Size(40, 23);
            this.BtnUp.TabIndex = 4;
            this.BtnUp.TabStop = false;
            this.BtnUp.Text = "↑";
            this.BtnUp.UseVisualStyleBackColor = true;
            this.BtnUp.Click += new System.EventHandler(this.BtnUp_Click);
            // 
            // BtnDown
            // 
            this.BtnDown.Location = new System.Drawing.Point(187, 129);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Size = new System.Drawing.Size(40, 23);
            this.BtnDown.TabIndex = 5;
            this.BtnDown.TabStop = false;
            this.BtnDown.Text = "↓";
            this.BtnDown.UseVisualStyleBackColor = true;
            this.BtnDown.Click += new System.EventHandler(this.BtnDown_Click);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(335, 202);
            this.BtnInsert.Name = "BtnInsert";
            this.BtnInsert.Size = new System.Drawing.Size(67, 23);
            this.BtnInsert.TabIndex = 9;
            this.BtnInsert.TabStop = false;
            this.BtnInsert.Text = "挿入(&I)";
            this.BtnInsert.UseVisualStyleBackColor = true;
            this.BtnInsert.Click += new System.EventHandler(this.BtnInsert_Click);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new System.Drawing.Point(244, 202);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(65, 23);
            this.BtnAdd.TabIndex = 8;
            this.BtnAdd.TabStop = false;
            this.BtnAdd.Text = "追加(&A)";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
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
            this.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOk.Location = new System.Drawing.Point(224, 320);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(85, 23);
            this.BtnOk.TabIndex = 10;
            this.BtnOk.TabStop = false;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(317, 320);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(85, 23);
            this.BtnCancel.TabIndex = 11;
            this.BtnCancel.TabStop = false;
            this.BtnCancel.Text = "キャンセル";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // LvOutputItem
            // 
            this.LvOutputItem.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Col1});
            this.LvOutputItem.FullRowSelect = true;
            this.LvOutputItem.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.LvOutputItem.Location = new System.Drawing.Point(14, 24);
            this.LvOutputItem.Name = "LvOutputItem";
            this.LvOutputItem.Size = new System.Drawing.Size(158, 172);
            this.LvOutputItem.TabIndex = 12;
            this.LvOutputItem.TabStop = false;
            this.LvOutputItem.UseCompatibleStateImageBehavior = false;
            this.LvOutputItem.View = System.Windows.Forms.View.Details;
            this.LvOutputItem.SelectedIndexChanged += new System.EventHandler(this.LvOutputItem_SelectedIndexChanged);
            this.LvOutputItem.Enter += new System.EventHandler(this.LvOutputItem_Enter);
            this.LvOutputItem.Leave += new System.EventHandler(this.LvOutputItem_Leave);
            this.LvOutputItem.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LvOutputItem_MouseDoubleClick);
            // 
            // LvItems
            // 
            this.LvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col2});
            this.LvItems.FullRowSelect = true;
            this.LvItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.LvItems.Location = new System.Drawing.Point(244, 24);
            this.LvItems.Name = "LvItems";
            this.LvItems.Size = new System.Drawing.Size(158, 172);
            this.LvItems.TabIndex = 13;
            this.LvItems.TabStop = false;
            this.LvItems.UseCompatibleStateImageBehavior = false;
            this.LvItems.View = System.Windows.Forms.View.Details;
            this.LvItems.SelectedIndexChanged += new System.EventHandler(this.LvItems_SelectedIndexChanged);
            this.LvItems.Enter += new System.EventHandler(this.LvItems_Enter);
            this.LvItems.Leave += new System.EventHandler(this.LvItems_Leave);
            this.LvItems.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LvItems_MouseDoubleClick);
            // 
            // BtnSelectOutPutFolder
            // 
            this.BtnSelectOutPutFolder.Location = new System.Drawing.Point(305, 57);
            this.BtnSelectOutPutFolder.Name = "BtnSelectOutPutFolder";
            this.BtnSelectOutPutFolder.Size = new System.Drawing.Size(85, 23);
            this.BtnSelectOutPutFolder.TabIndex = 19;
            this.BtnSelectOutPutFolder.TabStop = false;
            this.BtnSelectOutPutFolder.Text = "参照(&R)";
            this.BtnSelectOutPutFolder.UseVisualStyleBackColor = true;
            this.BtnSelectOutPutFolder.Click += new System.EventHandler(this.BtnSelectOutPutFolder_Click);
            // 
            // TxtOutputPath
            // 
            this.TxtOutputPath.Location = new System.Drawing.Point(3, 32);
            this.TxtOutputPath.Name = "TxtOutputPath";
            this.TxtOutputPath.ReadOnly = true;
            this.TxtOutputPath.Size = new System.Drawing.Size(387, 19);
            this.TxtOutputPath.TabIndex = 18;
            this.TxtOutputPath.TabStop = false;
            // 
            // LbOutputDestination
            // 
            this.LbOutputDestination.AutoSize = true;
            this.LbOutputDestination.Location = new System.Drawing.Point(3, 17);
            this.LbOutputDestination.Name = "LbOutputDestination";
            this.LbOutputDestination.Size = new System.Drawing.Size(41, 12);
            this.LbOutputDestination.TabIndex = 17;
            this.LbOutputDestination.Text = "出力先";
            // 
            // LblNumberOfPhoto
            // 
            this.LblNumberOfPhoto.AutoSize = true;
            this.LblNumberOfPhoto.Location = new System.Drawing.Point(3, 0);
            this.LblNumberOfPhoto.Name = "LblNumberOfPhoto";
            this.LblNumberOfPhoto.Size = new System.Drawing.Size(103, 12);
            this.LblNumberOfPhoto.TabIndex = 16;
            this.LblNumberOfPhoto.Text = "出力写真件数:nn件";
            // 
            // PnlOutputPhotoInfo
            // 
            this.PnlOutputPhotoInfo.Controls.Add(this.LblNumberOfPhoto);
            this.PnlOutputPhotoInfo.Controls.Add(this.BtnSelectOutPutFolder);
            this.PnlOutputPhotoInfo.Controls.Add(this.LbOutputDestination);
            this.PnlOutputPhotoInfo.Controls.Add(this.TxtOutputPath);
            this.PnlOutputPhotoInfo.Location = new System.Drawing.Point(12, 231);
            this.PnlOutputPhotoInfo.Name = "PnlOutputPhotoInfo";
            this.PnlOutputPhotoInfo.Size = new System.Drawing.Size(399, 83);
            this.PnlOutputPhotoInfo.TabIndex = 20;
            // 
            // FormSelectDisplayItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(414, 349);
            this.Controls.Add(this.PnlOutputPhotoInfo);
            this.Controls.Add(this.LvItems);
            this.Controls.Add(this.LvOutputItem);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnInsert);
            this.Controls.Add(this.BtnAdd);
            this.Controls.Add(this.LblItems);
            this.Controls.Add(this.BtnDown);
            this.Controls.Add(this.BtnUp);
            this.Controls.Add(this.BtnClear);
            this.Controls.Add(this.BtnDelete);
            this.Controls.Add(this.LblOutput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectDisplayItems";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "表示項目の選択";
            this.Load += new System.EventHandler(this.FormSelectDisplayItems_Load);
            this.PnlOutputPhotoInfo.ResumeLayout(false);
            this.PnlOutputPhotoInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LblOutput;
        private System.Windows.Forms.Button BtnDelete;
        private System.Windows.Forms.Button BtnClear;
        private System.Windows.Forms.Button BtnUp;
        private System.Windows.Forms.Button BtnDown;
        private System.Windows.Forms.Button BtnInsert;
        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.Label LblItems;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.ListView LvOutputItem;
        private System.Windows.Forms.ListView LvItems;
        private System.Windows.Forms.ColumnHeader Col1;
        private System.Windows.Forms.ColumnHeader col2;
        private System.Windows.Forms.Button BtnSelectOutPutFolder;
        private System.Windows.Forms.TextBox TxtOutputPath;
        private System.Windows.Forms.Label LbOutputDestination;
        private System.Windows.Forms.Label LblNumberOfPhoto;
        private System.Windows.Forms.Panel PnlOutputPhotoInfo;


    }
}

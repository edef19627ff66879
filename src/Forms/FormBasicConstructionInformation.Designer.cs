namespace PTViewer.Forms
{
    partial class FormBasicConstructionInformation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBasicConstructionInformation));
            this.TreeViewConstdata = new System.Windows.Forms.TreeView();
            this.BtnOk = new System.Windows.Forms.Button();
            this.Custom_ML_ElementData = new PTViewer.Custom.Custom_MandatoryLevel_Grid();
            ((System.ComponentModel.ISupportInitialize)(this.Custom_ML_ElementData)).BeginInit();
            this.SuspendLayout();
            // 
            // TreeViewConstdata
            // 
            this.TreeViewConstdata.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.TreeViewConstdata.Location = new System.Drawing.Point(12, 12);
            this.TreeViewConstdata.Name = "TreeViewConstdata";
            this.TreeViewConstdata.ShowPlusMinus = false;
            this.TreeViewConstdata.ShowRootLines = false;
            this.TreeViewConstdata.Size = new System.Drawing.Size(155, 257);
            this.TreeViewConstdata.TabIndex = 0;
            this.TreeViewConstdata.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewConstdata_AfterSelect);
            // 
            // BtnOk
            // 
            this.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnOk.Location = new System.Drawing.Point(519, 275);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 1;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // Custom_ML_ElementData
            // 
            this.Custom_ML_ElementData.AllowUserToAddRows = false;
            this.Custom_ML_ElementData.AllowUserToDeleteRows = false;
            this.Custom_ML_ElementData.AllowUserToResizeColumns = false;
            this.Custom_ML_ElementData.AllowUserToResizeRows = false;
            this.Custom_ML_ElementData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Custom_ML_ElementData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.Custom_ML_ElementData.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.Custom_ML_ElementData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Custom_ML_ElementData.EnableHeadersVisualStyles = false;
            this.Custom_ML_ElementData.Location = new System.Drawing.Point(173, 12);
            this.Custom_ML_ElementData.Name = "Custom_ML_ElementData";
            this.Custom_ML_ElementData.ReadOnly = true;
            this.Custom_ML_ElementData.RowHeadersVisible = false;
            this.Custom_ML_ElementData.RowTemplate.Height = 21;
            this.Custom_ML_ElementData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Custom_ML_ElementData.Size = new System.Drawing.Size(421, 257);
            this.Custom_ML_ElementData.TabIndex = 2;
            // 
            // FormBasicConstructionInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnOk;
            this.ClientSize = new System.Drawing.Size(604, 311);
            this.Controls.Add(this.Custom_ML_ElementData);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.TreeViewConstdata);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(620, 350);
            this.Name = "FormBasicConstructionInformation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "基礎情報・工事情報";
            this.Load += new System.EventHandler(this.FormBasicConstructionInformation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Custom_ML_ElementData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView TreeViewConstdata;
        private System.Windows.Forms.Button BtnOk;
        private PTViewer.Custom.Custom_MandatoryLevel_Grid Custom_ML_ElementData;
    }
}

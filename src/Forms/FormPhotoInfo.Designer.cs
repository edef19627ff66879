namespace PTViewer.Forms
{
    partial class FormPhotoInfo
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPhotoInfo));
            this.TabC_Main = new System.Windows.Forms.TabControl();
            this.TabP_PInfo = new System.Windows.Forms.TabPage();
            this.UC_PhotoInfo = new PTViewer.Custom.UC_PhotoInfoPanel();
            this.TabP_Image = new System.Windows.Forms.TabPage();
            this.UC_ImgViewLarge = new PTViewer.Class.UC_ImageViewer();
            this.TabP_ReferenceDiagram = new System.Windows.Forms.TabPage();
            this.Split_RefDgm_LR = new System.Windows.Forms.SplitContainer();
            this.UC_SFLP_RefDgm = new PTViewer.Custom.UC_ScrollFlowLayoutPanel();
            this.CustomDgvML_RefDgm = new PTViewer.Custom.Custom_MandatoryLevel_Grid();
            this.UC_ImgViewRefDgm = new PTViewer.Class.UC_ImageViewer();
            this.LblTabMessage = new System.Windows.Forms.Label();
            this.BtnOk = new System.Windows.Forms.Button();
            this.LblComment = new System.Windows.Forms.Label();
            this.TxtComment = new System.Windows.Forms.TextBox();
            this.UC_PBoxNavigator = new PTViewer.Custom.UC_PhotoBoxNavigator();
            this.TabC_Main.SuspendLayout();
            this.TabP_PInfo.SuspendLayout();
            this.TabP_Image.SuspendLayout();
            this.TabP_ReferenceDiagram.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Split_RefDgm_LR)).BeginInit();
            this.Split_RefDgm_LR.Panel1.SuspendLayout();
            this.Split_RefDgm_LR.Panel2.SuspendLayout();
            this.Split_RefDgm_LR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CustomDgvML_RefDgm)).BeginInit();
            this.SuspendLayout();
            // 
            // TabC_Main
            // 
            this.TabC_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabC_Main.Controls.Add(this.TabP_PInfo);
            this.TabC_Main.Controls.Add(this.TabP_Image);
            this.TabC_Main.Controls.Add(this.TabP_ReferenceDiagram);
            this.TabC_Main.Location = new System.Drawing.Point(12, 31);
            this.TabC_Main.Name = "TabC_Main";
            this.TabC_Main.SelectedIndex = 0;
            this.TabC_Main.Size = new System.Drawing.Size(776, 465);
            this.TabC_Main.TabIndex = 0;
            // 
            // TabP_PInfo
            // 
            this.TabP_PInfo.Controls.Add(this.UC_PhotoInfo);
            this.TabP_PInfo.Location = new System.Drawing.Point(4, 22);
            this.TabP_PInfo.Name = "TabP_PInfo";
            this.TabP_PInfo.Padding = new System.Windows.Forms.Padding(3);
            this.TabP_PInfo.Size = new System.Drawing.Size(768, 439);
            this.TabP_PInfo.TabIndex = 0;
            this.TabP_PInfo.Text = "写真情報";
            this.TabP_PInfo.UseVisualStyleBackColor = true;
            // 
            // UC_PhotoInfo
            // 
            this.UC_PhotoInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UC_PhotoInfo.Location = new System.Drawing.Point(3, 3);
            this.UC_PhotoInfo.Margin = new System.Windows.Forms.Padding(0);
            this.UC_PhotoInfo.Name = "UC_PhotoInfo";
            this.UC_PhotoInfo.Size = new System.Drawing.Size(762, 433);
            this.UC_PhotoInfo.TabIndex = 0;
            // 
            // TabP_Image
            // 
            this.TabP_Image.Controls.Add(this.UC_ImgViewLarge);
            this.TabP_Image.Location = new System.Drawing.Point(4, 22);
            this.TabP_Image.Name = "TabP_Image";
            this.TabP_Image.Padding = new System.Windows.Forms.Padding(3);
            this.TabP_Image.Size = new System.Drawing.Size(768, 439);
            this.TabP_Image.TabIndex = 1;
            this.TabP_Image.Text = "イメージ";
            this.TabP_Image.UseVisualStyleBackColor = true;
            // 
            // UC_ImgViewLarge
            // 
            this.UC_ImgViewLarge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UC_ImgViewLarge.Location = new System.Drawing.Point(6, 6);
            this.UC_ImgViewLarge.MinimumSize = new System.Drawing.Size(100, 100);
            this.UC_ImgViewLarge.Name = "UC_ImgViewLarge";
            this.UC_ImgViewLarge.Size = new System.Drawing.Size(756, 427);
            this.UC_ImgViewLarge.TabIndex = 0;
            // 
            // TabP_ReferenceDiagram
            // 
            this.TabP_ReferenceDiagram.Controls.Add(this.Split_RefDgm_LR);
            this.TabP_ReferenceDiagram.Location = new System.Drawing.Point(4, 22);
            this.TabP_ReferenceDiagram.Name = "TabP_ReferenceDiagram";
            this.TabP_ReferenceDiagram.Padding = new System.Windows.Forms.Padding(3);
            this.TabP_ReferenceDiagram.Size = new System.Drawing.Size(768, 439);
            this.TabP_ReferenceDiagram.TabIndex = 2;
            this.TabP_ReferenceDiagram.Text = "参考図";
            this.TabP_ReferenceDiagram.UseVisualStyleBackColor = true;
            // 
            // Split_RefDgm_LR
            // 
            this.Split_RefDgm_LR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Split_RefDgm_LR.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.Split_RefDgm_LR.Location = new System.Drawing.Point(3, 3);
            this.Split_RefDgm_LR.MinimumSize = new System.Drawing.Size(200, 0);
            this.Split_RefDgm_LR.Name = "Split_RefDgm_LR";
            // 
            // Split_RefDgm_LR.Panel1
            // 
            this.Split_RefDgm_LR.Panel1.Controls.Add(this.UC_SFLP_RefDgm);
            this.Split_RefDgm_LR.Panel1MinSize = 200;
            // 
            // Split_RefDgm_LR.Panel2
            // 
            this.Split_RefDgm_LR.Panel2.Controls.Add(this.CustomDgvML_RefDgm);
            this.Split_RefDgm_LR.Panel2.Controls.Add(this.UC_ImgViewRefDgm);
            this.Split_RefDgm_LR.Panel2MinSize = 200;
            this.Split_RefDgm_LR.Size = new System.Drawing.Size(762, 433);
            this.Split_RefDgm_LR.SplitterDistance = 254;
            this.Split_RefDgm_LR.TabIndex = 0;
            // 
            // UC_SFLP_RefDgm
            // 
            this.UC_SFLP_RefDgm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UC_SFLP_RefDgm.Location = new System.Drawing.Point(5, 3);
            this.UC_SFLP_RefDgm.Name = "UC_SFLP_RefDgm";
            this.UC_SFLP_RefDgm.Size = new System.Drawing.Size(246, 427);
            this.UC_SFLP_RefDgm.TabIndex = 0;
            // 
            // CustomDgvML_RefDgm
            // 
            this.CustomDgvML_RefDgm.AllowUserToAddRows = false;
            this.CustomDgvML_RefDgm.AllowUserToDeleteRows = false;
            this.CustomDgvML_RefDgm.AllowUserToResizeColumns = false;
            this.CustomDgvML_RefDgm.AllowUserToResizeRows = false;
            this.CustomDgvML_RefDgm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CustomDgvML_RefDgm.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.CustomDgvML_RefDgm.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.CustomDgvML_RefDgm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CustomDgvML_RefDgm.EnableHeadersVisualStyles = false;
            this.CustomDgvML_RefDgm.Location = new System.Drawing.Point(5, 301);
            this.CustomDgvML_RefDgm.Name = "CustomDgvML_RefDgm";
            this.CustomDgvML_RefDgm.ReadOnly = true;
            this.CustomDgvML_RefDgm.RowHeadersVisible = false;
            this.CustomDgvML_RefDgm.RowTemplate.Height = 21;
            this.CustomDgvML_RefDgm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CustomDgvML_RefDgm.Size = new System.Drawing.Size(496, 129);
            this.CustomDgvML_RefDgm.TabIndex = 7;
            // 
            // UC_ImgViewRefDgm
            // 
            this.UC_ImgViewRefDgm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UC_ImgViewRefDgm.Location = new System.Drawing.Point(3, 3);
            this.UC_ImgViewRefDgm.MinimumSize = new System.Drawing.Size(100, 100);
            this.UC_ImgViewRefDgm.Name = "UC_ImgViewRefDgm";
            this.UC_ImgViewRefDgm.Size = new System.Drawing.Size(498, 280);
            this.UC_ImgViewRefDgm.TabIndex = 5;
            // 
            // LblTabMessage
            // 
            this.LblTabMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblTabMessage.AutoSize = true;
            this.LblTabMessage.Location = new System.Drawing.Point(12, 546);
            this.LblTabMessage.Name = "LblTabMessage";
            this.LblTabMessage.Size = new System.Drawing.Size(573, 12);
            this.LblTabMessage.TabIndex = 1;
            this.LblTabMessage.Text = "マウスのホイールで拡大/縮小、Page Up/Downキーで前/後の写真、Home/Endキーで先頭/最終の写真に移動します。";
            // 
            // BtnOk
            // 
            this.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOk.Location = new System.Drawing.Point(713, 541);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 2;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // LblComment
            // 
            this.LblComment.AutoSize = true;
            this.LblComment.Location = new System.Drawing.Point(10, 9);
            this.LblComment.Name = "LblComment";
            this.LblComment.Size = new System.Drawing.Size(38, 12);
            this.LblComment.TabIndex = 4;
            this.LblComment.Text = "コメント";
            // 
            // TxtComment
            // 
            this.TxtComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtComment.Location = new System.Drawing.Point(76, 6);
            this.TxtComment.MaxLength = 256;
            this.TxtComment.Name = "TxtComment";
            this.TxtComment.Size = new System.Drawing.Size(708, 19);
            this.TxtComment.TabIndex = 5;
            this.TxtComment.TextChanged += new System.EventHandler(this.TxtComment_TextChanged);
            this.TxtComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtComment_KeyPress);
            // 
            // UC_PBoxNavigator
            // 
            this.UC_PBoxNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UC_PBoxNavigator.Location = new System.Drawing.Point(395, 498);
            this.UC_PBoxNavigator.Name = "UC_PBoxNavigator";
            this.UC_PBoxNavigator.Size = new System.Drawing.Size(389, 37);
            this.UC_PBoxNavigator.TabIndex = 6;
            // 
            // FormPhotoInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 576);
            this.Controls.Add(this.UC_PBoxNavigator);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.TxtComment);
            this.Controls.Add(this.LblComment);
            this.Controls.Add(this.LblTabMessage);
            this.Controls.Add(this.TabC_Main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(620, 420);
            this.Name = "FormPhotoInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "写真情報";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPhotoInfo_FormClosing);
            this.Load += new System.EventHandler(this.FormPhotoInfo_Load);
            this.TabC_Main.ResumeLayout(false);
            this.TabP_PInfo.ResumeLayout(false);
            this.TabP_Image.ResumeLayout(false);
            this.TabP_ReferenceDiagram.ResumeLayout(false);
            this.Split_RefDgm_LR.Panel1.ResumeLayout(false);
            this.Split_RefDgm_LR.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Split_RefDgm_LR)).EndInit();
            this.Split_RefDgm_LR.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CustomDgvML_RefDgm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl TabC_Main;
        private System.Windows.Forms.TabPage TabP_PInfo;
        private System.Windows.Forms.TabPage TabP_Image;
        private System.Windows.Forms.Label LblTabMessage;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.TextBox TxtComment;
        private System.Windows.Forms.Label LblComment;
        private PTViewer.Class.UC_ImageViewer UC_ImgViewLarge;
        private System.Windows.Forms.TabPage TabP_ReferenceDiagram;
        private System.Windows.Forms.SplitContainer Split_RefDgm_LR;
        private PTViewer.Custom.Custom_MandatoryLevel_Grid CustomDgvML_RefDgm;
        private PTViewer.Class.UC_ImageViewer UC_ImgViewRefDgm;
        private PTViewer.Custom.UC_ScrollFlowLayoutPanel UC_SFLP_RefDgm;
        private PTViewer.Custom.UC_PhotoBoxNavigator UC_PBoxNavigator;
        private PTViewer.Custom.UC_PhotoInfoPanel UC_PhotoInfo;
    }
}

namespace PTViewer.Custom
{
    partial class UC_ScrollFlowLayoutPanel
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.VScroll_C_FlowLayoutPnl = new System.Windows.Forms.VScrollBar();
            this.C_FlowLayoutPnl = new PTViewer.Custom.Custom_FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // VScroll_C_FlowLayoutPnl
            // 
            this.VScroll_C_FlowLayoutPnl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.VScroll_C_FlowLayoutPnl.Location = new System.Drawing.Point(267, 0);
            this.VScroll_C_FlowLayoutPnl.Name = "VScroll_C_FlowLayoutPnl";
            this.VScroll_C_FlowLayoutPnl.Size = new System.Drawing.Size(18, 151);
            this.VScroll_C_FlowLayoutPnl.TabIndex = 8;
            this.VScroll_C_FlowLayoutPnl.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VScroll_C_FlowLayoutPnl_Scroll);
            this.VScroll_C_FlowLayoutPnl.ValueChanged += new System.EventHandler(this.VScroll_C_FlowLayoutPnl_ValueChanged);
            this.VScroll_C_FlowLayoutPnl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VScroll_C_FlowLayoutPnl_KeyDown);
            // 
            // C_FlowLayoutPnl
            // 
            this.C_FlowLayoutPnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.C_FlowLayoutPnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.C_FlowLayoutPnl.Location = new System.Drawing.Point(0, 0);
            this.C_FlowLayoutPnl.Name = "C_FlowLayoutPnl";
            this.C_FlowLayoutPnl.Size = new System.Drawing.Size(267, 151);
            this.C_FlowLayoutPnl.TabIndex = 7;
            // 
            // UC_ScrollFlowLayoutPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.VScroll_C_FlowLayoutPnl);
            this.Controls.Add(this.C_FlowLayoutPnl);
            this.Name = "UC_ScrollFlowLayoutPanel";
            this.Size = new System.Drawing.Size(285, 151);
            this.Load += new System.EventHandler(this.UC_ScrollFlowLayoutPanel_Load);
            this.Resize += new System.EventHandler(this.UC_ScrollFlowLayoutPanel_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.VScrollBar VScroll_C_FlowLayoutPnl;
        private Custom_FlowLayoutPanel C_FlowLayoutPnl;
    }
}

namespace PTViewer.Forms
{
    partial class FormVersionInfo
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
            this.LblCalsMasterLogo = new System.Windows.Forms.Label();
            this.BtnOk = new System.Windows.Forms.Button();
            this.LblAppName = new System.Windows.Forms.Label();
            this.LblCopyRight = new System.Windows.Forms.Label();
            this.BtnLicense = new System.Windows.Forms.Button();
            this.PnlBorder = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // LblCalsMasterLogo
            // 
            this.LblCalsMasterLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LblCalsMasterLogo.Image = global::PTViewer.Properties.Resources.calsmaster_logo;
            this.LblCalsMasterLogo.Location = new System.Drawing.Point(12, 0);
            this.LblCalsMasterLogo.Name = "LblCalsMasterLogo";
            this.LblCalsMasterLogo.Size = new System.Drawing.Size(324, 95);
            this.LblCalsMasterLogo.TabIndex = 0;
            // 
            // BtnOk
            // 
            this.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOk.BackColor = System.Drawing.SystemColors.Control;
            this.BtnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtnOk.Location = new System.Drawing.Point(261, 174);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 2;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = false;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // LblAppName
            // 
            this.LblAppName.AutoSize = true;
            this.LblAppName.ForeColor = System.Drawing.Color.Black;
            this.LblAppName.Location = new System.Drawing.Point(22, 130);
            this.LblAppName.Name = "LblAppName";
            this.LblAppName.Size = new System.Drawing.Size(98, 12);
            this.LblAppName.TabIndex = 4;
            this.LblAppName.Text = "アプリケーション名称";
            // 
            // LblCopyRight
            // 
            this.LblCopyRight.AutoSize = true;
            this.LblCopyRight.ForeColor = System.Drawing.Color.Black;
            this.LblCopyRight.Location = new System.Drawing.Point(22, 142);
            this.LblCopyRight.Name = "LblCopyRight";
            this.LblCopyRight.Size = new System.Drawing.Size(58, 12);
            this.LblCopyRight.TabIndex = 5;
            this.LblCopyRight.Text = "CopyRight";
            // 
            // BtnLicense
            // 
            this.BtnLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnLicense.BackColor = System.Drawing.SystemColors.Control;
            this.BtnLicense.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtnLicense.Location = new System.Drawing.Point(14, 174);
            this.BtnLicense.Name = "BtnLicense";
            this.BtnLicense.Size = new System.Drawing.Size(88, 23);
            this.BtnLicense.TabIndex = 21;
            this.BtnLicense.Text = "ライセンス情報";
            this.BtnLicense.UseVisualStyleBackColor = false;
            this.BtnLicense.Click += new System.EventHandler(this.BtnLicense_Click);
            // 
            // PnlBorder
            // 
            this.PnlBorder.BackColor = System.Drawing.Color.Black;
            this.PnlBorder.Location = new System.Drawing.Point(12, 101);
            this.PnlBorder.Name = "PnlBorder";
            this.PnlBorder.Size = new System.Drawing.Size(324, 1);
            this.PnlBorder.TabIndex = 22;
            // 
            // FormVersionInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.BtnOk;
            this.ClientSize = new System.Drawing.Size(348, 209);
            this.Controls.Add(this.PnlBorder);
            this.Controls.Add(this.BtnLicense);
            this.Controls.Add(this.LblCopyRight);
            this.Controls.Add(this.LblAppName);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.LblCalsMasterLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVersionInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            this.Load += new System.EventHandler(this.FormVersionInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LblCalsMasterLogo;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Label LblAppName;
        private System.Windows.Forms.Label LblCopyRight;
        private System.Windows.Forms.Button BtnLicense;
        private System.Windows.Forms.Panel PnlBorder;
    }
}

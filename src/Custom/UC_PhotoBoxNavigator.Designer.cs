using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PTViewer.Properties;

namespace PTViewer.Custom {
    partial class UC_PhotoBoxNavigator {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.LblPageNumber = new System.Windows.Forms.Label();
            this.BtnBoxDown = new System.Windows.Forms.Button();
            this.BtnLast = new System.Windows.Forms.Button();
            this.BtnNext = new System.Windows.Forms.Button();
            this.BtnPrev = new System.Windows.Forms.Button();
            this.BtnFirst = new System.Windows.Forms.Button();
            this.BtnBoxUp = new System.Windows.Forms.Button();
            this.Pnl = new System.Windows.Forms.Panel();
            this.Pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblPageNumber
            // 
            this.LblPageNumber.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblPageNumber.Location = new System.Drawing.Point(142, 1);
            this.LblPageNumber.Margin = new System.Windows.Forms.Padding(1);
            this.LblPageNumber.Name = "LblPageNumber";
            this.LblPageNumber.Size = new System.Drawing.Size(100, 30);
            this.LblPageNumber.TabIndex = 6;
            this.LblPageNumber.Text = "99999/99999";
            this.LblPageNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnBoxDown
            // 
            this.BtnBoxDown.BackColor = System.Drawing.Color.White;
            this.BtnBoxDown.Image = global::PTViewer.Properties.Resources.Navi_Next_Box_On;
            this.BtnBoxDown.Location = new System.Drawing.Point(308, 1);
            this.BtnBoxDown.Margin = new System.Windows.Forms.Padding(1);
            this.BtnBoxDown.Name = "BtnBoxDown";
            this.BtnBoxDown.Size = new System.Drawing.Size(75, 30);
            this.BtnBoxDown.TabIndex = 5;
            this.BtnBoxDown.UseVisualStyleBackColor = false;
            this.BtnBoxDown.Click += new System.EventHandler(this.BtnBoxDown_Click);
            // 
            // BtnLast
            // 
            this.BtnLast.BackColor = System.Drawing.Color.White;
            this.BtnLast.Image = global::PTViewer.Properties.Resources.Navi_Lst_On;
            this.BtnLast.Location = new System.Drawing.Point(276, 1);
            this.BtnLast.Margin = new System.Windows.Forms.Padding(1);
            this.BtnLast.Name = "BtnLast";
            this.BtnLast.Size = new System.Drawing.Size(30, 30);
            this.BtnLast.TabIndex = 4;
            this.BtnLast.UseVisualStyleBackColor = false;
            this.BtnLast.Click += new System.EventHandler(this.BtnLast_Click);
            // 
            // BtnNext
            // 
            this.BtnNext.BackColor = System.Drawing.Color.White;
            this.BtnNext.Image = global::PTViewer.Properties.Resources.Navi_Nxt_On;
            this.BtnNext.Location = new System.Drawing.Point(244, 1);
            this.BtnNext.Margin = new System.Windows.Forms.Padding(1);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(30, 30);
            this.BtnNext.TabIndex = 3;
            this.BtnNext.UseVisualStyleBackColor = false;
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // BtnPrev
            // 
            this.BtnPrev.BackColor = System.Drawing.Color.White;
            this.BtnPrev.Image = global::PTViewer.Properties.Resources.Navi_Prv_On;
            this.BtnPrev.Location = new System.Drawing.Point(110, 1);
            this.BtnPrev.Margin = new System.Windows.Forms.Padding(1);
            this.BtnPrev.Name = "BtnPrev";
            this.BtnPrev.Size = new System.Drawing.Size(30, 30);
            this.BtnPrev.TabIndex = 2;
            this.BtnPrev.UseVisualStyleBackColor = false;
            this.BtnPrev.Click += new System.EventHandler(this.BtnPrev_Click);
            // 
            // BtnFirst
            // 
            this.BtnFirst.BackColor = System.Drawing.Color.White;
            this.BtnFirst.Image = global::PTViewer.Properties.Resources.Navi_Fst_On;
            this.BtnFirst.Location = new System.Drawing.Point(78, 1);
            this.BtnFirst.Margin = new System.Windows.Forms.Padding(1);
            this.BtnFirst.Name = "BtnFirst";
            this.BtnFirst.Size = new System.Drawing.Size(30, 30);
            this.BtnFirst.TabIndex = 1;
            this.BtnFirst.UseVisualStyleBackColor = false;
            this.BtnFirst.Click += new System.EventHandler(this.BtnFirst_Click);
            // 
            // BtnBoxUp
            // 
            this.BtnBoxUp.BackColor = System.Drawing.Color.White;
            this.BtnBoxUp.Image = global::PTViewer.Properties.Resources.Navi_Prev_Box_On;
            this.BtnBoxUp.Location = new System.Drawing.Point(1, 1);
            this.BtnBoxUp.Margin = new System.Windows.Forms.Padding(1);
            this.BtnBoxUp.Name = "BtnBoxUp";
            this.BtnBoxUp.Size = new System.Drawing.Size(75, 30);
            this.BtnBoxUp.TabIndex = 0;
            this.BtnBoxUp.UseVisualStyleBackColor = false;
            this.BtnBoxUp.Click += new System.EventHandler(this.BtnBoxUp_Click);
            // 
            // Pnl
            // 
            this.Pnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pnl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Pnl.Controls.Add(this.BtnBoxUp);
            this.Pnl.Controls.Add(this.LblPageNumber);
            this.Pnl.Controls.Add(this.BtnFirst);
            this.Pnl.Controls.Add(this.BtnBoxDown);
            this.Pnl.Controls.Add(this.BtnPrev);
            this.Pnl.Controls.Add(this.BtnLast);
            this.Pnl.Controls.Add(this.BtnNext);
            this.Pnl.Location = new System.Drawing.Point(0, 0);
            this.Pnl.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl.Name = "Pnl";
            this.Pnl.Size = new System.Drawing.Size(391, 36);
            this.Pnl.TabIndex = 7;
            // 
            // UC_PhotoBoxNavigator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Pnl);
            this.Name = "UC_PhotoBoxNavigator";
            this.Size = new System.Drawing.Size(391, 36);
            this.Pnl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Button BtnBoxUp;
        public System.Windows.Forms.Button BtnFirst;
        public System.Windows.Forms.Button BtnPrev;
        public System.Windows.Forms.Button BtnBoxDown;
        public System.Windows.Forms.Button BtnLast;
        public System.Windows.Forms.Button BtnNext;
        public System.Windows.Forms.Label LblPageNumber;
        private System.Windows.Forms.Panel Pnl;
    }
}

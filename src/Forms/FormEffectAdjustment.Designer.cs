using System.Windows.Forms;

namespace PTViewer.Forms {
    partial class FormEffectAdjustment {
        /// <summary>
        /// コンポーネント デザイナーで作成したオブジェクトの一覧
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使われているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEffectAdjustment));
            this.BtnReset = new System.Windows.Forms.Button();
            this.PnlAfter = new System.Windows.Forms.Panel();
            this.PBAfter = new System.Windows.Forms.PictureBox();
            this.PnlBefore = new System.Windows.Forms.Panel();
            this.PBBefore = new System.Windows.Forms.PictureBox();
            this.LblBrightnessAdjustment = new System.Windows.Forms.Label();
            this.LblContourCorrection = new System.Windows.Forms.Label();
            this.LblVividness = new System.Windows.Forms.Label();
            this.LblContrast = new System.Windows.Forms.Label();
            this.LblBrightnessAdjustmentMax = new System.Windows.Forms.Label();
            this.LblBrightnessAdjustmentMin = new System.Windows.Forms.Label();
            this.TBarBrightnessAdjustment = new System.Windows.Forms.TrackBar();
            this.LblContourCorrectionMax = new System.Windows.Forms.Label();
            this.LblContourCorrectionMin = new System.Windows.Forms.Label();
            this.TBarContourCorrection = new System.Windows.Forms.TrackBar();
            this.LblRGB = new System.Windows.Forms.Label();
            this.LblVividnessMax = new System.Windows.Forms.Label();
            this.LblVividnessMin = new System.Windows.Forms.Label();
            this.TBarVividness = new System.Windows.Forms.TrackBar();
            this.LblContrastMax = new System.Windows.Forms.Label();
            this.LblContrastMin = new System.Windows.Forms.Label();
            this.TBarContrast = new System.Windows.Forms.TrackBar();
            this.LblB = new System.Windows.Forms.Label();
            this.LblBMax = new System.Windows.Forms.Label();
            this.LblBMin = new System.Windows.Forms.Label();
            this.TBarB = new System.Windows.Forms.TrackBar();
            this.LblG = new System.Windows.Forms.Label();
            this.LblGMax = new System.Windows.Forms.Label();
            this.LblGMin = new System.Windows.Forms.Label();
            this.TBarG = new System.Windows.Forms.TrackBar();
            this.LblR = new System.Windows.Forms.Label();
            this.LblRMax = new System.Windows.Forms.Label();
            this.LblRMin = new System.Windows.Forms.Label();
            this.TBarR = new System.Windows.Forms.TrackBar();
            this.LblAllow = new System.Windows.Forms.Label();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.PnlAfter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBAfter)).BeginInit();
            this.PnlBefore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBBefore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBarBrightnessAdjustment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBarContourCorrection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBarVividness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBarContrast)).BeginInit();
             ((System.ComponentModel.ISupportInitialize)(this.TBarB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBarG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBarR)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnReset
            // 
            this.BtnReset.Image = global::PTViewer.Properties.Resources.Reset;
            this.BtnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnReset.Location = new System.Drawing.Point(286, 294);
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.Size = new System.Drawing.Size(88, 23);
            this.BtnReset.TabIndex = 68;
            this.BtnReset.Text = "リセット　";
            this.BtnReset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnReset.UseVisualStyleBackColor = true;
            this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
            // 
            // PnlAfter
            // 
            this.PnlAfter.Controls.Add(this.PBAfter);
            this.PnlAfter.Location = new System.Drawing.Point(402, 188);
            this.PnlAfter.Name = "PnlAfter";
            this.PnlAfter.Size = new System.Drawing.Size(246, 195);
            this.PnlAfter.TabIndex = 67;
            // 
            // PBAfter
            // 
            this.PBAfter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PBAfter.Location = new System.Drawing.Point(3, 3);
            this.PBAfter.Name = "PBAfter";
            this.PBAfter.Size = new System.Drawing.Size(240, 189);
            this.PBAfter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PBAfter.TabIndex = 1;
            this.PBAfter.TabStop = false;
            // 
            // PnlBefore
            // 
            this.PnlBefore.Controls.Add(this.PBBefore);
            this.PnlBefore.Location = new System.Drawing.Point(14, 188);
            this.PnlBefore.Name = "PnlBefore";
            this.PnlBefore.Size = new System.Drawing.Size(246, 195);
            this.PnlBefore.TabIndex = 66;
            // 
            // PBBefore
            // 
            this.PBBefore.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PBBefore.Location = new System.Drawing.Point(3, 3);
            this.PBBefore.Name = "PBBefore";
            this.PBBefore.Size = new System.Drawing.Size(240, 189);
            this.PBBefore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PBBefore.TabIndex = 0;
            this.PBBefore.TabStop = false;
            // 
            // LblBrightnessAdjustment
            // 
            this.LblBrightnessAdjustment.Image = global::PTViewer.Properties.Resources.BrightnessAdjustment;
            this.LblBrightnessAdjustment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblBrightnessAdjustment.Location = new System.Drawing.Point(440, 91);
            this.LblBrightnessAdjustment.Name = "LblBrightnessAdjustment";
            this.LblBrightnessAdjustment.Size = new System.Drawing.Size(100, 22);
            this.LblBrightnessAdjustment.TabIndex = 65;
            this.LblBrightnessAdjustment.Text = "＜明るさ調整＞";
            this.LblBrightnessAdjustment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblContourCorrection
            // 
            this.LblContourCorrection.Image = global::PTViewer.Properties.Resources.ContourCorrection;
            this.LblContourCorrection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblContourCorrection.Location = new System.Drawing.Point(440, 4);
            this.LblContourCorrection.Name = "LblContourCorrection";
            this.LblContourCorrection.Size = new System.Drawing.Size(100, 22);
            this.LblContourCorrection.TabIndex = 64;
            this.LblContourCorrection.Text = "＜輪郭補正＞";
            this.LblContourCorrection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblVividness
            // 
            this.LblVividness.Image = global::PTViewer.Properties.Resources.Vividness;
            this.LblVividness.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblVividness.Location = new System.Drawing.Point(235, 91);
            this.LblVividness.Name = "LblVividness";
            this.LblVividness.Size = new System.Drawing.Size(88, 22);
            this.LblVividness.TabIndex = 63;
            this.LblVividness.Text = "＜鮮やかさ＞";
            this.LblVividness.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblContrast
            // 
            this.LblContrast.Image = global::PTViewer.Properties.Resources.Contrast;
            this.LblContrast.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblContrast.Location = new System.Drawing.Point(235, 4);
            this.LblContrast.Name = "LblContrast";
            this.LblContrast.Size = new System.Drawing.Size(88, 22);
            this.LblContrast.TabIndex = 62;
            this.LblContrast.Text = "＜ｺﾝﾄﾗｽﾄ＞";
            this.LblContrast.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblBrightnessAdjustmentMax
            // 
            this.LblBrightnessAdjustmentMax.AutoSize = true;
            this.LblBrightnessAdjustmentMax.Location = new System.Drawing.Point(615, 147);
            this.LblBrightnessAdjustmentMax.Name = "LblBrightnessAdjustmentMax";
            this.LblBrightnessAdjustmentMax.Size = new System.Drawing.Size(17, 12);
            this.LblBrightnessAdjustmentMax.TabIndex = 61;
            this.LblBrightnessAdjustmentMax.Text = "明";
            // 
            // LblBrightnessAdjustmentMin
            // 
            this.LblBrightnessAdjustmentMin.AutoSize = true;
            this.LblBrightnessAdjustmentMin.Location = new System.Drawing.Point(478, 147);
            this.LblBrightnessAdjustmentMin.Name = "LblBrightnessAdjustmentMin";
            this.LblBrightnessAdjustmentMin.Size = new System.Drawing.Size(17, 12);
            this.LblBrightnessAdjustmentMin.TabIndex = 60;
            this.LblBrightnessAdjustmentMin.Text = "暗";
            // 
            // TBarBrightnessAdjustment
            // 
            this.TBarBrightnessAdjustment.AutoSize = false;
            this.TBarBrightnessAdjustment.Location = new System.Drawing.Point(472, 114);
            this.TBarBrightnessAdjustment.Maximum = 255;
            this.TBarBrightnessAdjustment.Minimum = -255;
            this.TBarBrightnessAdjustment.Name = "TBarBrightnessAdjustment";
            this.TBarBrightnessAdjustment.Size = new System.Drawing.Size(163, 31);
            this.TBarBrightnessAdjustment.TabIndex = 59;
            this.TBarBrightnessAdjustment.TickFrequency = 128;
            this.TBarBrightnessAdjustment.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TBarBrightnessAdjustment_KeyUp);
            this.TBarBrightnessAdjustment.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TBarBrightnessAdjustment_MouseUp);
            // 
            // LblContourCorrectionMax
            // 
            this.LblContourCorrectionMax.AutoSize = true;
            this.LblContourCorrectionMax.Location = new System.Drawing.Point(609, 62);
            this.LblContourCorrectionMax.Name = "LblContourCorrectionMax";
            this.LblContourCorrectionMax.Size = new System.Drawing.Size(29, 12);
            this.LblContourCorrectionMax.TabIndex = 58;
            this.LblContourCorrectionMax.Text = "強調";
            // 
            // LblContourCorrectionMin
            // 
            this.LblContourCorrectionMin.AutoSize = true;
            this.LblContourCorrectionMin.Location = new System.Drawing.Point(470, 62);
            this.LblContourCorrectionMin.Name = "LblContourCorrectionMin";
            this.LblContourCorrectionMin.Size = new System.Drawing.Size(34, 12);
            this.LblContourCorrectionMin.TabIndex = 57;
            this.LblContourCorrectionMin.Text = "ぼかし";
            // 
            // TBarContourCorrection
            // 
            this.TBarContourCorrection.AutoSize = false;
            this.TBarContourCorrection.Location = new System.Drawing.Point(472, 29);
            this.TBarContourCorrection.Maximum = 40;
            this.TBarContourCorrection.Name = "TBarContourCorrection";
            this.TBarContourCorrection.Size = new System.Drawing.Size(163, 31);
            this.TBarContourCorrection.TabIndex = 56;
            this.TBarContourCorrection.TickFrequency = 10;
            this.TBarContourCorrection.Value = 20;
            this.TBarContourCorrection.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TBarContourCorrection_KeyUp);
            this.TBarContourCorrection.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TBarContourCorrection_MouseUp);
            // 
            // LblRGB
            // 
            this.LblRGB.Image = global::PTViewer.Properties.Resources.Rgb;
            this.LblRGB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblRGB.Location = new System.Drawing.Point(12, 4);
            this.LblRGB.Name = "LblRGB";
            this.LblRGB.Size = new System.Drawing.Size(74, 22);
            this.LblRGB.TabIndex = 55;
            this.LblRGB.Text = "＜色調＞";
            this.LblRGB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblVividnessMax
            // 
            this.LblVividnessMax.AutoSize = true;
            this.LblVividnessMax.Location = new System.Drawing.Point(398, 147);
            this.LblVividnessMax.Name = "LblVividnessMax";
            this.LblVividnessMax.Size = new System.Drawing.Size(17, 12);
            this.LblVividnessMax.TabIndex = 54;
            this.LblVividnessMax.Text = "濃";
            // 
            // LblVividnessMin
            // 
            this.LblVividnessMin.AutoSize = true;
            this.LblVividnessMin.Location = new System.Drawing.Point(262, 147);
            this.LblVividnessMin.Name = "LblVividnessMin";
            this.LblVividnessMin.Size = new System.Drawing.Size(17, 12);
            this.LblVividnessMin.TabIndex = 53;
            this.LblVividnessMin.Text = "淡";
            // 
            // TBarVividness
            // 
            this.TBarVividness.AutoSize = false;
            this.TBarVividness.Location = new System.Drawing.Point(256, 114);
            this.TBarVividness.Maximum = 100;
            this.TBarVividness.Minimum = -100;
            this.TBarVividness.Name = "TBarVividness";
            this.TBarVividness.Size = new System.Drawing.Size(163, 31);
            this.TBarVividness.TabIndex = 52;
            this.TBarVividness.TickFrequency = 50;
            this.TBarVividness.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TBarVividness_KeyUp);
            this.TBarVividness.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TBarVividness_MouseUp);
            // 
            // LblContrastMax
            // 
            this.LblContrastMax.AutoSize = true;
            this.LblContrastMax.Location = new System.Drawing.Point(398, 62);
            this.LblContrastMax.Name = "LblContrastMax";
            this.LblContrastMax.Size = new System.Drawing.Size(17, 12);
            this.LblContrastMax.TabIndex = 51;
            this.LblContrastMax.Text = "硬";
            // 
            // LblContrastMin
            // 
            this.LblContrastMin.AutoSize = true;
            this.LblContrastMin.Location = new System.Drawing.Point(262, 62);
            this.LblContrastMin.Name = "LblContrastMin";
            this.LblContrastMin.Size = new System.Drawing.Size(17, 12);
            this.LblContrastMin.TabIndex = 50;
            this.LblContrastMin.Text = "軟";
            // 
            // TBarContrast
            // 
            this.TBarContrast.AutoSize = false;
            this.TBarContrast.Location = new System.Drawing.Point(256, 29);
            this.TBarContrast.Maximum = 100;
            this.TBarContrast.Minimum = -100;
            this.TBarContrast.Name = "TBarContrast";
            this.TBarContrast.Size = new System.Drawing.Size(163, 31);
            this.TBarContrast.TabIndex = 49;
            this.TBarContrast.TickFrequency = 50;
            this.TBarContrast.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TBarContrast_KeyUp);
            this.TBarContrast.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TBarContrast_MouseUp);
            // 
            // LblB
            // 
            this.LblB.AutoSize = true;
            this.LblB.ForeColor = System.Drawing.Color.Blue;
            this.LblB.Location = new System.Drawing.Point(20, 145);
            this.LblB.Name = "LblB";
            this.LblB.Size = new System.Drawing.Size(33, 12);
            this.LblB.TabIndex = 48;
            this.LblB.Text = "青(B)";
            // 
            // LblBMax
            // 
            this.LblBMax.AutoSize = true;
            this.LblBMax.Location = new System.Drawing.Point(193, 168);
            this.LblBMax.Name = "LblBMax";
            this.LblBMax.Size = new System.Drawing.Size(29, 12);
            this.LblBMax.TabIndex = 47;
            this.LblBMax.Text = "+100";
            // 
            // LblBMin
            // 
            this.LblBMin.AutoSize = true;
            this.LblBMin.Location = new System.Drawing.Point(57, 168);
            this.LblBMin.Name = "LblBMin";
            this.LblBMin.Size = new System.Drawing.Size(29, 12);
            this.LblBMin.TabIndex = 46;
            this.LblBMin.Text = "-100";
            // 
            // TBarB
            // 
            this.TBarB.AutoSize = false;
            this.TBarB.Location = new System.Drawing.Point(59, 135);
            this.TBarB.Maximum = 100;
            this.TBarB.Minimum = -100;
            this.TBarB.Name = "TBarB";
            this.TBarB.Size = new System.Drawing.Size(163, 31);
            this.TBarB.TabIndex = 45;
            this.TBarB.TickFrequency = 50;
            this.TBarB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TBarB_KeyUp);
            this.TBarB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TBarB_MouseUp);
            // 
            // LblG
            // 
            this.LblG.AutoSize = true;
            this.LblG.ForeColor = System.Drawing.Color.Green;
            this.LblG.Location = new System.Drawing.Point(20, 94);
            this.LblG.Name = "LblG";
            this.LblG.Size = new System.Drawing.Size(33, 12);
            this.LblG.TabIndex = 44;
            this.LblG.Text = "緑(G)";
            // 
            // LblGMax
            // 
            this.LblGMax.AutoSize = true;
            this.LblGMax.Location = new System.Drawing.Point(193, 117);
            this.LblGMax.Name = "LblGMax";
            this.LblGMax.Size = new System.Drawing.Size(29, 12);
            this.LblGMax.TabIndex = 43;
            this.LblGMax.Text = "+100";
            // 
            // LblGMin
            // 
            this.LblGMin.AutoSize = true;
            this.LblGMin.Location = new System.Drawing.Point(57, 117);
            this.LblGMin.Name = "LblGMin";
            this.LblGMin.Size = new System.Drawing.Size(29, 12);
            this.LblGMin.TabIndex = 42;
            this.LblGMin.Text = "-100";
            // 
            // TBarG
            // 
            this.TBarG.AutoSize = false;
            this.TBarG.Location = new System.Drawing.Point(59, 84);
            this.TBarG.Maximum = 100;
            this.TBarG.Minimum = -100;
            this.TBarG.Name = "TBarG";
            this.TBarG.Size = new System.Drawing.Size(163, 31);
            this.TBarG.TabIndex = 41;
            this.TBarG.TickFrequency = 50;
            this.TBarG.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TBarG_KeyUp);
            this.TBarG.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TBarG_MouseUp);
            // 
            // LblR
            // 
            this.LblR.AutoSize = true;
            this.LblR.ForeColor = System.Drawing.Color.Red;
            this.LblR.Location = new System.Drawing.Point(20, 39);
            this.LblR.Name = "LblR";
            this.LblR.Size = new System.Drawing.Size(33, 12);
            this.LblR.TabIndex = 40;
            this.LblR.Text = "赤(R)";
            // 
            // LblRMax
            // 
            this.LblRMax.AutoSize = true;
            this.LblRMax.Location = new System.Drawing.Point(193, 62);
            this.LblRMax.Name = "LblRMax";
            this.LblRMax.Size = new System.Drawing.Size(29, 12);
            this.LblRMax.TabIndex = 39;
            this.LblRMax.Text = "+100";
            // 
            // LblRMin
            // 
            this.LblRMin.AutoSize = true;
            this.LblRMin.Location = new System.Drawing.Point(57, 62);
            this.LblRMin.Name = "LblRMin";
            this.LblRMin.Size = new System.Drawing.Size(29, 12);
            this.LblRMin.TabIndex = 38;
            this.LblRMin.Text = "-100";
            // 
            // TBarR
            // 
            this.TBarR.AutoSize = false;
            this.TBarR.Location = new System.Drawing.Point(59, 29);
            this.TBarR.Maximum = 100;
            this.TBarR.Minimum = -100;
            this.TBarR.Name = "TBarR";
            this.TBarR.Size = new System.Drawing.Size(163, 31);
            this.TBarR.TabIndex = 37;
            this.TBarR.TickFrequency = 50;
            this.TBarR.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TBarR_KeyUp);
            this.TBarR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TBarR_MouseUp);
            // 
            // LblAllow
            // 
            this.LblAllow.Image = global::PTViewer.Properties.Resources.ConvertAllow;
            this.LblAllow.Location = new System.Drawing.Point(268, 232);
            this.LblAllow.Name = "LblAllow";
            this.LblAllow.Size = new System.Drawing.Size(124, 47);
            this.LblAllow.TabIndex = 69;
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(492, 399);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 70;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(573, 399);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 71;
            this.BtnCancel.Text = "キャンセル";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FormEffectAdjustment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(660, 434);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.LblAllow);
            this.Controls.Add(this.BtnReset);
            this.Controls.Add(this.PnlAfter);
            this.Controls.Add(this.PnlBefore);
            this.Controls.Add(this.LblBrightnessAdjustment);
            this.Controls.Add(this.LblContourCorrection);
            this.Controls.Add(this.LblVividness);
            this.Controls.Add(this.LblContrast);
            this.Controls.Add(this.LblBrightnessAdjustmentMax);
            this.Controls.Add(this.LblBrightnessAdjustmentMin);
            this.Controls.Add(this.TBarBrightnessAdjustment);
            this.Controls.Add(this.LblContourCorrectionMax);
            this.Controls.Add(this.LblContourCorrectionMin);
            this.Controls.Add(this.TBarContourCorrection);
            this.Controls.Add(this.LblRGB);
            this.Controls.Add(this.LblVividnessMax);
            this.Controls.Add(this.LblVividnessMin);
            this.Controls.Add(this.TBarVividness);
            this.Controls.Add(this.LblContrastMax);
            this.Controls.Add(this.LblContrastMin);
            this.Controls.Add(this.TBarContrast);
            this.Controls.Add(this.LblB);
            this.Controls.Add(this.LblBMax);
            this.Controls.Add(this.LblBMin);
            this.Controls.Add(this.TBarB);
            this.Controls.Add(this.LblG);
            this.Controls.Add(this.LblGMax);
            this.Controls.Add(this.LblGMin);
            this.Controls.Add(this.TBarG);
            this.Controls.Add(this.LblR);
            this.Controls.Add(this.LblRMax);
            this.Controls.Add(this.LblRMin);
            this.Controls.Add(this.TBarR);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEffectAdjustment";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "エフェクト調整";
            this.Load += new System.EventHandler(this.FormEffectAdjustment_Load);
            this.PnlAfter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PBAfter)).EndInit();
            this.PnlBefore.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PBBefore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBarBrightnessAdjustment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBarContourCorrection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBarVividness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBarContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBarB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBarG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBarR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BtnReset;
        private System.Windows.Forms.Panel PnlAfter;
        private System.Windows.Forms.PictureBox PBAfter;
        private System.Windows.Forms.Panel PnlBefore;
        private System.Windows.Forms.PictureBox PBBefore;
        private System.Windows.Forms.Label LblBrightnessAdjustment;
        private System.Windows.Forms.Label LblContourCorrection;
        private System.Windows.Forms.Label LblVividness;
        private System.Windows.Forms.Label LblContrast;
        private System.Windows.Forms.Label LblBrightnessAdjustmentMax;
        private System.Windows.Forms.Label LblBrightnessAdjustmentMin;
        private System.Windows.Forms.TrackBar TBarBrightnessAdjustment;
        private System.Windows.Forms.Label LblContourCorrectionMax;
        private System.Windows.Forms.Label LblContourCorrectionMin;
        private System.Windows.Forms.TrackBar TBarContourCorrection;
        private System.Windows.Forms.Label LblRGB;
        private System.Windows.Forms.Label LblVividnessMax;
        private System.Windows.Forms.Label LblVividnessMin;
        private System.Windows.Forms.TrackBar TBarVividness;
        private System.Windows.Forms.Label LblContrastMax;
        private System.Windows.Forms.Label LblContrastMin;
        private System.Windows.Forms.TrackBar TBarContrast;
        private System.Windows.Forms.Label LblB;
        private System.Windows.Forms.Label LblBMax;
        private System.Windows.Forms.Label LblBMin;
        private System.Windows.Forms.TrackBar TBarB;
        private System.Windows.Forms.Label LblG;
        private System.Windows.Forms.Label LblGMax;
        private System.Windows.Forms.Label LblGMin;
        private System.Windows.Forms.TrackBar TBarG;
        private System.Windows.Forms.Label LblR;
        private System.Windows.Forms.Label LblRMax;
        private System.Windows.Forms.Label LblRMin;
        private System.Windows.Forms.TrackBar TBarR;
        private Label LblAllow;
        private Button BtnOk;
        private Button BtnCancel;
    }
}

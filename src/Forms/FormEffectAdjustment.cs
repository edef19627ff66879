/*
 * Previews colour and sharpness effects on the viewer's picture and hands the result back to the
 * caller. The picture is stored by the constructor and shown in both boxes on load. Releasing the
 * mouse or a key on any track bar copies that bar's position into its field, scaled where needed,
 * and calls ChangeImage. ChangeImage rebuilds the after picture from the untouched before picture
 * using all seven fields at once, so adjustments are recalculated each time and never stack on an
 * earlier preview. OK exposes the current preview through ConvertImage, while Cancel leaves it
 * unset.
 */
using PTViewer.Class;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PTViewer.Forms {
    /// <summary>
    /// エフェクト調整画面
    /// </summary>
    public partial class FormEffectAdjustment : Form {
        /// <summary>
        /// コンバート済み画像
        /// </summary>
        public Image ConvertImage { get; private set; }

        /// <summary>
        /// ビューワー画面の画像
        /// </summary>
        Image ImageData;

        /// <summary>エフェクト調整の赤色調。範囲-100～100</summary>
        private int RedValue = 0;
        /// <summary>エフェクト調整の緑色調。範囲-100～100</summary>
        private int GreenValue = 0;
        /// <summary>エフェクト調整の青色調。範囲-100～100</summary>
        private int BlueValue = 0;
        /// <summary>コントラスト調整値。範囲は-100～100</summary>
        private float ContrastValue = 0.0f;
        /// <summary>彩度調整値。範囲は0～2</summary>
        private float SaturationValue = 1.0f;
        /// <summary>シャープネス調整値。範囲は0～2</summary>
        private float SharpnessValue = 1.0f;
        /// <summary>明度調整値。範囲は-255～255</summary>
        private int BrightnessValue = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">ビューワー画面の画像</param>
        public FormEffectAdjustment(Image data) {
            InitializeComponent();
            // Only stored here, because the picture boxes are filled in the Load handler.
            ImageData = data;
        }

        /// <summary>
        /// 画面ロード時
        /// </summary>
        private void FormEffectAdjustment_Load(object sender, EventArgs e) {
            // Both boxes hold the same Image object until the first ChangeImage, so the preview
            // must never dispose the before picture.
            PBBefore.Image = ImageData;
            PBAfter.Image = ImageData;
            // A wheel step would move a bar without raising MouseUp or KeyUp, leaving the preview
            // out of step with the bar, so wheel input is swallowed.
            TBarR.MouseWheel += new MouseEventHandler(NotMouseWheel);
            TBarG.MouseWheel += new MouseEventHandler(NotMouseWheel);
            TBarB.MouseWheel += new MouseEventHandler(NotMouseWheel);
            TBarContrast.MouseWheel += new MouseEventHandler(NotMouseWheel);
            TBarVividness.MouseWheel += new MouseEventHandler(NotMouseWheel);
            TBarBrightnessAdjustment.MouseWheel += new MouseEventHandler(NotMouseWheel);
            TBarContourCorrection.MouseWheel += new MouseEventHandler(NotMouseWheel);
        }

        /// <summary>
        /// 初期化ボタンクリック時
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e) {
            // Setting Value from code raises no MouseUp or KeyUp, so the fields are reset by hand
            // below and the preview is redrawn once at the end.
            TBarR.Value = 0;
            TBarG.Value = 0;
            TBarB.Value = 0;
            TBarContrast.Value = 0;
            TBarVividness.Value = 0;
            TBarBrightnessAdjustment.Value = 0;
            TBarContourCorrection.Value = 20;

            RedValue = 0;
            GreenValue = 0;
            BlueValue = 0;
            ContrastValue = 0;
            SaturationValue = 1.0f;
            BrightnessValue = 0;
            // 1.0 is the bar's middle of 20 in the mapping used by Sharpness().
            SharpnessValue = 1.0f;

            ChangeImage();
        }

        /// <summary>
        /// キャンセルボタンクリック時
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e) {
            // ConvertImage is not assigned here, so the caller gets nothing new on cancel.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e) {
            // This hands out the preview object itself; if no bar was ever released, it is the
            // same Image that was passed to the constructor.
            ConvertImage = PBAfter.Image;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 赤バーのﾏｳｽ操作終了時
        /// </summary>
        private void TBarR_MouseUp(object sender, MouseEventArgs e) {
            // Each bar has a MouseUp and a KeyUp handler that forward to the same method, so the
            // image is redrawn only once the user lets go, not on every intermediate position.
            Red();
        }

        /// <summary>
        /// 赤バーのキーボード操作終了時
        /// </summary>
        private void TBarR_KeyUp(object sender, KeyEventArgs e) {
            // KeyUp fires for any released key, including ones that do not move the bar, and each
            // time it triggers a full rebuild.
            Red();
        }

        /// <summary>
        /// 緑バーのﾏｳｽ操作終了時
        /// </summary>
        private void TBarG_MouseUp(object sender, MouseEventArgs e) {
            Green();
        }

        /// <summary>
        ///  緑バーのキーボード操作終了時
        /// </summary>
        private void TBarG_KeyUp(object sender, KeyEventArgs e) {
            Green();
        }

        /// <summary>
        /// 青バーのﾏｳｽ操作終了時
        /// </summary>
        private void TBarB_MouseUp(object sender, MouseEventArgs e) {
            Blue();
        }

        /// <summary>
        /// 青バーのキーボード操作終了時
        /// </summary>
        private void TBarB_KeyUp(object sender, KeyEventArgs e) {
            Blue();
        }

        /// <summary>
        /// コントラストバーのﾏｳｽ操作終了時
        /// </summary>
        private void TBarContrast_MouseUp(object sender, MouseEventArgs e) {
            Contrast();
        }

        /// <summary>
        /// コントラストバーのキーボード操作終了時
        /// </summary>
        private void TBarContrast_KeyUp(object sender, KeyEventArgs e) {
            Contrast();
        }
        /// <summary>
        /// 鮮やかさバーのﾏｳｽ操作終了時
        /// </summary>
        private void TBarVividness_MouseUp(object sender, MouseEventArgs e) {
            Saturation();
        }

        /// <summary>
        /// 鮮やかさバーのキーボード操作終了時
        /// </summary>
        private void TBarVividness_KeyUp(object sender, KeyEventArgs e) {
            Saturation();
        }

        /// <summary>
        /// 明るさ調整バーのﾏｳｽ操作終了時
        /// </summary>
        private void TBarBrightnessAdjustment_MouseUp(object sender, MouseEventArgs e) {
            Brightness();
        }

        /// <summary>
        /// 明るさ調整バーのキーボード操作終了時
        /// </summary>
        private void TBarBrightnessAdjustment_KeyUp(object sender, KeyEventArgs e) {
            Brightness();
        }

        /// <summary>
        /// 輪郭調整バーのマウス操作終了時
        /// </summary>
        private void TBarContourCorrection_MouseUp(object sender, MouseEventArgs e) {
            Sharpness();
        }

        /// <summary>
        /// 輪郭調整バーのキーボード操作終了時
        /// </summary>
        private void TBarContourCorrection_KeyUp(object sender, KeyEventArgs e) {
            Sharpness();
        }

        /// <summary>
        /// マウス操作の停止
        /// </summary>
        private void NotMouseWheel(object sender, MouseEventArgs e) {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// 赤色のトラックバー位置を求める関数
        /// </summary>
        private void Red() {
            RedValue = TBarR.Value;
            ChangeImage();
        }

        /// <summary>
        /// 緑色のトラックバーの位置
        /// </summary>
        private void Green() {
            GreenValue = TBarG.Value;
            ChangeImage();
        }

        /// <summary>
        /// 青色のトラックバーの位置
        /// </summary>
        private void Blue() {
            BlueValue = TBarB.Value;
            ChangeImage();
        }

        /// <summary>
        /// コントラストのバーの位置
        /// </summary>
        private void Contrast() {
            // Stored as the raw bar value from -100 to 100, with no scaling, unlike saturation and
            // sharpness.
            ContrastValue = TBarContrast.Value;
            ChangeImage();
        }

        /// <summary>
        /// 鮮やかさのバーの位置
        /// </summary>
        private void Saturation() {
            // Maps the bar range -100 to 100 onto 0 to 2. For example, 50 gives 50 / 100 + 1 =
            // 1.5, and -100 gives 0.
            SaturationValue = TBarVividness.Value / 100f + 1;
            ChangeImage();
        }

        /// <summary>
        /// 明るさのバーの位置
        /// </summary>
        private void Brightness() {
            BrightnessValue = TBarBrightnessAdjustment.Value;
            ChangeImage();
        }

        /// <summary>
        /// 輪郭補正のバーの位置
        /// </summary>
        private void Sharpness() {
            // Maps the bar range 0 to 40 onto 0 to 2. For example, 30 gives 30 / 20 = 1.5, and 0
            // gives 0.
            SharpnessValue = TBarContourCorrection.Value / 20f;
            ChangeImage();
        }

        /// <summary>
        /// 画像を変更する関数
        /// </summary>
        private void ChangeImage() {
            // Always starts from a fresh copy of the before picture, so earlier previews never
            // feed into later ones.
            Bitmap bit = new Bitmap(PBBefore.Image);

            // Colour, contrast, saturation and brightness are applied in one call, ahead of
            // sharpening; the code then carries on with bit itself rather than a return value.
            ClsImageEffect.SetColorMatrix(bit, RedValue, GreenValue, BlueValue, ContrastValue,
               SaturationValue, BrightnessValue);

            // The bar's middle (1.0) leaves the picture unsharpened.
            if (SharpnessValue != 1.0f) {
                // AdjustSharpness returns a separate bitmap, so the unsharpened one is disposed
                // and replaced to avoid leaking it.
                Bitmap sharp = ClsImageEffect.AdjustSharpness(bit, SharpnessValue);
                bit.Dispose();
                bit = sharp;
            }

            // The previous preview is released, but never the viewer's own picture.
            Image old = PBAfter.Image;
            PBAfter.Image = bit;
            if (old != PBBefore.Image) old.Dispose();
        }
    }
}

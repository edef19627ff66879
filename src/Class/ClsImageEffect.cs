/*
 * Pixel adjustments for GDI+ images. SetColorMatrix builds one 5x5 ColorMatrix combining
 * per-channel offsets, brightness, contrast and saturation, then redraws the image onto itself
 * through it, overwriting the caller's image. AdjustSharpness copies a bitmap and runs a
 * four-neighbour sharpening kernel over its raw 32bpp bytes, returning the new copy. Both force a
 * garbage collection before returning.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace PTViewer.Class {
    public class ClsImageEffect {
        /// <summary>
        /// 色調・明度調整
        /// </summary>
        /// <param name="img">画像</param>
        /// <param name="rValue">Red値</param>
        /// <param name="gValue">Green値</param>
        /// <param name="bValue">Blue値</param>
        /// <param name="contrast">コントラスト</param>
        /// <param name="saturation">彩度</param>
        /// <param name="brightness">明度</param>
        public static void SetColorMatrix(Image img, int rValue, int gValue, int bValue,
                                            float contrast, float saturation, int brightness) {
            // The Graphics is over the image itself, so the final DrawImage writes the adjusted
            // colours back into img.
            Graphics grp = Graphics.FromImage(img);

            // Channel values are percentages: 100 becomes an offset of 1.0, which the matrix's
            // last row adds to that channel on its 0–1 scale.
            float rgb_R = rValue / 100F;
            float rgb_G = gValue / 100F;
            float rgb_B = bValue / 100F;
            //コントラスト値をfloat値に
            float c = (100.0f + contrast) / 100.0f;
            // Contrast is squared: contrast 0 gives c = 1 (no change), contrast 50 gives 1.5² =
            // 2.25, and contrast -100 gives 0.
            c *= c;


            //明度値をfloat値に変換する
            float b = brightness / 255f;
            // Brightness is on a 0–255 scale and is added equally to all three offsets, so 51 adds
            // 0.2.
            rgb_R += b;
            rgb_G += b;
            rgb_B += b;

            // コントラスト調整
            rgb_R += 0.5f * (1.0f - c);
            rgb_G += 0.5f * (1.0f - c);
            rgb_B += 0.5f * (1.0f - c);

            // With c on the diagonal, the offset 0.5(1 − c) added above keeps mid-grey fixed while
            // stretching other values away from it. Example: with c = 2.25, 0.5 becomes 1.125 −
            // 0.625 = 0.5.
            ColorMatrix CMX = new ColorMatrix(new float[][] {
                    new float[] { c, 0, 0, 0, 0 },
                    new float[] { 0, c, 0, 0, 0 },
                    new float[] { 0, 0, c, 0, 0 },
                    new float[] { 0, 0, 0, 1, 0 },
                    new float[] {rgb_R , rgb_G, rgb_B , 0, 1}
            });

            // 彩度調整
            CMX.Matrix01 = CMX.Matrix02 = (1 - saturation) * 0.3086f * c;
            // This overwrites the diagonal set above. Each row blends one input channel into all
            // outputs using luminance weights 0.3086, 0.6094 and 0.0820, scaled by c. Saturation 1
            // leaves c times the identity, while 0 makes every output the same weighted grey.
            CMX.Matrix00 = CMX.Matrix01 + saturation * c;
            CMX.Matrix10 = CMX.Matrix12 = (1 - saturation) * 0.6094f * c;
            CMX.Matrix11 = CMX.Matrix10 + saturation * c;
            CMX.Matrix20 = CMX.Matrix21 = (1 - saturation) * 0.0820f * c;
            CMX.Matrix22 = CMX.Matrix20 + saturation * c;

            // Alpha passes through unchanged, and the homogeneous term stays 1 so the offset row
            // is applied.
            CMX.Matrix33 = CMX.Matrix44 = 1.0f;
            ImageAttributes ImgAttr = new ImageAttributes();
            ImgAttr.SetColorMatrix(CMX);
            // Source and target are the same bitmap, so each pixel is replaced by its transformed
            // colour.
            grp.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height), 0, 0,
                                img.Width, img.Height, GraphicsUnit.Pixel, ImgAttr);
            ImgAttr.Dispose();
            grp.Dispose();

            GC.Collect();
        }


        /// <summary>
        /// 鮮鋭化
        /// </summary>
        /// <param name="img">画像</param>
        /// <param name="level">強さ</param>
        /// <returns>処理した画像</returns>
        public static Bitmap AdjustSharpness(Bitmap img, float level) {
            // The input is read and left unchanged; the result is a new copy, so the caller owns
            // and must dispose both bitmaps.
            //シャープネス処理に使用するイメージ
            Bitmap bmpSharpness = new Bitmap(img);

            //処理する画像のビットデータをロック
            BitmapData bmpSrc = img.LockBits(new Rectangle(0, 0, img.Width, img.Height),
                                            ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            // For 32bpp each row is exactly Width*4 bytes, so this size covers the whole locked
            // area.
            byte[] SrcPixcel = new byte[img.Width * img.Height * 4];
            //処理する画像をbyte配列に変換
            Marshal.Copy(bmpSrc.Scan0, SrcPixcel, 0, SrcPixcel.Length);

            //シャープネス画像のビットデータをロック
            BitmapData DestImgSrc = bmpSharpness.LockBits(new Rectangle(0, 0, bmpSharpness.Width, bmpSharpness.Height),
                                                        ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            // The destination starts as a copy of the source bytes, so border pixels and each
            // alpha byte keep their original values; the loop only rewrites channels 0–2 of inner
            // pixels.
            byte[] DestPixcel = new byte[bmpSharpness.Width * bmpSharpness.Height * 4];
            //シャープネス画像をbyte配列に変換
            Marshal.Copy(DestImgSrc.Scan0, DestPixcel, 0, DestPixcel.Length);

            // Starting at 1 and stopping one short of each edge keeps all four neighbours in
            // range; images under 3 pixels wide or tall come back unchanged.
            for(int y = 1; y < img.Height - 1; y++) {
                //注目ピクセルの上下左右4ピクセルの位置をあらかじめ計算しておく
                //上のピクセルの位置を計算しておく
                int PositionUpper = (y - 1) * (img.Width * 4);
                //注目ピクセルの位置を計算しておく
                int PositionCenter = y * (img.Width * 4);
                //下のピクセルの位置を計算しておく
                int PositionLower = (y + 1) * (img.Width * 4);

                // Reads always come from SrcPixcel and writes go to DestPixcel, so already
                // sharpened pixels never feed into their neighbours. In 32bpp ARGB memory the
                // bytes run blue, green, red, alpha, so channels 0–2 cover the colour.
                for(int x = 1; x < img.Width - 1; x++) {
                    //左のピクセルの位置を計算しておく
                    int PositionLeft = (x - 1) * 4;
                    //注目ピクセルの位置を計算しておく
                    int PositionPixcel = x * 4;
                    //右のピクセルの位置を計算しておく
                    int PositionRight = (x + 1) * 4;

                    //色ごとに計算
                    for(int RGB = 0; RGB < 3; RGB++) {
                        //以下の合計値を計算して、適正値に丸める
                        //注目ピクセルを強調係数をかけた上で、上下左右からそれぞれ適正指数をかけたものを引く
                        int Pixcel = (int)(SrcPixcel[PositionCenter + PositionPixcel + RGB] * (1 + level * 4)) -
                                        (int)(SrcPixcel[PositionUpper + PositionPixcel + RGB] * level) -
                                        (int)(SrcPixcel[PositionCenter + PositionLeft + RGB] * level) -
                                        (int)(SrcPixcel[PositionCenter + PositionRight + RGB] * level) -
                                        (int)(SrcPixcel[PositionLower + PositionPixcel + RGB] * level);

                        // Each term is truncated separately before the sum is clamped to 0–255.
                        // Example: at level 1 the centre weight is 5, so a 200 pixel with four
                        // neighbours of 100 gives 1000 − 400 = 600, which saturates at 255.
                        Pixcel = Math.Min(Pixcel, 255);
                        Pixcel = Math.Max(Pixcel, 0);

                        //画像に格納
                        DestPixcel[PositionCenter + PositionPixcel + RGB] = (byte)(Pixcel);
                    }
                }
            }

            //処理画像のbyte配列を元に戻す
            Marshal.Copy(DestPixcel, 0, DestImgSrc.Scan0, DestPixcel.Length);

            //作業用画像のロックを解除
            bmpSharpness.UnlockBits(DestImgSrc);

            //処理する画像のロックを解除
            img.UnlockBits(bmpSrc);

            GC.Collect();

            //処理後の画像を返す
            return bmpSharpness;
        }
    }
}

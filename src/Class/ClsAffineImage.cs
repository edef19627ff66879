/*
 * Extension methods that keep a zoomed and panned bitmap drawn inside a picture box by way of a
 * GDI+ Matrix. ZoomFit resets the matrix so the bitmap fits the box, and ScaleAt zooms it around a
 * given point. DrawImage clamps the matrix translation against the box edges, then maps three
 * bitmap corners and draws. The matrix is shared, mutable state: DrawImage changes the caller's
 * matrix, so the clamp carries over to later calls. Only element 0 is read as the scale for both
 * axes, so these methods expect uniform scale without rotation.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PTViewer.Class {
    public static class ClsAffineImage {
        /// <summary>
        /// アフィン変換を行ったイメージを描画する
        /// </summary>
        /// <param name="g">対象画像</param>
        /// <param name="bmp">変換元イメージ</param>
        /// <param name="mat">変換マトリクス</param>
        /// <param name="pic">ピクチャボックス</param>
        public static void DrawImage(this Graphics g, Bitmap bmp,
            Matrix mat, PictureBox pic, bool notZoom) {

            // A null graphics or bitmap draws nothing and leaves the matrix unchanged.
            if(g == null || bmp == null) {
                return;
            }

            // pts holds the top-left, top-right and bottom-left corners, the three-point form
            // Graphics.DrawImage uses for a parallelogram destination.
            var rt = new RectangleF(0, 0, bmp.Width, bmp.Height);
            var pts = new PointF[] {
                 new PointF(rt.Left,rt.Top),
                 new PointF(rt.Right,rt.Top),
                 new PointF(rt.Left,rt.Bottom),
             };

            // These are the gaps in box pixels between the scaled image and each box edge; a
            // negative value means the image sticks out past that edge.
            var _left = mat.OffsetX;
            var _top = mat.OffsetY;
            var _right = (pic.Width - (_left + bmp.Width * mat.Elements[0]));
            var _bottom = (pic.Height - (_top + bmp.Height * mat.Elements[0]));

            // True when the scaled image is narrower (or shorter) than the box. A stray edge is
            // then pulled back to its own side; otherwise the image moves only until the opposite
            // edge meets the box.
            bool bNaibuW = pic.Width > (bmp.Width * mat.Elements[0]);
            bool bNaibuH = pic.Height > (bmp.Height * mat.Elements[0]);

            // The image is left of the box with a gap on the right. With notZoom or a narrow image
            // it moves right by |_left|, putting its left edge at 0. A wide image instead moves
            // right by _right so its right edge meets the box. Example: box 400, scaled width 600,
            // OffsetX -250 gives _right 50 and a shift of 50. Appended translations act in box
            // pixels, after the scale.
            if(_left < 0 && _right >= 0) {
                if(notZoom) {
                    mat.Translate(Math.Abs(_left), 0, MatrixOrder.Append);
                } else {
                    if(bNaibuW) {
                        mat.Translate(Math.Abs(_left), 0, MatrixOrder.Append);
                    } else {
                        mat.Translate(_right, 0, MatrixOrder.Append);
                    }
                }
            }

            // This is the same rule vertically, for an image above the top with a gap below.
            if(_top < 0 && _bottom >= 0) {
                if(notZoom) {
                    mat.Translate(0, Math.Abs(_top), MatrixOrder.Append);
                } else {
                    if(bNaibuH) {
                        mat.Translate(0, Math.Abs(_top), MatrixOrder.Append);
                    } else {
                        mat.Translate(0, _bottom, MatrixOrder.Append);
                    }
                }
            }

            // The image is past the right edge while the left gap is non-negative. _right is
            // negative, so translating by it pulls the right edge onto the box. A wide image in
            // zoom mode instead moves left by _left, putting its left edge at 0.
            if(_right < 0 && _left >= 0) {
                if(notZoom) {
                    mat.Translate(_right, 0, MatrixOrder.Append);
                } else {
                    if(bNaibuW) {
                        mat.Translate(_right, 0, MatrixOrder.Append);
                    } else {
                        mat.Translate(-Math.Abs(_left), 0, MatrixOrder.Append);
                    }
                }
            }

            // This is the same rule vertically, for an image past the bottom edge.
            if(_bottom < 0 && _top >= 0) {
                if(notZoom) {
                    mat.Translate(0, _bottom, MatrixOrder.Append);
                } else {
                    if(bNaibuH) {
                        mat.Translate(0, _bottom, MatrixOrder.Append);
                    } else {
                        mat.Translate(0, -Math.Abs(_top), MatrixOrder.Append);
                    }
                }
            }

            // Maps the three corners through the adjusted matrix in place, then draws the whole
            // source rectangle into that parallelogram.
            mat.TransformPoints(pts);
            g.DrawImage(bmp, pts, rt, GraphicsUnit.Pixel);
        }


        /// <summary>
        /// 画像の表示域が見えるように拡大・移動
        /// </summary>
        /// <param name="mat">変換マトリクス</param>
        /// <param name="pic">ピクチャボックス</param>
        /// <param name="bmp">変換元イメージ</param>
        /// <param name="mag">任意拡大率(0.0fの場合は自動)</param>
        public static void ZoomFit(this Matrix mat, PictureBox pic, Bitmap bmp, float mag = 0.0f) {
            // A null bitmap leaves the matrix as it was.
            if(bmp == null) {
                return;
            }

            // Starts from identity with a half-pixel shift applied first, so the following scale
            // enlarges that shift too.
            mat.Reset();
            mat.Translate(0.5f, 0.5f, MatrixOrder.Append);

            var bmpW = bmp.Width;
            var bmpH = bmp.Height;
            var picW = pic.Width;
            var picH = pic.Height;

            // Cross-multiplied aspect test, true when the bitmap is relatively taller than the
            // box: height then sets the scale and the image is centred horizontally. Example: a
            // 100x200 bitmap in a 400x300 box gives 80000 > 30000, s = 1.5, width 150 and a left
            // offset of 125.
            if(bmpH * picW > picH * bmpW) {
                float s = (float)picH / bmpH;
                // A non-zero mag replaces the fitted scale, and centring still uses it, so an
                // image larger than the box gets a negative offset.
                if(mag != 0.0f) {
                    s = mag;
                }
                mat.Scale(s, s, MatrixOrder.Append);
                mat.Translate((float)(picW - bmpW * s) / 2, 0, MatrixOrder.Append);
            } else {
                // Otherwise width sets the scale and the image is centred vertically.
                float s = (float)picW / bmpW;
                if(mag != 0.0f) {
                    s = mag;
                }
                mat.Scale(s, s, MatrixOrder.Append);
                mat.Translate(0, (float)(picH - bmpH * s) / 2, MatrixOrder.Append);
            }
        }


        /// <summary>
        /// 変換マトリクスをcenter中心にscale倍率で拡大縮小
        /// </summary>
        /// <param name="mat">変換マトリクス</param>
        /// <param name="scale">拡大率</param>
        /// <param name="center">拡大縮小の中心</param>
        public static void ScaleAt(this Matrix mat, float scale, PointF center) {
            // Moves center to the origin, scales, then moves it back, so the point under center
            // stays put. Because each step is appended, this composes with the current view.
            // Example: scale 2 at (100,50) sends (110,50) to (120,50).
            mat.Translate(-center.X, -center.Y, MatrixOrder.Append);
            mat.Scale(scale, scale, MatrixOrder.Append);
            mat.Translate(center.X, center.Y, MatrixOrder.Append);
        }
    }
}

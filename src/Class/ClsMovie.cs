/*
 * Guards the Media Foundation calls behind a check that both SharpDX assemblies exist in the
 * application's base directory; when either is missing, the frame or size call is skipped.
 * Exceptions are caught and their messages written to the console, giving null or unchanged sizes.
 */
using System;
using System.Drawing;
using System.IO;

namespace PTViewer.Class {
    public class ClsMovie {
        /// <summary>
        /// 動画の一コマを取得する
        /// </summary>
        /// <param name="moviePath">ファイル名</param>
        /// <param name="positionOfPercent">取得する一コマの位置(再生時間を基準に百分率で指定する)</param>
        public static Bitmap CreateVideoBitmap(string moviePath, double positionOfPercent) {
            try {
                // Each path joins BaseDirectory, an extra backslash and the assembly name, and
                // both files must exist before the call is delegated.
                if(File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + Constants.DLL_SHARP_DX)
                    && File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + Constants.DLL_SHARP_DX_MEDIA_FOUNDATION)) {
                    return ClsMediaFoundation.CreateVideoBitmap(moviePath, positionOfPercent);
                } else {
                    return null;
                }
            } catch(Exception e) {
                // Any exception is logged by its message and gives null.
                Console.WriteLine(e.Message);
                return null;
            }
        }


        /// <summary>
        /// 動画の解像度の幅・高さを取得する
        /// </summary>
        /// <param name="moviePath">動画のパス</param>
        public static void GetMovieSize(string moviePath, ref int w, ref int h) {
            // When either assembly is missing, w and h are left as passed in.
            try {
                if(File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + Constants.DLL_SHARP_DX)
                    && File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + Constants.DLL_SHARP_DX_MEDIA_FOUNDATION)) {
                    ClsMediaFoundation.GetMovieSize(moviePath, ref w, ref h);
                }
            } catch(Exception e) {
                Console.WriteLine(e.Message);
            }
        }
    }
}

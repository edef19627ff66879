/*
 * Declares two native entry points in the authenticity-check DLL: one checks a construction photo
 * file and one checks an SVG file. Each takes a file path and returns an int result code, which
 * ClsAuthenticityCheck maps to OK, NG or NT.
 */
using System.Runtime.InteropServices;

namespace PTViewer.Class.Authenticity
{
    public class AuthenticityCheck
    {
		/// <summary>
		/// このメソッドは、指定された工事写真ファイルの信憑性チェックを行います。
		/// </summary>
		/// <param name="filePath">指定された工事写真ファイル</param>
        [DllImport(Constants.DLL_AUTHENTICITYCHECK)]
        internal extern static int JCOMSIA_CheckHashValue(
             string filePath
            );

		/// <summary>
        /// このメソッドは、指定されたファイル(SVG)の信憑性チェックを行います。
		/// </summary>
		/// <param name="filePath">指定されたファイル(SVG)</param>
        [DllImport(Constants.DLL_AUTHENTICITYCHECK, EntryPoint = "JCOMSIA_SVG_CheckHashValue")]
        internal extern static int JCOMSIA_SVG_CheckHashValue(
             string filePath
            );
    }
}

/*
 * Declares the one native check function of the JACIC hash DLL. ClsAuthenticityCheck uses it for
 * image files only when the authenticity-check DLL file is absent.
 */
using System.Runtime.InteropServices;

namespace PTViewer.Class.Authenticity
{
    public class JACIC_CheckHash
    {
        /// <summary>
        /// このメソッドは、引数で指定された工事写真ファイルの信憑性チェックを行う。
        /// </summary>
        /// <param name="filePath">工事写真ファイル</param>
        [DllImport(Constants.DLL_JACIC_CHECKHASH)]
        internal extern static int JACIC_CheckHashValue(
             string filePath
            );
    }
}

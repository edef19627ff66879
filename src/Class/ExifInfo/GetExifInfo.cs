/*
 * Declares a native DLL function that takes a file path, fills a caller-supplied StringBuilder and
 * returns an int status.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace PTViewer.Class.ExifInfo
{
    public class GetExifInfo
    {
        [DllImport(Constants.DLL_AUTHENTICITYCHECK)]
        internal extern static int GetFileInformation(
             string filePath,
             System.Text.StringBuilder exifinfo
            );
    }
}

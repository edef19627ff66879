/*
 * Reads and writes Shift_JIS text and CSV files, builds CSV text from the viewer's tree nodes and
 * photo records, reads image size, Exif shooting date and orientation, and manages a scratch
 * folder under the system temp path. The browsing-information CSV walks the TreeView depth first:
 * a public method writes the top-level nodes and a private recursive one writes every child level,
 * so each line comes right after its parent's line. The two comment CSV builders write a header
 * from a constants list and then one line per record. Several methods catch failures and return a
 * fallback value, while the temp-folder methods pass exceptions on to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Text;
using Microsoft.VisualBasic.FileIO;
using System.Drawing.Imaging;
using System.Drawing;
using System.Linq;
using PTViewer.Class;
using PTViewer.Data.Eizen;
using PTViewer.Data.Photo;

namespace PTViewer.Util
{
    /// <summary>
    /// ファイル操作等に関するユーティリティ機能
    /// </summary>
    public class FileUtil
    {

        /// <summary>
        /// CSVファイルとして保存
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="csvText"></param>
        /// <returns></returns>
        public static bool SaveCsv(string fileName, string csvText)
        {
            // Any failure, including an unwritable path or an unavailable encoding, shows an error
            // box and returns false instead of throwing. Opening the writer with append set to
            // false replaces an existing file.
            try
            {
                // アプリケーション固有の文字コードを取得
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("shift_jis");


                //テキストファイルへ書き出す(StreamWriter使用)
                using (StreamWriter writer = new StreamWriter(fileName, false, enc))
                {
                    writer.Write(csvText);
                }
                return true;
            }
            catch (Exception ex)
            {
                // 保存に失敗したときはエラー
                Class.Common.MessageBoxShow("CSVファイルの出力に失敗しました。\n" + ex.Message, MessageBoxIcon.Error, MessageBoxButtons.OK);
                return false;
            }

        }

        /// <summary>
        /// CSVファイルの読み込み
        /// </summary>
        /// <param name="fileName">読み込むCSVファイルパス</param>
        /// <returns></returns>
        public static List<string[]> ReadCsv(string fileName)
        {
            //戻り値用
            List<string[]> lstCsv = new List<string[]>();

            //TextFieldParserクラスを使ってCSVファイルを読み込む
            using (TextFieldParser parser = new TextFieldParser(fileName, Encoding.GetEncoding("Shift_JIS")))
            {
                //CSVの外枠の前後にスペースがあっても、valueに加えない
                parser.TextFieldType = FieldType.Delimited;
                // Fields are split on commas. Quoted fields may contain commas and lose their
                // surrounding quotes, and whitespace is kept exactly as written.
                parser.Delimiters = new string[] { "," };
                //名前ごとてスペースがつくのを防ぐ
                parser.HasFieldsEnclosedInQuotes = true;
                //スペースをトリムしない
                parser.TrimWhiteSpace = false;

                //各行が出てくる間、各行繰り返し
                while (!parser.EndOfData)
                {
                    //値の入った文字列配列を取得
                    string[] values = parser.ReadFields();

                    // Each row keeps its own field count, so callers must check the length of
                    // every array. An empty file gives an empty list.
                    lstCsv.Add(values);
                }
            }

            //戻り値を返す
            return lstCsv;
        }

        /// <summary>
        /// 閲覧情報CSVを文字列として取得
        /// </summary>
        /// <param name="tv"></param>
        /// <param name="constName"></param>
        /// <returns></returns>
        public static string GetBrowsingInformationCsvString(TreeView tv, string constName)
        {
            // Each node yields one line: a prefix number, then constName, then each non-empty
            // tab-separated part of the node's Name, ending with CRLF.
            string csvText = "";

            int prefix = 0;

            //TreeViewとリストビューから対象のCSVデータを作成
            foreach (TreeNode node in tv.Nodes)
            {
                prefix = 0;
                //未読ノードは通常ノード
                if (node.ImageIndex >= 10)
                {
                    // An image index of 10 or more becomes a prefix 4 lower, so index 10 gives 6
                    // and index 11 gives 7; any lower index gives 0.
                    prefix =  node.ImageIndex - 4;
                }

                csvText += prefix.ToString() + ",";
                csvText += constName;
                // Name holds the node's path parts joined by tabs, as TreeUtil builds it. Empty
                // parts are dropped, so a Name of "A\t\tB" writes ",A,B" and lines can have fewer
                // columns than the path has parts.
                foreach (string columnText in node.Name.Split('\t'))
                {
                    if (!string.IsNullOrEmpty(columnText))
                    {
                        csvText += "," + columnText;
                    }
                }
                
                csvText += "\r\n";

                if (node.Nodes.Count > 0)
                {
                    // Children are written immediately after their parent, which gives depth-first
                    // order for the whole tree.
                    csvText += CreateBrowsingInformationCsv(node,constName);
                }

            }
            
            return csvText;
        }

        /// <summary>
        /// Uses the same line format as the public method for the children of one node, and
        /// recurses into every child that has children of its own. The recursion is as deep as the
        /// tree.
        /// </summary>
        private static string CreateBrowsingInformationCsv(TreeNode nodes, string constName)
        {
            string csvText = "";
            int prefix = 0;

            foreach (TreeNode n in nodes.Nodes)
            {
                prefix = 0;
                //未読ノードは通常ノード
                if (n.ImageIndex >= 10)
                {
                    prefix = n.ImageIndex - 4;
                }

                csvText += prefix.ToString() + ",";
                csvText += constName;

                foreach (string columnText in n.Name.Split('\t'))
                {
                    if (!string.IsNullOrEmpty(columnText))
                    {
                        csvText += "," + columnText;
                    }
                }

                csvText += "\r\n";

                if (n.Nodes.Count > 0)
                {
                    csvText += CreateBrowsingInformationCsv(n,constName);
                }

            }
            return csvText;
        }

        /// <summary>
        /// コメントCSVを文字列として作成
        /// </summary>
        /// <param name="pData"></param>
        /// <returns></returns>
        public static string CreateCommentCsv(PictureInfomationDao[] pData)
        {
            string csvData = "";

            // The header is the constant's items joined by commas; the length check puts a comma
            // before every item except the first.
            foreach (string item in Constants.CSV_HEADER_COMMENT)
            {
                if (csvData.Length != 0)
                {
                    csvData += ",";
                }
                csvData += item;
            }

            csvData += "\r\n";

            foreach (PictureInfomationDao d in pData)
            {
                // Each record gives ten columns. Only the comment goes through
                // EncloseDoubleQuotesIfNeed; every other field is written exactly as stored.
                csvData +=
                    d.PhotoFileInformation.SerialNumber + "," + d.PhotoFileInformation.PhotoFileName + "," + d.ShootingTypeClassification.PhotoTitle + "," + Common.EncloseDoubleQuotesIfNeed(d.Comment) + ","
                    + d.ShootingInformation.ShootingLocation + "," + d.ShootingTypeClassification.PhotoClassification + "," + d.ShootingTypeClassification.WorkType + ","
                    + d.ShootingTypeClassification.Type + "," + d.ShootingTypeClassification.Subdivision + "," + d.ShootingTypeClassification.PhotoLargeClassification + "\r\n";
            }

            return csvData;
        }

        /// <summary>
        /// コメントCSVを文字列として作成 ※映全用
        /// </summary>
        /// <param name="pData"></param>
        /// <returns></returns>
        public static string CreateCommentCsv_Eizen(EizenPhotoInfomationDao[] pData, string baseDir)
        {
            string csvData = "";

            foreach (string item in Constants.CSV_HEADER_COMMENT_EIZEN)
            {
                if (csvData.Length != 0)
                {
                    csvData += ",";
                }
                csvData += item;
            }

            csvData += "\r\n";

            foreach (EizenPhotoInfomationDao d in pData)
            {
                // The first occurrence of baseDir anywhere in DirPath is located and only the part
                // after it is kept; for example, baseDir "C:\base\" with DirPath "C:\base\a\b"
                // keeps "a\b".
                int pos = d.DirPath.IndexOf(baseDir);
                if (pos >= 0)
                {
                    pos += baseDir.Length;
                }
                else
                {
                    // A folder outside the base is written with its whole path.
                    pos = 0;
                }

                // Splitting on the platform separator and rejoining with a backslash gives a
                // backslash path, for example "a\b\x.jpg". A DirPath that ends exactly at baseDir
                // gives "\x.jpg". Each line ends with an empty fourth column before CRLF.
                string[] dir = d.DirPath.Substring(pos).Split(Path.DirectorySeparatorChar);

                csvData +=
                    d.SerialNumber + "," + string.Join("\\", dir) + "\\" + d.PhotoFileName + "," + Common.EncloseDoubleQuotesIfNeed(d.Comment) + ",\r\n";
            }

            return csvData;
        }

        public static void GetImageInfo()
        {
        }

        /// <summary>
        /// Both outputs start as "error" and keep that value when the extension is not a known type
        /// or reading fails, because the catch swallows every exception. A supported but unreadable
        /// file leaves imageSize as "error" while extension is already set.
        /// </summary>
        public static void GetFileFormat(out string imageSize, out string extension, string picturePath)
        {
            imageSize = "error";
            extension = "error";

            try
            {
                //伸張子取得
                extension = Common.GetUppercaseExtension(picturePath);

                if (Constants.ImageExtensions.Contains(extension))
                {
                    using (FileStream fs = File.OpenRead(picturePath))
                    {
                        // With validation turned off, FromStream reads the header and dimensions
                        // without decoding the pixels. The stream must stay open while the image
                        // is in use, which is why the two using blocks are nested.
                        using (Image img = Image.FromStream(fs, false, false))
                        {
                            // Gives bits per pixel from the pixel format. For example, a 640 by
                            // 480 Format24bppRgb image produces "640 X 480 (24BitColors)".
                            int colorCnt = Image.GetPixelFormatSize(img.PixelFormat);
                            imageSize = string.Format("{0} X {1} ({2}BitColors)", img.Width, img.Height, colorCnt);
                        }
                    }
                }
                else if (Constants.SvgExtensions == extension)
                {
                    int width = 0;
                    int height = 0;

                    // SVG and movie sizes come back through ref ints and are formatted with
                    // LBL_IMAGE_SIZE. If the helper leaves them unchanged, the size shows as 0 by
                    // 0.
                    ClsSVG.GetSVGSize(picturePath, ref width, ref height);

                    imageSize = string.Format(Constants.LBL_IMAGE_SIZE, width, height);
                }
                else if (Constants.MovieExtensions.Contains(extension))
                {
                    int width = 0;
                    int height = 0;

                    ClsMovie.GetMovieSize(picturePath, ref width, ref height);

                    imageSize = string.Format(Constants.LBL_IMAGE_SIZE, width, height);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true only when the DLL exists beside the executable, the extension is an image
        /// or SVG type, the native call returns 0, and its text is exactly 24 characters. In every
        /// other case version is empty and shootingDate keeps its placeholder text.
        /// </summary>
        public static bool GetExifShootingDate(string imgFile, out string version, out string shootingDate)
        {
            version = "";
            shootingDate = "【Exif情報がありません】";
            string extension = Common.GetUppercaseExtension(imgFile);
            StringBuilder Sb = new StringBuilder(25);
            string exifString = "";
            string returnString1 = "";
            string returnString2 = "";

            if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + Constants.DLL_AUTHENTICITYCHECK)) return false;
            if (!Constants.ImageExtensions.Contains(extension) && Constants.SvgExtensions != extension) return false;

            if (Class.ExifInfo.GetExifInfo.GetFileInformation(imgFile, Sb) != 0) return false;

            //文字列を返却
            exifString = Sb.ToString();
            // The 24-character result is sliced at fixed positions. Characters 0 to 3 become the
            // version "xx.yy" parsed as a float, characters 5 to 14 become the date with its
            // colons turned into slashes, and characters 15 to 23 are appended. For example, "0220
            // YYYY:MM:DD hh:mm:ss" gives version "2.2" and date "YYYY/MM/DD hh:mm:ss".
            if (exifString.Length == 24)
            {
                returnString1 = exifString.Substring(0, 2) + ".";
                returnString1 += exifString.Substring(2, 2);
                returnString2 = exifString.Substring(5, 10);
                returnString2 = returnString2.Replace(":", "/");
                returnString2 += exifString.Substring(15, 9);
                version = float.Parse(returnString1).ToString();
                shootingDate = returnString2;
                return true;
            }

            return false;
        }

        //Exifの回転情報を取得
        public static RotateFlipType GetOrientation(string imgFile)
        {
            RotateFlipType rotate = RotateFlipType.RotateNoneFlipNone;
            try
            {
                using (Bitmap img = new Bitmap(imgFile.Replace('\\', Path.DirectorySeparatorChar)))
                {
                    //ExifのOrientationに相当
                    if (img.PropertyItems.Any(i => i.Id == 0x0112))
                    {
                        switch (img.PropertyItems.Single(i => i.Id == 0x0112).Value[0])
                        {
                            case 3:
                                rotate = RotateFlipType.Rotate180FlipNone;
                                break;
                            case 6:
                                rotate = RotateFlipType.Rotate90FlipNone;
                                break;
                            case 8:
                                rotate = RotateFlipType.Rotate270FlipNone;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch
            {
                // A file that cannot be opened, or any property error, falls back to no rotation.
                rotate = RotateFlipType.RotateNoneFlipNone;
            }

            return rotate;
        }

        //KB単位に変換
        public static string Byte_to_KByte(long n)
        {
            // Integer division truncates, so 1536 bytes gives "1 KB" and 1023 gives "0 KB". Values
            // in the thousands get a group separator.
            return string.Format("{0:#,0} KB", n / 1024);
        }

        /// <summary>
        /// テキストファイルを読み込む
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string ReadTextFile(string filePath)
        {
            // Returns null rather than an empty string when the file cannot be opened or read.
            // FileShare.ReadWrite allows the read even while another process has the file open for
            // writing.
            string text = null;
            try
            {
                //テキストファイルを開く(ファイルストリームを読み取りモードで開く)
                using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read,FileShare.ReadWrite))
                using (var sr = new System.IO.StreamReader(fs, Encoding.GetEncoding("shift_jis")))
                {
                    //末尾まで読み込んで、文字列として返す
                    text = sr.ReadToEnd();
                }
            }
            catch
            {
                text = null;
            }

            return text;

        }

        #region "テンポラリファイル操作"
        /// <summary>
        /// テンポラリフォルダを作成し、フォルダパスを返す
        /// </summary>
        /// <returns>テンポラリフォルダの絶対パス</returns>
        /// <exception cref="Exception">フォルダの作成に失敗</exception>
        public static string GetTempFolder()
        {
            // テンポラリフォルダの絶対パスを取得
            string tempFolder = Path.Combine(Path.GetTempPath(), Constants.PTVIEWER_TEMP_FOLDER);
            // Create does nothing if the folder already exists. Any failure is passed on to the
            // caller instead of being handled here.
            try
            {
                //作成対象のフォルダのフルパスを取得
                DirectoryInfo info = new DirectoryInfo(tempFolder);

                //フォルダが無ければ作成する。
                if (!info.Exists)
                {
                    info.Create();
                }

                //テンポラリフォルダのフルパスを返す
                return tempFolder;
            }
            catch (Exception ex)
            {
                //作成に失敗
                throw ex;
            }
        }

        /// <summary>
        /// テンポラリファルダを削除
        /// </summary>
        /// <exception cref="Exception">フォルダの削除に失敗</exception>
        public static void DeleteTempFolder()
        {
            // テンポラリフォルダの絶対パスを取得
            string tempFolder = Path.Combine(Path.GetTempPath(), Constants.PTVIEWER_TEMP_FOLDER);
            try
            {
                //削除対象のフォルダのフルパスを取得
                DirectoryInfo info = new DirectoryInfo(tempFolder);

                //フォルダが存在したら削除する
                if (info.Exists)
                {
                    // Deletes the folder together with everything in it. A missing folder is not
                    // an error, but a file that cannot be deleted makes Delete throw to the
                    // caller.
                    info.Delete(true);
                }
                
            }
            catch (Exception ex)
            {
                //削除に失敗
                throw ex;
            }
        }
        #endregion
    }
}

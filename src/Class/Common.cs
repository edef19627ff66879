/*
 * Static helpers shared across the viewer: message boxes captioned with Constants.APP_NAME,
 * open-file, save-CSV and folder dialogs that return a path or null, a start-up check for DLLs
 * beside the executable, path-name helpers, a parser that splits construction control value text
 * into five-field rows, CSV field quoting, and image rotation. Rotation state is an int code from
 * Constants.IMG_ROTATE_*: the three *_ImageRotateValue methods step that code through their ref
 * parameter, and the ImageRotate overloads then apply a code to an image. The dialog and DLL
 * helpers report the failures they catch through MessageBoxShow rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;

namespace PTViewer.Class
{
    #region *** 共通処理 ***

    /// <summary>
    /// Holds no instance state; every member is static or a constant.
    /// </summary>
    public class Common
    {

        // 写真情報表示リスト 列番号
        private const int COL_MEASUREMENT_ITEM = 0;
        private const int COL_SYMBOL = 1;
        private const int COL_DESIGN_VALUE = 2;
        private const int COL_MEASUREMENT_VALUE = 3;
        private const int COL_UNIT = 4;
        /// <summary>
        /// COL_TOTAL is the column count, one past the last index COL_UNIT, so indexes 0 to 4 make
        /// up a full row; the design, measured value and unit positions 2, 3 and 4 coincide with
        /// the slots Analysis_Str_ConstructionControlValue fills.
        /// </summary>
        private const int COL_TOTAL = 5;

        #region *** メッセージボックス ***
        /// <summary>
        /// Every message box raised in this class goes through here, so the caption is always
        /// Constants.APP_NAME; with the defaults it shows only an OK button and no icon.
        /// </summary>
        public static DialogResult MessageBoxShow(string text, MessageBoxIcon icon = MessageBoxIcon.None, MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            return MessageBox.Show(text, Constants.APP_NAME, buttons, icon);
        }
        #endregion

        #region *** ファイル選択ダイアログの表示 ***
        /// <summary>
        /// Returns the chosen path, or null when the user cancels or a PathTooLongException is
        /// caught; no other exception is caught, so other failures reach the caller.
        /// CheckFileExists and CheckPathExists make the dialog reject names that do not exist, and
        /// RestoreDirectory puts the process current directory back after the dialog closes.
        /// </summary>
        public static string OpenFileDialogShow(string fileName, string filter, string InitialDirectory)
        {
            try
            {
                using (OpenFileDialog od = new OpenFileDialog())
                {
                    od.FileName = fileName;
                    od.InitialDirectory = InitialDirectory;
                    od.Filter = filter;
                    od.Title = "ファイルを開く";
                    od.RestoreDirectory = true;
                    od.CheckFileExists = true;
                    od.CheckPathExists = true;
                    if (od.ShowDialog() == DialogResult.OK)
                    {
                        return od.FileName;
                    }
                }
            }
            catch (PathTooLongException ex)
            {
                MessageBoxShow(ex.Message, MessageBoxIcon.Error);
            }
            return null;
        }

        #endregion

        #region *** ファイル保存ダイアログの表示（拡張子csv） ***

        /// <summary>
        /// Same return contract as OpenFileDialogShow: null on cancel or PathTooLongException.
        /// Unlike that method, RestoreDirectory is false here, so the process current directory can
        /// be left at the folder the user browsed to, which affects later relative paths. With
        /// overwritePrompt left true, the dialog asks before accepting an existing file.
        /// </summary>
        public static string SaveFileDialogShow_CSV(string fileName, string title, string initialDirectory, bool overwritePrompt = true)
        {
            try
            {
                using (SaveFileDialog sd = new SaveFileDialog())
                {
                    sd.FileName = fileName;
                    sd.InitialDirectory = initialDirectory;
                    sd.Filter = "Csv files(*.csv)|*.csv";
                    sd.FilterIndex = 2;
                    sd.Title = title;
                    sd.RestoreDirectory = false;
                    sd.OverwritePrompt = overwritePrompt;
                    sd.CheckPathExists = true;
                    if (sd.ShowDialog() == DialogResult.OK)
                    {
                        return sd.FileName;
                    }
                }
            }
            catch (PathTooLongException ex)
            {
                MessageBoxShow(ex.Message, MessageBoxIcon.Error);
            }
            return null;
        }
        #endregion

        #region *** フォルダ選択ダイアログの表示 ***
        /// <summary>
        /// Opens the folder picker only after both code pack DLLs are found in the application base
        /// directory; if either is missing, one message lists both names. Every exception is caught
        /// and shown here, so the caller gets either whatever
        /// ClsWindowsAPICodePack.Show_CommonOpenFileDialog returns or null.
        /// </summary>
        public static string OpenFolderDialogShow(string title, string initialDirectory)
        {
            try
            {
                // 使用するDLLが一緒に配置されているか
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + Constants.DLL_WIN_API_CODEPACK) &&
                    File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + Constants.DLL_WIN_API_CODEPACK_SHELL))
                {
                    return ClsWindowsAPICodePack.Show_CommonOpenFileDialog(title, initialDirectory);
                }
                else
                {
                    MessageBoxShow("以下ファイルが見つからないため、コードの実行を続行できません。" +
                        "プログラムを再インストールすると、この問題が解決する可能性があります。" + "\n\n" +
                        Constants.DLL_WIN_API_CODEPACK + "\n" +
                        Constants.DLL_WIN_API_CODEPACK_SHELL, MessageBoxIcon.Error);
                }
            }
            catch (PathTooLongException ex)
            {
                MessageBoxShow(ex.Message, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBoxShow("エラーが発生しました。" + ex.Message, MessageBoxIcon.Error);
            }
            return null;
        }
        #endregion

        #region *** コードの実行を続行できるか判定 ***
        /// <summary>
        /// Collects every missing name into a single message so the user sees them all at once, and
        /// returns false if any check failed; when all are present nothing is shown and the result
        /// is true. The checks differ: the hash check passes if either of its two DLLs exists,
        /// while each code pack and SharpDX pair fails if either member is missing.
        /// </summary>
        public static bool ChkDllExist()
        {
            string errMsg = "以下ファイルが見つからないため、コードの実行を続行できません。" +
                "プログラムを再インストールすると、この問題が解決する可能性があります。\n";
            bool isExistsFile = true;

            // 使用するDLLが一緒に配置されているか
            if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + Constants.DLL_MSVCR100))
            {
                errMsg += "\n" + Constants.DLL_MSVCR100;
                isExistsFile = false;
            }
            // Passes when at least one of the two files is present; when both are missing only the
            // DLL_JACIC_CHECKHASH name is reported.
            if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + Constants.DLL_AUTHENTICITYCHECK)
                && !File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + Constants.DLL_JACIC_CHECKHASH))
            {
                errMsg += "\n" + Constants.DLL_JACIC_CHECKHASH;
                isExistsFile = false;
            }
            // Both names of a pair are appended even if only one is missing, so with just the
            // Shell DLL absent the message still lists both.
            if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + Constants.DLL_WIN_API_CODEPACK) ||
                !File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + Constants.DLL_WIN_API_CODEPACK_SHELL))
            {
                errMsg += "\n" + Constants.DLL_WIN_API_CODEPACK;
                errMsg += "\n" + Constants.DLL_WIN_API_CODEPACK_SHELL;
                isExistsFile = false;
            }
            if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + Constants.DLL_SHARP_DX) ||
                !File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + Constants.DLL_SHARP_DX_MEDIA_FOUNDATION))
            {
                errMsg += "\n" + Constants.DLL_SHARP_DX;
                errMsg += "\n" + Constants.DLL_SHARP_DX_MEDIA_FOUNDATION;
                isExistsFile = false;
            }

            if (!isExistsFile)
            {
                MessageBoxShow(errMsg, MessageBoxIcon.Error);
            }
            return isExistsFile;
        }
        #endregion

        #region *** ファイル名の取得 ***
        /// <summary>
        /// Wraps Path.GetFileNameWithoutExtension so a path that makes it throw yields an empty
        /// string instead of an exception; for example "C:\a\photo.jpg" gives "photo".
        /// </summary>
        public static string GetFileNameWithoutExtension(string fileName)
        {
            string strRet = "";
            try
            {
                strRet = Path.GetFileNameWithoutExtension(fileName);
            }
            catch
            {
            }
            return strRet;
        }

        #endregion

        #region *** 拡張子の取得 ***
        /// <summary>
        /// Returns the extension without its dot, in invariant uppercase, the same form as the
        /// entries of Constants.ImageExtensions: "img.jpeg" gives "JPEG". A name without an
        /// extension makes Path.GetExtension return an empty string, so Substring(1) throws and the
        /// empty default is returned.
        /// </summary>
        public static string GetUppercaseExtension(string path)
        {
            string strRet = "";
            try
            {
                strRet = Path.GetExtension(path).Substring(1).ToUpperInvariant();
            }
            catch
            {
            }
            return strRet;
        }
        #endregion

        #region *** 工事整理情報の取得 ***
        /// <summary>
        /// 工事整理情報文字列配列リスト変換
        /// </summary>
        /// <param name="constructionControlValue"></param>
        /// <returns></returns>
        public static List<string[]> Analysis_Str_ConstructionControlValue(string constructionControlValue)
        {
            // Null input gives an empty list, and the catch at the end turns any exception during
            // parsing into an empty list as well, so a malformed value never throws to the caller.
            if (constructionControlValue == null)
            {
                return new List<string[]>();
            }

            try
            {
                List<string[]> TypeList = new List<string[]>();
                // Slots that the text does not supply stay empty strings, never null.
                string[] strArray = new string[] { "", "", "", "", "" }; // 0=種別、1=項目、2=設計、3=実績、4=単位
                int iTypeCnt = 0;
                // Elements are separated by the ideographic comma '、', and every path through the
                // loop adds exactly one row, so the result has one row per split element,
                // including an empty segment, which gives a row of five empty strings.
                string[] splitValue = constructionControlValue.Split('、');
                string strWk = "";
                string strWk2 = "";
                int iStart = 0; // []の位置
                int iStart2 = 0; // :の位置
                int iEnd = 0; // []の位置
                int iEnd2 = 0; // :の位置
                // IgnoreWidth lets the ':' and '･' searches also match their full-width or
                // half-width counterparts.
                CompareInfo COMPARE_INFO = CultureInfo.CurrentCulture.CompareInfo;
                MatchCollection mc;
                int iCntJp = 0; // カウンター

                int i = 1;
                // Worked example: "幅[W]:設計1.2m･実績1.3m" becomes {"幅", "W", "1.2", "1.3", "m"}; the
                // type is before '[', the item is inside the brackets, the design is the first run
                // of digits and dots before '･', the actual value is the first such run after it,
                // and the unit is the text after that run.
                foreach (string str_Work in splitValue)
                {
                    strArray = new string[] { "", "", "", "", "" };
                    strWk = str_Work;
                    strWk2 = "";
                    i++;
                    // 一つの要素のデータ
                    iStart = strWk.IndexOf("[");
                    if (iStart >= 0)
                    {
                        strArray[0] = strWk.Substring(0, iStart); // 種別は「[」の前方
                        strWk = strWk.Substring(iStart + 1);
                        iEnd = strWk.IndexOf("]");
                        if (iStart >= 0 && iEnd >= 0)
                        {
                            strArray[1] = strWk.Substring(0, iEnd); // 項目は「[」～「]」内
                            strWk = strWk.Substring(iEnd + 1);
                        }
                    }
                    else
                    {
                        // Without '[' the type is everything before the first colon; an element
                        // with neither '[' nor a colon, such as "その他", becomes a row with only the
                        // type filled.
                        iStart2 = COMPARE_INFO.IndexOf(strWk, ":", CompareOptions.IgnoreWidth);
                        // 「:」あり
                        if (iStart2 >= 0)
                        {
                            strArray[0] = strWk.Substring(0, iStart2); // 種別は「:」の前方
                            strWk = strWk.Substring(iStart2);
                        } // 「:」なし
                        else
                        {
                            strArray[0] = strWk; // 種別は「全部」
                            TypeList.Add(strArray);
                            iTypeCnt++;
                            continue;
                        }
                    }

                    // Moves past the colon; when none follows the brackets, IndexOf gives -1 and
                    // Substring(0) keeps the whole remainder.
                    iStart2 = COMPARE_INFO.IndexOf(strWk, ":", CompareOptions.IgnoreWidth);
                    strWk = strWk.Substring(iStart2 + 1);
                    // Design and actual parts are split at '･', or at a further colon when there
                    // is no '･'; a separator at position 0 counts as none, leaving the design slot
                    // empty.
                    iStart2 = COMPARE_INFO.IndexOf(strWk, "･", CompareOptions.IgnoreWidth);
                    if (iStart2 < 0)
                    {
                        iStart2 = COMPARE_INFO.IndexOf(strWk, ":", CompareOptions.IgnoreWidth);
                    }
                    // 「･」又は「:」あり
                    if (iStart2 > 0)
                    {
                        strWk2 = strWk.Substring(iStart2); // 区切りの後方を保持
                        // Only the design part before the separator is searched, so a design
                        // without digits does not take its value from the actual part.
                        mc = Regex.Matches(strWk.Substring(0, iStart2), @"\d");
                        // 検索文字列内に一文字以上存在した場合
                        if (mc.Count > 0)
                        {
                            // Starts the design at its first digit, then SearchStringIndex
                            // measures the run of digits and dots: for "1.2m･実績1.3m" the run is 3,
                            // giving "1.2" and leaving "m･実績1.3m".
                            strWk = strWk.Substring(mc[0].Index);
                            iCntJp = SearchStringIndex(strWk);
                            if (iCntJp > 0)
                            {
                                strArray[2] = strWk.Substring(0, iCntJp); // 設計は数値部分
                                strWk = strWk.Substring(iCntJp);
                            }
                            else
                            {
                                strArray[2] = strWk; // 設計は残り全部
                                TypeList.Add(strArray);
                                iTypeCnt++;
                                continue;
                            }
                        }
                    }

                    // 区切りの後方を編集
                    mc = Regex.Matches(strWk, @"\d");
                    // The actual value is read from strWk2, the text from the separator on; when
                    // no separator was found strWk2 is still empty, there are no digits, and the
                    // else branch runs.
                    mc = Regex.Matches(strWk2, @"\d");
                    // 数字あり
                    if (mc.Count > 0)
                    {
                        strWk2 = strWk2.Substring(mc[0].Index);
                        strWk = strWk2;
                        iCntJp = SearchStringIndex(strWk);
                        if (iCntJp > 0)
                        {
                            strArray[3] = strWk2.Substring(0, iCntJp); // 実績は数値部分
                            strWk2 = strWk2.Substring(iCntJp);
                            strWk = strWk2;
                        }
                        else
                        {
                            // Reached when the actual text is digits and dots to its end, for
                            // example "･1.3" gives "1.3" with no unit.
                            strArray[3] = strWk2; // 実績は残り全部
                            TypeList.Add(strArray);
                            iTypeCnt++;
                            continue;
                        }
                    }
                    else
                    {
                        // Without digits after the separator, the unit becomes the text from the
                        // next '･' or colon onward, separator included, or an empty string when
                        // none is found past position 0.
                        iStart2 = COMPARE_INFO.IndexOf(strWk, "･", CompareOptions.IgnoreWidth);
                        if (iStart2 < 0)
                        {
                            iStart2 = COMPARE_INFO.IndexOf(strWk, ":", CompareOptions.IgnoreWidth);
                        }
                        // 「･」又は「:」あり
                        if (iStart2 > 0)
                        {
                            strWk = strWk.Substring(iStart2); // 区切りの後方を保持
                        }
                        else
                        {
                            strWk = ""; // 単位はなし
                        }
                    }

                    strArray[4] = strWk;
                    TypeList.Add(strArray);
                    iTypeCnt++;
                }
                return TypeList;
            }
            catch
            {
                return new List<string[]>();
            }
        }

        /// <summary>
        /// 数字をはじめ点をはじめの順に配置した場合に0オリジンで何番目か
        /// </summary>
        /// <param name="target">文字列</param>
        /// <returns>先頭から数字又は点のカウント</returns>
        private static int SearchStringIndex(string target)
        {
            // Counts leading digits and dots: "1.25m" gives 4 and "m1" gives 0, but a string made
            // only of digits and dots, such as "1.25", also gives 0 because the loop ends without
            // meeting a stop character. Dots count anywhere in the run, so "1.2.3x" gives 5.
            int iCnt = 0;
            foreach (var t in target)
            {
                if (char.IsDigit(t) || t == '.')
                {
                    iCnt += 1;
                    continue;
                }
                return iCnt;
            }
            return 0;
        }
        #endregion

        #region *** CSV項目のダブルクォート囲み処理 ***
        /// <summary>
        /// Quotes a CSV field only when needed, in the usual RFC 4180 style: a,b becomes "a,b" and
        /// a"b becomes "a""b". The field must not be null, since NeedEncloseDoubleQuotes calls
        /// instance methods on it.
        /// </summary>
        public static String EncloseDoubleQuotesIfNeed(String field)
        {
            if (NeedEncloseDoubleQuotes(field))
            {
                return EncloseDoubleQuotes(field);
            }
            else
            {
                return field;
            }
        }

        private static String EncloseDoubleQuotes(String field)
        {
            // Inner quotes are doubled before wrapping, so the two quotes added outside are never
            // doubled.
            if (field.IndexOf('\"') > -1)
            {
                field = field.Replace("\"", "\"\"");
            }
            return "\"" + field + "\"";
        }

        private static bool NeedEncloseDoubleQuotes(String field)
        {
            // Besides quotes, commas and line breaks, a leading or trailing space or tab also
            // forces quoting, which keeps that whitespace inside the quotes for readers that trim
            // unquoted fields.
            return field.IndexOf('\"') > -1
                || field.IndexOf(',') > -1
                || field.IndexOf('\r') > -1
                || field.IndexOf('\n') > -1
                || field.StartsWith(" ")
                || field.StartsWith("\t")
                || field.EndsWith(" ")
                || field.EndsWith("\t");
        }
        #endregion

        #region *** 写真の回転 ***
        /// <summary>
        /// Steps the rotation code one quarter turn clockwise, UP to RIGHT to UNDER to LEFT and
        /// back to UP, so four calls restore the original value; a value outside the four codes is
        /// left unchanged.
        /// </summary>
        public static void Right90_ImageRotateValue(ref int ImageRotateValue)
        {
            switch (ImageRotateValue)
            {
                case Constants.IMG_ROTATE_UP:                
                    ImageRotateValue = Constants.IMG_ROTATE_RIGHT;
                    break;
                case Constants.IMG_ROTATE_UNDER:                
                    ImageRotateValue = Constants.IMG_ROTATE_LEFT;
                    break;
                case Constants.IMG_ROTATE_LEFT:                
                    ImageRotateValue = Constants.IMG_ROTATE_UP;
                    break;
                case Constants.IMG_ROTATE_RIGHT:                
                    ImageRotateValue = Constants.IMG_ROTATE_UNDER;
                    break;
            }

        }

        /// <summary>
        /// Inverse of Right90_ImageRotateValue, going UP to LEFT to UNDER to RIGHT to UP; one call
        /// of each leaves the code as it was.
        /// </summary>
        public static void Left90_ImageRotateValue(ref int ImageRotateValue)
        {
            switch (ImageRotateValue)
            {
                case Constants.IMG_ROTATE_UP:
                    ImageRotateValue = Constants.IMG_ROTATE_LEFT;
                    break;
                case Constants.IMG_ROTATE_UNDER:
                    ImageRotateValue = Constants.IMG_ROTATE_RIGHT;
                    break;
                case Constants.IMG_ROTATE_LEFT:
                    ImageRotateValue = Constants.IMG_ROTATE_UNDER;
                    break;
                case Constants.IMG_ROTATE_RIGHT:
                    ImageRotateValue = Constants.IMG_ROTATE_UP;
                    break;
            }
        }

        /// <summary>
        /// Swaps opposite codes, UP with UNDER and LEFT with RIGHT, which equals two Right90 steps;
        /// applying it twice restores the value.
        /// </summary>
        public static void Flip_ImageRotateValue(ref int ImageRotateValue)
        {
            switch (ImageRotateValue)
            {
                case Constants.IMG_ROTATE_UP:
                    ImageRotateValue = Constants.IMG_ROTATE_UNDER;
                    break;
                case Constants.IMG_ROTATE_UNDER:
                    ImageRotateValue = Constants.IMG_ROTATE_UP;
                    break;
                case Constants.IMG_ROTATE_LEFT:
                    ImageRotateValue = Constants.IMG_ROTATE_RIGHT;
                    break;
                case Constants.IMG_ROTATE_RIGHT:
                    ImageRotateValue = Constants.IMG_ROTATE_LEFT;
                    break;
            }
        }
        #endregion

        #region *** イメージオブジェクトの回転 ***
        /// <summary>
        /// Rotates the given image in place from its upright state; the ref variable is never
        /// reassigned, so the caller's object itself changes and calling twice stacks the turns.
        /// LEFT uses Rotate270FlipNone, a 270 degree clockwise turn, which is 90 degrees
        /// counterclockwise. UP and unknown codes leave the image as is.
        /// </summary>
        public static void ImageRotate(ref System.Drawing.Image img, int rotate)
        {
            switch (rotate)
            {
                case Constants.IMG_ROTATE_UP:
                    break;
                case Constants.IMG_ROTATE_UNDER:
                    // 180度回転
                    img.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
                    break;
                case Constants.IMG_ROTATE_LEFT:
                    // 左90度回転
                    img.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                    break;
                case Constants.IMG_ROTATE_RIGHT:
                    // 右90度回転
                    img.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                    break;
            }
        }

        /// <summary>
        /// Unlike the Image overload, any code other than UP first replaces img with a new copy and
        /// rotates that copy, so the bitmap passed in stays unrotated and is not disposed here
        /// while the caller's variable now refers to the copy. An unknown code still makes the copy
        /// but does not rotate it; a null bitmap returns at once.
        /// </summary>
        public static void ImageRotate(ref System.Drawing.Bitmap img, int rotate)
        {
            if (img == null)
            {
                return;
            }
            if (rotate != Constants.IMG_ROTATE_UP) img = new System.Drawing.Bitmap(img);
            switch (rotate)
            {
                case Constants.IMG_ROTATE_UP:
                    break;
                case Constants.IMG_ROTATE_UNDER:
                    // 180度回転
                    img.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
                    break;
                case Constants.IMG_ROTATE_LEFT:
                    // 左90度回転
                    img.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                    break;
                case Constants.IMG_ROTATE_RIGHT:
                    // 右90度回転
                    img.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                    break;
            }
        }
        #endregion
    }
    #endregion
}

/*
 * Checks the authenticity of a set of photo files through a native DLL and turns the results into
 * a summary message, per-category counters and CSV text. JACIC_CheckHashValue picks the DLL whose
 * file sits in the application's base directory, preferring the authenticity-check DLL. It then
 * runs one of two loops that skip missing files, call the native check for each image (and, with
 * the first DLL, each SVG), count each result code and flag abnormal entries in the caller's
 * array. Each run replaces CsvData, so GetCSVData reports only the most recent check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PTViewer.Class;
using PTViewer.Class.Authenticity;

namespace PTViewer.Class
{
    public class ClsAuthenticityCheck
    {
        /// <summary>
        /// Column titles of the CSV header, in the same order that CsvLine_CheckHash.Get returns
        /// its fields: check time, result, construction name, file path.
        /// </summary>
        public static string[] CSV_HEADER_AUTHENTICITY = {
            "チェック日時",
            "チェック結果",
            "工事名",
            "ファイルパス"
        };

        /// <summary>
        /// Result codes of the image check; any value other than these four is reported as NT and
        /// does not mark the file abnormal.
        /// </summary>
        public const int JC_OK = 1;
        public const int JC_NG = 0;
        public const int JC_NG_IMAGE = -1;
        public const int JC_NG_DATE = -2;

        /// <summary>
        /// Result codes of the SVG check. The SVG switch also accepts JC_NG_IMAGE and JC_NG_DATE,
        /// but JC_NG there falls through to NT rather than NG.
        /// </summary>
        public const int JC_SVG_RESULT_OK = 1;
        public const int JC_SVG_RESULT_NG_COMBINATION = -3;
        public const int JC_SVG_ERROR_NG_ORG_BOTH = -25;
        public const int JC_SVG_ERROR_NG_CB_BOTH = -45;
        public const int JC_SVG_ERROR_NG_ORG_IMAGE = -23;
        public const int JC_SVG_ERROR_NG_CB_IMAGE = -43;
        public const int JC_SVG_ERROR_NG_ORG_DATE = -24;
        public const int JC_SVG_ERROR_NG_CB_DATE = -44;

        /// <summary>
        /// Counters from the most recent check, readable by the caller; iNg holds files reported as
        /// NG for both image and shooting date, as the summary message labels it.
        /// </summary>
        public int iOk { get; private set; }
        public int iNg { get; private set; }
        public int iNg_img { get; private set; }
        public int iNg_date { get; private set; }
        public int iNg_comb { get; private set; }
        public int iNg_cb { get; private set; }
        public int iNg_cb_img { get; private set; }
        public int iNg_cb_date { get; private set; }
        public int iNt { get; private set; }
        /// <summary>
        /// Sum of the abnormal categories; whether it is above zero decides the first line of the
        /// summary message.
        /// </summary>
        public int iNg_total { get; private set; }

        /// <summary>
        /// Rows of the most recent check, replaced with a new list at the start of each run, so
        /// before any run GetCSVData yields only the header.
        /// </summary>
        private List<CsvLine_CheckHash> CsvData = new List<CsvLine_CheckHash>();

        /// <summary>
        /// Returns the summary message, or null when neither DLL file exists in the base directory;
        /// when both exist the authenticity-check DLL is used. files is updated in place: abnormal
        /// is set to true for NG results and is never cleared, so flags set by earlier runs on the
        /// same array remain.
        /// </summary>
        public string JACIC_CheckHashValue(ref Constants.PicturePathAuthenticity[] files, string constructionName)
        {
            string msg = "";

            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + Constants.DLL_AUTHENTICITYCHECK))
            {
                msg = AuthentisityCheck(ref files, constructionName);
            }
            else if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + Constants.DLL_JACIC_CHECKHASH))
            {
                msg = JACIC_CheckHash(ref files, constructionName);
            }
            else
            {
                msg = null;
            }

            return msg;
        }


        /// <summary>
        /// Builds CRLF-separated CSV text: the header row, then one row per checked file in input
        /// order, with each row's fields joined by commas as they are.
        /// </summary>
        public string GetCSVData()
        {
            string csvData = "";

            foreach (string title in CSV_HEADER_AUTHENTICITY)
            {
                // csvData is still empty only before the first title, so a comma goes before every
                // title except the first.
                if (csvData.Length != 0)
                {
                    csvData += ",";
                }
                csvData += title;
            }

            csvData += "\r\n";

            foreach (CsvLine_CheckHash line in CsvData)
            {
                csvData += string.Join(",", line.Get()) + "\r\n";
            }

            return csvData;
        }

        /// <summary>
        /// Runs the check with the authenticity-check DLL, which covers both images and SVG.
        /// Example: for [a missing .jpg, a.jpg returning JC_OK, b.svg returning
        /// JC_SVG_ERROR_NG_ORG_IMAGE], the missing file adds no count or row, iOk becomes 1 and
        /// iNg_img 1, files[2].abnormal becomes true, and CsvData ends with two rows.
        /// </summary>
        private string AuthentisityCheck(ref Constants.PicturePathAuthenticity[] files, string constructionName)
        {
            string extension;
            string result = "";
            iOk = 0;
            iNg = 0;
            iNg_img = 0;
            iNg_date = 0;
            iNt = 0;
            CsvData = new List<CsvLine_CheckHash>();
            CsvLine_CheckHash cl = new CsvLine_CheckHash();

            // One timestamp per run, formatted with the current culture, so every row of this run
            // shares the same check time.
            DateTime judgeDateTime = DateTime.Now;
            String currentDateTime = judgeDateTime.ToString();

            // Index into files that advances for every entry, skipped ones included, so files[i]
            // stays aligned with pic.
            int i = 0;

            // pic is a copy of the element, so the abnormal flag has to be written through
            // files[i].
            foreach (Constants.PicturePathAuthenticity pic in files)
            {
                // Files not found on disk are left out of every counter and of the CSV.
                if (TargetAuthenticityFile(pic.picturePath.picturePath))
                {
                    // cl is a struct, so CsvData.Add stores a copy of its fields as they are at
                    // that moment.
                    cl = new CsvLine_CheckHash();

                    extension = Common.GetUppercaseExtension(pic.picturePath.picturePath);

                    // 画像の場合
                    if (Constants.ImageExtensions.Contains(extension))
                    {
                        switch (AuthenticityCheck.JCOMSIA_CheckHashValue(pic.picturePath.picturePath))
                        {
                            case JC_OK:
                                result = "OK";
                                iOk++;
                                break;
                            case JC_NG:
                                result = "NG";
                                iNg++;
                                files[i].abnormal = true;
                                break;
                            case JC_NG_IMAGE:
                                result = "NG(IMAGE)";
                                iNg_img++;
                                files[i].abnormal = true;
                                break;
                            case JC_NG_DATE:
                                result = "NG(DATE)";
                                iNg_date++;
                                files[i].abnormal = true;
                                break;
                            default:
                                result = "NT";
                                iNt++;
                                break;
                        }
                    }
                    else if (Constants.SvgExtensions == extension) // SVGの場合
                    {
                        // SVG codes fall into three NG categories; JC_SVG_RESULT_NG_COMBINATION
                        // and the two both-NG codes are counted as plain NG.
                        switch (AuthenticityCheck.JCOMSIA_SVG_CheckHashValue(pic.picturePath.picturePath))
                        {
                            case JC_SVG_RESULT_OK:
                                result = "OK";
                                iOk++;
                                break;
                            case JC_SVG_RESULT_NG_COMBINATION:
                            case JC_SVG_ERROR_NG_ORG_BOTH:
                            case JC_SVG_ERROR_NG_CB_BOTH:
                                result = "NG";
                                iNg++;
                                files[i].abnormal = true;
                                break;
                            case JC_SVG_ERROR_NG_ORG_IMAGE:
                            case JC_SVG_ERROR_NG_CB_IMAGE:
                            case JC_NG_IMAGE:
                                result = "NG(IMAGE)";
                                iNg_img++;
                                files[i].abnormal = true;
                                break;
                            case JC_SVG_ERROR_NG_ORG_DATE:
                            case JC_SVG_ERROR_NG_CB_DATE:
                            case JC_NG_DATE:
                                result = "NG(DATE)";
                                iNg_date++;
                                files[i].abnormal = true;
                                break;
                            case JC_NG:
                            default:
                                result = "NT";
                                iNt++;
                                break;
                        }
                    }
                    else // 画像・SVG以外（動画など）は対象外
                    {
                        // Files whose extension is neither an image nor SVG still get a CSV row
                        // with NT.
                        result = "NT";
                        iNt++;
                    }

                    cl.Set(currentDateTime, result, constructionName, pic.picturePath.picturePath);
                    CsvData.Add(cl);
                }

                i++;
            }

            // Example: 2 NG, 1 NG(IMAGE), 0 NG(DATE) and iNg_comb 0 give 3 abnormal files.
            iNg_total = iNg + iNg_img + iNg_date + iNg_comb;

            // The question about viewing the extracted photos appears only when iNg_total is above
            // zero; the following lines list each counter, using \n breaks and tabs for alignment.
            return ((iNg_total > 0 ? string.Format("工事写真の信憑性チェックで{0}件の写真が抽出されました。\n" +
                "抽出された写真を確認しますか？\n\n", iNg_total.ToString()) : "工事写真の信憑性チェックで該当する写真はありませんでした。\n\n")
                + string.Format("正常ファイル数\t：{0}件\n", iOk.ToString())
                + string.Format("異常ファイル数\t：{0}件\n", iNg_total.ToString())
                + string.Format("   (画像と撮影日時が不正\t：{0}件)\n", iNg.ToString())
                + string.Format("   (画像のみ不正\t\t：{0}件)\n", iNg_img.ToString())
                + string.Format("   (撮影日時のみ不正\t：{0}件)\n", iNg_date.ToString())
                + string.Format("対象外ファイル数\t：{0}件\n", iNt.ToString()));
        }

        /// <summary>
        /// Runs the check with the JACIC DLL, which has only the image entry point, so SVG files
        /// land in the else branch and count as NT. The abnormal sum here leaves out iNg_comb.
        /// </summary>
        private string JACIC_CheckHash(ref Constants.PicturePathAuthenticity[] files, string constructionName)
        {
            string extension;
            string result = "";
            iOk = 0;
            iNg = 0;
            iNg_img = 0;
            iNg_date = 0;
            iNg_comb = 0;
            iNg_cb = 0;
            iNg_cb_img = 0;
            iNg_cb_date = 0;
            iNt = 0;
            CsvData = new List<CsvLine_CheckHash>();
            CsvLine_CheckHash cl = new CsvLine_CheckHash();

            DateTime judgeDateTime = DateTime.Now;
            String currentDateTime = judgeDateTime.ToString();

            int i = 0;
            foreach (Constants.PicturePathAuthenticity pic in files)
            {
                if (TargetAuthenticityFile(pic.picturePath.picturePath))
                {
                    cl = new CsvLine_CheckHash();

                    extension = Common.GetUppercaseExtension(pic.picturePath.picturePath);

                    // 画像の場合
                    if (Constants.ImageExtensions.Contains(extension))
                    {
                        // Same code-to-result mapping as the image branch of AuthentisityCheck.
                        switch (PTViewer.Class.Authenticity.JACIC_CheckHash.JACIC_CheckHashValue(pic.picturePath.picturePath))
                        {
                            case JC_OK:
                                result = "OK";
                                iOk++;
                                break;
                            case JC_NG:
                                result = "NG";
                                iNg++;
                                files[i].abnormal = true;
                                break;
                            case JC_NG_IMAGE:
                                result = "NG(IMAGE)";
                                iNg_img++;
                                files[i].abnormal = true;
                                break;
                            case JC_NG_DATE:
                                result = "NG(DATE)";
                                iNg_date++;
                                files[i].abnormal = true;
                                break;
                            default:
                                result = "NT";
                                iNt++;
                                break;
                        }
                    }
                    else // SVG・画像以外（動画など）は対象外
                    {
                        result = "NT";
                        iNt++;
                    }

                    cl.Set(currentDateTime, result, constructionName, pic.picturePath.picturePath);
                    CsvData.Add(cl);
                }

                i++;
            }

            iNg_total = iNg + iNg_img + iNg_date;

            // Same message layout as in AuthentisityCheck.
            return ((iNg_total > 0 ? string.Format("工事写真の信憑性チェックで{0}件の写真が抽出されました。\n" +
                "抽出された写真を確認しますか？\n\n", iNg_total.ToString()) : "工事写真の信憑性チェックで該当する写真はありませんでした。\n\n")
                + string.Format("正常ファイル数\t：{0}件\n", iOk.ToString())
                + string.Format("異常ファイル数\t：{0}件\n", iNg_total.ToString())
                + string.Format("   (画像と撮影日時が不正\t：{0}件)\n", iNg.ToString())
                + string.Format("   (画像のみ不正\t\t：{0}件)\n", iNg_img.ToString())
                + string.Format("   (撮影日時のみ不正\t：{0}件)\n", iNg_date.ToString())
                + string.Format("対象外ファイル数\t：{0}件\n", iNt.ToString()));
        }

        /// <summary>
        /// True only when File.Exists finds a file at the path; a directory, a null or empty path,
        /// or a path the process cannot access gives false.
        /// </summary>
        private bool TargetAuthenticityFile(string filePath)
        {
            bool result = false;

            if (System.IO.File.Exists(filePath) == true)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// One CSV row, stored as a value type so each copy held in CsvData stays independent of
        /// later changes to cl.
        /// </summary>
        private struct CsvLine_CheckHash
        {
            private string CheckDate;
            private string CheckResult;
            private string ConstructionName;
            private string FilePath;

            public void Set(string checkDate, string checkResult, string constructionName, string filePath)
            {
                this.CheckDate = checkDate;
                this.CheckResult = checkResult;
                this.ConstructionName = constructionName;
                this.FilePath = filePath;
            }

            public string[] Get()
            {
                return new string[] { this.CheckDate, this.CheckResult, this.ConstructionName, this.FilePath };
            }
        }
    }
}

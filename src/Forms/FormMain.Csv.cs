/*
 * Handles the main form's display-mode check marks and the CSV exchange of comments and browsing
 * status for both kinds of open data: XML photo records (OPEN_DATA_TYPE.FILE) and the folder-based
 * Eizen records. Export runs Output_CSV, then a save dialog seeded by GetInitialDirectory, then
 * FileUtil.SaveCsv. On success the chosen folder is written back to the registry so the next
 * dialog starts there. Import runs Input_CSV or Check_Input, then Input_CSV_Proc, then
 * FileUtil.ReadCsv and one import method chosen by mode and OpenType; these write the shared
 * AlreadyRead and Comment fields of the loaded records before the tree or selection is refreshed.
 * The two Confirm methods return false when the user cancels the exit prompt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using PTViewer.Class;
using static PTViewer.Class.Constants;
using PTViewer.Custom;
using PTViewer.Util;
using PTViewer.Data;
using PTViewer.Data.Photo;
using PTViewer.Data.Eizen;

namespace PTViewer.Forms
{
    public partial class FormMain : Form
    {
        #region メニュー 表示モード 切替制御
        /// <summary>
        /// 表示モード変更
        /// </summary>
        /// <param name="dspMode"></param>
        private void ChangeCheckDisplayMode(PANEL_DISPLAY_MODE dspMode)
        {
            // メニューを一度クリア

            // 表示
            // 四分割
            this.MenuDispModeFour.Checked = false;
            this.ToolDispFour.Checked = false;
            // 大
            this.MenuDispModeLarge.Checked = false;
            this.ToolDispLarge.Checked = false;
            // 中
            this.MenuDispModeMedium.Checked = false;
            this.ToolDispMedium.Checked = false;
            // 小
            this.MenuDispModeSmall.Checked = false;
            this.ToolDispSmall.Checked = false;
            // カード
            this.MenuDispModeCard.Checked = false;
            this.ToolDispCard.Checked = false;
            // リスト
            this.MenuDispModeList.Checked = false;
            this.ToolDispList.Checked = false;
            // ファイル一覧
            this.MenuDispModeFileList.Checked = false;
            this.ToolDispFileList.Checked = false;

            // Every menu item and its toolbar twin were unchecked above, so after this switch at
            // most one pair is checked. A mode not listed here falls to default and leaves all of
            // them unchecked.
            switch (dspMode)
            {
                // 表示
                // 四分割
                case PANEL_DISPLAY_MODE.four:
                    this.MenuDispModeFour.Checked = true;
                    this.ToolDispFour.Checked = true;
                    break;
                // 大
                case PANEL_DISPLAY_MODE.large:
                    this.MenuDispModeLarge.Checked = true;
                    this.ToolDispLarge.Checked = true;
                    break;
                // 中
                case PANEL_DISPLAY_MODE.middle:
                    this.MenuDispModeMedium.Checked = true;
                    this.ToolDispMedium.Checked = true;
                    break;
                // 小
                case PANEL_DISPLAY_MODE.small:
                    this.MenuDispModeSmall.Checked = true;
                    this.ToolDispSmall.Checked = true;
                    break;
                // カード
                case PANEL_DISPLAY_MODE.card:
                    this.MenuDispModeCard.Checked = true;
                    this.ToolDispCard.Checked = true;
                    break;
                // リスト
                case PANEL_DISPLAY_MODE.list:
                    this.MenuDispModeList.Checked = true;
                    this.ToolDispList.Checked = true;
                    break;
                // ファイル一覧
                case PANEL_DISPLAY_MODE.file:
                    this.MenuDispModeFileList.Checked = true;
                    this.ToolDispFileList.Checked = true;
                    break;
                default:
                    break;
            }
        }
        #endregion
         
        #region メニュー 写真フォルダ 制御 読み込みフォルダ
        /// <summary>
        /// Asks for the folder holding the submitted data for the selected picture's media number.
        /// It then points the form and the current tab's panel at that folder's PIC subfolder and
        /// redraws the panel.
        /// </summary>
        private void Disk_Click(object sender, EventArgs e)
        {
            // 写真フォルダを指定するダイアログ表示
            // 現在選択中のデータを取得する
            var pData = this.SelectPictureInfoData();

            var message = string.Format("メディア番号：{0}の提出データがあるPhotoフォルダを指定してください。", pData.PhotoFileInformation.MediaNumber);

            var initialPath = GetInitialDirectory(PATH_TYPE.PHOTO_XML_FILE);
            
            var path = Common.OpenFolderDialogShow(message, initialPath);
            // An empty or null result from the dialog leaves PicDir and the panel untouched. A
            // chosen folder F becomes F\PIC\ with a trailing backslash, which later code appends
            // relative folder names to.
            if (!string.IsNullOrEmpty(path))
            {
                // プロパティに、選択パスを設定
                this.PicDir = path + "\\" + "PIC\\";
                // The first control on the tab at ClassSelectedIndex is cast to
                // UC_ScrollFlowLayoutPanel. The panel gets its own copy of the path before FlpDisp
                // rebuilds its display.
                var ControlData = ((UC_ScrollFlowLayoutPanel)TabPhotoList.TabPages[this.ClassSelectedIndex].Controls[0]);
                ControlData.PicDir = this.PicDir;
                // flpの表示作成
                ControlData.FlpDisp();
            }
        }
        #endregion

        #region メニュー 「写真の場所に飛ぶ」
        /// <summary>
        /// Takes the serial number of the current selection from the XML record when OpenType is
        /// FILE, otherwise from the Eizen record, and hands it to SelectPhotoFromSerialNumber.
        /// </summary>
        private void Jump_Click(object sender, EventArgs e)
        {
            if (this.OpenType == OPEN_DATA_TYPE.FILE)
            {
                // 選択中の写真データを取得
                var selectData = SelectPictureInfoData();
                // 写真データへジャンプ
                SelectPhotoFromSerialNumber(selectData.PhotoFileInformation.SerialNumber);
            }
            else
            {
                var selectPhotoInfo = SelectEizenPhotoInfomation();
                SelectPhotoFromSerialNumber(selectPhotoInfo.SerialNumber);
            }
        }
        #endregion

        #region メニュー「終了」終了時の閲覧状況CSV出力確認
        /// <summary>
        /// Returns true when closing may go on. It returns false if the user picks Cancel, or if
        /// the user picks Yes and Output_CSV then returns false.
        /// </summary>
        private bool ConfirmBrowsingData()
        {
            // デフォルト値はtrue
            bool ret = true;

            // With no file path loaded there is nothing to save, so no prompt is shown and true is
            // returned.
            if (string.IsNullOrEmpty(FilePath))
            {
                return ret;
            }

            bool AlreadyReadFlg = false;
            if (this.OpenType == OPEN_DATA_TYPE.FILE)
            {
                // The prompt appears only if at least one record is marked as already read. With
                // none marked, the method returns true without asking.
                AlreadyReadFlg = Photodata_xml.PictureInfomation.Any(i => i.AlreadyRead);
            }
            else
            {
                AlreadyReadFlg = EizenData.EizenPhotoInfomation.Any(i => i.AlreadyRead);
            }
            if (AlreadyReadFlg)
            {
                switch (Common.MessageBoxShow("現在の閲覧状況を保存しますか？", MessageBoxIcon.Question, MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        // Output_CSV opens its own save dialog, and its result becomes the return
                        // value. A dialog closed without a path therefore reports false, the same
                        // as Cancel.
                        ret = this.Output_CSV(MODE_OUTPUT_CSV.BROWSING);
                        break;
                    // No keeps ret true and saves nothing.
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        ret = false;
                        break;
                    default:
                        break;
                }
            }
            return ret;
        }
        #endregion

        #region メニュー「終了」終了時のコメントCSV出力確認
        /// <summary>
        /// Has the same shape as ConfirmBrowsingData but is keyed on CommentChangeFlg, so it
        /// prompts only while some record still carries an unsaved-comment flag.
        /// </summary>
        private bool ConfirmCommentData()
        {
            // デフォルト値はtrue
            bool ret = true;

            if (string.IsNullOrEmpty(FilePath))
            {
                return ret;
            }

            bool CommentChangeFlg = false;
            if (this.OpenType == OPEN_DATA_TYPE.FILE)
            {
                CommentChangeFlg = Photodata_xml.PictureInfomation.Any(i => i.CommentChangeFlg);
            }
            else
            {
                CommentChangeFlg = EizenData.EizenPhotoInfomation.Any(i => i.CommentChangeFlg);
            }

            if (CommentChangeFlg)
            {
                switch (Common.MessageBoxShow("コメントが変更されています。保存しますか？", MessageBoxIcon.Question, MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        ret = this.Output_CSV(MODE_OUTPUT_CSV.COMMENT);
                        // The change flags are cleared only when the save succeeded, so a
                        // cancelled or failed save prompts again for the same edits.
                        if (!ret) break;
                        if (this.OpenType == OPEN_DATA_TYPE.FILE)
                        {
                            // Clears the flag on every record of the XML set. The Eizen branch
                            // below does the same for the Eizen records.
                            Photodata_xml.PictureInfomation.ToList().ForEach(i => i.CommentChangeFlg = false);
                        }
                        else
                        {
                            EizenData.EizenPhotoInfomation.ToList().ForEach(i => i.CommentChangeFlg = false);
                        }
                        break;
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        // Cancel returns false whether or not any comment was saved earlier.
                        ret = false;
                        break;
                    default:
                        break;
                }
            }
            return ret;
        }
        #endregion

        #region 出力ファイル名を作成・初期フォルダ設定
        /// <summary>
        /// Returns a folder for a dialog to start in, tried in this order. First is the path stored
        /// in the registry under REG_OPT for the given kind. If that folder does not exist, it uses
        /// Documents, or the Desktop for AUTHENTICITY. If anything throws, it uses C:\.
        /// </summary>
        private string GetInitialDirectory(PATH_TYPE mode)
        {
            string initialPath = @"C:\";
            try
            {
                switch (mode)
                {
                    case PATH_TYPE.PHOTO_XML_FILE:
                        // The (string) cast throws if the registry value is not a string, and the
                        // catch then returns C:\. A null value casts to null and fails the
                        // Directory.Exists check below.
                        initialPath = (string)PTViewer.Class.ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.PHOTO_XML_FILE_PATH);
                        break;
                    case PATH_TYPE.PHOTOINFO_FILE:
                        initialPath = (string)PTViewer.Class.ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.PHOTOINFO_FILE_PATH);
                        break;
                    case PATH_TYPE.PICTURE_COPY_FOLDER:
                        initialPath = (string)PTViewer.Class.ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.PICTURE_COPY_FOLDER_PATH);
                        break;
                    case PATH_TYPE.EIZEN_FOLDER:
                        initialPath = (string)PTViewer.Class.ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.EIZEN_FOLDER_PATH);
                        break;
                    case PATH_TYPE.COMMENT:
                        initialPath = (string)PTViewer.Class.ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.COMMENT_FOLDER_PATH);
                        break;
                    case PATH_TYPE.STATE:
                        initialPath = (string)PTViewer.Class.ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.STATE_FOLDER_PATH);
                        break;
                    case PATH_TYPE.AUTHENTICITY:
                        initialPath = (string)PTViewer.Class.ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.AUTHENTICITY_FOLDER_PATH);
                        break;
                    default:
                        // NONE and any unlisted mode start from C:\, which still goes through the
                        // same existence check.
                        initialPath = @"C:\";
                        break;
                }

                // For example, if the stored comment folder has since been deleted, Exists is
                // false and COMMENT falls back to Documents while AUTHENTICITY falls back to the
                // Desktop.
                if (!Directory.Exists(initialPath))
                {
                    if (mode != PATH_TYPE.AUTHENTICITY)
                    {
                        // SpecialFolder.Personal is the current user's Documents folder.
                        initialPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    }
                    else
                    {
                        initialPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    }
                }
            }
            catch
            {
                // レジストリ初期化でエラーが発生する事はあります・・・
                initialPath = @"C:\";
            }
            return initialPath;
        }
        #endregion

        #region メニュー「コメントを出力」/「閲覧状況出力」
        /// <summary>
        /// Writes either the comment CSV or the browsing-status CSV to a file the user picks. It
        /// returns true only when a path was chosen and FileUtil.SaveCsv reported success.
        /// </summary>
        private bool Output_CSV(PTViewer.Class.Constants.MODE_OUTPUT_CSV mode)
        {
            var ret = false;
            string initialFileName = "";
            string initialPath = "";

            switch (mode)
            {
                case MODE_OUTPUT_CSV.COMMENT:
                    // The suggested file name is ConstructionName followed by the COMMENT_CSV
                    // suffix. Check_Input builds the same name when it looks for a file to import.
                    initialFileName = this.ConstructionName + COMMENT_CSV;
                    initialPath = GetInitialDirectory(PATH_TYPE.COMMENT);
                    break;
                case MODE_OUTPUT_CSV.BROWSING:
                    initialFileName = this.ConstructionName + STATE_CSV;
                    initialPath = GetInitialDirectory(PATH_TYPE.STATE);
                    break;
                // Any other mode gets an empty file name and a C:\ start. Nothing is written for
                // it below, so ret stays false.
                default:
                    initialPath = GetInitialDirectory(PATH_TYPE.NONE);
                    break;
            }

            var path = Common.SaveFileDialogShow_CSV(initialFileName, "名前を付けて保存", initialPath, true);
            if (!string.IsNullOrEmpty(path))
            {
                switch (mode)
                {
                    case MODE_OUTPUT_CSV.COMMENT:
                        // 出力CSV（コメント）ファイル
                        if (this.OpenType == OPEN_DATA_TYPE.FILE)
                        {
                            // XML data is passed to the CSV builder as-is. The Eizen builder
                            // receives an array of the records together with PicDir.
                            ret = FileUtil.SaveCsv(path, FileUtil.CreateCommentCsv(Photodata_xml.PictureInfomation));
                        }
                        else
                        {
                            ret = FileUtil.SaveCsv(path, FileUtil.CreateCommentCsv_Eizen(this.EizenData.EizenPhotoInfomation.ToArray(), PicDir));
                        }

                        if (ret)
                        {
                            // A successful comment export clears every change flag, so
                            // ConfirmCommentData will not ask about those edits again.
                            this.ResetCommentChangeFlg();
                        }
                        break;
                    case MODE_OUTPUT_CSV.BROWSING:
                        if (this.OpenType == OPEN_DATA_TYPE.FILE)
                        {
                            // The browsing CSV is built from a tree control, not from the records.
                            // For XML data the normal tree is first updated from
                            // PhotoBoxH.HInfoData and Photodata_xml so it carries the current read
                            // marks. The Eizen branch uses TreePhotoEizen as it stands.
                            TreeUtil.UpdateAlreadyReadTreeView(this.TreePhotoNormal, this.PhotoBoxH.HInfoData, this.Photodata_xml);
                            ret = FileUtil.SaveCsv(path, FileUtil.GetBrowsingInformationCsvString(TreePhotoNormal, this.ConstructionName));
                        }
                        else
                        {
                            ret = FileUtil.SaveCsv(path, FileUtil.GetBrowsingInformationCsvString(TreePhotoEizen, this.ConstructionName));
                        }
                        break;
                    default:
                        break;
                }
            }

            // After a successful save, the folder of the written file is stored under
            // COMMENT_FOLDER_PATH or STATE_FOLDER_PATH. GetInitialDirectory and Check_Input read
            // these entries later.
            if (ret)
            {
                switch (mode)
                {
                    case MODE_OUTPUT_CSV.COMMENT:
                        PTViewer.Class.ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.COMMENT_FOLDER_PATH, Path.GetDirectoryName(path));
                        break;
                    case MODE_OUTPUT_CSV.BROWSING:
                        PTViewer.Class.ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.STATE_FOLDER_PATH, Path.GetDirectoryName(path));
                        break;
                }
            }

            return ret;
        }
        #endregion

        #region メニュー「閲覧状況読込」/「コメント読込」
        /// <summary>
        /// コメントチェンジフラグのリセット
        /// </summary>
        private void ResetCommentChangeFlg()
        {
            // Clears CommentChangeFlg on every record of whichever data set OpenType says is open.
            if (this.OpenType == OPEN_DATA_TYPE.FILE)
            {
                Photodata_xml.PictureInfomation.ToList().ForEach(i => i.CommentChangeFlg = false);
            }
            else
            {
                EizenData.EizenPhotoInfomation.ToList().ForEach(i => i.CommentChangeFlg = false);
            }
        }

        /// <summary>
        /// 初期フォルダにCSVファイル有無の確認処理
        /// </summary>
        /// <param name="constantName"></param>
        private void Check_Input(string constantName)
        {
            // Looks in the last-used comment and state folders for CSVs named after constantName
            // and offers to import each one that exists. The comment prompt comes first, then
            // browsing status, and the two prompts are independent of each other.
            string comFilePath = "";
            string comFileName = "";
            string conFilePath = "";
            string conFileName = "";

            // CSVのファイル名を作成し、確認メッセージを表示
            comFilePath = (string)PTViewer.Class.ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.COMMENT_FOLDER_PATH);
            comFileName = constantName + COMMENT_CSV;
            // For example, folder value P and constantName N give P\N followed by the COMMENT_CSV
            // suffix. If the registry value is null, concatenation treats it as empty, and the
            // path starts with a backslash.
            comFilePath += @"\" + comFileName;
            conFilePath = (string)PTViewer.Class.ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.STATE_FOLDER_PATH);
            conFileName = constantName + STATE_CSV;
            conFilePath += @"\" + conFileName;

            // File.Exists returns false for a missing or malformed path, so in that case no prompt
            // is shown.
            if (File.Exists(comFilePath))
            {
                DialogResult res = Common.MessageBoxShow(String.Concat("下記CSVファイルが見つかりました。コメントを読み込みますか？", "\n\n",
                                                                                comFilePath), MessageBoxIcon.Question, MessageBoxButtons.YesNo);
                if (res == DialogResult.Yes)
                {
                    // CSVファイルの読込みを行い
                    // コメントをデータセットに設定する
                    this.Input_CSV_Proc(MODE_OUTPUT_CSV.COMMENT, comFilePath);
                }
            }

            if (File.Exists(conFilePath))
            {
                DialogResult res = Common.MessageBoxShow(String.Concat("下記CSVファイルが見つかりました。閲覧状況を読み込みますか？", "\n\n",
                                                                                conFilePath), MessageBoxIcon.Question, MessageBoxButtons.YesNo);
                if (res == DialogResult.Yes)
                {
                    // CSVファイルの読込みを行い
                    // 既読フラグをデータセットに設定する
                    this.Input_CSV_Proc(MODE_OUTPUT_CSV.BROWSING, conFilePath);
                }
            }
        }

        /// <summary>
        /// 読込みメニュー
        /// </summary>
        /// <param name="mode"></param>
        private void Input_CSV(PTViewer.Class.Constants.MODE_OUTPUT_CSV mode)
        {
            string initialFileName = "";
            string initialPath = "";
            // Is the menu entry for imports. It seeds the file dialog with the same default name
            // and folder as the matching export, so a file just saved is offered first.
            switch (mode)
            {
                case MODE_OUTPUT_CSV.COMMENT:
                    initialFileName = this.ConstructionName + COMMENT_CSV;
                    initialPath = GetInitialDirectory(PATH_TYPE.COMMENT);
                    break;
                case MODE_OUTPUT_CSV.BROWSING:
                    initialFileName = this.ConstructionName + STATE_CSV;
                    initialPath = GetInitialDirectory(PATH_TYPE.STATE);
                    break;
                default:
                    initialPath = GetInitialDirectory(PATH_TYPE.NONE);
                    break;
            }

            var path = Common.OpenFileDialogShow(initialFileName, "Csv files(*.csv)|*.csv", initialPath);

            // An empty or null path means nothing is read and no state changes.
            if (!string.IsNullOrEmpty(path))
            {
                // CSVファイルの読込みを行い
                // 表示箇所の初期化を行い
                // 再検索を行う
                this.Input_CSV_Proc(mode, path);
            }
        }

        /// <summary>
        /// 取込みの実処理
        /// </summary>
        /// <param name="mode">実行モード</param>
        private void Input_CSV_Proc(MODE_OUTPUT_CSV mode, string path)
        {
            // CSVファイル読込
            List<string[]> readValue = new List<string[]>();
            // A read failure shows the exception message and returns before any record is touched.
            try
            {
                readValue = FileUtil.ReadCsv(path);
            }
            catch (Exception ex)
            {
                Common.MessageBoxShow("CSVファイルの取込に失敗しました。\n" + ex.Message, MessageBoxIcon.Error, MessageBoxButtons.OK);
                return;
            }

            bool res = false;
            // The importer is chosen by both mode and OpenType. Each returns true only if the
            // whole file was applied.
            switch (mode)
            {
                case MODE_OUTPUT_CSV.COMMENT:
                    // コメントファイル取込
                    if (this.OpenType == OPEN_DATA_TYPE.FILE)
                    {
                        res = ImportComment(readValue);
                    }
                    else
                    {
                        res = ImportCommentEizen(readValue);
                    }
                    break;
                case MODE_OUTPUT_CSV.BROWSING:
                    // 閲覧状況ファイル取込
                    if (this.OpenType == OPEN_DATA_TYPE.FILE)
                    {
                        res = this.ImportBrowsing(readValue);
                    }
                    else
                    {
                        res = this.ImportBrowsing_Eizen(readValue);
                    }
                    break;
                default:
                    break;
            }

            // Refreshes and registry writes happen only after a successful import. Browsing
            // imports refresh the display inside their own finally blocks, so only comments are
            // refreshed here.
            if (res)
            {
                switch (mode)
                {
                    case MODE_OUTPUT_CSV.COMMENT:
                        // コメント再検索
                        if (this.OpenType == OPEN_DATA_TYPE.FILE)
                        {
                            ReSelect();
                        }
                        else
                        {
                            try
                            {
                                // A failure while reloading the Eizen tree shows the stack trace
                                // but does not stop the registry write below.
                                this.Tree_AfterSelectEizen(this.TreePhotoEizen);
                            }
                            catch (Exception ex)
                            {
                                Common.MessageBoxShow("エラーが発生しました。階層ツリーノード読み込みに失敗しました。\n\n" + ex.StackTrace, MessageBoxIcon.Error, MessageBoxButtons.OK);
                            }
                        }
                        // Records the imported file's folder so the next dialog or Check_Input
                        // starts there, matching what Output_CSV stores after an export.
                        PTViewer.Class.ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.COMMENT_FOLDER_PATH, Path.GetDirectoryName(path));
                        break;
                    case MODE_OUTPUT_CSV.BROWSING:
                        PTViewer.Class.ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.STATE_FOLDER_PATH, Path.GetDirectoryName(path));
                        break;
                }
            }


        }
        #endregion

        #region 閲覧状況を階層ツリーに干渉
        /// <summary>
        /// 閲覧状況のインポート
        /// </summary>
        /// <param name="browsingData"></param>
        /// <returns></returns>
        private bool ImportBrowsing(List<string[]> browsingData)
        {
            // デフォルト戻り値はtrue
            bool ret = true;
            // ヘッダ行のみ処理するフラグ
            bool headerFlg = true;
            int index = 0;

            // All marks are cleared before the loop, so the file replaces the current read state
            // instead of merging with it.
            try
            {
                // 一度切り初期化
                Photodata_xml.PictureInfomation.ToList().ForEach(i => i.AlreadyRead = false);
                // こいつの閲覧状況CSVには、シリアル番号は不要だわ。

                // メインの「PTViewer.FormMain」で持っている、読込んだXMLデータに、閲覧状況の情報を干渉させる
                foreach (string[] row in browsingData)
                {
                    // ヘッダ行に写真箱の情報を持たせる、その為ヘッダ行をチェックする処理
                    if (headerFlg)
                    {
                        headerFlg = false;
                        // 階層IndexとConstructioホールド
                        if (row.Count() < 2)
                        {
                            ret = false;
                        }
                        else if (!int.TryParse(row[0], out index))
                        {
                            ret = false;
                        }
                        else if (row[1] != this.ConstructionName)
                        {
                            ret = false;
                        }

                        if (!ret)
                        {
                            // 閲覧ステータス情報のCSVファイルがXML(写真箱構成）と整合がとれていない・・・
                            Common.MessageBoxShow("読み込もうとしている閲覧履歴の写真箱構成と現在の写真箱構成は異なる為、閲覧履歴を初期化状態で表示します。", MessageBoxIcon.Warning, MessageBoxButtons.OK);
                            // Returning from inside try still runs the finally block. It sees ret
                            // as false, clears the marks again and redraws the tree with
                            // DisplayTree.
                            return ret;
                        }
                    }

                    // Rows with "0" in column 0 mark nothing and are skipped.
                    if (row[0] != "0")
                    {
                        // 一旦、複数配列化
                        string[] classValue = null;
                        // For example, row {"1","X","W","T","S","R1","R2"} gives classValue
                        // {"W","T","S","R1","R2"} and pathReserve {"R1","R2"}. A row shorter than
                        // two columns makes the new size negative, so Array.Resize throws and the
                        // catch below handles it.
                        Array.Resize<string>(ref classValue, row.Count() - 2);
                        Array.Copy(row, 2, classValue, 0, row.Count() - 2);

                        string[] pathReserve = null;
                        if (classValue.Count() > 3)
                        {
                            Array.Resize<string>(ref pathReserve, classValue.Count() - 3);
                            Array.Copy(classValue, 3, pathReserve, 0, classValue.Count() - 3);
                        }
                        else
                        {
                            // With three or fewer classification columns, classValue is padded to
                            // three entries so missing levels become null, and pathReserve stays
                            // null. For example, {"1","X","W"} gives {"W",null,null}.
                            Array.Resize<string>(ref classValue, 3);
                        }

                        // An empty work type is turned into null so it matches records whose
                        // WorkType is null. Type and subdivision are compared exactly as read.
                        string nodeWorkType = classValue[0] == "" ? null : classValue[0];
                        string nodeType = classValue[1];
                        string nodeSubdivision = classValue[2];

                        var pictureInfomation = Photodata_xml.PictureInfomation
                                                .Where(i => i.ShootingTypeClassification.WorkType == nodeWorkType
                                                         && i.ShootingTypeClassification.Type == nodeType
                                                         && i.ShootingTypeClassification.Subdivision == nodeSubdivision);
                        // A null pathReserve matches only records with no reserve levels.
                        // Otherwise the record's reserve list must equal pathReserve element by
                        // element, in order.
                        if (pathReserve == null)
                        {
                            pictureInfomation = pictureInfomation.Where(i => i.ShootingTypeClassification.ClassificationReserve == null);
                        }
                        else
                        {
                            pictureInfomation = pictureInfomation.Where(i => i.ShootingTypeClassification.ClassificationReserve != null
                                                                          && i.ShootingTypeClassification.ClassificationReserve.SequenceEqual(pathReserve));
                        }


                        // Every matching record is marked. A row that matches no record changes
                        // nothing and is not treated as an error.
                        pictureInfomation.ToList().ForEach(i => i.AlreadyRead = true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a short row, shows the message and turns the result to
                // false for the finally block.
                Common.MessageBoxShow("指定のファイルは不正なデータです。\n\n" + ex.Message, MessageBoxIcon.Error, MessageBoxButtons.OK);
                ret = false;
            }
            finally
            {
                // On success, AlreadyRead() applies the marks to the display. On failure, all
                // marks are cleared and the tree is redrawn, so no partially applied state
                // remains.
                if (ret)
                {
                    AlreadyRead();
                }
                else
                {
                    Photodata_xml.PictureInfomation.ToList().ForEach(i => i.AlreadyRead = false);
                    DisplayTree();
                }
            }

            return ret;
        }

        /// <summary>
        /// Uses the same header check and reset as ImportBrowsing. For Eizen data, though, a row's
        /// classification columns are joined into a relative folder path and compared with each
        /// record's DirPath.
        /// </summary>
        private bool ImportBrowsing_Eizen(List<string[]> browsingData)
        {
            // デフォルト戻り値はtrue
            bool ret = true;
            // ヘッダ行のみ処理するフラグ
            bool headerFlg = true;
            int index = 0;

            try
            {
                // 一度切り初期化
                this.EizenData.EizenPhotoInfomation.ToList().ForEach(i => i.AlreadyRead = false);

                // メインの「PTViewer.FormMain」で持っている、読込んだXMLデータに、閲覧状況の情報を干渉させる
                foreach (string[] row in browsingData)
                {
                    // ヘッダ行に写真箱の情報を持たせる、その為ヘッダ行をチェックする処理
                    if (headerFlg)
                    {
                        headerFlg = false;
                        // 階層IndexとConstructioホールド
                        if (row.Count() < 2)
                        {
                            ret = false;
                        }
                        else if (!int.TryParse(row[0], out index))
                        {
                            ret = false;
                        }
                        else if (row[1] != this.ConstructionName)
                        {
                            ret = false;
                        }

                        if (!ret)
                        {
                            // 閲覧ステータス情報のCSVファイルがXML(写真箱構成）と整合がとれていない・・・
                            Common.MessageBoxShow("読み込もうとしている閲覧履歴の写真箱構成と現在の写真箱構成は異なる為、閲覧履歴を初期化状態で表示します。", MessageBoxIcon.Warning, MessageBoxButtons.OK);
                            return ret;
                        }
                    }

                    if (row[0] != "0")
                    {
                        // 一旦、複数配列化
                        string[] classValue = null;
                        Array.Resize<string>(ref classValue, row.Count() - 2);
                        Array.Copy(row, 2, classValue, 0, row.Count() - 2);

                        // For example, columns {"A","B"} become "A\B" on Windows. This is compared
                        // with PicDir + "A\B", which is F\PIC\A\B when PicDir was set through
                        // Disk_Click.
                        var nodeReserve = String.Join(Path.DirectorySeparatorChar.ToString(), classValue);

                        // Records with a null DirPath or a null SerialNumber are never marked.
                        this.EizenData.EizenPhotoInfomation.Where(i => i.DirPath != null && i.DirPath == this.PicDir + nodeReserve && i.SerialNumber != null).ToList().ForEach(i => i.AlreadyRead = true);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.MessageBoxShow("指定のファイルは不正なデータです。\n\n" + ex.Message, MessageBoxIcon.Error, MessageBoxButtons.OK);
                ret = false;
            }
            finally
            {
                if (ret)
                {
                    AlreadyRead();
                }
                else
                {
                    this.EizenData.EizenPhotoInfomation.ToList().ForEach(i => i.AlreadyRead = false);
                    // On failure, the marks are cleared and the Eizen tree is rebuilt through
                    // DisplayTreeEizen with a null argument.
                    DisplayTreeEizen(null);
                }
            }

            return ret;
        }
        #endregion

        #region コメントを干渉
        /// <summary>
        /// Applies comments from a CSV to the XML records. The header row must have at least ten
        /// columns, and the first ten must exactly equal the expected Japanese column titles. Each
        /// later row sets the Comment of the record whose SerialNumber equals column 0 to the text
        /// in column 3.
        /// </summary>
        private bool ImportComment(List<string[]> commentData)
        {
            // The comments before the import, put back if a row fails.
            var comments = this.Photodata_xml.PictureInfomation.Select(i => i.Comment).ToList();
            try
            {
                bool headerFlg = true;

                // Each data row must match exactly one record by serial number. Single throws for
                // zero or several matches, and row[3] throws for a row shorter than four columns.
                // Both land in the catch, which rolls back.
                foreach (string[] row in commentData)
                {
                    if (headerFlg)
                    {
                        headerFlg = false;
                        // ヘッダが不正
                        if (row.Length < 10 ||
                            row[0] != "シリアル番号" ||
                            row[1] != "写真ファイル名" ||
                            row[2] != "写真タイトル" ||
                            row[3] != "コメント" ||
                            row[4] != "撮影箇所" ||
                            row[5] != "写真区分" ||
                            row[6] != "工種" ||
                            row[7] != "種別" ||
                            row[8] != "細別" ||
                            row[9] != "写真-大分類")
                        {
                            // エラーを表示してリターン
                            Common.MessageBoxShow("指定のファイルはコメントデータではありません。", MessageBoxIcon.Error, MessageBoxButtons.OK);
                            // A header mismatch returns before any comment has changed, so nothing
                            // needs restoring.
                            return false;
                        }
                        // Skips the header so it is never looked up as a serial number.
                        continue;
                    }

                    // コメントを紐付ける
                    this.Photodata_xml.PictureInfomation.Single(i => i.PhotoFileInformation.SerialNumber == row[0]).Comment = row[3];
                }
                // An empty CSV with no header row at all also reaches here and returns true
                // without changing anything.
                return true;
            }
            catch (Exception ex)
            {
                Common.MessageBoxShow("指定のファイルは不正なデータです。\n\n" + ex.Message, MessageBoxIcon.Error, MessageBoxButtons.OK);
                // On any failure, every comment goes back to what it was before the import, so
                // no half-imported set stays in place.
                for (int i = 0; i < comments.Count; i++) Photodata_xml.PictureInfomation[i].Comment = comments[i];
                // Returning false makes Input_CSV_Proc skip the refresh and the registry write.
                return false;
            }
        }
        #endregion
    }
}

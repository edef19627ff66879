/*
 * Lets the main form import CSV comments into the folder photo list, copy the chosen photos to a
 * folder the user picks, run the authenticity check and show or export its result, and mark read
 * state in the photo trees. It also resets the form, enables and disables menus and toolbar
 * buttons as data is loaded and photos are selected, and reads option, window and column-width
 * settings from the registry and writes them back. OpenType picks between the photo-XML path
 * (FILE) and the folder path that uses EizenData and PnlMainTopRight_Eizen. SelectDispMode decides
 * which control holds the current photo list. While widths are being applied in code, the
 * ReadGridWidth and ReadListWidth flags stop the column-width handlers from writing them back.
 * Column widths live in Grid_Width and List_Width between Read_Col_Width and Save_Col_Width.
 */
using Microsoft.VisualBasic.FileIO;
using PTViewer.Class;
using PTViewer.Data;
using PTViewer.Data.Eizen;
using PTViewer.Data.Photo;
using PTViewer.Util;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PTViewer.Forms
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// EIZENコメント反映処理を行う。
        /// </summary>
        private bool ImportCommentEizen(List<string[]> commentData)
        {
            // The comments before the import, put back if a row fails.
            var comments = EizenData.EizenPhotoInfomation.Select(i => i.Comment).ToList();
            // Any row error, such as a row shorter than three columns, a serial number with no
            // match or a serial number matched twice, ends up in the catch below.
            try
            {
                // Only the first row is tested as a header, and it must be the header for any row
                // to be applied.
                bool headerFlg = true;
                foreach (string[] row in commentData)
                {
                    if (headerFlg)
                    {
                        headerFlg = false;
                        // The header must hold exactly these three column names, in this order. A
                        // first row with fewer than three cells throws IndexOutOfRangeException
                        // and goes to the catch.
                        if (row[0] == "シリアル番号" && row[1] == "写真ファイル名" && row[2] == "コメント")
                        {
                            // The header itself carries no comment, so it is skipped.
                            continue;
                        }
                        else
                        {
                            // Nothing has been changed yet at this point, so returning false here
                            // leaves every comment as it was.
                            PTViewer.Class.Common.MessageBoxShow("指定のファイルはコメントデータではありません。", System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxButtons.OK);
                            return false;
                        }
                    }

                    // Rows with an empty serial number are skipped without error, so blank lines
                    // in the CSV do no harm.
                    if (!string.IsNullOrEmpty(row[0]))
                    {
                        // Single throws when zero or more than one photo has this serial number,
                        // so an unknown serial aborts the whole import. The file-name column is
                        // ignored. For example, the row {"12","a.jpg","x"} sets the comment of the
                        // photo with serial "12" to "x", and an empty third cell clears that
                        // comment.
                        EizenData.EizenPhotoInfomation.Single(i => (i.SerialNumber == row[0])).Comment = row[2];
                    }
                }

                // True is returned even when the file held only the header and no comment changed.
                return true;
            }
            catch (Exception e)
            {
                // The exception message is appended after a blank line so the user can see which
                // row or value failed.
                PTViewer.Class.Common.MessageBoxShow("指定のファイルは不正なデータです。" + "\n" + "\n" + e.Message, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxButtons.OK);
                // When a row fails, comments from earlier rows have already been applied. Putting
                // back the comments from before the import keeps the list from being left half
                // imported.
                for (int i = 0; i < comments.Count; i++) EizenData.EizenPhotoInfomation[i].Comment = comments[i];
            }

            // Reached only through the catch, after the comments have been put back.
            return false;
        }

        /// <summary>
        /// 写真コピ－処理を行う。
        /// </summary>
        private void Copy_Picture()
        {
            // The dialog starts in the folder that GetInitialDirectory gives for the picture-copy
            // path type.
            string initialDirectory = this.GetInitialDirectory(Class.Constants.PATH_TYPE.PICTURE_COPY_FOLDER);

            // A null or empty path means the dialog was cancelled, and nothing is copied or saved.
            string path = PTViewer.Class.Common.OpenFolderDialogShow("写真を指定フォルダにコピー", initialDirectory);

            if (!string.IsNullOrEmpty(path))
            {
                string targetDir = path;

                // The panel modes can have several photos selected, so every selected panel photo
                // is copied. List and file-list modes work on one current photo. In any other mode
                // nothing is copied, but the folder is still saved below.
                switch (this.SelectDispMode)
                {
                    // 四段、大、中、小、カルテ表示
                    case PTViewer.Class.Constants.PANEL_DISPLAY_MODE.four:
                    case PTViewer.Class.Constants.PANEL_DISPLAY_MODE.large:
                    case PTViewer.Class.Constants.PANEL_DISPLAY_MODE.middle:
                    case PTViewer.Class.Constants.PANEL_DISPLAY_MODE.small:
                    case PTViewer.Class.Constants.PANEL_DISPLAY_MODE.card:
                        PictureCopy_Mode_Panel(targetDir);
                        break;
                    // リスト表示
                    case PTViewer.Class.Constants.PANEL_DISPLAY_MODE.list:
                        PictureCopy_Mode_Single(targetDir);
                        break;
                    // ファイルリスト
                    case PTViewer.Class.Constants.PANEL_DISPLAY_MODE.file:
                        PictureCopy_Mode_Single(targetDir);
                        break;
                }

                // The folder is written even when the copy failed or was cancelled, because both
                // copy methods catch their own exceptions.
                ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.PICTURE_COPY_FOLDER_PATH, targetDir);
            }
        }

        /// <summary>
        /// 写真コピー(パネル表示)
        /// </summary>
        /// <param name="targetDir"></param>
        private void PictureCopy_Mode_Panel(string targetDir)
        {
            try
            {
                // The temp folder is emptied first so that files left over from an earlier copy
                // are not copied again.
                PTViewer.Util.FileUtil.DeleteTempFolder();
                // The trailing backslash lets file names be appended straight onto the temp path.
                string sourceDir = PTViewer.Util.FileUtil.GetTempFolder() + "\\";

                PTViewer.Custom.UC_ScrollFlowLayoutPanel panel;

                // In FILE mode the panel is the first control of the current class tab, and the
                // source path is panel.PicDir joined directly to the file name, so PicDir must
                // already end with a separator. In folder mode a backslash is inserted between
                // DirPath and the file name.
                if (OpenType == PTViewer.Class.Constants.OPEN_DATA_TYPE.FILE)
                {
                    panel = (PTViewer.Custom.UC_ScrollFlowLayoutPanel)this.TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
                    // SelectPic holds indexes into StrPics. If two selected photos share a file
                    // name, the later one overwrites the earlier one in the temp folder.
                    foreach (int selectIndex in panel.SelectPic)
                    {
                        System.IO.File.Copy(
                            panel.PicDir + ((PictureInfomationDao)panel.StrPics[selectIndex]).PhotoFileInformation.PhotoFileName,
                            sourceDir + ((PictureInfomationDao)panel.StrPics[selectIndex]).PhotoFileInformation.PhotoFileName, true);
                    }
                }
                else
                {
                    panel = (PTViewer.Custom.UC_ScrollFlowLayoutPanel)this.PnlMainTopRight_Eizen.Controls[0];
                    foreach (int selectIndex in panel.SelectPic)
                    {
                        System.IO.File.Copy(
                            ((PTViewer.Data.Eizen.EizenPhotoInfomationDao)panel.StrPics[selectIndex]).DirPath + "\\" + ((PTViewer.Data.Eizen.EizenPhotoInfomationDao)panel.StrPics[selectIndex]).PhotoFileName,
                            sourceDir + ((PTViewer.Data.Eizen.EizenPhotoInfomationDao)panel.StrPics[selectIndex]).PhotoFileName, true);
                    }
                }

                // Staging the files in temp lets a single shell copy with AllDialogs show progress
                // and overwrite prompts for the whole batch. When the user cancels, the copy
                // throws OperationCanceledException, which is caught below.
                Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(sourceDir, targetDir + "\\", Microsoft.VisualBasic.FileIO.UIOption.AllDialogs);
                // This only runs after a full copy. On cancel or error the temp files stay until
                // the next copy clears them at its start.
                PTViewer.Util.FileUtil.DeleteTempFolder();
            }
            catch (OperationCanceledException ex)
            {
                // 処理なし。
            }
            catch (Exception ex)
            {
                // Other errors are only reported. Files already copied to the target folder before
                // the error stay there.
                PTViewer.Class.Common.MessageBoxShow("エラーが発生したため、コピーを中断しました。" + "\n" + "\n" + ex.Message, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 写真コピー(単一表示)
        /// </summary>
        /// <param name="targetDir"></param>
        private void PictureCopy_Mode_Single(string targetDir)
        {
            try
            {
                // Same staging through the temp folder as the panel copy, but with the one current
                // photo.
                PTViewer.Util.FileUtil.DeleteTempFolder();
                string sourceDir = PTViewer.Util.FileUtil.GetTempFolder() + "\\";

                if (OpenType == PTViewer.Class.Constants.OPEN_DATA_TYPE.FILE)
                {
                    // If this returns null, the dereference on the next line throws and is
                    // reported by the general catch.
                    PictureInfomationDao PictureInfo = this.SelectPictureInfoData();
                    // The source here is the form's PicDir, not a panel's, again joined directly
                    // to the file name.
                    Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(this.PicDir + PictureInfo.PhotoFileInformation.PhotoFileName, sourceDir + PictureInfo.PhotoFileInformation.PhotoFileName, true);
                }
                else
                {
                    // In folder mode the current photo's own DirPath gives the source folder.
                    PTViewer.Data.Eizen.EizenPhotoInfomationDao photoInfo = this.SelectEizenPhotoInfomation();
                    Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(
                                            photoInfo.DirPath + "\\" + photoInfo.PhotoFileName,
                                            sourceDir + photoInfo.PhotoFileName, true);

                }

                // Cancelling this shell copy throws OperationCanceledException, which is silently
                // ignored below.
                Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(sourceDir, targetDir + "\\", Microsoft.VisualBasic.FileIO.UIOption.AllDialogs);
                PTViewer.Util.FileUtil.DeleteTempFolder();
            }
            catch (OperationCanceledException ex)
            {
                // 処理なし。
            }
            catch (Exception ex)
            {
                PTViewer.Class.Common.MessageBoxShow("エラーが発生したため、コピーを中断しました。" + "\n" + "\n" + ex.Message, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 真正性チェックを行い、結果を見やすいように表示する。
        /// </summary>
        /// <param name="files"></param>
        private void AuthenticityCheck(PTViewer.Class.Constants.PicturePathAuthenticity[] files)
        {
            // chkResult keeps the NG count and the CSV rows that are used after the check returns.
            PTViewer.Class.ClsAuthenticityCheck chkResult = new Class.ClsAuthenticityCheck();
            string viewCheckResult = "";

            try
            {
                //真正性チェックを行う
                viewCheckResult = chkResult.JACIC_CheckHashValue(ref files, this.ConstructionName);

                // The check is passed files by ref, and its abnormal flags are read below. A null
                // result is treated as the check library being unavailable: the
                // NOT_FOUND_JACIC_DLL message is shown and nothing else happens.
                if (viewCheckResult == null)
                {
                    PTViewer.Class.Common.MessageBoxShow(ClsMessage.NOT_FOUND_JACIC_DLL, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxButtons.OK);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any exception during the check ends the method, so neither the result nor the
                // CSV export is offered.
                PTViewer.Class.Common.MessageBoxShow("信憑性チェックに失敗しました。" + "\n" + ex.Message, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }

            // When at least one photo is NG, the result is shown with Yes/No, and Yes opens the
            // photo info screen on the NG photos. Otherwise it is shown with OK only.
            if (chkResult.iNg_total > 0)
            {
                if (PTViewer.Class.Common.MessageBoxShow(viewCheckResult, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The array is sized by iNg_total and filled in order from the files marked
                    // abnormal. Slots left unfilled stay null.
                    string[] whereSerialNum = new string[chkResult.iNg_total];
                    int idx = 0;

                    foreach (var f in files)
                    {
                        if (f.abnormal)
                        {
                            whereSerialNum[idx] = f.picturePath.serialNumber;
                            idx++;
                        }
                    }

                    if (OpenType == PTViewer.Class.Constants.OPEN_DATA_TYPE.FILE)
                    {
                        // Photos are matched on their serial numbers, so targets follow the order
                        // of the photo XML, not the order of files.
                        PictureInfomationDao[] targets = Photodata_xml.PictureInfomation.Where(x => whereSerialNum.Contains(x.PhotoFileInformation.SerialNumber)).ToArray();

                        // The dialog is modal and starts at index 0. Afterwards
                        // UpdatePhotoScrollComment refreshes the list, since comments may have
                        // been edited in the dialog.
                        FormPhotoInfo p = new FormPhotoInfo(PicDir, DraDir, targets, MediaNumber, 0, this.Category);
                        p.Owner = this;
                        p.ShowDialog();
                        UpdatePhotoScrollComment(null);
                    }
                    else
                    {
                        // The SerialNumber != null test keeps null slots left in whereSerialNum
                        // from matching photos that have no serial number.
                        PTViewer.Data.Eizen.EizenPhotoInfomationDao[] targets = EizenData.EizenPhotoInfomation.Where(x => whereSerialNum.Contains(x.SerialNumber) && x.SerialNumber != null).ToArray();

                        FormPhotoInfo p = new FormPhotoInfo(targets, 0);
                        p.Owner = this;
                        p.ShowDialog();
                        UpdatePhotoScrollComment(null);
                    }
                }
            }
            else
            {
                // With no NG photos, the result text is shown for information only.
                PTViewer.Class.Common.MessageBoxShow(viewCheckResult, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxButtons.OK);
            }

            // The CSV export is offered on both paths, whether or not any photo failed.
            if (PTViewer.Class.Common.MessageBoxShow("チェック結果をファイルに出力しますか？", System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                // The timestamp runs from year to millisecond (17 digits), so repeated exports get
                // distinct default file names.
                string defaultFileName = this.ConstructionName + "_信憑性チェック結果_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".csv";
                string initialDirectory = this.GetInitialDirectory(PTViewer.Class.Constants.PATH_TYPE.AUTHENTICITY);
                string path = PTViewer.Class.Common.SaveFileDialogShow_CSV(defaultFileName, "名前を付けて保存", initialDirectory, true);

                if (!string.IsNullOrEmpty(path))
                {
                    // The export folder is stored only when SaveCsv reports success, so a failed
                    // save does not change the next starting folder.
                    if (PTViewer.Util.FileUtil.SaveCsv(path, chkResult.GetCSVData()))
                    {
                        PTViewer.Class.Common.MessageBoxShow("CSVファイル出力が完了しました。", System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxButtons.OK);
                        ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.AUTHENTICITY_FOLDER_PATH, Path.GetDirectoryName(path));
                    }
                }
            }
        }

        /// <summary>
        /// 既読状態をツリーに反映する。
        /// </summary>
        public void AlreadyRead()
        {
            // In FILE mode the tree to update follows the selected hierarchy tab. Any index that
            // matches none of the three constants falls back to TreePhotoNormal.
            if (OpenType == PTViewer.Class.Constants.OPEN_DATA_TYPE.FILE)
            {
                int currentIndex = this.TabPhotoBoxHierarchy.SelectedIndex;
                TreeView treeView = TreePhotoNormal;

                switch (currentIndex)
                {
                    case Constants.TAB_HIERARCHY_NORMAL: treeView = TreePhotoNormal; break;
                    case Constants.TAB_HIERARCHY_LOCATION: treeView = TreePhotoLocation; break;
                    case Constants.TAB_HIERARCHY_REP: treeView = TreePhotoRepresentative; break;
                }

                // Read state is worked out from the photo box hierarchy data and the loaded photo
                // XML.
                TreeUtil.UpdateAlreadyReadTreeView(treeView, this.PhotoBoxH.HInfoData, this.Photodata_xml);
            }
            else
            {
                // The folder tree also needs the photo box base folder to resolve photo locations.
                TreeUtil.UpdateAlreadyReadTreeView(TreePhotoEizen, this.EizenPhotoBoxH.HInfoData, this.EizenData, this.EizenPhotoBoxH.BaseDir);
            }
        }

        /// <summary>
        /// 全般の初期化時に使用する。
        /// </summary>
        public void Init(Boolean reload = false)
        {
            // Form のタイトル名を無題に設定。
            this.Text = "無題 - " + Constants.APP_NAME;

            // Clearing the loaded data and file path returns the form to its nothing-loaded state.
            // ReflectOption checks FilePath to decide whether to reopen data.
            FilePath = "";
            Photodata_xml = null;
            Constdata_xml = null; // base
            N_Constdata_xml = null; // base
            MediaNumber = null;
            ConstructionName = Constants.DEFAULT_CONSTRUCTION_NAME;
            EizenData = null;
            Category = PTViewer.Class.Constants.APPLICABLE_CATEGORY.None;
            // The class list returns to the lstKubun_KK default.
            ArrayClass = PTViewer.Class.Constants.lstKubun_KK;

            // On a reload the search combo keeps its past entries. Only a full init empties them.
            if (!reload)
            {
                CmbSearch.Items.Clear();
                CmbSearch.Items.Add(new object()); // ラムダ式で検索ワード削除に対応する為に一度追加してから削除する。
                CmbSearch.Items.Clear();
            }

            // The location filter is reset to one choice, the all-locations entry, and that choice
            // is selected.
            CmbLocationFilter.DataSource = new string[] { Constants.CMB_LOCATION_ALL };
            CmbLocationFilter.SelectedIndex = 0;

            CmbSearch.Text = "";
            SearchString = "";
            BtnSearch.Enabled = false;
            BtnRelease.Enabled = false;
            // The total label shows 0 until data is loaded again.
            StatusBarLblTotal.Text = string.Format(Constants.STATUS_LBL_TOTAL_FORMAT, 0);

            this.UpdateStatusbarValue("0", "0"); //倍率ラベルに初期値設置

            //真正性チェックトップページ用 初期化
            UC_PIP_View.Init();
            // InitEnable turns off everything that needs loaded data or a selection.
            this.InitEnable();
            TsCbTreeDispMode.SelectedIndex = 0;
            MediaFilter = false;
            MediaNumber = null;
            ClearTreeView();
            ClearTreeViewEizen();

            // Removing tab pages and list views can raise ColumnWidthChanged. The flag stops
            // Keep_ListView_col_Width from overwriting the stored widths until it is reset at the
            // end.
            ReadListWidth = true;
            // 一覧の内容初期化。
            this.TabPhotoList.Enabled = false;

            // The selected tab is removed first and ClassSelectedIndex is reset to 0, so code that
            // indexes TabPages by ClassSelectedIndex starts again from the first tab.
            if (this.TabPhotoList.SelectedTab != null)
            {
                this.TabPhotoList.TabPages.Remove(this.TabPhotoList.SelectedTab);
                ClassSelectedIndex = 0;
            }

            // The list is disabled while its pages are cleared and enabled again afterwards.
            this.TabPhotoList.TabPages.Clear();
            this.TabPhotoList.Enabled = true;

            if (this.PnlMainTopRight_Eizen.Controls.Count > 0)
            {
                // The folder-mode list control is disabled before it is taken off the panel.
                this.PnlMainTopRight_Eizen.Controls[0].Enabled = false;
            }

            this.PnlMainTopRight_Eizen.Controls.Clear();
            // From here on, width changes made by the user are recorded again.
            ReadListWidth = false;
        }

        /// <summary>
        /// 写真XML読込済み状態に応じたコントロールの有効・無効を設定する。
        /// </summary>
        private void InitEnable()
        {
            //ファイルメニュー
            this.MenuFileOutPicInfoCsv.Enabled = false;                 //写真情報CSV出力
            // Most of these controls are turned back on by Enable_AfterRead,
            // Enable_AfterPanelSelect or Enable_Scroll, so a new data-dependent control needs
            // lines in both places.
            this.MenuFileOutCommentCsv.Enabled = false;                 //コメント情報CSV出力
            this.MenuFileInCommentCsv.Enabled = false;                 //コメント情報CSV取込
            this.MenuFileOutBrowsingStatusCsv.Enabled = false;          //閲覧状態情報CSV出力
            this.MenuFileInBrowsingStatusCsv.Enabled = false;           //閲覧状態情報CSV取込
            this.MenuFileResetBrowsingStatus.Enabled = false;          //閲覧状態情報全リセット
            this.MenuFileCopyPicture.Enabled = false;                   //写真をコピー
            this.MenuFilePrint.Enabled = false;                         //印刷
            this.MenuFilePrintPreview.Enabled = false;                  //印刷プレビュー
            //表示メニュー
            this.MenuDispModeFour.Enabled = false;                      //表示モード四段
            this.MenuDispModeLarge.Enabled = false;                     //表示モード大
            this.MenuDispModeMedium.Enabled = false;                    //表示モード中
            this.MenuDispModeSmall.Enabled = false;                     //表示モード小
            this.MenuDispModeList.Enabled = false;                      //表示モードリスト
            this.MenuDispModeCard.Enabled = false;                             //表示モードカルテ
            this.MenuDispModeFileList.Enabled = false;                   //表示モードファイルリスト
            this.MenuDispMovePageUp.Enabled = false;                    //スクロール↑
            this.MenuDispMovePageDown.Enabled = false;                  //スクロール↓
            this.MenuDispPhotoInfo.Enabled = false;                     //写真情報画面
            this.MenuDispReferenceDiagram.Enabled = false;              //参考図・拡大図
            this.MenuDispBaseConstructionInfo.Enabled = false;          //継承元情報
            this.MenuDispComparison.Enabled = false;                    //比較
            this.MenuDispSlideshow.Enabled = false;                     //スライドショー
            this.MenuDispListitemChange.Enabled = false;                //リスト項目変更
            this.MenuDispCarditemChange.Enabled = false;                //カルテ項目変更
            //ツールメニュー
            this.MenuToolCheckAuthenticity.Enabled = false;             //真正性チェック
            //ツールバー
            this.TsBInfo.Enabled = false;                               //情報ボタン
            this.TsBPrint.Enabled = false;                              //印刷ボタン
            this.TsCbTreeDispMode.Enabled = false;                      //ツリー表示モードコンボボックス
            this.ToolDispFour.Enabled = false;                          //四ボタン
            this.ToolDispLarge.Enabled = false;                         //大ボタン
            this.ToolDispMedium.Enabled = false;                        //中ボタン
            this.ToolDispSmall.Enabled = false;                         //小ボタン
            this.ToolDispList.Enabled = false;                          //リストボタン
            this.ToolDispCard.Enabled = false;                          //カルテボタン
            this.ToolDispFileList.Enabled = false;                      //ファイルリストボタン
            this.TsBUp.Enabled = false;                                 //↑ボタン
            this.TsBDown.Enabled = false;                               //↓ボタン
            this.TsBConfirm.Enabled = false;                            //写真情報ボタン
            this.TsBReferenceDiagram.Enabled = false;                   //参考図・拡大図ボタン
            this.TsBComparison.Enabled = false;                         //比較ボタン
            this.TsCbTreeDispMode.Enabled = false;                      //ツリー表示モードコンボボックス
            //コントロール
            this.CmbSearch.Enabled = false;                             //検索コンボボックス
        }

        /// <summary>
        /// 写真XML読込後のコントロールの有効化。
        /// </summary>
        /// <param name="eizen"></param>
        private void Enable_AfterRead(bool eizen)
        {
            //ファイルメニュー
            this.MenuFileOutCommentCsv.Enabled = true;                  //コメント情報CSV出力
            // These controls become usable as soon as any data is loaded, in either FILE or folder
            // mode.
            this.MenuFileInCommentCsv.Enabled = true;                   //コメント情報CSV取込
            this.MenuFileOutBrowsingStatusCsv.Enabled = true;           //閲覧状態情報CSV出力
            this.MenuFileInBrowsingStatusCsv.Enabled = true;            //閲覧状態情報CSV取込
            this.MenuFileResetBrowsingStatus.Enabled = true;            //閲覧状態情報全リセット
            this.MenuFilePrint.Enabled = true;                          //印刷
            this.MenuFilePrintPreview.Enabled = true;                   //印刷プレビュー
            //表示メニュー
            this.MenuDispModeFour.Enabled = true;                       //表示モード四段
            this.MenuDispModeLarge.Enabled = true;                      //表示モード大
            this.MenuDispModeMedium.Enabled = true;                     //表示モード中
            this.MenuDispModeSmall.Enabled = true;                      //表示モード小
            this.MenuDispModeCard.Enabled = true;               //表示モードカルテ
            this.MenuDispModeFileList.Enabled = true;                    //表示モードファイルリスト
            this.MenuDispSlideshow.Enabled = true;                      //スライドショー
            //ツールメニュー
            this.MenuToolCheckAuthenticity.Enabled = true;              //真正性チェック
            //ツールバー
            this.TsBPrint.Enabled = true;                               //印刷ボタン
            this.ToolDispFour.Enabled = true;                           //四ボタン
            this.ToolDispLarge.Enabled = true;                          //大ボタン
            this.ToolDispMedium.Enabled = true;                         //中ボタン
            this.ToolDispSmall.Enabled = true;                          //小ボタン
            this.ToolDispCard.Enabled = true;                           //カルテボタン
            this.ToolDispFileList.Enabled = true;                       //ファイルリストボタン
            //テキストボックス
            this.CmbSearch.Enabled = true;                              //検索コンボボックス

            // In folder mode, picture-info CSV, list mode, list and card item change, and the tree
            // mode combo stay disabled, as InitEnable left them.
            if (eizen == false)
            {
                this.MenuFileOutPicInfoCsv.Enabled = true;              //写真情報CSV出力
                this.MenuDispModeList.Enabled = true;                   //表示モードリスト
                this.MenuDispListitemChange.Enabled = true;             //リスト項目変更
                this.MenuDispCarditemChange.Enabled = true;             //カルテ項目変更
                this.ToolDispList.Enabled = true;                       //リストボタン
                this.TsCbTreeDispMode.Enabled = true;                   //ツリー表示モードコンボボックス
            }
        }

        /// <summary>
        /// 写真パネル選択時のコントロールの有効化。
        /// </summary>
        /// <param name="select">パネルが1枚選択されている。</param>
        /// <param name="doubleSelect">パネルが2枚選択されている。</param>
        /// <param name="referenceDiagram">参考図ボタンが押せる状態。</param>
        private void Enable_AfterPanelSelect(bool select, bool doubleSelect, bool referenceDiagram, bool jumpFlg)
        {
            //ファイルメニュー
            this.MenuFileCopyPicture.Enabled = select;                  //写真コピー
            //表示メニュー
            this.MenuDispPhotoInfo.Enabled = select;                    //写真情報画面
            // The reference-diagram item needs its own flag, because a selected photo may have no
            // diagram. Copy and photo info need one selection, and comparison needs two.
            this.MenuDispReferenceDiagram.Enabled = referenceDiagram;   //参考図・拡大図
            this.MenuDispComparison.Enabled = doubleSelect;             //比較
            //ツールバー
            this.TsBConfirm.Enabled = select;                           //写真情報ボタン
            this.TsBReferenceDiagram.Enabled = referenceDiagram;        //参考図・拡大図ボタン
            this.TsBComparison.Enabled = doubleSelect;                  //比較ボタン
            //右クリックメニュー
            Enable_ContextMenu(doubleSelect, referenceDiagram, jumpFlg);
        }

        /// <summary>
        /// 上下スクロール用メソッド。
        /// </summary>
        private void Enable_Scroll(bool flg)
        {
            // One flag drives both scroll directions together.
            this.TsBUp.Enabled = flg;                           //↑ボタン
            this.TsBDown.Enabled = flg;                         //↓ボタン
            this.MenuDispMovePageUp.Enabled = flg;              //スクロール↑
            this.MenuDispMovePageDown.Enabled = flg;            //スクロール↓
        }

        private void Enable_Scroll(bool up, bool down)
        {
            // Each direction is set on its own. For example, at the top of the list up can be
            // false while down stays true.
            this.TsBUp.Enabled = up;                            //↑ボタン
            this.MenuDispMovePageUp.Enabled = up;               //スクロール↑
            this.TsBDown.Enabled = down;                        //↓ボタン
            this.MenuDispMovePageDown.Enabled = down;           //スクロール↓
        }

        //右クリック時の有効化。
        private void Enable_ContextMenu(bool doubleSelect, bool referenceDiagram, bool jumpFlg)
        {
            // Only these three context menu items depend on the selection state.
            this.CMenuReferenceDiagram.Enabled = referenceDiagram;  //参考図・拡大図
            this.CMenuComparison.Enabled = doubleSelect;            //比較
            this.CMenuJump.Enabled = jumpFlg;                       //親写真へジャンプ
        }

        #region レジストリ関連メソッド

        //レジストリから読み込む
        private void ReadOption()
        {
            // All settings are read inside one try. An exception at any step skips the remaining
            // reads and ReflectOption, and only the stack trace goes to the console.
            try
            {

                // 申請色情報を取得
                var cSubmissionColorString = (string)ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.REG_OPT_COLOR_SUBMISSION);
                // The color is stored as an HTML-style string. An empty value gives the default
                // RGB(255, 255, 128), and a string FromHtml cannot parse throws into the catch.
                if (!string.IsNullOrEmpty(cSubmissionColorString))
                {
                    Pnl_Color = ColorTranslator.FromHtml(cSubmissionColorString);
                }
                else
                {
                    Pnl_Color = Color.FromArgb(255, 255, 128);
                }

                //シート枚数表示
                int numSheetnum = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_SELECT_NUMSHEET, 3, true);
                // The stored default is 3. Every value other than 0, 1 or 2 falls to ALL, so 5
                // also gives ALL.
                switch (numSheetnum)
                {
                    case 0: PhotoBoxLabelFormat = PTViewer.Class.Constants.TREE_NODE_FORMAT_MODE.NONE; break;
                    case 1: PhotoBoxLabelFormat = PTViewer.Class.Constants.TREE_NODE_FORMAT_MODE.DIRECTLY_BELOW; break;
                    case 2: PhotoBoxLabelFormat = PTViewer.Class.Constants.TREE_NODE_FORMAT_MODE.TOTAL; break;
                    default: PhotoBoxLabelFormat = PTViewer.Class.Constants.TREE_NODE_FORMAT_MODE.ALL; break;
                }

                //開閉方式
                int closingMethod = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_SELECT_OPENING_CLOSING_METHOD, 0, true);
                // Only the value 1 selects 工種まで, and any other value selects すべて開く. The same
                // rule applies to the photo box setting below.
                TreeDeploymentType = (closingMethod == 1) ? PTViewer.Class.Constants.OPTION_TREE_DEPLOYMENT_TYPE.WORK : PTViewer.Class.Constants.OPTION_TREE_DEPLOYMENT_TYPE.ALL;

                //写真箱構成
                int pbNumber = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_SELECT_PHOTOBOX_CONFIGURATION, 0, true);
                // With the default of 0, the photo box configuration is DIRECTLY_BELOW.
                PhotoBoxConfiguration = (pbNumber == 1) ? PTViewer.Class.Constants.OPTION_PHOTOBOX_CONFIGURATION.UNDER_ALL : PTViewer.Class.Constants.OPTION_PHOTOBOX_CONFIGURATION.DIRECTLY_BELOW;

                //並び順
                int eSort = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_SELECT_SORT, 0, true);
                // The mapping is inverted: 1 gives false, and any other value, including the
                // default 0, gives true.
                Sort_Eizen = (eSort == 1) ? false : true;

                //絞込み表示
                int eFilter = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_SELECT_FILTER, 1, true);
                // The default of 1 turns filtering on, and only 0 turns it off. ReflectOption uses
                // this to show or hide the location and representative tabs.
                FilterDisplay = (eFilter == 0) ? false : true;

                //参考図・拡大図カルテ表示
                int iCMenuReferenceDiagram = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_SELECT_REFERENCEDIAGRAM_CARD, 0, true);
                // The default of 0 gives false, and any nonzero value gives true. The same rule
                // applies to the photo box zero setting below.
                ReferenceListVisible = (iCMenuReferenceDiagram == 0) ? false : true;

                //写真箱番号０非表示
                int photoBoxZeroHide = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_SELECT_PHOTOBOX_VISIBLE, 0, true);
                ZeroHide = (photoBoxZeroHide == 0) ? false : true;

                //写真台帳群構成
                int pcNumber = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_SELECT_PHOTO_CLASS_CONFIGURATION, 0, true);
                // Any nonzero value enables the configuration, and the default 0 leaves it off.
                PhotoClassConfiguration = (pcNumber != 0);

                // Options are applied only after every value has been read without error.
                ReflectOption();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.StackTrace);
            }
        }

        //オプション設定の反映
        private void ReflectOption()
        {
            try
            {
                // Both tabs are removed before being re-inserted, so calling this again does not
                // add a second copy of either tab.
                TabPhotoBoxHierarchy.TabPages.Remove(TabPageHierarchyLocation);
                TabPhotoBoxHierarchy.TabPages.Remove(TabPageHierarchyRepresentative);
                if (FilterDisplay)
                {
                    TabPhotoBoxHierarchy.TabPages.Insert(Constants.TAB_HIERARCHY_LOCATION, TabPageHierarchyLocation);
                    TabPhotoBoxHierarchy.TabPages.Insert(Constants.TAB_HIERARCHY_REP, TabPageHierarchyRepresentative);
                }
                // When data is already open, it is reopened with the second argument true so that
                // the new options take effect on the current data.
                if (!string.IsNullOrEmpty(FilePath))
                {
                    if (OpenType == PTViewer.Class.Constants.OPEN_DATA_TYPE.FILE)
                    {
                        OpenPhotoXml(FilePath, true);
                    }
                    else
                    {
                        OpenPhotoFolder(FilePath, true);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are written only to the console, and the form stays as it was.
                Console.WriteLine(e);
            }
        }

        #endregion

        /// <summary>
        /// 廃止する機能群。
        /// </summary>
        private void Abolished()
        {
            //印刷→ツールバー、メニュー
            TsBPrint.Visible = false;
            // These controls are hidden, not disabled. Enable_AfterRead still sets Enabled on
            // them, but they stay invisible.
            TsSeparator2.Visible = false;
            MenuFilePrint.Visible = false;
            MenuFilePrintPreview.Visible = false;
            MenuFileSeparator3.Visible = false;

            //小表示の非表示
            MenuDispModeSmall.Visible = false;
            ToolDispSmall.Visible = false;
            // With the small mode hidden, the medium item and button take the small mode's text,
            // so the remaining size choice is labelled as the small one.
            MenuDispModeMedium.Text = MenuDispModeSmall.Text;
            ToolDispMedium.Text = ToolDispSmall.Text;
        }

        #region MainForm Size関連メソッド

        /// <summary>
        /// マスターフォームサイズの記憶。
        /// </summary>
        private void Save_FormSize()
        {
            // The window state is turned into 0/1 flags for the registry.
            int maxFlg = (WindowState == FormWindowState.Maximized ? 1 : 0);
            int minFlg = (WindowState == FormWindowState.Minimized ? 1 : 0);
            int height = Height;
            int width = Width;
            int splitterDistance = SplitContainerLeftRight.SplitterDistance;
            int splitterDistance_h = SplitContainerTopBottom.SplitterDistance;//写真情報
            int splitterDistance_PIP = UC_PIP_View.SplitContainerLeftRight.SplitterDistance;//写真情報

            // Height and width are stored only for a normal window, so a maximized or minimized
            // size never replaces the remembered restored size.
            if (maxFlg != 1 && minFlg != 1)
            {
                ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_SIZE_MAIN_H, height);
                ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_SIZE_MAIN_W, width);
            }
            // Only the maximize flag is stored. A form closed while minimized is saved with 0 and
            // reopens in the normal state.
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_SIZE_MAIN_MAXIMIZE, maxFlg);
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_SIZE_MAIN_D, splitterDistance);
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_SIZE_MAIN_VIEW_H, splitterDistance_h);
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_SIZE_MAIN_VIEW_D, splitterDistance_PIP);
            // The position is saved separately, and only when the whole window lies on one screen.
            Save_FormLocation();
        }

        /// <summary>
        /// マスターフォームサイズの読み込み。
        /// </summary>
        private void Read_FormSize()
        {
            // Each value falls back to its default constant when the registry has none.
            int maxFlg = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_SIZE_MAIN_MAXIMIZE, 0, true);
            int height = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_SIZE_MAIN_H, Constants.MAIN_DEFAULT_SIZE_H, true);
            int width = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_SIZE_MAIN_W, Constants.MAIN_DEFAULT_SIZE_W, true);
            int splitterDistance = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_SIZE_MAIN_D, Constants.MAIN_DEFAULT_SIZE_D, true);
            int splitterDistance_h = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_SIZE_MAIN_VIEW_H, Constants.MAIN_VIEW_DEFAULT_SIZE_H, true);
            int splitterDistance_PIP = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_SIZE_MAIN_VIEW_D, Constants.MAIN_VIEW_DEFAULT_SIZE_D, true);

            // When the form is maximized, the stored height and width are not applied.
            if (maxFlg == 1)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                Height = height;
                Width = width;
            }

            //Left,RightのSplitterDistanceの変更可能判定
            if (this.Width > splitterDistance)
            {
                // The left-right splitter is moved only when the stored distance is less than the
                // form width. For example, a stored 1200 on a form 1000 wide is skipped, and the
                // current distance stays.
                SplitContainerLeftRight.SplitterDistance = splitterDistance;
            }
            //Top,BottomのSplitterDistanceの変更可能判定
            if (this.Height > splitterDistance_h)
            {
                // The top-bottom distance must also exceed the container's minimum height before
                // it is applied.
                if (SplitContainerTopBottom.MinimumSize.Height < splitterDistance_h)
                {
                    SplitContainerTopBottom.SplitterDistance = splitterDistance_h;
                }
            }
            //UC_PIP_ViewLeft,RightのSplitterDistanceの変更可能判定
            if (this.Width > splitterDistance_PIP)
            {
                if (UC_PIP_View.SplitContainerLeftRight.MinimumSize.Width < splitterDistance_PIP)
                {
                    // The same width and minimum-size tests protect the splitter in the
                    // authenticity view.
                    UC_PIP_View.SplitContainerLeftRight.SplitterDistance = splitterDistance_PIP;
                }
            }
            // The location is read last because Read_FormLocation builds its rectangle from the
            // Width and Height set above.
            Read_FormLocation();
        }

        /// <summary>
        /// マスターフォームサイズの位置情報の読み込み。
        /// </summary>
        private void Read_FormLocation()
        {
            // The form's current location is the default when no position is stored.
            int location_x = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_SIZE_MAIN_X, Location.X, false);
            int location_y = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_SIZE_MAIN_Y, Location.Y, false);

            // フォームの位置とサイズを設定
            Rectangle formRect = new Rectangle(location_x, location_y, Width, Height);

            // 各スクリーンに対して重なりを確認
            foreach (Screen screen in Screen.AllScreens)
            {
                // Contains requires the whole window to lie inside one screen's working area. A
                // window that spans two monitors, or one that would open off-screen, keeps its
                // current location.
                if (screen.WorkingArea.Contains(formRect))
                {
                    Location = formRect.Location;
                    Size = formRect.Size;
                    return; // 画面内に収まった場合のみ位置を更新して処理終了
                }
            }
        }

        /// <summary>
        /// 場所情報のみを保存(マルチモニター使用時にスクリーン外だと困るので）。
        /// </summary>
        private void Save_FormLocation()
        {
            // The current bounds are tested the same way as on reading, so only a position that
            // fits entirely on one screen is stored.
            int newX = Location.X;
            int newY = Location.Y;
            Rectangle formRect = new Rectangle(newX, newY, Width, Height);

            // どれか一つの画面内にあるか判断
            foreach (Screen screen in Screen.AllScreens)
            {
                // When the window does not fit on any screen, the last good position stays in the
                // registry. For example, a window dragged half off-screen at close reopens where
                // it last fitted.
                if (screen.WorkingArea.Contains(formRect))
                {
                    ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_SIZE_MAIN_X, newX);
                    ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.REG_SIZE_MAIN_Y, newY);
                    return; // うまったら処理終了
                }
            }
            //どこにも当てはまらないなら何もしない。
        }

        #endregion

        #region カラム幅の記憶処理
        /// <summary>
        /// レジストリから"List_Width"と"File_Width"を読み込み取得し、
        /// DataGridおよびListViewのカラム幅として保持する。
        /// </summary>
        private void Read_Col_Width()
        {
            //カラム幅初期値を取得
            Grid_Width = (string[])ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.LIST_WIDTH);
            // The LIST_WIDTH value feeds Grid_Width, and the FILE_WIDTH value feeds List_Width.
            // The Read_*_col_Width methods skip applying widths when these are null.
            List_Width = (string[])ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.FILE_WIDTH);
        }

        /// <summary>
        /// 保持しているDataGridとListViewのカラム幅をレジストリに保存します。
        /// </summary>
        private void Save_Col_Width()
        {
            //カラム幅を保管
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.LIST_WIDTH, Grid_Width);
            // Each array is written back under the same value it was read from.
            ClsRegistry.WriteRegistry(Constants.REG_OPT, Constants.FILE_WIDTH, List_Width);
        }

        /// <summary>
        /// 保持している写真カラム幅を現在のDataGridのカラム幅に反映。カラム数が異なる場合は数が合う物までを反映。
        /// </summary>
        private void Read_DataGrid_col_Width()
        {
            // The flag stops Custom_Grid_ColumnWidthChanged from copying widths back into
            // Grid_Width while they are being set. The finally block clears it even on error.
            ReadGridWidth = true;
            try
            {
                if (Grid_Width != null)
                {
                    // The grid is taken to be the first control of the current class tab. Outside
                    // list mode the cast fails, and the catch leaves the widths unchanged.
                    var tabPhotoListGrid = (PTViewer.Custom.Custom_Grid)this.TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
                    for (int col = 0; col < tabPhotoListGrid.Columns.Count; col++)
                    {
                        // Only columns that have a stored width are set. For example, with 5
                        // stored widths and 7 columns, the last 2 columns keep their current
                        // width.
                        if (Grid_Width.Length > col)
                        {
                            // A non-numeric entry makes int.Parse throw, which ends the loop.
                            // Columns set before it keep their new widths.
                            tabPhotoListGrid.Columns[col].Width = int.Parse(Grid_Width[col]);
                        }
                    }
                }

            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                ReadGridWidth = false;
            }
        }

        /// <summary>
        /// 保持している電子データのカラム幅を現在のListViewのカラム幅に反映。カラム数が異なる場合は数が合う物までを反映。
        /// </summary>
        private void Read_ListView_col_Width()
        {
            // The list view version follows the same pattern: the flag blocks write-back until
            // finally clears it.
            ReadListWidth = true;
            try
            {
                if (List_Width != null)
                {
                    PTViewer.Custom.Custom_ListView customListView;
                    // The list view is found in the class tab for FILE data and in the folder
                    // panel otherwise, the same way Keep_ListView_col_Width finds it.
                    if (OpenType == PTViewer.Class.Constants.OPEN_DATA_TYPE.FILE)
                    {
                        customListView = (PTViewer.Custom.Custom_ListView)this.TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
                    }
                    else
                    {
                        customListView = (PTViewer.Custom.Custom_ListView)this.PnlMainTopRight_Eizen.Controls[0];
                    }

                    for (int col = 0; col < customListView.Columns.Count; col++)
                    {
                        if (List_Width.Length > col)
                        {
                            customListView.Columns[col].Width = int.Parse(List_Width[col]);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                ReadListWidth = false;
            }
        }

        /// <summary>
        /// カスタムグリッドの列幅が変更されたときに<see cref="Keep_DataGrid_col_Width"/>メソッドを呼び出します。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント情報</param>
        private void Custom_Grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // User-made changes are recorded. Changes made while stored widths are being applied
            // are ignored.
            if (ReadGridWidth == false)
            {
                Keep_DataGrid_col_Width();
            }
        }

        /// <summary>
        /// カスタムリストビューの列幅が変更されたときに<see cref="Keep_ListView_col_Width"/>メソッドを呼び出します。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント情報</param>
        private void Custom_ListView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Same rule as for the grid, here with the ReadListWidth flag.
            if (ReadListWidth == false)
            {
                Keep_ListView_col_Width();
            }
        }

        /// <summary>
        /// 現在のDataGridの写真カラム幅をDataGridの写真カラム幅に反映。カラム数が異なる場合は数が合う物までを反映。
        /// </summary>
        private void Keep_DataGrid_col_Width()
        {
            try
            {
                // Widths are recorded only in list mode, because only then is the tab's first
                // control this grid.
                if (SelectDispMode == PTViewer.Class.Constants.PANEL_DISPLAY_MODE.list)
                {
                    var tabPhotoListGrid = (PTViewer.Custom.Custom_Grid)this.TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
                    // Array.Resize makes Grid_Width match the column count, creating the array
                    // when it is null and dropping stored widths beyond the last column.
                    Array.Resize(ref Grid_Width, tabPhotoListGrid.Columns.Count);
                    for (int col = 0; col < tabPhotoListGrid.Columns.Count; col++)
                    {
                        // Widths are stored as strings, because Save_Col_Width writes string
                        // arrays to the registry.
                        Grid_Width[col] = tabPhotoListGrid.Columns[col].Width.ToString();
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 現在のListViewの電子データのカラム幅を電子データのカラム幅に反映。カラム数が異なる場合は数が合う物までを反映。
        /// </summary>
        private void Keep_ListView_col_Width()
        {
            try
            {
                // Widths are recorded only in file-list mode, where the list view is the shown
                // control.
                if (SelectDispMode == PTViewer.Class.Constants.PANEL_DISPLAY_MODE.file)
                {
                    PTViewer.Custom.Custom_ListView customListView;
                    if (OpenType == PTViewer.Class.Constants.OPEN_DATA_TYPE.FILE)
                    {
                        customListView = (PTViewer.Custom.Custom_ListView)this.TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
                    }
                    else
                    {
                        customListView = (PTViewer.Custom.Custom_ListView)this.PnlMainTopRight_Eizen.Controls[0];
                    }

                    // List_Width is resized to the column count, as for the grid, before every
                    // column's width is copied in.
                    Array.Resize(ref List_Width, customListView.Columns.Count);
                    for (int col = 0; col < customListView.Columns.Count; col++)
                    {
                        List_Width[col] = customListView.Columns[col].Width.ToString();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}

/*
 * Reads construction index data and builds and fills the photo list views. It works either from
 * the loaded photo XML (OpenType FILE) or from a scanned folder tree of Eizen photos (OpenType
 * FOLDER). CheckIndexFormat sets Category, ConstructionName and, for JH, ArrayClass. ReadEizenDir
 * and ReadSortCSV fill EizenData. The Create and ReCreate methods put a fresh control into each
 * tab or into the Eizen panel according to SelectDispMode. The Display methods then cast that
 * control back and fill it, so a Display method must only run after the matching control was
 * built. GetPhotoListFromSelNode and its Eizen twin turn the selected tree node into a filtered
 * record list, and ChangeDisplayMode ties rebuild, fill and Init together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PTViewer.Class;
using static PTViewer.Class.Constants;
using PTViewer.Custom;
using PTViewer.Data;
using PTViewer.Data.Eizen;
using PTViewer.Data.Index_c;
using PTViewer.Data.Photo;
using PTViewer.Data.Photo_JH;
using PTViewer.Properties;
using PTViewer.Util;

/*
 *参照しているDLL
 * Microsoft.WindowsAPICodePack.Shell.DLL
 * System.DLL
 * System.Xml.DLL
 * Microsoft.VisualBasic.dll
 * SharpDX.MediaFoundation.dll
*/
namespace PTViewer.Forms
{
	public partial class FormMain : Form
	{
		#region XmlDataを読み込む

		/// <summary>
		/// Probes the folder holding fileDir for INDEX_C, INDEX_MC, INDEX_EC and then PHOTO_JH, in
		/// that order. The first file found decides Category, so a folder holding several index
		/// files is always read as the earliest one in this list. The folder is everything up to
		/// and including the last separator, e.g. "D:\DATA\PHOTO.XML" gives "D:\DATA\". Without a
		/// separator the prefix is empty and a bare file name is probed.
		/// </summary>
		private bool CheckIndexFormat(string fileDir)
		{
			//指定されたフォルダ直下に該当のファイルが存在するか
			var retFlag = false;
			// Each probe below rebuilds the folder prefix from fileDir, so fileName always holds
			// just the candidate being tested.
			var fileName = "";
			
			//INDEX_C
			fileName = fileDir.Substring(0, fileDir.LastIndexOf(Path.DirectorySeparatorChar)+1) + "INDEX_C.XML";
			// True here only means INDEX_C.XML exists and was handed to the reader. Returning at
			// once keeps the later probes from resetting ConstructionName.
			retFlag = ReadConstructionData(fileName);
			
			if (retFlag == true)
			{
				Category = APPLICABLE_CATEGORY.C;
				return retFlag;
			}
			
			//INDEX_MC
			fileName = fileDir.Substring(0, fileDir.LastIndexOf(Path.DirectorySeparatorChar)+1) + "INDEX_MC.XML";
			retFlag = ReadConstructionData(fileName);

			if (retFlag == true)
			{
				Category = APPLICABLE_CATEGORY.MC;
				return retFlag;
			}

			//INDEX_EC
			fileName = fileDir.Substring(0, fileDir.LastIndexOf(Path.DirectorySeparatorChar)+1) + "INDEX_EC.XML";
			retFlag = ReadConstructionData(fileName);

			if (retFlag == true)
			{
				Category = APPLICABLE_CATEGORY.EC;
				return retFlag;
			}

			//PHOTO_JH
			fileName = fileDir.Substring(0, fileDir.LastIndexOf(Path.DirectorySeparatorChar) + 1) + "PHOTO_JH.XML";
			// PHOTO_JH uses the Brabetec reader, which fills N_Constdata_xml instead of
			// Constdata_xml.
			retFlag = ReadConstructionDataBrabetec(fileName);
			
			if (retFlag == true)
			{
				Category = APPLICABLE_CATEGORY.JH;
				// ArrayClass is replaced only for JH; the other categories keep whatever
				// ArrayClass already holds. The tab builders name one tab per entry of
				// ArrayClass[1].
				ArrayClass = Constants.lstKubun_JH;
				return retFlag;
			}

			// Every probe failed. ConstructionName is left as the unknown-construction text by the
			// last reader.
			Category = APPLICABLE_CATEGORY.None;
			return retFlag;
		}

		/// <summary>
		/// Returns false only when the file is absent, and then ConstructionName is reset. A present
		/// file always returns true, so each failed probe overwrites the name until one succeeds.
		/// </summary>
		private bool ReadConstructionData(string indexFile)
		{
			// A new XmlClass is made on every call; nothing is cached between probes.
			var xmlClass = new XmlClass();
			
			if (File.Exists(indexFile))
			{
				// Constdata_xml is assigned only when the file exists, so a miss leaves the
				// previously loaded data in place.
				Constdata_xml = xmlClass.GetConstdata_xml(indexFile);

				ConstructionName = Constdata_xml.ConstructionSubject.ConstructionName;

				return true;
			}
			else
			{
				// Every miss writes the default name, which is why CheckIndexFormat must return on
				// the first hit.
				ConstructionName = DEFAULT_CONSTRUCTION_NAME;

				return false;
			}
		}

		/// <summary>
		/// Same contract as ReadConstructionData for the PHOTO_JH layout: true only when the file
		/// exists. It fills N_Constdata_xml and leaves Constdata_xml untouched.
		/// </summary>
		private bool ReadConstructionDataBrabetec(string indexFile)
		{
			var xmlClass = new XmlClass();

			if (File.Exists(indexFile))
			{
				N_Constdata_xml = xmlClass.Get_Constdata_xml_Brabetec(indexFile);
				ConstructionName = N_Constdata_xml.N_ConstructionSubject.ConstructionName;
				return true;
			}

            ConstructionName = DEFAULT_CONSTRUCTION_NAME;

			return false;
		}
		#endregion

        #region 眺望データ取得

        /// <summary>
        /// Walks the folder tree depth first, adding one record per .jpg and then recursing into
        /// subfolders. serialNumber is passed by ref, so numbering runs on across the whole tree:
        /// starting at 1 with 3 photos here and 2 in a subfolder gives serials 1 to 5.
        /// </summary>
        private void ReadEizenDir(string dirPath, ref int serialNumber)
	    {
            //ディレクトリ情報取得
            var di = new DirectoryInfo(dirPath);
            
            // Only files matching *.jpg are collected; Directory.GetFiles gives no guaranteed
            // order, hence the optional sort below.
            var fileDir = new List<string>();
            //jpgをリストに追加した後にソートする
            fileDir.AddRange(Directory.GetFiles(dirPath, "*.jpg"));

            //デフォルトの処理
            if (Sort_Eizen)
            {
                // All entries share one folder, so sorting the full paths orders them by file
                // name. Without Sort_Eizen the order returned by GetFiles is kept.
                fileDir = fileDir.OrderBy(f => f).ToList();
            }

            var baseName = "";
            //ファイル情報をデータクラスに挿入
            foreach (var tmp in fileDir)
            {
                var tmpEizen = new EizenPhotoInfomationDao();
                var tmpFile = new FileInfo(tmp);

                 // The stem is used to find sibling files, e.g. A01.jpg looks for A01.bmp and
                 // A01.txt in the same folder.
                 baseName = Path.GetFileNameWithoutExtension(tmpFile.Name);

                tmpEizen.SerialNumber = serialNumber.ToString();
                tmpEizen.DirPath = tmpFile.DirectoryName;
                tmpEizen.PhotoFileName = tmpFile.Name;

                // RefDgmFileName is set only when the matching .bmp exists; otherwise the record
                // keeps its default.
                if (File.Exists(tmpFile.DirectoryName + "\\" + baseName + ".bmp"))
                {
                    tmpEizen.RefDgmFileName = baseName + ".bmp";
                }
                // The .txt path is built and read for every photo, whether or not a .bmp was
                // found.
                tmpEizen.PhotoInfo = FileUtil.ReadTextFile(tmpFile.DirectoryName + "\\" + baseName + ".txt");

                EizenData.EizenPhotoInfomation.Add(tmpEizen);
            
                // Only photo records consume a number. The placeholder below gets no SerialNumber
                // and leaves the counter unchanged.
                serialNumber++;
            }


            // A folder without any .jpg still gets one record holding only DirPath, so the folder
            // itself is represented in EizenData.
            if (fileDir.Count() == 0)
            {
                var tmpEizen = new EizenPhotoInfomationDao();

                tmpEizen.DirPath = dirPath;

                EizenData.EizenPhotoInfomation.Add(tmpEizen);
            }

            //ディレクトリ内の階層構造の処理
            foreach (var di2 in di.GetDirectories())
            {
                // Recursion happens after this folder's files are added, so parent records always
                // precede their subfolders' records. Subfolders follow GetDirectories order, which
                // is not sorted here.
                ReadEizenDir(di2.FullName, ref serialNumber);
            }
		}

        /// <summary>
        /// Reads an optional CSV named after the folder itself, e.g. D:\DATA\PHOTO gives
        /// D:\DATA\PHOTO.csv. The first row is skipped as a header. Every other row that names an
        /// existing folder gets a placeholder record inserted at the front of EizenData, in CSV
        /// order.
        /// </summary>
        private void ReadSortCSV(string dirPath)
        {
            var csvFile = dirPath + ".csv";
            // The drive root is needed to detect when dirPath sits directly under a drive.
            var driveDir = Path.GetPathRoot(dirPath);

            if (File.Exists(csvFile))
            {
                var csvData = FileUtil.ReadCsv(csvFile);

                EizenPhotoInfomationDao tmpEizen;
                var headFlg = true;
                var beforePath = "";
                var nowPath = "";
                var i = 0;

                foreach (var strArray in csvData)
                {
                    if (headFlg)
                    {
                        headFlg = false;
                        continue;
                    }

                    // Same value on every row. For D:\PHOTO, GetDirectoryName gives D:\, which
                    // equals the root, so it is trimmed to D: to avoid a doubled separator when
                    // the separator is appended below.
                    beforePath = Path.GetDirectoryName(dirPath);
                    if (beforePath == driveDir)
                    {
                        beforePath = beforePath.TrimEnd('\\');
                    }

                    // A row's fields become path levels under the parent folder, with quotes
                    // removed after joining. For dirPath D:\DATA\PHOTO, the row "PHOTO","SUB1"
                    // gives D:\DATA\PHOTO\SUB1.
                    nowPath = beforePath + Path.DirectorySeparatorChar + string.Join(Path.DirectorySeparatorChar.ToString(), strArray).Replace("\"", "");

                    // Rows naming a missing folder are skipped and do not advance the insert
                    // position.
                    if (Directory.Exists(nowPath))
                    {
                        tmpEizen = new EizenPhotoInfomationDao();
                        tmpEizen.DirPath = nowPath;

                        // Inserting at the running index i keeps CSV order: the first valid row
                        // goes to 0, the next to 1, and so on, ahead of the records already
                        // present.
                        EizenData.EizenPhotoInfomation.Insert(i, tmpEizen);
                        i++;
                    }
                }
            }
        }

        #endregion

        #region 写真情報表示コンポーネントの再読込

        /// <summary>
        /// 写真情報パネルを再読込する
        /// </summary>
        private void Display_PhotoInfoView()
		{
            // FILE mode passes the photo and drawing folders plus the selected XML record. Folder
            // mode passes the selected Eizen record's folder with a trailing backslash, an empty
            // drawing folder and the Eizen record in place of the XML one.
            if (OpenType == OPEN_DATA_TYPE.FILE)
			{
				UC_PIP_View.Form_Load(PicDir, DraDir, SelectPictureInfoData(), null, Category, true);
			}
			else
			{
                var wk_Dao = SelectEizenPhotoInfomation();
                UC_PIP_View.Form_Load(wk_Dao.DirPath + "\\", "", null, wk_Dao, Category, false);
			}
		}

        /// <summary>
        /// 写真情報パネルを再読込する
        /// </summary>
        private void ImageRotate_PhotoInfoView()
		{
			// In FILE mode the image is rotated and the panel is reloaded. In folder mode only
			// ImageRotate runs, with no reload afterwards.
			if (OpenType == OPEN_DATA_TYPE.FILE)
			{
				UC_PIP_View.ImageRotate(SelectPictureInfoData(), null);
				UC_PIP_View.Form_Load(PicDir, DraDir, SelectPictureInfoData(), null, Category, true);
        }
			else
			{
                var wk_Dao = SelectEizenPhotoInfomation();
				UC_PIP_View.ImageRotate(null, wk_Dao);
			}
		}

        #endregion

        #region パネルの再生成

        #region 眺望

        /// <summary>
        /// 眺望表示に合わせた、パネルの準備を行う
        /// </summary>
        private void DisplayModeEizen(bool flg)
        {
            // flg true switches to folder mode: the Eizen tree and panel are shown and the
            // hierarchy and photo-list tabs are hidden; false does the reverse. The OpenType set
            // here is what the display, rotate and ChangeDisplayMode branches test.
            if (flg)
            {
                //フォルダ起動
                OpenType = OPEN_DATA_TYPE.FOLDER;
                TabPhotoBoxHierarchy.Visible = false;
                TabPhotoList.Visible = false;
                TreePhotoEizen.Visible = true;
                PnlMainTopRight_Eizen.Visible = true;
            }
            else
            {
                //検索結果から起動
                OpenType = OPEN_DATA_TYPE.FILE;
                TabPhotoBoxHierarchy.Visible = true;
                TabPhotoList.Visible = true;
                TreePhotoEizen.Visible = false;
                PnlMainTopRight_Eizen.Visible = false;
            }
        }

        /// <summary>
        /// タブごとに違う写真リストの初期化
        /// </summary>
        private void CreatePageInTabPhotoListPanel()
        {
            // Existing tabs are discarded and one tab per ArrayClass[1] entry is created, with the
            // entry as tab text. The tab control stays hidden while pages are added.
            TabPhotoList.TabPages.Clear();
            TabPhotoList.Visible = false;
            var tabPagePhotoList = new TabPage();
            var ucResult = new UC_ScrollFlowLayoutPanel();
            // Registry index of the thumbnail caption item, falling back to
            // DISP_ITEM_PROP_DEFAULT. It indexes the PropertyName list, so it must be within that
            // list's range.
            var i = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_DISP_THUMB, Constants.DISP_ITEM_PROP_DEFAULT, true);
            var thumbnailDisplayItem = Constants.DISP_ITEM_PROP[(int)Constants.DISP_ITEM_Prop.PropertyName][i];
            // Read once and shared by every tab's panel.
            var search_element = GetDispCardPropPath();

            foreach (var kubunName in ArrayClass[1])
			{
				tabPagePhotoList = new TabPage();
				tabPagePhotoList.Text = kubunName;
				tabPagePhotoList.BackColor = SystemColors.Window;

                // The ref argument is replaced with a fresh panel on each pass, so every tab gets
                // its own control. The instance created before the loop is never added.
                InitialUCScrollFlowLayoutPanel(ref ucResult, thumbnailDisplayItem, search_element);

                tabPagePhotoList.Controls.Add(ucResult);

				TabPhotoList.TabPages.Add(tabPagePhotoList);
			}
			TabPhotoList.Visible = true;
		}

        private void CreatePageInPnlMainTopRightPanelEizen()
        {
            // The old control is disabled before removal. Controls.Clear removes it from the panel
            // without disposing it.
            if (PnlMainTopRight_Eizen.Controls.Count > 0)
            {
                PnlMainTopRight_Eizen.Controls[0].Enabled = false;
            }
            PnlMainTopRight_Eizen.Controls.Clear();
            PnlMainTopRight_Eizen.Visible = false;

            var i = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_DISP_THUMB_EIZEN, Constants.DISP_ITEM_PROP_EIZEN_DEFAULT, true);
            var thumbnailDisplayItem = Constants.DISP_ITEM_PROP_EIZEN[(int)Constants.DISP_ITEM_Prop.PropertyName][i];

            var ucResult = new UC_ScrollFlowLayoutPanel();
            // The Eizen panel gets no card items and the eizen flag, which selects the Eizen
            // scroll handler and panel type.
            InitialUCScrollFlowLayoutPanel(ref ucResult, thumbnailDisplayItem,null,true);
   
            PnlMainTopRight_Eizen.Controls.Add(ucResult);
            PnlMainTopRight_Eizen.Visible = true; 
        }

        /// <summary>
        /// Always creates a new panel and writes it back through ref, discarding whatever the
        /// caller passed. The click, right-click, double-click, disk and jump handlers are shared
        /// by both modes; only the scroll handler and folder settings differ.
        /// </summary>
        private void InitialUCScrollFlowLayoutPanel(ref UC_ScrollFlowLayoutPanel uc_panel, string thumbnailDisplayItem, string[] search, bool eizen = false)
        {
            uc_panel = new UC_ScrollFlowLayoutPanel();
            uc_panel.ClickPhotoPanelEvent += Panel_Click;
            uc_panel.RightClickPhotoPanelEvent += Panel_RightClick;
            uc_panel.DoubleClickPanelEvent += MenuDispPicInfo_DoubleClick;
            uc_panel.DiskBtnClickEvent += Disk_Click;
            uc_panel.JumpBtnClickEvent += Jump_Click;
            uc_panel.DispItemPropPath = thumbnailDisplayItem;

            if (!eizen)
            {
                uc_panel.ScrollNotificationEvent += PhotoList_Scroll;
                uc_panel.PicDir = PicDir; //:写真フォルダパス
                uc_panel.DraDir = DraDir; //:説明図フォルダパス
                // search lists DISP_ITEM_PROP indexes as strings, as built by GetDispCardPropPath.
                uc_panel.DispCardPropPath = search;
            }
            else
            {
                uc_panel.ScrollNotificationEvent += PhotoListEizen_Scroll;
                uc_panel.PanelType = PANEL_TYPE.EIZEN;
            }
            uc_panel.Pnl_Color = Pnl_Color; //背景色
            uc_panel.ReferenceListVisible = ReferenceListVisible; //説明図表示
            uc_panel.DisplayMode = SelectDispMode; //表示モード(サムネイルorリスト)
            // Read from Category at build time, so CheckIndexFormat must have run before panels
            // are created.
            uc_panel.BrabetecFlg = (Category == APPLICABLE_CATEGORY.JH); //適用要領 NEXCOはtrue
        }

        /// <summary>
        /// Returns the card item indexes saved in the registry. When none are saved, it builds
        /// every index as a string; with three titles that is "0","1","2".
        /// </summary>
        private string[] GetDispCardPropPath()
        {
            var search_element = (string[])ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.REG_OPT_DISP_CARD);
            
            //レジストリが見つからなかった場合は全表示(デフォルト)
            if (search_element == null)
            {
                // Resizing a null array creates a new one of the Title list's length. The loop
                // below walks the PropertyName list, so that list must not be longer than the
                // Title list.
                Array.Resize(ref search_element, Constants.DISP_ITEM_PROP[(int)Constants.DISP_ITEM_Prop.Title].Count());
                var i = 0;
                foreach (var item in Constants.DISP_ITEM_PROP[(int)Constants.DISP_ITEM_Prop.PropertyName])
                {
                    search_element[i] = i.ToString();
                    i++;
                }
            }
            return search_element;
        }

        /// <summary>
        /// タブごとに違うリスト表示(一覧)の初期化
        /// </summary>
        private void CreatePageInTabPhotoListGrid()
        {
            // Same tab layout as the panel version, but each tab holds a Custom_Grid; no scroll
            // handler is wired for grids.
            TabPhotoList.TabPages.Clear();
            TabPhotoList.Visible = false;
            var tabPagePhotoList = new TabPage();
			var ucResult_grid = new Custom_Grid();

			foreach (var kubunName in ArrayClass[1])
			{
				tabPagePhotoList = new TabPage();
				tabPagePhotoList.Text = kubunName;
				tabPagePhotoList.BackColor = SystemColors.Window;

				// A new grid per tab; the one created before the loop is never used.
				ucResult_grid = new Custom_Grid();

				//DataGridView
				ucResult_grid.MouseDoubleClick += ListView_MouseDoubleClick;
				ucResult_grid.ClickPhotoGridEvent += Panel_Click;
				ucResult_grid.ColumnWidthChanged += Custom_Grid_ColumnWidthChanged;

				tabPagePhotoList.Controls.Add(ucResult_grid);

				TabPhotoList.TabPages.Add(tabPagePhotoList);
			}
			TabPhotoList.Visible = true;
		}

        /// <summary>
        /// タブごとに違うリスト表示(詳細)の初期化
        /// </summary>
        private void CreatePageInTabPhotoListList()
        {
            // カラムの幅は変更不可にする
            ReadListWidth = true;

            TabPhotoList.TabPages.Clear();
            TabPhotoList.Visible = false;

            var tabPagePhotoList = new TabPage();
			var ucResult_readonly = new Custom_ListView();

			foreach (var kubunName in ArrayClass[1])
			{
				// タブページを作る
				tabPagePhotoList = new TabPage();
				tabPagePhotoList.Text = kubunName;
				tabPagePhotoList.BackColor = SystemColors.Window;

				// A new list view per tab; the one created before the loop is never used.
				ucResult_readonly = new Custom_ListView();

				//ListView
				ucResult_readonly.MouseDoubleClick += ListView_MouseDoubleClick;
				// マウスを合わせると一番右の要素以外が見えなくなるバグをクリックイベントで補った
				ucResult_readonly.ClickPhotoListEvent += Panel_Click;
				// ListViewはカラム幅をドラッグするイベント
				ucResult_readonly.ColumnWidthChanged += Custom_ListView_ColumnWidthChanged;

				// TabControlにタブページを追加
				tabPagePhotoList.Controls.Add(ucResult_readonly);
				TabPhotoList.TabPages.Add(tabPagePhotoList);
			}
			TabPhotoList.Visible = true;

            // カラムの幅は変更可能に戻す
            ReadListWidth = false;
        }

        /// <summary>
        /// Folder-mode counterpart of CreatePageInTabPhotoListList: the Eizen panel gets a single
        /// Custom_ListView.
        /// </summary>
        private void CreatePhotoListInEizen_Mode_File()
        {
            // The flag is held true for the whole rebuild, as in CreatePageInTabPhotoListList.
            ReadListWidth = true;

            if (PnlMainTopRight_Eizen.Controls.Count > 0)
            {
                PnlMainTopRight_Eizen.Controls[0].Enabled = false;
            }
            PnlMainTopRight_Eizen.Controls.Clear();
            PnlMainTopRight_Eizen.Visible = false;

            var ucResult_readonly = new Custom_ListView();
            //ListView
            ucResult_readonly.MouseDoubleClick += ListView_MouseDoubleClick;
            // マウスを合わせると一番右の要素以外が見えなくなるバグをクリックイベントで補った
            ucResult_readonly.ClickPhotoListEvent += Panel_Click;
            // ListViewはカラム幅をドラッグするイベント
            ucResult_readonly.ColumnWidthChanged += Custom_ListView_ColumnWidthChanged;

            PnlMainTopRight_Eizen.Controls.Add(ucResult_readonly);
            PnlMainTopRight_Eizen.Visible = true;

            ReadListWidth = false;
        }

        /// <summary>
        /// Keeps the existing tabs and replaces only the control inside each one to suit
        /// SelectDispMode. Thumbnail modes get panels, list gets Custom_Grid and file gets
        /// Custom_ListView. Every tab must already hold a control at index 0, or Controls[0]
        /// throws.
        /// </summary>
        private void ReCreatePageInTabPhotoList()
        {
            ReadListWidth = true;

            switch (SelectDispMode)
            {
                case PANEL_DISPLAY_MODE.four:
                case PANEL_DISPLAY_MODE.large:
                case PANEL_DISPLAY_MODE.middle:
                case PANEL_DISPLAY_MODE.small:
                case PANEL_DISPLAY_MODE.card:
                    var ucResult = new UC_ScrollFlowLayoutPanel();
                    var i = ClsRegistry.ReadRegistry_Int(Constants.REG_OPT, Constants.REG_OPT_DISP_THUMB, Constants.DISP_ITEM_PROP_DEFAULT, true);
                    var thumbnailDisplayItem = Constants.DISP_ITEM_PROP[(int)Constants.DISP_ITEM_Prop.PropertyName][i];
                    var search_element = GetDispCardPropPath();

                    // Only the thumbnail branch hides the tab control while swapping.
                    TabPhotoList.Visible = false;
                    foreach (TabPage item in TabPhotoList.TabPages)
                    {
                        // The old control is disabled before Clear removes it.
                        item.Controls[0].Enabled = false;
                        item.Controls.Clear();

                        InitialUCScrollFlowLayoutPanel(ref ucResult, thumbnailDisplayItem, search_element);

                        item.Controls.Add(ucResult);
                    }
                    TabPhotoList.Visible = true;
                    break;
                case PANEL_DISPLAY_MODE.list:
                    var ucResult_grid = new Custom_Grid();
                    foreach (TabPage item in TabPhotoList.TabPages)
                    {
                        item.Controls[0].Enabled = false;
                        item.Controls.Clear();

                        ucResult_grid = new Custom_Grid();
                        //DataGridView
                        ucResult_grid.MouseDoubleClick += ListView_MouseDoubleClick;
                        ucResult_grid.ClickPhotoGridEvent += Panel_Click;
                        ucResult_grid.ColumnWidthChanged += Custom_Grid_ColumnWidthChanged;

                        item.Controls.Add(ucResult_grid);
                    }
                    break;
                case PANEL_DISPLAY_MODE.file:
                    var ucResult_readonly = new Custom_ListView();
                    foreach (TabPage item in TabPhotoList.TabPages)
                    {
                        item.Controls[0].Enabled = false;
                        item.Controls.Clear();

                        ucResult_readonly = new Custom_ListView();
                        //ListView
                        ucResult_readonly.MouseDoubleClick += ListView_MouseDoubleClick;
                        // マウスを合わせると一番右の要素以外が見えなくなるバグをクリックイベントで補った
                        ucResult_readonly.ClickPhotoListEvent += Panel_Click;
                        // ListViewはカラム幅をドラッグするイベント
                        ucResult_readonly.ColumnWidthChanged += Custom_ListView_ColumnWidthChanged;

                        item.Controls.Add(ucResult_readonly);
                    }
                    break;
            }

            ReadListWidth = false;
        }

        /// <summary>
        /// list mode has no Eizen layout, so that case leaves the current Eizen control in place.
        /// </summary>
        private void ReCreatePageInEizen()
        {
            switch (SelectDispMode)
            {
                case PANEL_DISPLAY_MODE.four:
                case PANEL_DISPLAY_MODE.large:
                case PANEL_DISPLAY_MODE.middle:
                case PANEL_DISPLAY_MODE.small:
                case PANEL_DISPLAY_MODE.card:
                    CreatePageInPnlMainTopRightPanelEizen();
                    break;
                case PANEL_DISPLAY_MODE.file:
                    CreatePhotoListInEizen_Mode_File();
                    break;
                case PANEL_DISPLAY_MODE.list:
                    break;
            }
        }

        #endregion

        #endregion

        #region Xmlデータの登録

        /// <summary>
        /// Xmlデータを用いて写真一覧表示パネルを再描画する
        /// </summary>
        private void Display_Panel()
		{
			// Nothing is drawn until photo XML has been loaded.
			if (Photodata_xml == null)
			{
				return;
			}
			//読み込まれていなければ読まない

            ClassSelectedIndex = (TabPhotoList.SelectedIndex < 0) ? 0 : TabPhotoList.SelectedIndex;

            // The cast requires the selected tab to hold a UC_ScrollFlowLayoutPanel, i.e. a
            // thumbnail mode built by the panel builders.
            var tmpConList = (UC_ScrollFlowLayoutPanel)TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];

            tmpConList.StrPics.Clear();
            // The record list depends on ClassSelectedIndex, which is set just above.
            tmpConList.StrPics = GetPhotoListFromSelNode(PhotoBoxConfiguration).Cast<object>().ToList();
            tmpConList.DisplayMode = SelectDispMode;
            // Init runs after StrPics and DisplayMode are set, so it lays out the new records in
            // the current mode.
            tmpConList.Init();

            Panel_Select();
            // Scroll buttons follow the panel's Up and Down state after Init.
            Enable_Scroll(tmpConList.Up, tmpConList.Down);
        }

        private void Display_Panel_Eizen()
        {
            if (EizenData == null)
            {
                return;
            }

            // The Eizen panel must currently hold a UC_ScrollFlowLayoutPanel, as built by
            // CreatePageInPnlMainTopRightPanelEizen.
            var tmpConList = (UC_ScrollFlowLayoutPanel)PnlMainTopRight_Eizen.Controls[0];

            tmpConList.StrPics.Clear();
            tmpConList.StrPics = GetPhotoListFromSelNode_Eizen(PhotoBoxConfiguration).Cast<object>().ToList();
            tmpConList.Init();

            this.ResumeLayout();

            Panel_Select();
            Enable_Scroll(tmpConList.Up, tmpConList.Down);
        }

        /// <summary>
        /// Builds the grid columns from the registry item list and then one row per record. Column
        /// 0 always holds the hidden serial number.
        /// </summary>
        private void Display_Grid()
        {
            if (Photodata_xml == null)
            {
                return;
            }
            //読み込まれていなければ読まない

            this.SuspendLayout(); //描画を止める

            ClassSelectedIndex = (TabPhotoList.SelectedIndex < 0) ? 0 : TabPhotoList.SelectedIndex;

            var lstKubun = (Custom_Grid)TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
            var output = GetPhotoListFromSelNode(PhotoBoxConfiguration);

            //クリア
            lstKubun.Columns.Clear();

            //シリアルと隠しカラムを作っておかないと後で死ぬ
            lstKubun.Columns.Add("serial", "serial");
            lstKubun.Columns[0].Visible = false;
            lstKubun.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

            // DISP_ITEM_PROP indexes as strings; null when nothing is saved.
            var lstItem = (string[])ClsRegistry.ReadRegistry(Constants.REG_OPT, Constants.REG_OPT_DISP_LIST);
            var tmpDataText = "";
            var i = 0;

            #region　ヘッダの登録

            //ヘッダを登録
            try //レジストリ空だったら以下略
            {
                if (lstItem != null)
                {
                    foreach (var s1 in lstItem)
                    {
                        // A non-numeric entry such as "x", or an index past the Title list, throws
                        // here and falls into the catch.
                        tmpDataText = Constants.DISP_ITEM_PROP[(int)Constants.DISP_ITEM_Prop.Title][int.Parse(s1)];
                        lstKubun.Columns.Add(tmpDataText, tmpDataText); //1回目：キーとして使う, 2回目：このカラムの表示名
                        lstKubun.Columns[lstKubun.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                        i++;
                    }
                }
            }
            catch
            {
                //レジストリ開いているが項目0だと落ちるので全て登録
                //途中まで登録した列は消し、カウンタも戻す
                while (lstKubun.Columns.Count > 1) lstKubun.Columns.RemoveAt(1);
                // Resetting i and nulling lstItem makes the finally block rebuild every column
                // from index 0.
                i = 0;
                lstItem = null;
            }
            finally
            {
                // finally runs in every case. When the registry list is absent or bad, every Title
                // becomes a column and lstItem is filled "0","1",..., so rows line up with
                // headers.
                if (lstItem == null)
                {
                    Array.Resize(ref lstItem, Constants.DISP_ITEM_PROP[(int)Constants.DISP_ITEM_Prop.Title].Count());
                    foreach (var item in Constants.DISP_ITEM_PROP[(int)Constants.DISP_ITEM_Prop.Title])
                    {
                        lstKubun.Columns.Add(item, item);
                        lstKubun.Columns[lstKubun.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                        lstItem[i] = i.ToString();
                        i++;
                    }
                }
            }
            #endregion

            #region 一覧表示データの登録

            var tmpRow = new List<string>();
            //foreach文で順番にリストに登録してく
            lstKubun.Rows.Clear();
            foreach (var Pic in output)
            {
                tmpRow = new List<string>();

                //写真一連番号
                tmpRow.Add(Pic.PhotoFileInformation.SerialNumber);

                //ヘッダの数だけ全登録
                object tmpValue = null;
                foreach (var item in lstItem)
                {
                    // Each cell reads the property path at the same DISP_ITEM_PROP index as its
                    // header; a null string becomes "".
                    tmpValue = XmlClass.GetProperty(Pic, Constants.DISP_ITEM_PROP[(int)Constants.DISP_ITEM_Prop.PropertyName][int.Parse(item)]);
                    tmpRow.Add((XmlClass.ConvertObjToStr(tmpValue) ?? ""));
                }
                // Each row has 1 + lstItem.Length cells, matching the column count built above.
                lstKubun.Rows.Add(tmpRow.ToArray());
            }
            #endregion

            // Saved column widths are applied only after the columns exist.
            Read_DataGrid_col_Width();

            this.ResumeLayout(); //描画した後まで戻す

            // The info panel is refreshed after drawing resumes.
            Display_PhotoInfoView();
        }

		/// <summary>
		/// One list item per record, keyed by serial with the file name as text. A missing file
		/// gets only a media-number subitem, e.g. 【メディア 3】. A present file gets size, media format,
		/// format or EXIF text, last-write time and EXIF time.
		/// </summary>
		private void Display_File()
		{
			if (Photodata_xml == null)
			{
				return;
			}
			//読み込まれていなければ読まない

			this.SuspendLayout(); //描画を止める

            ClassSelectedIndex = (TabPhotoList.SelectedIndex < 0) ? 0 : TabPhotoList.SelectedIndex;

            var lstKubun = (Custom_ListView)TabPhotoList.TabPages[this.ClassSelectedIndex].Controls[0];
            var output = GetPhotoListFromSelNode(PhotoBoxConfiguration);

            lstKubun.Items.Clear();

            #region 一覧表示データの登録

            foreach (var Pic in output)
            {
                // PicDir is concatenated directly, so it must end with a separator.
                var path = PicDir + Pic.PhotoFileInformation.PhotoFileName; //:写真フォルダパス
                var finfo = new FileInfo(path);

                var item = lstKubun.Items.Add(
                    Pic.PhotoFileInformation.SerialNumber,
                    Pic.PhotoFileInformation.PhotoFileName, "");

                if (!finfo.Exists)
                {
                    item.SubItems.Add(
                        string.Format("【メディア {0}】",
                            Pic.PhotoFileInformation.MediaNumber));
                }
                else
                {
                    var mediaF = "";
                    var extF = "";
                    FileUtil.GetFileFormat(out mediaF, out extF, path);

                    item.SubItems.Add(FileUtil.Byte_to_KByte(finfo.Length));

                    item.SubItems.Add(mediaF);

                    var exifDate = "";
                    var exifTime = "";
                    FileUtil.GetExifShootingDate(path, out exifDate, out exifTime);

                    // Without an EXIF date only the extension text is shown; otherwise
                    // LBL_FORMAT_AND_EXIF_VER combines both.
                    if (string.IsNullOrEmpty(exifDate))
                    {
                        item.SubItems.Add(
                            string.Format("{0}", extF));
                    }
                    else
                    {
                        item.SubItems.Add(
                            string.Format(LBL_FORMAT_AND_EXIF_VER, extF, exifDate));
                    }

                    item.SubItems.Add(finfo.LastWriteTime.ToString(DATE_FORMAT));

                    item.SubItems.Add(exifTime);
                }
            }
            #endregion

       // The first item is selected when present; an empty list disables the actions that follow a
       // selection.
       if (lstKubun.Items.Count > 0)
            {
                lstKubun.Items[0].Selected = true;
            }
            else
            {
                Enable_AfterPanelSelect(false, false, false, false);
            }
            // Saved widths are applied after the items are in place.
            Read_ListView_col_Width();

            this.ResumeLayout(); //描画を再開する

            Display_PhotoInfoView();
        }

        /// <summary>
        /// Same layout as Display_File for Eizen records. The path comes from the record's DirPath
        /// and a backslash, and a missing file shows the media label without a number.
        /// </summary>
        private void Display_File_Eizen()
        {
            if (EizenData == null)
            {
                return;
            }

            this.SuspendLayout(); //描画を止める

            var tmpList = (Custom_ListView)PnlMainTopRight_Eizen.Controls[0];
            var output = GetPhotoListFromSelNode_Eizen(PhotoBoxConfiguration);

            tmpList.Items.Clear();
            #region 一覧表示データの登録

            foreach (var Eizen in output)
            {
                var path = Eizen.DirPath + "\\" + Eizen.PhotoFileName; //:写真フォルダパス
                var finfo = new FileInfo(path);

                var item = tmpList.Items.Add(
                    Eizen.SerialNumber,
                    Eizen.PhotoFileName, "");

                if (!finfo.Exists)
                {
                    item.SubItems.Add(
                        "【メディア 】");
                }
                else
                {
                    var mediaF = "";
                    var extF = "";
                    FileUtil.GetFileFormat(out mediaF, out extF, path);

                    item.SubItems.Add(FileUtil.Byte_to_KByte(finfo.Length));

                    item.SubItems.Add(mediaF);

                    var exifDate = "";
                    var exifTime = "";
                    FileUtil.GetExifShootingDate(path, out exifDate, out exifTime);

                    if (string.IsNullOrEmpty(exifDate))
                    {
                        item.SubItems.Add(
                            string.Format("{0}", extF));
                    }
                    else
                    {
                        item.SubItems.Add(
                            string.Format(LBL_FORMAT_AND_EXIF_VER, extF, exifDate));
                    }

                    item.SubItems.Add(finfo.LastWriteTime.ToString(DATE_FORMAT));

                    item.SubItems.Add(exifTime);
                }
            }
            #endregion

            // Same selection rule as Display_File.
            if (tmpList.Items.Count > 0)
            {
                tmpList.Items[0].Selected = true;
            }
            else
            {
                Enable_AfterPanelSelect(false, false, false, false);
            }
            Read_ListView_col_Width();

            this.ResumeLayout(); //描画を再開する

            Display_PhotoInfoView();
        }

        #endregion

        #region レコード情報獲得

        /// <summary>
        /// Maps the selected hierarchy tab to a filter. The location tab passes SearchLocation, the
        /// representative tab switches the tree mode, and any other tab uses the normal tree.
        /// SelectedNodePath must hold at least three levels.
        /// </summary>
        private List<PictureInfomationDao> GetPhotoListFromSelNode(OPTION_PHOTOBOX_CONFIGURATION photoBoxConfiguration)
		{
            var selectIndex = TabPhotoBoxHierarchy.SelectedIndex;

			string search = null;

            var modeTree = TREE_MODE.NORMAL;
            switch (selectIndex)
			{
				case TAB_HIERARCHY_LOCATION: //検索
					search = SearchLocation;
					break;
				case TAB_HIERARCHY_REP: //代表
                    modeTree = TREE_MODE.REPRESENTATIVE;
					break;
				default: //0は通常
					break;
			}

            // An empty first level becomes null; the other levels are passed as they are.
            var path1Lv = SelectedNodePath[0] == "" ? null:SelectedNodePath[0]; //レベル1
            var path2Lv = SelectedNodePath[1];
            var path3Lv = SelectedNodePath[2];
			string[] path4LvOver = null; //レベル4より深部
            if (SelectedNodePath.Count() > 3)
            {
                // Levels past the third are copied out: {A,B,C,D,E} gives {D,E}.
                Array.Resize(ref path4LvOver, SelectedNodePath.Count() - 3);
                Array.Copy(SelectedNodePath, 3, path4LvOver, 0, SelectedNodePath.Count() - 3);
            }

            // ClassSelectedIndex must already be set, as the Display methods do before calling
            // here.
            return PhotoBoxHierarchy.CreateTabPhotoListData(Photodata_xml,
                ClassSelectedIndex, path1Lv, path2Lv, path3Lv,
                path4LvOver, modeTree, MediaFilter, MediaNumber, SearchString, search,
                photoBoxConfiguration, ArrayClass);
		}

        /// <summary>
        /// The node Name holds levels joined by tabs. They are stored in SelectedNodePath as a side
        /// effect, then rejoined with the directory separator, e.g. PHOTO and SUB become PHOTO\SUB.
        /// A node must be selected.
        /// </summary>
        private List<EizenPhotoInfomationDao> GetPhotoListFromSelNode_Eizen(OPTION_PHOTOBOX_CONFIGURATION photoBoxConfiguration)
        {
            var treeSelPath = TreePhotoEizen.SelectedNode.Name;
            SelectedNodePath = treeSelPath.Split('\t');
            var path = string.Join(Path.DirectorySeparatorChar.ToString(), SelectedNodePath);

            return EizenPhotoBoxH.CreatePhotoListData(EizenData, path, SearchString, photoBoxConfiguration);
        }
        #endregion

        /// <summary>
        /// Returns early when the mode is unchanged, except for list. Coming from list or file, the
        /// controls are rebuilt and filled first. Then the thumbnail panel of the current tab or
        /// Eizen panel gets the new mode and Init. The final cast expects dspMode to be a thumbnail
        /// mode.
        /// </summary>
        private void ChangeDisplayMode(PANEL_DISPLAY_MODE dspMode)
		{
            if (SelectDispMode == dspMode && SelectDispMode != PANEL_DISPLAY_MODE.list) { return; }
            ChangeCheckDisplayMode(dspMode);
            // Scrolling is disabled up front; Display_Panel and Display_Panel_Eizen re-enable it
            // from the panel's state.
            Enable_Scroll(false);
            if (OpenType == OPEN_DATA_TYPE.FILE)
            {
                //パネルが列挙しかない時は再生成
                if (SelectDispMode == PANEL_DISPLAY_MODE.list || SelectDispMode == PANEL_DISPLAY_MODE.file)
                {
                    SelectDispMode = dspMode;
                    // SelectDispMode is updated before the rebuild so ReCreatePageInTabPhotoList
                    // picks the control type for the new mode.
                    ReCreatePageInTabPhotoList();
                    Display_Panel();
                }

                SelectDispMode = dspMode;
                var ucPhotoList = (UC_ScrollFlowLayoutPanel)TabPhotoList.TabPages[ClassSelectedIndex].Controls[0];
                ucPhotoList.DisplayMode = SelectDispMode;
                // Runs after any rebuild, so the panel is laid out again with the final mode.
                ucPhotoList.Init();
            }
            else
            {
                if (SelectDispMode == PANEL_DISPLAY_MODE.list || SelectDispMode == PANEL_DISPLAY_MODE.file)
                {
                    SelectDispMode = dspMode;

                    // The mode is set first so ReCreatePageInEizen builds the control for the new
                    // mode.
                    ReCreatePageInEizen();
                    Display_Panel_Eizen();
                }

                SelectDispMode = dspMode;
                var ucPhotoList = (UC_ScrollFlowLayoutPanel)PnlMainTopRight_Eizen.Controls[0];
                ucPhotoList.DisplayMode = SelectDispMode;
                ucPhotoList.Init();
            }
        }
	}
}

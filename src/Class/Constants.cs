/*
 * Central store of constants and small types shared by the viewer: registry value names and
 * default window geometry, labels and format strings for string.Format, file extension lists,
 * classification and display-item tables, panel sizes, DLL file names and rotation codes. Several
 * groups are parallel and must be edited together: DISP_ITEM with its property paths, the two rows
 * of each lstKubun table, and the path value names with PATH_TYPE. Common reads APP_NAME for
 * message box captions, the DLL names in its start-up check, and IMG_ROTATE_* as switch case
 * labels.
 */
using System.Collections.Generic;

namespace PTViewer.Class
{
    /// <summary>
    /// Used only through its constants, static fields and nested types; it holds no instance state.
    /// </summary>
    public class Constants
    {
        #region --- アプリケーション情報
        // アプリケーション名
        public const string APP_NAME = "CALSMASTER フォトXMLビューア";
        // バージョン
        public const string APP_VERSION = "(14. 0. 0. 5)";
        // 著作権情報
        public const string COPY_RIGHT = "(C) 2021 CALBERIA JAPAN Inc.";
        #endregion

        #region ***  レジストリ ***
        /// <summary>
        /// Ends with a backslash, so a subkey or value name appended to it needs no extra
        /// separator.
        /// </summary>
        public const string REG_PATH_ROOT = @"Software\Calberia Japan Inc.\CALSMASTERフォトXMLビューア\";
        /// <summary>
        /// Renaming any of these strings changes the name settings are read and written under, so
        /// values already stored under the old name are no longer found.
        /// </summary>
        public const string REG_OPT = "OPTION";
        public const string REG_OPT_DISP_THUMB = "ThumbnailDisplayItem";
        public const string REG_OPT_DISP_THUMB_EIZEN = "ThumbnailDisplayItem_Eizen";
        public const string REG_OPT_DISP_CARD = "CardDisplayItem";
        public const string REG_OPT_DISP_LIST = "ListDisplayItem";
        public const string REG_OPT_OUTPUT_LIST = "OutputItem";

        public const string LIST_WIDTH = "List_Width";
        public const string FILE_WIDTH = "File_Width";    

        public const string TOOL_BAR_VISIBLE = "Tool_bar_visible";
        public const string STATUS_BAR_VISIBLE = "Status_bar_visible";
        public const string BIG_TOOL_BAR = "Big_tool_bar";

        public const string REG_OPT_COLOR_SUBMISSION = "Color_Submission";
        public const string REG_OPT_SELECT_NUMSHEET = "Select_NumSheet";
        public const string REG_OPT_SELECT_OPENING_CLOSING_METHOD = "Select_OpeningClosingMethod";
        public const string REG_OPT_SELECT_PHOTOBOX_CONFIGURATION = "Select_PhotoBoxConfiguration";
        public const string REG_OPT_SELECT_SORT = "Select_Sort";
        public const string REG_OPT_SELECT_FILTER = "Select_Filter";
        public const string REG_OPT_SELECT_REFERENCEDIAGRAM_CARD = "Select_ReferenceDiagramCard";
        public const string REG_OPT_SELECT_PHOTOBOX_VISIBLE = "Select_PhotoBoxVisible";
        public const string REG_OPT_SELECT_PHOTO_CLASS_CONFIGURATION = "Select_PhotoClassConfiguration";

        // フォームサイズ情報
        public const string REG_SIZE_MAIN_X = "MainForm_X";
        public const string REG_SIZE_MAIN_Y = "MainForm_Y";
        public const string REG_SIZE_MAIN_H = "MainForm_Height";
        public const string REG_SIZE_MAIN_W = "MainForm_Width";
        public const string REG_SIZE_MAIN_D = "MainForm_SplitterDistance";
        public const string REG_SIZE_MAIN_VIEW_H = "MainForm_PhotoInfoView_Height";
        public const string REG_SIZE_MAIN_VIEW_D = "MainForm_PhotoInfoView_SplitterDistance";
        public const string REG_SIZE_MAIN_MAXIMIZE = "MainForm_Maximize";

        /// <summary>
        /// Photo information window counterparts, mirrored by the PINFO_DEFAULT_SIZE_* constants.
        /// </summary>
        public const string REG_SIZE_PINFO_H = "PhotoInfo_Height";
        public const string REG_SIZE_PINFO_W = "PhotoInfo_Width";
        public const string REG_SIZE_PINFO_D = "PhotoInfo_SplitterDistance";
        public const string REG_SIZE_PINFO_REFDGM_D = "PhotoInfo_RefDgm_SplitterDistance";
        public const string REG_SIZE_PINFO_MAXIMIZE = "PhotoInfo_Maximize";

        // パス情報
        public const string PHOTO_XML_FILE_PATH = "Photo_Xml_File_Path";
        public const string EIZEN_FOLDER_PATH = "Eizen_Folder_path";
        public const string PHOTOINFO_FILE_PATH = "PhotoInfo_File_Path";
        public const string COMMENT_FOLDER_PATH = "Comment_Folder_Path";
        public const string STATE_FOLDER_PATH = "State_Folder_Path";
        public const string PICTURE_COPY_FOLDER_PATH = "Picture_Copy_Folder_Path";
        public const string AUTHENTICITY_FOLDER_PATH = "Authenticity_Folder_Path";


        /// <summary>
        /// NONE is the last member, so default(PATH_TYPE) is PHOTO_XML_FILE, not NONE, and an
        /// unassigned field of this type reads as the XML file path type.
        /// </summary>
        public enum PATH_TYPE
        {
            PHOTO_XML_FILE,
            EIZEN_FOLDER,
            PHOTOINFO_FILE,
            COMMENT,
            STATE,
            PICTURE_COPY_FOLDER,
            AUTHENTICITY,
            NONE // 存在しない
        }


        /// <summary>
        /// Mutable struct: Set changes only the copy it is called on, so calling it on a value read
        /// from a list element does not update the stored entry. Before Set all three fields are
        /// null, and Get returns them as a new array each call, in the order exist, name, data.
        /// </summary>
        public struct BasicConstGrid
        {
            private string Exsist;
            private string Name;
            private string Data;

            public void Set(string exsist, string name, string data)
            {
                Exsist = exsist;
                Name = name;
                this.Data = data;
            }

            public string[] Get()
            {
                return new string[] { Exsist, Name, this.Data };
            }
        }

        #endregion

        #region *** フォーム固定文言 ***
        /// <summary>
        /// Bare file and folder names with no directory part.
        /// </summary>
        public const string PTVIEWER_TEMP_FOLDER = @"PTViewer_Temp";
        public const string PTVIEWER_MANUAL = @"PTMANUAL.PDF";
        public const string PTVIEWER_LICENSE = @"License.txt";

        public const string COMMENT_CSV = "(コメント).csv";
        public const string STATE_CSV = "(閲覧状況).csv";

        public enum OPEN_DATA_TYPE
        {
            FILE,
            FOLDER,
        }
        #endregion

        #region *** XmlFileDataReader ***
        // SVG
        public const string SvgExtensions = "SVG";

        // SVGタグ
        public const string SVG_TAG = "svg";
        public const string SVG_TAG_GROUP = "g";
        // xmlタグ
        public const string SVG_TAG_XML = @"<?xml version=""1.0"" encoding=""utf-8""?>" + "\n";

        public const string SVG_TAG_ID = "id";
        // annotation
        public const string SVG_TAG_ID_ANNOTATION = "dcp_annotation";
        // chalkboard
        public const string SVG_TAG_ID_CHALKBOARD = "dcp_chalkboard_img";

        /// <summary>
        /// static readonly fixes only the list reference; Add or Remove on it changes the list for
        /// every user in the process. Entries are uppercase without a dot, and List.Contains
        /// compares case-sensitively, so a lowercase extension would not match.
        /// </summary>
        public static readonly List<string> ImageExtensions = new List<string>()
        {
            "JPG", "JPEG", "JPE", "BMP", "GIF", "PNG", "TIFF", "TIF"
        };

        /// <summary>
        /// Same format and mutability as ImageExtensions.
        /// </summary>
        public static readonly List<string> MovieExtensions = new List<string>()
        {
            "MP4", "WMV", "AVI", "MPG", "MPEG", "MOV"
        };

        /// <summary>
        /// IMAGE is 0, so it is the default value of this enum.
        /// </summary>
        public enum FILE_TYPE
        {
            IMAGE, // 画像(Sub or その他)
            IMAGE_HIGH, // 画像(High)
            MOVIE, // 動画(Sub or その他)
            MOVIE_HIGH // 動画(High)
        }
        #endregion

        #region *** ツリー ***
        // ツリー表示形式 
        public enum TREE_MODE
        {
            NORMAL,
            REPRESENTATIVE
        }
        // ツリー呼称表示形式 
        public enum TREE_NODE_FORMAT_MODE
        {
            NONE,  // xxxx
            TOTAL,  // xxxx[nnnn]
            DIRECTLY_BELOW, // xxxx(nnnn)
            ALL  // xxxx[nnnn](nnnn)
        }
        /// <summary>
        /// Each format matches the TREE_NODE_FORMAT_MODE member of the same suffix, with the name
        /// in placeholder 0.
        /// </summary>
        public const string TREE_NODE_TEXT_FORMAT_NONE = "{0}";
        public const string TREE_NODE_TEXT_FORMAT_TOTAL = "{0}[{1}]";
        public const string TREE_NODE_TEXT_FORMAT_DIRECTLY_BELOW = "{0}({1})";
        /// <summary>
        /// Example: string.Format(TREE_NODE_TEXT_FORMAT_ALL, "工種", 12, 3) gives "工種[12](3)";
        /// supplying fewer arguments than the format uses throws FormatException.
        /// </summary>
        public const string TREE_NODE_TEXT_FORMAT_ALL = "{0}[{1}]({2})";
        #endregion

        #region *** フォーム上部 ***
        /// <summary>
        /// NORMAL is 0, so an unset status value reads as normal.
        /// </summary>
        public enum STATUS_PHOTO_XML
        {
            NORMAL,
            NOT_DATA,
            NOT_PICINF,
            NOT_PICFILEINF,
            NOT_SERIAL,
            DUP_SERIAL
        }
        #endregion

        #region *** ステータスバー ***
        /// <summary>
        /// One placeholder each; the gap between label and count is a full-width space.
        /// </summary>
        public const string STATUS_LBL_TOTAL_FORMAT = "全件　{0}件";
        public const string STATUS_LBL_MIDDLE_FORMAT = "箱以降　{0}件";
        public const string STATUS_LBL_SMALL_FORMAT = "箱内　{0}件";
        #endregion

        #region *** ツールバー ***
        /// <summary>
        /// Each bar height is its item height plus 2 in both sizes: 40 + 2 = 42 and 55 + 2 = 57.
        /// </summary>
        public const int TOOL_BAR_ITEM_HEIGHT = 40;
        public const int TOOL_BAR_ITEM_HEIGHT_BIG = 55;
        public const int TOOL_BAR_HEIGHT = 42;
        public const int TOOL_BAR_HEIGHT_BIG = 57;
        #endregion

        #region *** 階層区分 ***
        /// <summary>
        /// Plain int codes rather than an enum, running 0 to 2.
        /// </summary>
        public const int TAB_HIERARCHY_NORMAL = 0;
        public const int TAB_HIERARCHY_LOCATION = 1;
        public const int TAB_HIERARCHY_REP = 2;

        /// <summary>
        /// The no-filter entry text differs from CMB_LOCATION_EMPTY, so an empty location value is
        /// distinct from the unspecified choice.
        /// </summary>
        public const string CMB_LOCATION_ALL = "(指定なし)";
        public const string CMB_LOCATION_EMPTY = "";
        #endregion

        #region *** 区分管理値 ***
        /// <summary>
        /// Two parallel rows of 11 entries: row 0 holds full photo category names and row 1 the
        /// short label at the same index. Index 0 pairs null with the overall label, and the last
        /// index pairs an empty string with the label for blank or non-standard values, so index i
        /// in one row always belongs with index i in the other.
        /// </summary>
        public static string[][] lstKubun_KK = new string[][]{new string[] {null                                    , "着手前及び完成写真"
                                                                                                                    , "施工状況写真"
                                                                                                                    , "安全管理写真"
                                                                                                                    , "使用材料写真"
                                                                                                                    , "品質管理写真"
                                                                                                                    , "出来形管理写真"
                                                                                                                    , "災害写真"
                                                                                                                    , "事故写真"
                                                                                                                    , "その他"
                                                                                                                    , ""},
                                                      new string[] {"全体"                                          , "着手前･完成"
                                                                                                                    , "施工状況"
                                                                                                                    , "安全管理"
                                                                                                                    , "使用材料"
                                                                                                                    , "品質管理"
                                                                                                                    , "出来形"
                                                                                                                    , "災害"
                                                                                                                    , "事故"
                                                                                                                    , "その他"
                                                                                                                    , "未記入、規定外"}};
        /// <summary>
        /// Same layout as lstKubun_KK but with 9 entries per row and different categories, so the
        /// same index means different categories in the two tables.
        /// </summary>
        public static string[][] lstKubun_JH = new string[][]{new string[] {null                                    , "着手前写真"
                                                                                                                    , "施工状況写真"
                                                                                                                    , "検査写真"
                                                                                                                    , "安全管理写真"
                                                                                                                    , "完成写真"
                                                                                                                    , "災害写真"
                                                                                                                    , "その他写真"
                                                                                                                    , ""},
                                                      new string[] {"全体"                                          , "着手前"
                                                                                                                    , "施工状況"
                                                                                                                    , "検査"
                                                                                                                    , "安全管理"
                                                                                                                    , "完成"
                                                                                                                    , "災害"
                                                                                                                    , "その他"
                                                                                                                    , "未記入、規定外"}};
        #endregion

        #region *** 提出時区分指定 ***
        /// <summary>
        /// None is last, so default(APPLICABLE_CATEGORY) is C.
        /// </summary>
        public enum APPLICABLE_CATEGORY
        {
            C,
            MC,
            EC,
            JH,
            None
        }
        #endregion

        #region *** 1シート表示の列数指定 ***
        /// <summary>
        /// 写真情報編集用
        /// </summary>
        public enum EDIT_DISP_ITEM
        {
            CARD,
            LIST,
            CSV
        }

        /// <summary>
        /// 18 titles at indexes 0 to 17. Row 0 of DISP_ITEM_PROP is this same array object, not a
        /// copy, and row 1 holds the property path for each index with a dot between nested names,
        /// for example index 12 maps to ShootingInformation.ShootingDate. Inserting an entry shifts
        /// every later index, including DISP_ITEM_PROP_DEFAULT and DISP_ITEM_PROP_COMMENT.
        /// </summary>
        public static string[] DISP_ITEM = new string[]{"シリアル番号",                          //0
                                                        "写真ファイル名",                        //1
                                                        "写真ファイル日本語名",                  //2
                                                        "メディア番号",                          //3
                                                        "写真-大分類",                           //4
                                                        "写真区分",                              //5
                                                        "工種",                                  //6
                                                        "種別",                                  //7
                                                        "細別",                                  //8
                                                        "写真タイトル",                          //9
                                                        "工種区分予備",                         //10
                                                        "撮影箇所",                             //11
                                                        "撮影年月日",                           //12
                                                        "代表写真",                             //13
                                                        "提出頻度写真",                         //14
                                                        "施工管理値",                           //15
                                                        "請負者説明文",                         //16
                                                        "コメント"};                            //17
        /// <summary>
        /// DISP_ITEM に対応したPropertyクラスのパス
        /// </summary>
        public static string[][] DISP_ITEM_PROP = new string[][] {DISP_ITEM,
                                        new string[]{"PhotoFileInformation.SerialNumber",        //0
                                                     "PhotoFileInformation.PhotoFileName",       //1
                                                     "PhotoFileInformation.PhotoFileJapaneseName",//2
                                                     "PhotoFileInformation.MediaNumber",         //3
                                                     "ShootingTypeClassification.PhotoLargeClassification",  //4
                                                     "ShootingTypeClassification.PhotoClassification",    //5
                                                     "ShootingTypeClassification.WorkType",      //6
                                                     "ShootingTypeClassification.Type",          //7
                                                     "ShootingTypeClassification.Subdivision",   //8
                                                     "ShootingTypeClassification.PhotoTitle",    //9
                                                     "ShootingTypeClassification.ClassificationReserve",   //10
                                                     "ShootingInformation.ShootingLocation",      //11
                                                     "ShootingInformation.ShootingDate",         //12
                                                     "RepresentativePhoto",                      //13
                                                     "SubmissionFrequencyPhoto",                 //14
                                                     "ConstructionControlValue",                 //15
                                                     "ContractorDescription",                    //16
                                                     "Comment"}};                                //17
        /// <summary>
        /// DISP_ITEM_PROP の行
        /// </summary>
        public enum DISP_ITEM_Prop
        {
            /// <summary>
            /// Title is 0 and PropertyName is 1, the row indexes of DISP_ITEM_PROP and
            /// DISP_ITEM_PROP_EIZEN: DISP_ITEM_PROP[(int)DISP_ITEM_Prop.PropertyName][9] is
            /// "ShootingTypeClassification.PhotoTitle".
            /// </summary>
            Title,
            PropertyName
        }
        #endregion

        #region *** 1シート表示の列数指定(電子小黒板) ***
        /// <summary>
        /// Two-entry variant; DISP_ITEM_PROP_EIZEN is built the same way, but its paths are single
        /// property names without dots.
        /// </summary>
        public static string[] DISP_ITEM_EIZEN = new string[]{"写真ファイル名",   //0
                                                              "コメント"};        //1
        /// <summary>
        /// DISP_ITEM_EIZEN に対応したPropertyクラスのパス
        /// </summary>
        public static string[][] DISP_ITEM_PROP_EIZEN = new string[][]{DISP_ITEM_EIZEN,
                                        new string[]{"PhotoFileName",        //0
                                                     "Comment"}};            //1
        #endregion

        #region *** 1シート表示のデフォルト表示要素 ***
        /// <summary>
        /// Indexes into the display arrays: 9 selects the photo title in DISP_ITEM, 17 the comment,
        /// and 0 the file name in DISP_ITEM_EIZEN.
        /// </summary>
        public const int DISP_ITEM_PROP_DEFAULT = 9;
        public const int DISP_ITEM_PROP_COMMENT = 17;
        public const int DISP_ITEM_PROP_EIZEN_DEFAULT = 0;
        #endregion
        #region *** CSV作成列 ***
        /// <summary>
        /// Ten headers, each also found in DISP_ITEM but in a different order; for example the
        /// comment comes fourth here and last there.
        /// </summary>
        public static string[] CSV_HEADER_COMMENT = new string[]
         {
             "シリアル番号",
             "写真ファイル名",
             "写真タイトル",
             "コメント",
             "撮影箇所",
             "写真区分",
             "工種",
             "種別",
             "細別",
             "写真-大分類"
         };
        /// <summary>
        /// Three-header variant: serial number, file name and comment.
        /// </summary>
        public static string[] CSV_HEADER_COMMENT_EIZEN = new string[]{"シリアル番号",
                                                                       "写真ファイル名",
                                                                       "コメント"};
        #endregion


        #region 階層情報

        // 階層情報(パス情報)
        public struct PicturePath
        {
            /// <summary>
            /// Plain public fields, all null until assigned.
            /// </summary>
            public string serialNumber;
            public string picturePath;
            public string pictureName;
        }

        // 階層情報(パス情報と真正性の異常有無)
        public struct PicturePathAuthenticity
        {
            /// <summary>
            /// Holds a PicturePath by value, so changing it here does not affect the PicturePath it
            /// was copied from; abnormal defaults to false.
            /// </summary>
            public PicturePath picturePath;
            public bool abnormal;
        }

        // 階層情報
        public struct HierarchyInfoData
        {
            /// <summary>
            /// A struct with reference fields: copying a HierarchyInfoData copies the path array
            /// and lowHierarchy list references, so the copy and the original share them. Nesting
            /// through List&lt;HierarchyInfoData&gt; is allowed because the list is a reference
            /// type, and lowHierarchy is null until assigned.
            /// </summary>
            public string hierarchyName;
            public string[] path;
            public int total;
            public int directlyBelow;
            public int representativeTotal;
            public int representativeDirectlyBelow;
            public List<HierarchyInfoData> lowHierarchy;
        }
        #endregion


        #region *** ナビゲートボタン ***
        // ナビゲートボタンの種類 
        public enum NAVIGATE
        {
            /// <summary>
            /// BOXUP is 0 and therefore the default value.
            /// </summary>
            BOXUP,
            FIRST,
            PREV,
            NEXT,
            LAST,
            BOXDOWN
        }

        // 1シート表示の表示サイズ
        public const int PNL_H_LARGE = 199;
        public const int PNL_W_LARGE = 213;
        public const int PNL_H_MIDDLE = 153;
        public const int PNL_W_MIDDLE = 155;
        public const int PNL_H_SMALL = 108;
        public const int PNL_W_SMALL = 99;
        public const int PNL_H_CARD = 214;
        public const int PNL_W_CARD = 473;
        public const int PNL_H_REF = 183;
        public const int PNL_W_REF = 155;
        public const int PNL_H_DEFAULT = 440;
        public const int PNL_W_DEFAULT = 810;

        #endregion

        #region *** ナビゲートパネル ***

        /// <summary>
        /// Square: height and width are equal.
        /// </summary>
        public const int REF_H = 70;
        public const int REF_W = 70;

        /// <summary>
        /// Main window defaults; the H, W and D suffixes match REG_SIZE_MAIN_H, _W and _D, and the
        /// VIEW pair matches REG_SIZE_MAIN_VIEW_H and _D.
        /// </summary>
        public const int MAIN_DEFAULT_SIZE_H = 760;
        public const int MAIN_DEFAULT_SIZE_W = 1440;
        public const int MAIN_DEFAULT_SIZE_D = 336;
        public const int MAIN_VIEW_DEFAULT_SIZE_H = 287;
        public const int MAIN_VIEW_DEFAULT_SIZE_D = 469;

        /// <summary>
        /// Photo information window defaults, matching the REG_SIZE_PINFO_* suffixes.
        /// </summary>
        public const int PINFO_DEFAULT_SIZE_H = 615;
        public const int PINFO_DEFAULT_SIZE_W = 814;
        public const int PINFO_DEFAULT_SIZE_D = 199;
        public const int PINFO_DEFAULT_SIZE_REFDGM_D = 254;


        #endregion

        #region *** 写真情報参照変更タイトル ***
        /// <summary>
        /// Two placeholders; the space after the title word is a full-width space.
        /// </summary>
        public const string FORM_TITLE_PHOTO_INFO = "写真情報　{0} ({1})";
        #endregion

        #region *** 整理情報表示指定 ***
        /// <summary>
        /// One-character marks, with EXIST_NONE as the empty string.
        /// </summary>
        public const string EXIST_MD = "◎";
        public const string EXIST_COK = "○";
        public const string EXIST_OPT = "△";
        public const string EXIST_NONE = "";
        #endregion

        #region *** 静形ナビゲートボタン ***
        public const string DEFAULT_CONSTRUCTION_NAME = "不明工事";
        public const int ScrollAdjustment = 9;
        #endregion

        #region *** ファイル情報表示 ***
        /// <summary>
        /// Examples: string.Format(LBL_IMAGE_SIZE, 640, 480) gives "640 X 480", and LBL_NAVIGATE
        /// with 3 and 10 gives "3/10".
        /// </summary>
        public const string LBL_IMAGE_SIZE = "{0} X {1}";
        public const string LBL_NAVIGATE = "{0}/{1}";
        /// <summary>
        /// Example: the arguments "JPEG" and "0230" give "JPEG(Exif0230)".
        /// </summary>
        public const string LBL_FORMAT_AND_EXIF_VER = "{0}(Exif{1})";
        /// <summary>
        /// In .NET custom formats MM is the month, mm the minutes and HH a 24-hour hour, and '/' is
        /// the culture's date separator, so output varies by culture unless an invariant culture is
        /// passed.
        /// </summary>
        public const string DATE_FORMAT = "yyyy/MM/dd HH:mm:ss";
        #endregion

        #region *** コードの実行を続行できるか判定 ***
        /// <summary>
        /// File names looked up in the application base directory by Common.ChkDllExist; the two
        /// code pack names are also checked by Common.OpenFolderDialogShow before it opens the
        /// folder picker.
        /// </summary>
        public const string DLL_MSVCR100 = "msvcr100.dll";
        public const string DLL_AUTHENTICITYCHECK = "AuthenticityCheck.dll";
        public const string DLL_JACIC_CHECKHASH = "JACIC_CheckHash.dll";
        public const string DLL_WIN_API_CODEPACK = "Microsoft.WindowsAPICodePack.dll";
        public const string DLL_WIN_API_CODEPACK_SHELL = "Microsoft.WindowsAPICodePack.Shell.dll";
        public const string DLL_SHARP_DX = "SharpDX.dll";
        public const string DLL_SHARP_DX_MEDIA_FOUNDATION = "SharpDX.MediaFoundation.dll";

        #endregion

        #region *** 画像回転方向 ***
        // 0: 画像の回転値 上
        public const int IMG_ROTATE_UP = 0;
        // 1: 画像の回転値 下(180°)
        public const int IMG_ROTATE_UNDER = 1;
        // 2: 画像の回転値 左90°
        public const int IMG_ROTATE_LEFT = 2;
        // 3: 画像の回転値 右90°
        public const int IMG_ROTATE_RIGHT = 3;
        #endregion

        #region *** 回転操作対象 ***
        /// <summary>
        /// Names operations rather than states, unlike IMG_ROTATE_*; each member shares its name
        /// with one of Common's Right90_, Left90_ and Flip_ImageRotateValue methods.
        /// </summary>
        public enum ROTATE
        {
            RIGHT90,
            LEFT90,
            FLIP
        }
        #endregion

        #region *** 新しい情報表示仕様 ***
        /// <summary>
        /// データグリッド動的追加表示番号
        /// </summary>
        public enum PANEL_DISPLAY_MODE
        {
            /// <summary>
            /// four is 0, so it is the default value; the values run 0 to 7 in declaration order.
            /// </summary>
            four,
            large,
            middle,
            small,
            list,
            card,
            file,
            RefDgm
        }

        /// <summary>
        /// パネルの種類
        /// </summary>
        public enum PANEL_TYPE
        {
            /// <summary>
            /// NORMAL is 0 and the default.
            /// </summary>
            NORMAL,
            REF_DGM,
            EIZEN,
            EIZEN_REF_DGM
        }
        #endregion

        #region *** 出力CSVの指定 ***
        public enum MODE_OUTPUT_CSV
        {
            COMMENT,
            BROWSING
        }
        #endregion

        #region *** スライドショーの表示設定変更 ***
        public enum SLIDESHOW_FILTER_TYPE
        {
            /// <summary>
            /// ALL is 0 and the default.
            /// </summary>
            ALL,
            DIRECTLY_BELOW,
            UNDER_ALL,
            SELECT
        }
        #endregion

        #region *** 508基準に基づく写真選択方法の変更 ***
        public enum OPTION_TREE_DEPLOYMENT_TYPE
        {
            ALL,
            WORK
        }

        public enum OPTION_PHOTOBOX_CONFIGURATION
        {
            DIRECTLY_BELOW,
            UNDER_ALL
        }
        #endregion
    }
}

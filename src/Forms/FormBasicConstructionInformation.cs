/*
 * Builds a read-only dialog that shows the basic information and construction information of a
 * photo set. On load, one of two analysis methods turns the index data into a tree of
 * TreeDataFormat nodes kept in AnalysisData, and CreateTreeView copies that tree into the
 * TreeView. Selecting a node fills the grid with that node's rows. Each node carries its own rows
 * and a path of list indices. The tree node's key is that path joined with tabs, and SearchElement
 * splits the key and walks AnalysisData down to the same node. Analysis must run before
 * CreateTreeView and before any selection, because both read AnalysisData.
 */
using PTViewer.Class;
using static PTViewer.Class.Constants;
using PTViewer.Data.Index_c;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PTViewer.Forms
{
    public partial class FormBasicConstructionInformation : Form
    {
        #region インナー
        /// <summary>
        /// TreeDataFormat is a value type, so List.Add and assignment store copies. The title must
        /// therefore be set before a node is added to its parent. The Construction, path and Others
        /// members are references, so every copy shares them.
        /// </summary>
        public struct TreeDataFormat
        {
            // タイトルフォーマット
            public string title;                                // タイトル
            /// <summary>
            /// Rows shown in the grid when this node is selected. They are filled only through
            /// AddRowData, which drops null values.
            /// </summary>
            public List<BasicConstGrid> Construction;            // データ部
            /// <summary>
            /// Index path from the top of AnalysisData. Element 0 is the position in AnalysisData,
            /// and each later element is the position in the parent's Others. For example,
            /// {"1","2","0"} means AnalysisData[1].Others[2].Others[0].
            /// </summary>
            public string[] path;                               // パス
            /// <summary>
            /// Child nodes. Top-level sections always get a list. Some leaf nodes, such as
            /// work-type and address entries, leave it null, so any code that reads it must check
            /// for null.
            /// </summary>
            public List<TreeDataFormat> Others;                 // 子供
        }

        /// <summary>基礎情報・工事情報のツリービュー表示項目</summary>
        List<TreeDataFormat> AnalysisData;

        #endregion

        /// <summary>カテゴリ</summary>
        APPLICABLE_CATEGORY Category = APPLICABLE_CATEGORY.None;

        /// <summary>基本情報</summary>
        Data.Photo.PhotoBasicInformationDao BasicData_Xml;
        /// <summary>索引情報</summary>
        Data.Index_c.ConstdataDao IndexData_Xml;
        /// <summary>
        /// Filled only by the JH constructor. The other constructor fills IndexData_Xml instead, so
        /// exactly one of the two index fields is set.
        /// </summary>
        Data.Photo_JH.Brabetec_ConstdataDao IndexData_Brabetec_Xml;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="basic">基本情報</param>
        /// <param name="data">索引情報</param>
        /// <param name="category">カテゴリ</param>
        public FormBasicConstructionInformation(Data.Photo.PhotoBasicInformationDao basic, Data.Index_c.ConstdataDao data, APPLICABLE_CATEGORY category)
        {
            // InitializeComponent must run first, because Init_Column works on the grid control
            // created there.
            InitializeComponent();
            Custom_ML_ElementData.Init_Column();

            // The constructor only stores its inputs. Parsing and building the tree wait for the
            // Load handler.
            BasicData_Xml = basic;
            IndexData_Xml = data;
            Category = category;
        }

        /// <summary>
        /// Overload for the JH category. Category is fixed to JH here, which makes the Load handler
        /// choose AnalysisBasicInfo_Brabetec and read IndexData_Brabetec_Xml.
        /// </summary>
        public FormBasicConstructionInformation(Data.Photo.PhotoBasicInformationDao basic, Data.Photo_JH.Brabetec_ConstdataDao data)
        {
            InitializeComponent();
            Custom_ML_ElementData.Init_Column();

            BasicData_Xml = basic;
            IndexData_Brabetec_Xml = data;
            Category = APPLICABLE_CATEGORY.JH;
        }

        #endregion

        #region イベント

        /// <summary>
        /// ロード時
        /// </summary>
        private void FormBasicConstructionInformation_Load(object sender, EventArgs e)
        {
            // Every category except JH goes through AnalysisBasicInfo, which branches again on MC,
            // C and EC for single rows and for facility children. Setting SelectedNode at the end
            // raises AfterSelect, so the grid is filled without a click.
            if (Category != APPLICABLE_CATEGORY.JH)
            {
                // 基礎情報・工事情報を解析し、ツリー表示を作る。
                AnalysisBasicInfo(BasicData_Xml, IndexData_Xml);
            }
            else
            {
                // NEXCO用
                AnalysisBasicInfo_Brabetec(BasicData_Xml, IndexData_Brabetec_Xml);
            }
            // その後ツリービューの作成
            CreateTreeView();

            // 最初のノードを選択する。
            TreeViewConstdata.SelectedNode = TreeViewConstdata.Nodes[0];
        }

        /// <summary>
        /// The designer gives this button DialogResult Cancel and makes it the form's CancelButton,
        /// so the Esc key leads to the same handler. Close ends the form whether it was opened
        /// modally or not.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 選択した情報を表示する
        /// </summary>
        private void TreeViewConstdata_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A null check before the node key is read. SearchElement relies on that key being a
            // tab-joined index path built by CreateTreeView or AddTreeNode.
            if (TreeViewConstdata.SelectedNode == null)
                return;
            // 選択したところの一時パスを作る。
            string path_t = TreeViewConstdata.SelectedNode.Name;

            // A node's Name is the tab-joined index path set in CreateTreeView and AddTreeNode.
            // Splitting on the same character recovers the indices, for example "1\t3" gives
            // {"1","3"}.
            string[] path = null;
            // '\t'で分割
            path = path_t.Split('\t');

            // 今度は要素を検索する。
            SearchElement(path);
        }

        #endregion

        /// <summary>
        /// 基礎情報・工事情報を解析し、ツリー表示を作る。
        /// </summary>
        /// <param name="basic">基本情報</param>
        /// <param name="indexData">索引情報</param>
        void AnalysisBasicInfo(Data.Photo.PhotoBasicInformationDao basic, Data.Index_c.ConstdataDao indexData)
        {
            // i is reused as the loop index in every section, and k is the index for the
            // grandchild loops inside a water-system entry.
            int i = 0;
            int k = 0;
            // Value written to path[0] for the section being built: 0 for basic information and 1
            // for construction information.
            int MainPathCnt = 0;    // 親のパス
            // Counts grandchildren inside one water-system entry and is reset for each entry.
            int SubPathCnt = 0;     // 子供のパス
            // Counts every child of the construction section across all child kinds.
            int ChildPathCnt = 0;   // 孫のパス

            // A new list replaces any earlier result, so this method does not append to old nodes.
            AnalysisData = new List<TreeDataFormat>();

            #region 基礎情報
            TreeDataFormat basic_path;
            basic_path = new TreeDataFormat();
            basic_path.title = "●基礎情報";
            basic_path.Construction = new List<BasicConstGrid>();
            basic_path.Others = new List<TreeDataFormat>();
            // Array.Resize on a null array creates a new one, so this allocates a one-element
            // path.
            Array.Resize(ref basic_path.path, 1);

            // 写真フォルダ名を格納
            AddRowData(ref basic_path, EXIST_MD, "写真フォルダ名", basic.PictureName);

            // 参考図フォルダ名を格納
            AddRowData(ref basic_path, EXIST_COK, "参考図フォルダ名", basic.Reference_diagram);

            // 適用要領を格納
            AddRowData(ref basic_path, EXIST_MD, "適用要領基準", basic.Applicable_guidelines);

            // パスに親のパスを格納
            basic_path.path[0] = MainPathCnt.ToString();

            // AddRowData skips null values, so a section whose fields are all null has no rows and
            // is left out of AnalysisData.
            if (basic_path.Construction != null && basic_path.Construction.Count > 0)
                AnalysisData.Add(basic_path);
            #endregion

            #region 工事情報
            // A new struct value, so the basic section already stored in AnalysisData keeps its
            // own title and lists.
            basic_path = new TreeDataFormat();
            basic_path.Construction = new List<BasicConstGrid>();
            basic_path.Others = new List<TreeDataFormat>();
            Array.Resize(ref basic_path.path, 1);
            // The construction section takes index 1 even when the basic section above was not
            // added.
            MainPathCnt++;  // 親は次
            basic_path.title = "●工事情報";

            // 発注年度を格納
            AddRowData(ref basic_path, EXIST_MD, "発注年度", indexData.ConstructionSubject.OrderingYear);

            // 工事番号を格納
            AddRowData(ref basic_path, EXIST_MD, "工事番号", indexData.ConstructionSubject.ConstructionNumber);

            // 工事名称を格納
            AddRowData(ref basic_path, EXIST_MD, "工事名称", indexData.ConstructionSubject.ConstructionName);

            // 施工金額を格納
            if (Category == APPLICABLE_CATEGORY.MC)
                AddRowData(ref basic_path, EXIST_MD, "施工金額", indexData.ConstructionSubject.ConstructionAmountMoney);

            // 工事実績システム登録番号を格納
            AddRowData(ref basic_path, EXIST_MD, "工事実績システム登録番号", indexData.ConstructionSubject.ConstructionRecordSystemRegistrationNumber);

            // 工事分野を格納
            AddRowData(ref basic_path, EXIST_MD, "工事分野", indexData.ConstructionSubject.ConstructionField);

            // 工事業種を格納
            AddRowData(ref basic_path, EXIST_MD, "工事業種", indexData.ConstructionSubject.ConstructionIndustry);

            // 工期開始日を格納
            AddRowData(ref basic_path, EXIST_MD, "工期開始日", indexData.ConstructionSubject.StartDateOfConstructionPeriod);

            // 工期終了日を格納
            AddRowData(ref basic_path, EXIST_MD, "工期終了日", indexData.ConstructionSubject.EndDateOfConstructionPeriod);

            // 工事内容を格納
            AddRowData(ref basic_path, EXIST_MD, "工事内容", indexData.ConstructionSubject.ConstructionDetails);

            // 測地系を格納
            AddRowData(ref basic_path, EXIST_MD, "測地系", indexData.LocationInformation.Geodesy);

            // 西側境界座標経度を格納
            AddRowData(ref basic_path, EXIST_MD, "西側境界座標経度", indexData.LocationInformation.BoundaryCoordinateInformation.WestBoundaryCoordinatesLongitude);

            // 東側境界座標経度を格納
            AddRowData(ref basic_path, EXIST_MD, "東側境界座標経度", indexData.LocationInformation.BoundaryCoordinateInformation.EastBoundaryCoordinatesLongitude);

            // 北側境界座標緯度を格納
            AddRowData(ref basic_path, EXIST_MD, "北側境界座標緯度", indexData.LocationInformation.BoundaryCoordinateInformation.NorthernBoundaryCoordinatesLatitude);

            // 南側境界座標緯度を格納
            AddRowData(ref basic_path, EXIST_MD, "南側境界座標緯度", indexData.LocationInformation.BoundaryCoordinateInformation.SouthernBoundaryCoordinateLatitude);

            // 発注者-大分類を格納
            AddRowData(ref basic_path, EXIST_MD, "発注者-大分類", indexData.OrdererInformation.Orderer_majorClassification);

            // 発注者-中分類を格納
            AddRowData(ref basic_path, EXIST_MD, "発注者-中分類", indexData.OrdererInformation.Orderer_MiddleClassification);

            // 発注者-小分類を格納
            if (Category == APPLICABLE_CATEGORY.C)
                AddRowData(ref basic_path, EXIST_COK, "発注者-小分類", indexData.OrdererInformation.Orderer_SmallClassification);
            else
                AddRowData(ref basic_path, EXIST_MD, "発注者-小分類", indexData.OrdererInformation.Orderer_SmallClassification);

            // 発注者コードを格納
            AddRowData(ref basic_path, EXIST_MD, "発注者コード", indexData.OrdererInformation.OrdererCode);

            // 工事担当課を格納
            AddRowData(ref basic_path, EXIST_MD, "工事担当課", indexData.OrdererInformation.ConstructionSection);

            // 受注者名を格納
            AddRowData(ref basic_path, EXIST_MD, "受注者名", indexData.ContractorInformation.ContractorName);

            // 受注者コードを格納
            AddRowData(ref basic_path, EXIST_COK, "受注者コード", indexData.ContractorInformation.ContractorCode);

            #region 予備１
            // Each entry becomes a numbered row. Null entries are skipped by AddRowData, but they
            // still use up a number: entries {"a", null, "b"} give 予備(1) and 予備(3).
            if (indexData.Reserve != null)
            {
                for (i = 0; i < indexData.Reserve.Count(); i++)
                    AddRowData(ref basic_path, EXIST_OPT, "予備(" + (i + 1) + ")", indexData.Reserve[i]);
            }
            #endregion

            #region ソフトウェアメーカ用TAG
            // Numbered the same way as the reserve rows, so a null entry leaves a gap in the
            // numbering.
            if (indexData.SoftwareMakerTAG != null)
            {
                for (i = 0; i < indexData.SoftwareMakerTAG.Count(); i++)
                    AddRowData(ref basic_path, EXIST_OPT, "ソフトウェアメーカ用TAG(" + (i + 1) + ")", indexData.SoftwareMakerTAG[i]);
            }
            #endregion
            #endregion

            #region 工種-工法型式
            // ChildPathCnt keeps counting across the work-type, address, water-system and facility
            // children, so path[1] equals the child's position in basic_path.Others. For example,
            // two work-type entries and one address entry get paths "1\t0", "1\t1" and "1\t2".
            ChildPathCnt = 0;
            if (indexData.ConstructionSubject.ConstructionType_ConstructionMethodModel != null)
            {
                for (i = 0; i < indexData.ConstructionSubject.ConstructionType_ConstructionMethodModel.Count(); i++)
                {
                    // Others is not set, so this leaf node carries a null child list. AddTreeNode
                    // checks for that.
                    TreeDataFormat TdFormat = new TreeDataFormat();

                    TdFormat.title = "工種-工法型式" + (i + 1);
                    TdFormat.Construction = new List<BasicConstGrid>();
                    // Two elements: the section index, then this child's index among the section's
                    // children.
                    Array.Resize(ref TdFormat.path, 2);
                    // 工種を格納
                    AddRowData(ref TdFormat, EXIST_MD, "工種", indexData.ConstructionSubject.ConstructionType_ConstructionMethodModel[i].TypeOfWork);

                    // 工法型式を格納
                    AddRowData(ref TdFormat, EXIST_MD, "工法型式", indexData.ConstructionSubject.ConstructionType_ConstructionMethodModel[i].ConstructionMethodModel);
                    // path[0] and path[1] are set before ChildPathCnt is incremented, so the index
                    // matches the slot this node is about to fill.
                    TdFormat.path[0] = MainPathCnt.ToString();
                    TdFormat.path[1] = ChildPathCnt.ToString();

                    // 次に備えて
                    ChildPathCnt++;
                    // Added last, after the title, rows and path are set, because the list stores
                    // a copy of the struct.
                    basic_path.Others.Add(TdFormat);
                }

            }
            #endregion

            #region 住所情報
            // Address children continue ChildPathCnt from where the work-type loop stopped.
            if (indexData.ConstructionSubject.AddressInformation != null)
            {
                for (i = 0; i < indexData.ConstructionSubject.AddressInformation.Count(); i++)
                {
                    // Like the work-type children, an address child has no child list.
                    TreeDataFormat TdFormat = new TreeDataFormat();
                    TdFormat.title = "住所情報" + (i + 1);
                    TdFormat.Construction = new List<BasicConstGrid>();
                    Array.Resize(ref TdFormat.path, 2);
                    // 住所コードを格納
                    AddRowData(ref TdFormat, EXIST_MD, "住所コード", indexData.ConstructionSubject.AddressInformation[i].AddressCode);

                    // 住所を格納
                    AddRowData(ref TdFormat, EXIST_MD, "住所", indexData.ConstructionSubject.AddressInformation[i].Address);
                    // Taken from the shared counter, which already counts every work-type child
                    // added above.
                    TdFormat.path[0] = MainPathCnt.ToString();
                    TdFormat.path[1] = ChildPathCnt.ToString();

                    // Incremented right before the Add, so the counter stays equal to the Others
                    // count.
                    ChildPathCnt++;
                    // The copy stored here already carries its final title, rows and path.
                    basic_path.Others.Add(TdFormat);

                }

            }
            #endregion

            #region 水系・路線情報
            // Water-system entries are the only children that get children of their own: station
            // and distance-marker grandchildren.
            if (indexData.LocationInformation.WaterSystem_RouteInformation != null)
            {
                // 水系-路線情報
                int t = 0;
                // One child node per water-system entry. Its code lists become rows of that child,
                // not separate nodes.
                for (i = 0; i < indexData.LocationInformation.WaterSystem_RouteInformation.Count(); i++)
                {
                    // The title is assigned here and again after the grandchildren. The first
                    // assignment already fixes the label.
                    TreeDataFormat TdFormat = new TreeDataFormat();
                    TdFormat.title = "水系-路線情報" + (i + 1);
                    TdFormat.Construction = new List<BasicConstGrid>();
                    // The two path elements are filled after the grandchildren are built, with the
                    // same ChildPathCnt value.
                    Array.Resize(ref TdFormat.path, 2);
                    // 対象水系路線名を格納
                    AddRowData(ref TdFormat, EXIST_COK, "対象水系路線名", indexData.LocationInformation.WaterSystem_RouteInformation[i].TargetWaterSystemRouteName);

                    // 現道-旧道区分を格納
                    AddRowData(ref TdFormat, EXIST_COK, "現道-旧道区分", indexData.LocationInformation.WaterSystem_RouteInformation[i].CurrentRoad_OldRoadDivision);

                    // 対象河川コードを格納
                    if (indexData.LocationInformation.WaterSystem_RouteInformation[i].TargetRiverCode != null)
                    {
                        // t restarts for each code list, so each list numbers its rows from 1. For
                        // example, three river codes give rows (1) to (3).
                        t = 0;
                        // Unlike the reserve loop, t counts every element, null ones included, so
                        // a null code also leaves a gap in the numbering.
                        foreach (string value in indexData.LocationInformation.WaterSystem_RouteInformation[i].TargetRiverCode)
                        {
                            // ")".ToString() returns the same string, so the label reads
                            // 対象河川コード(1), 対象河川コード(2), and so on.
                            AddRowData(ref TdFormat, EXIST_COK, "対象河川コード(" + (t + 1) + ")".ToString(), value);
                            t++;
                        }
                    }

                    // 左右岸上下線コードを格納
                    if (indexData.LocationInformation.WaterSystem_RouteInformation[i].LeftRightBankUpDownLineCode != null)
                    {
                        // The counter is reset again so the bank and line codes start at (1) on
                        // their own.
                        t = 0;
                        foreach (string value in indexData.LocationInformation.WaterSystem_RouteInformation[i].LeftRightBankUpDownLineCode)
                        {
                            // The label is built the same way as the river-code label above.
                            AddRowData(ref TdFormat, EXIST_COK, "左右岸上下線コード(" + (t + 1) + ")".ToString(), value);
                            t++;
                        }
                    }
                    #region 測点情報
                    // This child gets a real list, because AddTreeNode and SearchElement walk into
                    // it.
                    TdFormat.Others = new List<TreeDataFormat>();
                    // SubPathCnt is shared by the station and distance-marker grandchildren. With
                    // two stations and one marker, their path[2] values are 0, 1 and 2, which
                    // match their positions in TdFormat.Others.
                    SubPathCnt = 0;
                    // No stations means no station grandchildren. Distance markers then start at
                    // index 0.
                    if (indexData.LocationInformation.WaterSystem_RouteInformation[i].StationInformation != null)
                    {
                        // This first value is replaced on every pass of the loop.
                        TreeDataFormat TdFormat2 = new TreeDataFormat();
                        // k indexes the station list of water-system entry i.
                        for (k = 0; k < indexData.LocationInformation.WaterSystem_RouteInformation[i].StationInformation.Count(); k++)
                        {
                            // A new value on each pass, because the previous one has already been
                            // copied into TdFormat.Others.
                            TdFormat2 = new TreeDataFormat();
                            // Grandchildren get no Others list, so they are leaves.
                            TdFormat2.Construction = new List<BasicConstGrid>();
                            // 起点側測点-nを格納
                            AddRowData(ref TdFormat2, EXIST_COK, "起点側測点-n", indexData.LocationInformation.WaterSystem_RouteInformation[i].StationInformation[k].StartingPointSideStation_n);

                            // 起点側測点-mを格納
                            AddRowData(ref TdFormat2, EXIST_COK, "起点側測点-m", indexData.LocationInformation.WaterSystem_RouteInformation[i].StationInformation[k].StartingPointSideStation_m);

                            // 終点側測点-nを格納
                            AddRowData(ref TdFormat2, EXIST_COK, "終点側測点-n", indexData.LocationInformation.WaterSystem_RouteInformation[i].StationInformation[k].EndPointSideStation_n);

                            // 終点側測点-mを格納
                            AddRowData(ref TdFormat2, EXIST_COK, "終点側測点-m", indexData.LocationInformation.WaterSystem_RouteInformation[i].StationInformation[k].EndPointSideStation_m);

                            // Numbered from k, so station titles start at 1 for each water-system
                            // entry.
                            TdFormat2.title = "測点情報" + (k + 1);
                            // Three elements: section, child and grandchild index.
                            Array.Resize(ref TdFormat2.path, 3);
                            // Same section index as the parent.
                            TdFormat2.path[0] = MainPathCnt.ToString();
                            // ChildPathCnt is read before it is incremented at the end of this
                            // water-system entry, so every grandchild shares its parent's index.
                            TdFormat2.path[1] = ChildPathCnt.ToString();
                            // Position this grandchild is about to take in TdFormat.Others.
                            TdFormat2.path[2] = SubPathCnt.ToString();

                            // Added after every field is set, because the struct is copied.
                            TdFormat.Others.Add(TdFormat2);
                            // Incremented after the Add, so it keeps matching the count of
                            // TdFormat.Others.
                            SubPathCnt++;
                        }
                    }
                    #endregion

                    #region 距離標情報
                    // Marker grandchildren follow the station grandchildren in the same Others
                    // list, so SubPathCnt is not reset here.
                    if (indexData.LocationInformation.WaterSystem_RouteInformation[i].DistanceMarkerInformation != null)
                    {
                        // This first value is replaced on every pass of the loop.
                        TreeDataFormat TdFormat2 = new TreeDataFormat();
                        // k restarts at 0 for markers, so titles restart at 距離標情報1 even though
                        // path[2] continues from the stations.
                        for (k = 0; k < indexData.LocationInformation.WaterSystem_RouteInformation[i].DistanceMarkerInformation.Count(); k++)
                        {
                            // A new value on each pass, as in the station loop.
                            TdFormat2 = new TreeDataFormat();
                            TdFormat2.Construction = new List<BasicConstGrid>();
                            // 起点側距離標-nを格納
                            AddRowData(ref TdFormat2, EXIST_COK, "起点側距離標-n", indexData.LocationInformation.WaterSystem_RouteInformation[i].DistanceMarkerInformation[k].StartingPointSideDistanceMarker_n);

                            // 起点側距離標-mを格納
                            AddRowData(ref TdFormat2, EXIST_COK, "起点側距離標-m", indexData.LocationInformation.WaterSystem_RouteInformation[i].DistanceMarkerInformation[k].StartingPointSideDistanceMarker_m);

                            // 終点側距離標-nを格納
                            AddRowData(ref TdFormat2, EXIST_COK, "終点側距離標-n", indexData.LocationInformation.WaterSystem_RouteInformation[i].DistanceMarkerInformation[k].EndPointSideDistanceMarker_n);

                            // 終点側距離標-m
                            AddRowData(ref TdFormat2, EXIST_COK, "終点側距離標-m", indexData.LocationInformation.WaterSystem_RouteInformation[i].DistanceMarkerInformation[k].EndPointSideDistanceMarker_m);

                            // Built from k, not from SubPathCnt, so the title number and the path
                            // index can differ.
                            TdFormat2.title = "距離標情報" + (k + 1);
                            // Three elements, like the station grandchildren.
                            Array.Resize(ref TdFormat2.path, 3);
                            // Same section index as the parent.
                            TdFormat2.path[0] = MainPathCnt.ToString();
                            // Same ChildPathCnt as the station grandchildren, because it is
                            // incremented only after this entry.
                            TdFormat2.path[1] = ChildPathCnt.ToString();
                            // Continues after the last station. With two stations, the first
                            // marker gets 2.
                            TdFormat2.path[2] = SubPathCnt.ToString();

                            // Stored after its path is complete.
                            TdFormat.Others.Add(TdFormat2);
                            // Kept equal to the number of grandchildren stored so far.
                            SubPathCnt++;
                        }
                    }
                    #endregion
                    // Sets the same title as the earlier assignment for this entry.
                    TdFormat.title = "水系-路線情報" + (i + 1);
                    // The water-system child's path is set after its grandchildren, using the same
                    // counter value they used.
                    TdFormat.path[0] = MainPathCnt.ToString();
                    // Same ChildPathCnt value that its grandchildren wrote into their own path[1].
                    TdFormat.path[1] = ChildPathCnt.ToString();

                    // The next child, of any kind, takes the following index.
                    ChildPathCnt++;

                    // Stored last. The stored copy shares the Others list, which already holds
                    // every grandchild.
                    basic_path.Others.Add(TdFormat);
                }
            }
            #endregion

            #region 施設情報
            // Facility rows depend on the category. Only C and EC produce facility nodes, and
            // other categories add none.
            if (indexData.FacilityInformation != null)
            {
                // 2016.08.30 発注者によって異なるので注意。
                if (Category == APPLICABLE_CATEGORY.C)
                {
                    // Category C gives one child per facility entry. The coordinate rows are added
                    // only when the matching sub-object exists.
                    for (i = 0; i < indexData.FacilityInformation.Count(); i++)
                    {
                        // Facility children get no Others list, so they are leaves.
                        TreeDataFormat TdFormat = new TreeDataFormat();
                        TdFormat.title = "施設情報" + (i + 1);
                        TdFormat.Construction = new List<BasicConstGrid>();
                        // Two elements, like the other children of the construction section.
                        Array.Resize(ref TdFormat.path, 2);
                        // 施設コードを格納
                        AddRowData(ref TdFormat, EXIST_COK, "施設コード", indexData.FacilityInformation[i].FacilityCode);

                        // 施設名称を格納
                        AddRowData(ref TdFormat, EXIST_COK, "施設名称", indexData.FacilityInformation[i].FacilityName);

                        // 測地系を格納
                        AddRowData(ref TdFormat, EXIST_COK, "測地系", indexData.FacilityInformation[i].Geodesy);

                        // Without this sub-object, the latitude and longitude rows are simply left
                        // out of the grid.
                        if (indexData.FacilityInformation[i].LongitudeLatitude != null)
                        {
                            // 施設情報緯度を格納
                            AddRowData(ref TdFormat, EXIST_COK, "施設情報緯度", indexData.FacilityInformation[i].LongitudeLatitude.FacilityInformationLatitude);

                            // 施設情報経度を格納
                            AddRowData(ref TdFormat, EXIST_COK, "施設情報経度", indexData.FacilityInformation[i].LongitudeLatitude.FacilityInformationLongitude);
                        }

                        // The three plane-coordinate rows depend on this sub-object in the same
                        // way.
                        if (indexData.FacilityInformation[i].PlaneOrthogonalCoordinates != null)
                        {
                            // 施設情報平面直角座標系番号を格納
                            AddRowData(ref TdFormat, EXIST_COK, "施設情報平面直角座標系番号", indexData.FacilityInformation[i].PlaneOrthogonalCoordinates.FacilityInfoPlaneOrthogonalCoordinateSystemNumber);

                            // 施設情報平面直角座標X座標を格納
                            AddRowData(ref TdFormat, EXIST_COK, "施設情報平面直角座標X座標", indexData.FacilityInformation[i].PlaneOrthogonalCoordinates.FacilityInfoPlaneCartesianCoordinatesX);

                            // 施設情報平面直角座標Y座標を格納
                            AddRowData(ref TdFormat, EXIST_COK, "施設情報平面直角座標Y座標", indexData.FacilityInformation[i].PlaneOrthogonalCoordinates.FacilityInfoPlaneCartesianCoordinatesY);

                        }
                        // Same title as the earlier assignment for this entry.
                        TdFormat.title = "施設情報" + (i + 1);
                        // Facility children follow all water-system children, so their path[1]
                        // continues the shared counter.
                        TdFormat.path[0] = MainPathCnt.ToString();
                        TdFormat.path[1] = ChildPathCnt.ToString();
                        // Incremented before the Add, matching the order used by the other child
                        // kinds.
                        ChildPathCnt++;

                        // Stored after its path is final.
                        basic_path.Others.Add(TdFormat);
                    }
                }
                else if (Category == APPLICABLE_CATEGORY.EC)
                {
                    // エフシーのみ違う。
                    i = 0;
                    // Category EC reads only the first facility entry, and only its name. This
                    // gives a single child titled 施設情報1 whatever the list holds.
                    TreeDataFormat TdFormat = new TreeDataFormat();
                    // Two elements, like the other children.
                    Array.Resize(ref TdFormat.path, 2);
                    TdFormat.Construction = new List<BasicConstGrid>();

                    // 施設名称を格納
                    AddRowData(ref TdFormat, EXIST_COK, "施設名称", indexData.FacilityInformation[i].FacilityName);

                    // i is 0 here, so the title number is always 1.
                    TdFormat.title = "施設情報" + (i + 1);
                    TdFormat.path[0] = MainPathCnt.ToString();
                    // Continues the shared child counter after every water-system child.
                    TdFormat.path[1] = ChildPathCnt.ToString();
                    // Kept in step with the Others count, like the other child kinds.
                    ChildPathCnt++;

                    // The only EC facility child.
                    basic_path.Others.Add(TdFormat);

                }

            }
            #endregion
            // The only place the construction section's own path is set. Its children already hold
            // the same MainPathCnt in path[0].
            basic_path.path[0] = MainPathCnt.ToString();
            // A construction section with no rows of its own is left out, and all its children are
            // dropped with it.
            if (basic_path.Construction != null && basic_path.Construction.Count > 0)
                AnalysisData.Add(basic_path);
        }

        /// <summary>
        /// NEXCO用
        /// 基礎情報・工事情報を解析し、ツリー表示を作る。
        /// </summary>
        /// <param name="basic">基本情報</param>
        /// <param name="indexData">索引情報</param>
        void AnalysisBasicInfo_Brabetec(Data.Photo.PhotoBasicInformationDao basic, Data.Photo_JH.Brabetec_ConstdataDao indexData)
        {
            // i is reused as the index for the numbered-row loops in the construction section.
            int i = 0;
            // A new list replaces any earlier result.
            AnalysisData = new List<TreeDataFormat>();
            // 0 for the basic section. The software section then takes 1.
            int MainPathCnt = 0;

            #region 基礎情報
            TreeDataFormat basic_path;
            basic_path = new TreeDataFormat();
            basic_path.title = "●基礎情報";
            basic_path.Construction = new List<BasicConstGrid>();
            basic_path.Others = new List<TreeDataFormat>();
            // Array.Resize allocates a new one-element array from null.
            Array.Resize(ref basic_path.path, 1);

            // 写真フォルダ名を格納
            AddRowData(ref basic_path, EXIST_MD, "写真フォルダ名", basic.PictureName);

            // 参考図フォルダ名を格納
            AddRowData(ref basic_path, EXIST_COK, "参考図フォルダ名", basic.Reference_diagram);

            // 適用要領を格納
            AddRowData(ref basic_path, EXIST_MD, "適用要領", indexData.N_BasicInformation.Application_Procedure);

            // パスに親のパスを格納
            basic_path.path[0] = MainPathCnt.ToString();
            // Skipped when every field is null, as in the non-JH method.
            if (basic_path.Construction != null && basic_path.Construction.Count > 0)
                AnalysisData.Add(basic_path);
            #endregion

            #region ソフトウェア情報
            // A new struct, so the stored basic section is not changed.
            basic_path = new TreeDataFormat();
            basic_path.Construction = new List<BasicConstGrid>();
            basic_path.Others = new List<TreeDataFormat>();
            // One-element path for a top-level section.
            Array.Resize(ref basic_path.path, 1);
            // The software section takes index 1.
            MainPathCnt++;
            basic_path.title = "●ソフトウェア情報";

            // ソフトウェア名を格納
            AddRowData(ref basic_path, EXIST_COK, "ソフトウェア名", indexData.SoftwareMakerTAG.SoftwareName);

            // バージョン情報を格納
            AddRowData(ref basic_path, EXIST_COK, "バージョン情報", indexData.SoftwareMakerTAG.VersionInfo);

            // メーカ名を格納
            AddRowData(ref basic_path, EXIST_COK, "メーカ名", indexData.SoftwareMakerTAG.MakerName);

            // メーカ連絡先を格納
            AddRowData(ref basic_path, EXIST_COK, "メーカ連絡先", indexData.SoftwareMakerTAG.ManufacturerContact);

            // ソフトメーカ用TAGを格納
            AddRowData(ref basic_path, EXIST_COK, "ソフトメーカ用TAG", indexData.SoftwareMakerTAG.SoftMakerTag);

            // パスに親のパスを格納
            basic_path.path[0] = MainPathCnt.ToString();
            // Skipped when all five software fields are null. The construction section below then
            // recomputes its index.
            if (basic_path.Construction != null && basic_path.Construction.Count > 0)
                AnalysisData.Add(basic_path);

            #endregion

            #region 工事情報
            // A new struct for the construction section.
            basic_path = new TreeDataFormat();
            basic_path.Construction = new List<BasicConstGrid>();
            basic_path.Others = new List<TreeDataFormat>();
            // One-element path, filled at the end of this method.
            Array.Resize(ref basic_path.path, 1);
            // The next list position, so a skipped software section leaves no gap.
            MainPathCnt = AnalysisData.Count;
            // Title of the third top-level section.
            basic_path.title = "●工事情報";

            // 発注年度を格納
            AddRowData(ref basic_path, EXIST_MD, "発注年度", indexData.N_ConstructionSubject.OrderingYear);

            // 工事番号を格納
            AddRowData(ref basic_path, EXIST_MD, "工事番号", indexData.N_ConstructionSubject.ConstructionNumber);

            // 路線水系名等を格納
            AddRowData(ref basic_path, EXIST_COK, "路線水系名等", indexData.N_ConstructionSubject.RouteWaterSupplySystemNameEtc);

            // 工事名称を格納
            AddRowData(ref basic_path, EXIST_MD, "工事名称", indexData.N_ConstructionSubject.ConstructionName);

            // 工事分野を格納
            AddRowData(ref basic_path, EXIST_MD, "工事分野", indexData.N_ConstructionSubject.ConstructionField);

            // 工事業種を格納
            AddRowData(ref basic_path, EXIST_MD, "工事業種", indexData.N_ConstructionSubject.ConstructionIndustry);

            // 工種
            if (indexData.N_ConstructionSubject.TypeOfWork != null)
            {
                // JH list data becomes numbered rows in the section itself, not child nodes. For
                // example, two work types give 工種(1) and 工種(2). Null elements are skipped but keep
                // their number.
                for (i = 0; i < indexData.N_ConstructionSubject.TypeOfWork.Count(); i++)
                {
                    AddRowData(ref basic_path, EXIST_MD, string.Format("工種({0})", i + 1), indexData.N_ConstructionSubject.TypeOfWork[i]);
                }
            }

            // 工法型式
            if (indexData.N_ConstructionSubject.ConstructionMethodModel != null)
            {
                // Numbered the same way as the work-type rows.
                for (i = 0; i < indexData.N_ConstructionSubject.ConstructionMethodModel.Count(); i++)
                {
                    AddRowData(ref basic_path, EXIST_MD, string.Format("工法型式({0})", i + 1), indexData.N_ConstructionSubject.ConstructionMethodModel[i]);
                }
            }

            // 住所コード
            if (indexData.N_ConstructionSubject.AddressCode != null)
            {
                // Address codes and addresses are numbered independently, each from 1.
                for (i = 0; i < indexData.N_ConstructionSubject.AddressCode.Count(); i++)
                {
                    AddRowData(ref basic_path, EXIST_MD, string.Format("住所コード({0})", i + 1), indexData.N_ConstructionSubject.AddressCode[i]);
                }
            }

            // 住所
            if (indexData.N_ConstructionSubject.Address != null)
            {
                // Addresses are numbered from 1, independently of the address codes.
                for (i = 0; i < indexData.N_ConstructionSubject.Address.Count(); i++)
                {
                    AddRowData(ref basic_path, EXIST_MD, string.Format("住所({0})", i + 1), indexData.N_ConstructionSubject.Address[i]);
                }
            }

            // 工期開始日を格納
            AddRowData(ref basic_path, EXIST_MD, "工期開始日", indexData.N_ConstructionSubject.StartDateOfConstructionPeriod);

            // 工期終了日を格納
            AddRowData(ref basic_path, EXIST_MD, "工期終了日", indexData.N_ConstructionSubject.EndDateOfConstructionPeriod);

            // 工事内容を格納
            AddRowData(ref basic_path, EXIST_MD, "工事内容", indexData.N_ConstructionSubject.ConstructionDetails);

            // 位置情報
            if (indexData.N_LocationInformation != null)
            {
                // 起点側測点-nを格納
                AddRowData(ref basic_path, EXIST_COK, "起点側測点-n", indexData.N_LocationInformation.StartingPointSideStation_n);

                // 起点側測点-mを格納
                AddRowData(ref basic_path, EXIST_COK, "起点側測点-m", indexData.N_LocationInformation.StartingPointSideStation_m);

                // 終点側測点-nを格納
                AddRowData(ref basic_path, EXIST_COK, "終点側測点-n", indexData.N_LocationInformation.EndPointSideStation_n);

                // 終点側測点-mを格納
                AddRowData(ref basic_path, EXIST_COK, "終点側測点-m", indexData.N_LocationInformation.EndPointSideStation_m);

                // 起点側距離標-nを格納
                AddRowData(ref basic_path, EXIST_COK, "起点側距離標-n", indexData.N_LocationInformation.StartingPointSideDistanceMarker_n);

                // 起点側距離標-mを格納
                AddRowData(ref basic_path, EXIST_COK, "起点側距離標-m", indexData.N_LocationInformation.StartingPointSideDistanceMarker_m);

                // 終点側距離標-nを格納
                AddRowData(ref basic_path, EXIST_COK, "終点側距離標-n", indexData.N_LocationInformation.EndPointSideDistanceMarker_n);

                // 終点側距離標-m
                AddRowData(ref basic_path, EXIST_COK, "終点側距離標-m", indexData.N_LocationInformation.EndPointSideDistanceMarker_m);

                // 西側境界座標経度を格納
                AddRowData(ref basic_path, EXIST_COK, "西側境界座標経度", indexData.N_LocationInformation.WestBoundaryCoordinatesLongitude);

                // 東側境界座標経度を格納
                AddRowData(ref basic_path, EXIST_COK, "東側境界座標経度", indexData.N_LocationInformation.EastBoundaryCoordinatesLongitude);

                // 北側境界座標緯度を格納
                AddRowData(ref basic_path, EXIST_COK, "北側境界座標緯度", indexData.N_LocationInformation.NorthernBoundaryCoordinatesLatitude);

                // 南側境界座標緯度を格納
                AddRowData(ref basic_path, EXIST_COK, "南側境界座標緯度", indexData.N_LocationInformation.SouthernBoundaryCoordinateLatitude);
            }

            // 発注者-大分類を格納
            AddRowData(ref basic_path, EXIST_MD, "発注者-大分類", indexData.OrdererInformation.Orderer_majorClassification);

            // 発注者-中分類を格納
            AddRowData(ref basic_path, EXIST_MD, "発注者-中分類", indexData.OrdererInformation.Orderer_MiddleClassification);

            // 発注者-小分類を格納
            AddRowData(ref basic_path, EXIST_MD, "発注者-小分類", indexData.OrdererInformation.Orderer_SmallClassification);

            // 発注者コードを格納
            AddRowData(ref basic_path, EXIST_MD, "発注者コード", indexData.OrdererInformation.OrdererCode);

            // 工事担当課を格納
            AddRowData(ref basic_path, EXIST_MD, "工事担当課", indexData.OrdererInformation.ConstructionSection);

            // 受注者名を格納
            AddRowData(ref basic_path, EXIST_MD, "受注者名", indexData.ContractorInformation.ContractorName);

            // 受注者コードを格納
            AddRowData(ref basic_path, EXIST_MD, "受注者コード", indexData.ContractorInformation.ContractorCode);

            // This first value is replaced when facility data exists. Otherwise it is never added.
            TreeDataFormat TdFormat = new TreeDataFormat();
            // The row list is allocated so AddRowData could be called on it safely.
            TdFormat.Construction = new List<BasicConstGrid>();
            // The facility data is a single object here, so at most one child is made and its
            // index is fixed at "0".
            if (indexData.N_FacilityInformation != null)
            {
                // A new struct for the facility child.
                TdFormat = new TreeDataFormat();
                // Its rows go to this list.
                TdFormat.Construction = new List<BasicConstGrid>();
                // Two elements: the construction section's index and the child index.
                Array.Resize(ref TdFormat.path, 2);

                // 施設名称を格納
                AddRowData(ref TdFormat, EXIST_COK, "施設名称", indexData.N_FacilityInformation.FacilityName);

                // No number in the title, because there is at most one facility child.
                TdFormat.title = "施設情報";
                // The construction index computed from AnalysisData.Count, so it matches the
                // position this section is about to take.
                TdFormat.path[0] = MainPathCnt.ToString();
                // The only child of the construction section, so its index is always 0.
                TdFormat.path[1] = "0";

                // Added after its path is complete.
                basic_path.Others.Add(TdFormat);
            }

            // パスに親のパスを格納
            basic_path.path[0] = MainPathCnt.ToString();
            // Added only when it has its own rows, like the other sections. The facility child is
            // dropped with it otherwise.
            if (basic_path.Construction != null && basic_path.Construction.Count > 0)
                AnalysisData.Add(basic_path);
            #endregion
        }

        /// <summary>
        /// ツリービューの作成
        /// </summary>
        void CreateTreeView()
        {

            // Nodes are added in AnalysisData order, so a node's position matches path[0]. The
            // designer hides plus/minus signs and root lines, and ExpandAll after the loop shows
            // every node.
            foreach (var i in AnalysisData)
            {
                // Title text shown in the tree.
                string title = i.title;
                // Joins the path with tabs, the separator AfterSelect splits on. For example,
                // {"1","0"} becomes "1\t0".
                string path = string.Join("\t", i.path);

                // 親
                TreeNode tn = TreeViewConstdata.Nodes.Add(path, title, 0, 1);

                // 親要素退避用
                TreeNode tn_org = tn;

                // Receives each new child node through ref. The value is not used afterwards.
                TreeNode tn2 = new TreeNode();

                // Both analysis methods give each top-level section an Others list, so ForEach
                // needs no null check here.
                i.Others.ForEach(p =>
                {
                    AddTreeNode(ref tn2, tn_org, p);
                });
            }

            // 展開します。
            TreeViewConstdata.ExpandAll();
        }

        /// <summary>
        /// TreeViewにノードを追加する
        /// </summary>
        /// <param name="tnNext">追加先</param>
        /// <param name="tn">親</param>
        /// <param name="hd">データ</param>
        static void AddTreeNode(ref TreeNode tnNext, TreeNode tn, TreeDataFormat hd)
        {
            // Adds hd under tn, then recurses into each of hd's children, to any depth.
            string title = hd.title;
            // Same tab-joined key format as the top-level nodes.
            string path = string.Join("\t", hd.path);
            // tnNext is set to the new node through ref.
            tnNext = tn.Nodes.Add(path, title, 0, 1);

            // The new node becomes the parent of hd's children.
            TreeNode org_tn = tnNext;

            // Receives each grandchild node through ref.
            TreeNode tnChild = new TreeNode();
            // Leaf nodes such as work-type, address and facility entries have null Others, so
            // recursion stops here for them.
            if (hd.Others != null)
            {
                foreach (var ii in hd.Others)
                {
                    // Recurses into each child in list order, so the node order matches the path
                    // indices.
                    AddTreeNode(ref tnChild, org_tn, ii);
                }
            }
        }

        /// <summary>
        /// 要素を検索して表示する。
        /// </summary>
        /// <param name="path">パス</param>
        void SearchElement(string[] path)
        {
            // Walks the same path that CreateTreeView encoded. Key "1\t2\t0" leads to
            // AnalysisData[1].Others[2].Others[0].
            TreeDataFormat tdFormat;
            // path[0] picks the top-level section.
            tdFormat = AnalysisData[int.Parse(path[0])];
            int i = 0;
            // Each further element picks a child in the Others list of the node reached so far.
            for (i = 1; i < path.Count(); i++)
            {
                // Copying the struct is fine here: only its lists are read, and they are shared
                // references.
                tdFormat = tdFormat.Others[int.Parse(path[i])];
            }
            // Shows only this node's own rows. Its children's rows appear only when those nodes
            // are selected.
            Custom_ML_ElementData.DgvDisp(tdFormat.Construction);
        }

        /// <summary>
        /// データを追加する。
        /// </summary>
        /// <param name="main">データ部</param>
        /// <param name="existence">存在必須レベル</param>
        /// <param name="title">タイトル</param>
        /// <param name="value">値</param>
        void AddRowData(ref TreeDataFormat main, string existence, string title, string value)
        {
            // A null value gives no row, so null fields disappear from the grid. An empty string
            // still gives a row.
            if (value != null)
            {
                // A new row object for each value.
                BasicConstGrid bcg = new BasicConstGrid();
                // Arguments are passed in the order level constant, label, value.
                bcg.Set(existence, title, value);

                // Construction is a list reference, so the row reaches the node the caller passed
                // in.
                main.Construction.Add(bcg);
            }
        }

    }
}

using System;
using System.Xml.Serialization;

namespace PTViewer.Data.Index_c
{
    /// <summary>
    /// Address code paired with its name, one entry per construction site.
    /// </summary>
    [Serializable]
    public class AddressInformationDao
    {
        /// <summary>
        /// 工事箇所住所コード
        /// 都道府県＋市区町村　101311＝東京都千代田区
        /// </summary>
        [XmlElement("住所コード")]
        public string AddressCode { get; set; }

        /// <summary>
        /// 工事箇所住所
        /// 東京都千代田区
        /// </summary>
        [XmlElement("住所")]
        public string Address { get; set; }
    }
    /// <summary>
    /// Four boundary values of the site's bounding box, each kept as text.
    /// </summary>
    [Serializable]
    public class BoundaryCoordinateInformationDao
    {
        /// <summary>
        /// 工事箇所の座標
        /// 経度	緯度
        /// 西側境界座標経度	北側境界座標緯度
        /// 東側境界座標経度	北側境界座標緯度
        /// 西側境界座標経度	南側境界座標緯度
        /// 東側境界座標経度	南側境界座標緯度
        /// </summary>
        [XmlElement("西側境界座標経度")]
        public string WestBoundaryCoordinatesLongitude { get; set; }
        [XmlElement("東側境界座標経度")]
        public string EastBoundaryCoordinatesLongitude { get; set; }
        [XmlElement("北側境界座標緯度")]
        public string NorthernBoundaryCoordinatesLatitude { get; set; }
        [XmlElement("南側境界座標緯度")]
        public string SouthernBoundaryCoordinateLatitude { get; set; }
    }

    /// <summary>
    /// Standard form of 工事件名等. Type and method pairs and addresses are nested object arrays, unlike
    /// the parallel arrays in the Brabetec form.
    /// </summary>
    [Serializable]
    public class ConstructionSubjectDao
    {
        /// <summary>
        /// 工事番号の先頭2桁の年度を2桁で記入
        /// </summary>
        [XmlElement("発注年度")]
        public string OrderingYear { get; set; }

        /// <summary>
        /// 発注者指定の工事番号
        /// </summary>
        [XmlElement("工事番号")]
        public string ConstructionNumber { get; set; }

        /// <summary>
        /// 工事名称
        /// </summary>
        [XmlElement("工事名称")]
        public string ConstructionName { get; set; }

        /// <summary>
        /// 施工金額 余計な文字列を含まない金額のみ抽出して記入
        /// </summary>
        [XmlElement("施工金額")]
        public string ConstructionAmountMoney { get; set; }

        /// <summary>
        /// 工事実績情報システムで登録した番号
        /// 登録以前の場合は未記載
        /// </summary>
        [XmlElement("工事実績システム登録番号")]
        public string ConstructionRecordSystemRegistrationNumber { get; set; }

        /// <summary>
        /// 工事分野
        /// 道路：1、河川・ダム：2、砂防：3、海岸：4
        /// </summary>
        [XmlElement("工事分野")]
        public string ConstructionField { get; set; }

        /// <summary>
        /// 工事業種
        /// 当面は要領記載順を記入、よって異工種級入力は不要
        /// 河2、砂2、海1
        /// </summary>
        [XmlElement("工事業種")]
        public string ConstructionIndustry { get; set; }

        /// <summary>
        /// 工種-工法型式
        /// 工事コード改正前は、1工事5工事コードまで、4工事コードで5工事コードが不明の場合は空欄でもよいこととする
        /// </summary>
        [XmlElement("工種-工法型式")]
        public ConstructionTypeConstructionMethodModelDao[] ConstructionType_ConstructionMethodModel { get; set; }

        /// <summary>
        /// 都道府県代表市町村
        /// 工事箇所毎に記入
        /// </summary>
        [XmlElement("住所情報")]
        public AddressInformationDao[] AddressInformation { get; set; }

        /// <summary>
        /// 工期開始日
        /// </summary>
        [XmlElement("工期開始日")]
        public string StartDateOfConstructionPeriod { get; set; }

        /// <summary>
        /// 工期末日
        /// </summary>
        [XmlElement("工期終了日")]
        public string EndDateOfConstructionPeriod { get; set; }

        /// <summary>
        /// 提出年度に完成したものでは本記載
        /// </summary>
        [XmlElement("工事内容")]
        public string ConstructionDetails { get; set; }
    }
    /// <summary>
    /// One 工種 and 工法型式 pair. The two values are kept together in a single object.
    /// </summary>
    [Serializable]
    public class ConstructionTypeConstructionMethodModelDao
    {
        /// <summary>
        /// 工種でもしかしたら1工事5工種まで増えるかもしれない(予定)
        /// </summary>
        [XmlElement("工種")]
        public string TypeOfWork { get; set; }

        /// <summary>
        /// 工法型式
        /// </summary>
        [XmlElement("工法型式")]
        public string ConstructionMethodModel { get; set; }
    }
    /// <summary>
    /// Shared by both root layouts, ConstdataDao and Brabetec_ConstdataDao.
    /// </summary>
    [Serializable]
    public class ContractorInformationDao
    {
        /// <summary>
        /// 工事受注契約者
        /// </summary>
        [XmlElement("受注者名")]
        public string ContractorName { get; set; }

        /// <summary>
        /// 登録発注者の場合は受注者コードを記入
        /// </summary>
        [XmlElement("受注者コード")]
        public string ContractorCode { get; set; }
    }
    /// <summary>
    /// Start and end distance markers. Each marker is split into an n part and an m part, and every
    /// part is a string.
    /// </summary>
    [Serializable]
    public class DistanceMarkerInformationDao
    {
        /// <summary>
        /// 起点側距離標-n
        /// </summary>
        [XmlElement("起点側距離標-n")]
        public string StartingPointSideDistanceMarker_n { get; set; }
        /// <summary>
        /// 起点側距離標-m
        /// </summary>
        [XmlElement("起点側距離標-m")]
        public string StartingPointSideDistanceMarker_m { get; set; }
        /// <summary>
        /// 終点側距離標-n
        /// </summary>
        [XmlElement("終点側距離標-n")]
        public string EndPointSideDistanceMarker_n { get; set; }
        /// <summary>
        /// 終点側距離標-m
        /// </summary>
        [XmlElement("終点側距離標-m")]
        public string EndPointSideDistanceMarker_m { get; set; }
    }
    /// <summary>
    /// One facility. Its coordinates may be given as latitude and longitude, as plane rectangular
    /// coordinates, or both.
    /// </summary>
    [Serializable]
    public class FacilityInformationDao
    {
        /// <summary>
        /// 施設コード
        /// 現時点は発注による独自コードを記入
        /// </summary>
        [XmlElement("施設コード")]
        public string FacilityCode { get; set; }

        /// <summary>
        /// 施設名称
        /// 現時点は発注による独自コードを記入
        /// </summary>
        [XmlElement("施設名称")]
        public string FacilityName { get; set; }

        /// <summary>
        /// 地理情報システム用の施設測地系情報
        /// 0：日本測地系2000座標
        /// 1：日本測地系2011座標
        /// </summary>
        [XmlElement("測地系")]
        public string Geodesy { get; set; }

        [XmlElement("緯度経度")]
        public LongitudeLatitudeDao LongitudeLatitude { get; set; }

        [XmlElement("平面直角座標")]
        public PlaneOrthogonalCoordinatesDao PlaneOrthogonalCoordinates { get; set; }
        /// <summary>
        /// Both coordinate holders are preallocated, so reading their fields does not need a null
        /// check when the XML omits them.
        /// </summary>
        public FacilityInformationDao()
        {
            LongitudeLatitude = new LongitudeLatitudeDao();
            PlaneOrthogonalCoordinates = new PlaneOrthogonalCoordinatesDao();
        }
    }
    /// <summary>
    /// Standard 基礎情報. The guideline element here is 適用要領基準.
    /// </summary>
    [Serializable]
    public class IndexCBasicInformationDao
    {
        /// <summary>
        /// 現在のメディア番号
        /// </summary>
        [XmlElement("メディア番号")]
        public string MediaNumber { get; set; }

        /// <summary>
        /// デバイス内に保存している総メディア枚数（電子媒体（CD-ROM/DVD-ROM）の総提出数）
        /// </summary>
        [XmlElement("メディア総枚数")]
        public string TotalNumberOfMedia { get; set; }

        /// <summary>
        /// 適用要領基準
        /// </summary>
        [XmlElement("適用要領基準")]
        public string Applicable_guidelines { get; set; }
        /// <summary>
        /// 写真管理図表保存しているファイルの名称
        /// </summary>
        [XmlElement("写真フォルダ名")]
        public string PictureName { get; set; }
    }
    /// <summary>
    /// Root of the standard index XML. FacilityInformation is an array here, whereas the Brabetec form
    /// holds a single facility object.
    /// </summary>
    [XmlRoot("constdata")]
    public class ConstdataDao
    {
        /// <summary>
        /// 工事管理基準や適用要領で、様式改定とする記号を定める
        /// </summary>
        [XmlAttribute("DTD_version")]
        public string DTD_version { get; set; }

        /// <summary>
        /// 基礎情報
        /// </summary>
        [XmlElement("基礎情報")]
        public IndexCBasicInformationDao BasicInformation { get; set; }
        /// <summary>
        /// 工事件名等
        /// </summary>
        [XmlElement("工事件名等")]
        public ConstructionSubjectDao ConstructionSubject { get; set; }
        /// <summary>
        /// 場所情報
        /// </summary>
        [XmlElement("場所情報")]
        public LocationInformationDao LocationInformation { get; set; }
        /// <summary>
        /// 施設情報
        /// </summary>
        [XmlElement("施設情報")]
        public FacilityInformationDao[] FacilityInformation { get; set; }
        /// <summary>
        /// 発注者情報
        /// </summary>
        [XmlElement("発注者情報")]
        public OrdererInformationDao OrdererInformation { get; set; }
        /// <summary>
        /// 受注者情報
        /// </summary>
        [XmlElement("受注者情報")]
        public ContractorInformationDao ContractorInformation { get; set; }
        /// <summary>
        /// 予備
        /// </summary>
        [XmlElement("予備")]
        public string[] Reserve { get; set; }

        [XmlElement("ソフトウェアメーカ用TAG")]
        public string[] SoftwareMakerTAG { get; set; }

        /// <summary>
        /// FacilityInformation, Reserve and SoftwareMakerTAG are not preallocated, so each stays
        /// null when its element is absent.
        /// </summary>
        public ConstdataDao()
        {
            BasicInformation = new IndexCBasicInformationDao();
            ConstructionSubject = new ConstructionSubjectDao();
            LocationInformation = new LocationInformationDao();
            OrdererInformation = new OrdererInformationDao();
            ContractorInformation = new ContractorInformationDao();
        }
    }
    /// <summary>
    /// Location block. It may list several routes or water systems, and each one carries its own
    /// station and marker lists.
    /// </summary>
    [Serializable]
    public class LocationInformationDao
    {
        /// <summary>
        /// 地理情報システム用の施設測地系情報
        /// 0:日本測地系2000座標
        /// 1:日本測地系2011座標
        /// </summary>
        [XmlElement("測地系")]
        public string Geodesy { get; set; }

        /// <summary>
        /// 対象水系-既存施設路線情報
        /// 対象全ての場所情報を入力
        /// </summary>
        [XmlElement("水系-路線情報")]
        public WaterSystem_RouteInformationDao[] WaterSystem_RouteInformation { get; set; }

        /// <summary>
        /// 工事箇所の箇所の最終記入
        /// </summary>
        [XmlElement("境界座標情報")]
        public BoundaryCoordinateInformationDao BoundaryCoordinateInformation { get; set; }

        /// <summary>
        /// Only the boundary block is preallocated. WaterSystem_RouteInformation can be null.
        /// </summary>
        public LocationInformationDao()
        {
            BoundaryCoordinateInformation = new BoundaryCoordinateInformationDao();
        }
    }
    /// <summary>
    /// Facility position as latitude and longitude, both kept as raw strings.
    /// </summary>
    [Serializable]
    public class LongitudeLatitudeDao
    {
        /// <summary>
        /// 施設情報緯度
        /// </summary>
        [XmlElement("施設情報緯度")]
        public string FacilityInformationLatitude { get; set; }
        /// <summary>
        /// 施設情報経度
        /// </summary>
        [XmlElement("施設情報経度")]
        public string FacilityInformationLongitude { get; set; }
    }
    /// <summary>
    /// Orderer organisation, described in levels from major classification down to section.
    /// </summary>
    [Serializable]
    public class OrdererInformationDao
    {
        /// <summary>
        /// 発注者の機関の大分類を記入
        /// 国土交通省
        /// 林野庁
        /// 水産庁
        /// その他
        /// </summary>
        [XmlElement("発注者-大分類")]
        public string Orderer_majorClassification { get; set; }
        /// <summary>
        /// 発注者の機関の中分類を記入
        /// XｘＸｘ地方整備局
        /// 北海道開発局
        /// 沖縄総合事務局
        /// 環境省
        /// その他
        /// </summary>
        [XmlElement("発注者-中分類")]
        public string Orderer_MiddleClassification { get; set; }
        /// <summary>
        /// 発注者の機関の詳細分類を記入
        /// A事務所
        /// A国道事務所
        /// 河川国道事務所
        /// 道路事務所
        /// ダム管理所
        /// その他
        /// </summary>
        [XmlElement("発注者-小分類")]
        public string Orderer_SmallClassification { get; set; }
        /// <summary>
        /// 発注者の機関の小分類を更に細分化した際に記入
        /// 管内図受用として、地方整備局毎付番
        /// 任意付番
        /// </summary>
        [XmlElement("発注者コード")]
        public string OrdererCode { get; set; }
        /// <summary>
        /// 工事を担当する課
        /// 大分類等が変わるたびにリセットする
        /// </summary>
        [XmlElement("工事担当課")]
        public string ConstructionSection { get; set; }
    }
    /// <summary>
    /// Plane rectangular coordinates: a system number together with an X and a Y value, all stored
    /// as strings.
    /// </summary>
    [Serializable]
    public class PlaneOrthogonalCoordinatesDao
    {
        /// <summary>
        /// 施設情報平面直角座標系
        /// 施設情報平面直角座標X座標
        /// 施設情報平面直角座標Y座標
        /// </summary>
        [XmlElement("施設情報平面直角座標系番号")]
        public string FacilityInfoPlaneOrthogonalCoordinateSystemNumber { get; set; }
        [XmlElement("施設情報平面直角座標X座標")]
        public string FacilityInfoPlaneCartesianCoordinatesX { get; set; }
        [XmlElement("施設情報平面直角座標Y座標")]
        public string FacilityInfoPlaneCartesianCoordinatesY { get; set; }

    }
    /// <summary>
    /// Start and end stations. Each station is split into an n part and an m part.
    /// </summary>
    [Serializable]
    public class StationInformationDao
    {
        /// <summary>
        /// 起点側測点-n
        /// </summary>
        [XmlElement("起点側測点-n")]
        public string StartingPointSideStation_n { get; set; }
        /// <summary>
        /// 起点側測点-m
        /// </summary>
        [XmlElement("起点側測点-m")]
        public string StartingPointSideStation_m { get; set; }
        /// <summary>
        /// 終点側測点-n
        /// </summary>
        [XmlElement("終点側測点-n")]
        public string EndPointSideStation_n { get; set; }
        /// <summary>
        /// 終点側測点-m
        /// </summary>
        [XmlElement("終点側測点-m")]
        public string EndPointSideStation_m { get; set; }
    }

    /// <summary>
    /// One route or water system. The river codes, bank or line codes, stations and markers are all
    /// repeatable elements.
    /// </summary>
    [Serializable]
    public class WaterSystem_RouteInformationDao
    {
        /// <summary>
        /// 水系、路線名等を記入
        /// 道管、管轄図等での記載に他名称を記入
        /// 道路の表記
        /// ○○道路はすべて記載
        /// N0444道路、E財線連絡道路（仮称）の場合にE財線を記載は不要
        /// </summary>
        [XmlElement("対象水系路線名")]
        public string TargetWaterSystemRouteName { get; set; }
        /// <summary>
        /// 現道-旧道すべて記載の場合は現道
        /// </summary>
        [XmlElement("現道-旧道区分")]
        public string CurrentRoad_OldRoadDivision { get; set; }
        /// <summary>
        /// 直轄の河川では河川事務所でリストを配布
        /// 符号は河川三法施工令規則のリストにより
        /// </summary>
        [XmlElement("対象河川コード")]
        public string[] TargetRiverCode { get; set; }

        /// <summary>
        /// 作る技術管理庁が決めているコード
        /// </summary>
        [XmlElement("左右岸上下線コード")]
        public string[] LeftRightBankUpDownLineCode { get; set; }
        /// <summary>
        /// 測点の最終から記入
        /// 数値と小数点は半角
        /// </summary>
        [XmlElement("測点情報")]
        public StationInformationDao[] StationInformation { get; set; }
        /// <summary>
        /// 距離標の最終から記入
        /// 数値と小数点は半角
        /// </summary>
        [XmlElement("距離標情報")]
        public DistanceMarkerInformationDao[] DistanceMarkerInformation { get; set; }
    }
}

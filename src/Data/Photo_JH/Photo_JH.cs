using PTViewer.Data.Index_c;
using System;
using System.Xml.Serialization;

namespace PTViewer.Data.Photo_JH
{
    /// <summary>
    /// Maps the 基礎情報 block of the Brabetec variant of the index file. Unlike
    /// IndexCBasicInformationDao, the guideline field here binds to 適用要領 rather than 適用要領基準, so the
    /// two classes are not interchangeable for the same XML.
    /// </summary>
    [Serializable]
    public class Brabetec_IndexCBasicInformationDao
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
        [XmlElement("適用要領")]
        public string Application_Procedure { get; set; }
        /// <summary>
        /// 写真管理図表保存しているファイルの名称
        /// </summary>
        [XmlElement("写真フォルダ名")]
        public string PictureName { get; set; }
    }
    /// <summary>
    /// Holds only the facility name. The Brabetec root leaves this object null unless the file
    /// contains the element.
    /// </summary>
    [Serializable]
    public class Brabetec_FacilityInformationDao
    {
        /// <summary>
        /// 本来は所在する既存施設の名称を記入
        /// </summary>
        [XmlElement("施設名称")]
        public string FacilityName { get; set; }
    }
    /// <summary>
    /// Flat form of location data. Stations, distance markers and boundary coordinates sit directly
    /// under 場所情報 here, instead of in the nested route and boundary objects the standard index file
    /// uses.
    /// </summary>
    [Serializable]
    public class Brabetec_LocationInformationDao
    {
        /// <summary>
        /// 起点側測点-n
        /// 起点側測点-m
        /// 終点側測点-n
        /// 終点側測点-m
        /// 起点側距離標-n
        /// 起点側距離標-m
        /// 終点側距離標-n
        /// 終点側距離標-m
        /// 西側境界座標経度
        /// 東側境界座標経度
        /// 北側境界座標緯度
        /// 南側境界座標緯度
        /// </summary>
        [XmlElement("起点側測点-n")]
        public string StartingPointSideStation_n { get; set; }
        [XmlElement("起点側測点-m")]
        public string StartingPointSideStation_m { get; set; }
        [XmlElement("終点側測点-n")]
        public string EndPointSideStation_n { get; set; }
        [XmlElement("終点側測点-m")]
        public string EndPointSideStation_m { get; set; }
        [XmlElement("起点側距離標-n")]
        public string StartingPointSideDistanceMarker_n { get; set; }
        [XmlElement("起点側距離標-m")]
        public string StartingPointSideDistanceMarker_m { get; set; }
        [XmlElement("終点側距離標-n")]
        public string EndPointSideDistanceMarker_n { get; set; }
        [XmlElement("終点側距離標-m")]
        public string EndPointSideDistanceMarker_m { get; set; }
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
    /// Brabetec form of 工事件名等. Work type, method, address code and address are parallel string arrays,
    /// not paired objects, so entry i of one array only corresponds to entry i of another by
    /// position.
    /// </summary>
    [Serializable]
    public class Brabetec_ConstructionSubjectDao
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
        /// 路線水系名等
        /// </summary>
        [XmlElement("路線水系名等")]
        public string RouteWaterSupplySystemNameEtc { get; set; }
        /// <summary>
        /// 工事名称
        /// </summary>
        [XmlElement("工事名称")]
        public string ConstructionName { get; set; }

        /// <summary>
        /// 工事分野
        /// </summary>
        [XmlElement("工事分野")]
        public string ConstructionField { get; set; }

        /// <summary>
        /// 工事業種
        /// </summary>
        [XmlElement("工事業種")]
        public string ConstructionIndustry { get; set; }

        /// <summary>
        /// 工事コード用工種コード
        /// </summary>
        [XmlElement("工種")]
        public string[] TypeOfWork { get; set; }

        /// <summary>
        /// 工事コード用工法型式コード
        /// </summary>
        [XmlElement("工法型式")]
        public string[] ConstructionMethodModel { get; set; }

        /// <summary>
        /// 都道府県代表市町村コード
        /// </summary>
        [XmlElement("住所コード")]
        public string[] AddressCode { get; set; }

        /// <summary>
        /// 都道府県代表市町村
        /// </summary>
        [XmlElement("住所")]
        public string[] Address { get; set; }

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
    /// Root of the Brabetec index XML, which uses the same constdata root name as ConstdataDao. The
    /// serializer chosen by the caller decides which layout a file is read as.
    /// </summary>
    [XmlRoot("constdata")]
    public class Brabetec_ConstdataDao
    {
        /// <summary>
        /// 工事管理基準や適用要領で、様式改定とする記号を定める
        /// </summary>
        [XmlAttribute("DTD_version")]
        public string DTD_version { get; set; }

        /// <summary>
        /// ソフト情報
        /// </summary>
        [XmlElement("ソフトウェア情報")]
        public SoftwareInfoDao SoftwareMakerTAG { get; set; }
        /// <summary>
        /// 基礎情報
        /// </summary>
        [XmlElement("基礎情報")]
        public Brabetec_IndexCBasicInformationDao N_BasicInformation { get; set; }
        /// <summary>
        /// 工事件名等
        /// </summary>
        [XmlElement("工事件名等")]
        public Brabetec_ConstructionSubjectDao N_ConstructionSubject { get; set; }
        /// <summary>
        /// 場所情報
        /// </summary>
        [XmlElement("場所情報")]
        public Brabetec_LocationInformationDao N_LocationInformation { get; set; }
        /// <summary>
        /// 施設情報
        /// </summary>
        [XmlElement("施設情報")]
        public Brabetec_FacilityInformationDao N_FacilityInformation { get; set; }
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

        /// <summary>
        /// Preallocates the child blocks so callers can read their fields without null checks when
        /// an element is absent. XmlSerializer replaces these objects with the ones it reads
        /// whenever the element is present.
        /// </summary>
        public Brabetec_ConstdataDao()
        {
            N_BasicInformation = new Brabetec_IndexCBasicInformationDao();
            N_ConstructionSubject = new Brabetec_ConstructionSubjectDao();
            // N_FacilityInformation and SoftwareMakerTAG are not preallocated, so both stay null
            // when their elements are missing.
            N_LocationInformation = new Brabetec_LocationInformationDao();
            OrdererInformation = new OrdererInformationDao();
            ContractorInformation = new ContractorInformationDao();
        }
    }

    /// <summary>
    /// Describes the software that produced the file. Every field is a plain string and is not
    /// validated.
    /// </summary>
    [Serializable]
    public class SoftwareInfoDao
    {
        /// <summary>
        /// ソフトウェア名称
        /// </summary>
        [XmlElement("ソフトウェア名")]
        public string SoftwareName { get; set; }

        /// <summary>
        /// ソフトウェアのバージョン情報
        /// </summary>
        [XmlElement("バージョン情報")]
        public string VersionInfo { get; set; }

        /// <summary>
        /// 提出用電子データの作成者名(会社名、グループ名等の総称)を記入
        /// </summary>
        [XmlElement("メーカ名")]
        public string MakerName { get; set; }

        /// <summary>
        /// ソフト問い合わせなどの生成者側の窓口を記入
        /// </summary>
        [XmlElement("メーカ連絡先")]
        public string ManufacturerContact { get; set; }

        /// <summary>
        /// ソフト製品情報
        /// </summary>
        [XmlElement("ソフトメーカ用TAG")]
        public string SoftMakerTag { get; set; }
    }
}

/*
 * Defines the XmlSerializer model for a photodata index: a basic-information block, one 写真情報
 * element per photo and optional maker tags. Each PictureInfomationDao nests file information, a
 * shooting classification, shooting information and any number of reference-figure entries. It
 * also carries viewer state such as the comment, flags and rotation. These members have no
 * XmlIgnore, so the serializer writes them as elements under their member names.
 * ShootingTypeClassificationDao keeps the raw elements and exposes ignored wrapper properties that
 * return a level only when every higher level is filled in.
 */
using System;
using System.Xml.Serialization;

namespace PTViewer.Data.Photo
{
    /// <summary>
    /// One entry per 付加情報 element; a photo can hold several, each with its own ImageRotateValue.
    /// </summary>
    [Serializable]
    public class AdditionalInfomationDao
    {
        /// <summary>
        /// 参考図ファイル名
        /// </summary>
        [XmlElement("参考図ファイル名")]
        public string ReferenceFigureFileName { get; set; }
        /// <summary>
        /// 参考図ファイル日本語名
        /// </summary>
        [XmlElement("参考図ファイル日本語名")]
        public string ReferenceFigureFileJapaneseName { get; set; }
        /// <summary>
        /// 参考図タイトル
        /// </summary>
        [XmlElement("参考図タイトル")]
        public string ReferenceFigureTitle { get; set; }
        /// <summary>
        /// 付加情報予備
        /// </summary>
        [XmlElement("付加情報予備")]
        public string AdditionalInformationReserve { get; set; }

        /// <summary>
        /// 画像回転
        /// </summary>
        public int ImageRotateValue;

        /// <summary>
        /// As a public field without XmlIgnore, ImageRotateValue is also written and read as an
        /// element named ImageRotateValue.
        /// </summary>
        public AdditionalInfomationDao()
        {
            ImageRotateValue = 0;
        }

    }
    [Serializable]
    public class ShootingInformationDao
    {
        /// <summary>
        /// (対象水系名または路線名)＋(起点側測点-n)+(起点側測点-m)+(起点側距離標-m)＋～＋(終点側測点-n)＋(終点側測点-m)＋(終点側距離標-m)
        /// 道路管理防災図を参照しないと理解できない
        /// </summary>
        [XmlElement("撮影箇所")]
        public string ShootingLocation { get; set; }

        /// <summary>
        /// 撮影した年月日を記載
        /// </summary>
        [XmlElement("撮影年月日")]
        public string ShootingDate { get; set; }
    }
    [Serializable]
    public class ShootingTypeClassificationDao
    {
        /// <summary>
        /// 大分類
        /// </summary>
        [XmlElement("写真-大分類")]
        public string PhotoLargeClassification { get; set; }

        /// <summary>
        /// 大分類のデータが必要になる
        /// 写真規格に合わせて記入
        /// </summary>
        [XmlElement("写真区分")]
        public string PhotoClassification { get; set; }

        /// <summary>
        /// 大分類のデータから入力してないと入力できなしように制御
        /// </summary>
        [XmlElement("工種")]
        public string WorkTypeElement { get; set; }
        /// <summary>
        /// XmlIgnore keeps this wrapper out of the XML, so 工種 is serialized once through
        /// WorkTypeElement; the getter turns an empty string into null.
        /// </summary>
        [XmlIgnore]
        public string WorkType
        {
            get
            {
                if (!string.IsNullOrEmpty(WorkTypeElement))
                {
                    return WorkTypeElement;
                }
                return null;
            }
            set { WorkTypeElement = value; }
        }

        /// <summary>
        /// 写真小分類(種別)
        /// </summary>
        [XmlElement("種別")]
        public string TypeElement { get; set; }
        [XmlIgnore]
        public string Type
        {
            get
            {
                // Type depends on WorkType, so WorkTypeElement "" with TypeElement "A" reads as
                // null. The setter still stores the value.
                if (!string.IsNullOrEmpty(WorkType) && !string.IsNullOrEmpty(TypeElement))
                {
                    return TypeElement;
                }
                return null;
            }
            set { TypeElement = value; }
        }

        /// <summary>
        /// 写真分類(細別)
        /// </summary>
        [XmlElement("細別")]
        public string SubdivisionElement { get; set; }
        [XmlIgnore]
        public string Subdivision
        {
            get
            {
                // Reads through the WorkType and Type getters, so every level above must be
                // non-empty for 細別 to be returned.
                if (!string.IsNullOrEmpty(WorkType) && !string.IsNullOrEmpty(Type) && !string.IsNullOrEmpty(SubdivisionElement))
                {
                    return SubdivisionElement;
                }
                return null;
            }
            set { SubdivisionElement = value; }
        }

        /// <summary>
        /// 予備
        /// 予備1「請負者記載管理項目(←全事整でそういう記載している)」にチェックを入れれば入れてもなくても問題なし
        /// </summary>
        [XmlElement("工種区分予備")]
        public string[] ClassificationReserveElement { get; set; }
        [XmlIgnore]
        public string[] ClassificationReserve
        {
            get
            {
                // Returns the array only when all three levels are set and it has at least one
                // entry; an empty array reads as null.
                if (   !string.IsNullOrEmpty(WorkType) &&  !string.IsNullOrEmpty(Type)
                    && !string.IsNullOrEmpty(Subdivision) && ClassificationReserveElement != null && ClassificationReserveElement.Length != 0 )
                {
                    return ClassificationReserveElement;
                }
                return null;
            }
            set { ClassificationReserveElement = value; }
        }

        /// <summary>
        /// 写真-小分類名　写真-小分類名が変わるとここも反応
        /// </summary>
        [XmlElement("写真タイトル")]
        public string PhotoTitle { get; set; }
    }
    /// <summary>
    /// SerialNumber is a string, so zero-padded values such as 007 keep their leading zeros.
    /// </summary>
    [Serializable]
    public class PhotoFileInformationDao
    {
        /// <summary>
        /// 写真の並び順(007,008とか)
        /// </summary>
        [XmlElement("シリアル番号")]
        public string SerialNumber { get; set; }
        [XmlElement("写真ファイル名")]
        public string PhotoFileName { get; set; }
        [XmlElement("写真ファイル日本語名")]
        public string PhotoFileJapaneseName { get; set; }
        [XmlElement("メディア番号")]
        public string MediaNumber { get; set; }
    }
    [Serializable]
    public class PhotoBasicInformationDao
    {
        [XmlElement("写真フォルダ名")]
        public string PictureName { get; set; }
        [XmlElement("参考図フォルダ名")]
        public string Reference_diagram { get; set; }
        [XmlElement("適用要領基準")]
        public string Applicable_guidelines { get; set; }
    }
    [XmlRoot("photodata")]
    public class PhotodataDao
    {
        [XmlAttribute("DTD_version")]
        public string DTD_version { get; set; }

        [XmlElement("基礎情報")]
        public PhotoBasicInformationDao BasicInformation { get; set; }
        [XmlElement("写真情報")]
        public PictureInfomationDao[] PictureInfomation { get; set; }
        [XmlElement("ソフトウェアメーカ用TAG")]
        public string[] SoftwareMakerTAG { get; set; }

        /// <summary>
        /// Only BasicInformation is pre-created; PictureInfomation and SoftwareMakerTAG stay null
        /// until the serializer or a caller fills them.
        /// </summary>
        public PhotodataDao()
        {
            BasicInformation = new PhotoBasicInformationDao();
        }
    }
    /// <summary>
    /// The first four members have no Japanese element names. Being public and not ignored, they
    /// are still serialized under their own names.
    /// </summary>
    [Serializable]
    public class PictureInfomationDao
    {
        /// <summary>
        /// ５回以上エラーした時にそのエラーを提示しない為の物
        /// </summary>
        public bool AlreadyRead;
        /// <summary>
        /// 写真コメント情報
        /// </summary>
        public string Comment
        {
            get;
            set;
        }

        public bool CommentChangeFlg;
        /// <summary>
        /// アンダーバーが付いているか否か(true:付いている false:付いてない)
        /// </summary>
        public bool Under;
        [XmlElement("写真ファイル情報")]
        public PhotoFileInformationDao PhotoFileInformation { get; set; }
        [XmlElement("撮影工種区分")]
        public ShootingTypeClassificationDao ShootingTypeClassification { get; set; }
        [XmlElement("付加情報")]
        public AdditionalInfomationDao[] AdditionalInfomation { get; set; }
        [XmlElement("撮影情報")]
        public ShootingInformationDao ShootingInformation { get; set; }
        [XmlElement("代表写真")]
        public string RepresentativePhoto { get; set; }
        [XmlElement("提出頻度写真")]
        public string SubmissionFrequencyPhoto { get; set; }
        [XmlElement("施工管理値")]
        public string ConstructionControlValue { get; set; }
        /// <summary>
        /// 新出来形管理基準及び出来形管理要領（案）独自拡張 
        /// コメント
        /// </summary>
        [XmlElement("請負者説明文")]
        public string ContractorDescription { get; set; }

        /// <summary>
        /// Rotation for the photo itself, separate from the per-figure rotation in
        /// AdditionalInfomationDao.
        /// </summary>
        public int ImageRotateValue;

        /// <summary>
        /// Comment starts empty and both nested objects are created, so their fields can be set
        /// without null checks; PhotoFileInformation and AdditionalInfomation stay null.
        /// </summary>
        public PictureInfomationDao()
        {
            AlreadyRead = false;
            Comment = "";
            CommentChangeFlg = false;
            Under = false;
            ImageRotateValue = 0;
            ShootingTypeClassification = new ShootingTypeClassificationDao();
            ShootingInformation = new ShootingInformationDao();
        }
    }
}

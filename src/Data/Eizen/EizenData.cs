/*
 * Holds a list of per-photo records that combine file names, photo info, a comment and viewer
 * state such as rotation angles. Get builds a new list containing only the records whose
 * SerialNumber is not null and leaves the stored list unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using PTViewer.Properties;

namespace PTViewer.Data.Eizen
{
    public class EizenDataDao
    {
        public List<EizenPhotoInfomationDao> EizenPhotoInfomation { get; set; }
        public EizenDataDao()
        {
            EizenPhotoInfomation = new List<EizenPhotoInfomationDao>();
        }

        public List<EizenPhotoInfomationDao> Get()
        {
            // Only null serial numbers are dropped; an empty string still passes the filter.
            return EizenPhotoInfomation.Where(i => i.SerialNumber != null).ToList();
        }
    }

    public class EizenPhotoInfomationDao
    {

        public string SerialNumber { get; set; }
        public string DirPath { get; set; }
        public string PhotoFileName { get; set; }
        public string RefDgmFileName { get; set; }
        public string PhotoInfo { get; set; }
        public string Comment { get; set; }

        /// <summary>
        /// ５回以上エラーした時にそのエラーを提示しない為の物
        /// </summary>
        public bool AlreadyRead;

        public bool CommentChangeFlg;

        /// <summary>
        /// アンダーバーが付いているか否か(true:付いている false:付いてない)
        /// </summary>
        public bool Under;

        public int ImageRotateValue;
        public int ImageRotateValue_RefDgm;

        /// <summary>
        /// Comment starts as an empty string, while the other string properties stay null until
        /// they are set.
        /// </summary>
        public EizenPhotoInfomationDao()
        {
            AlreadyRead = false;
            Comment = "";
            CommentChangeFlg = false;
            Under = false;
            ImageRotateValue = 0;
            ImageRotateValue_RefDgm = 0;
        }

    }
}

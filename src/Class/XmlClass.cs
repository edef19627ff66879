/*
 * Loads three kinds of XML data file into their data objects with XmlSerializer, checks loaded
 * photo data for structural problems, and offers static reflection helpers that read a value by a
 * dotted property path and turn it into display text. Each loader opens the file read-only,
 * deserializes the whole stream and returns null after printing the stack trace if anything fails.
 * Callers test for null before passing photo data to CheckPhotodata. The static helpers share no
 * state with the instance methods.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using PTViewer.Data.Photo;
using PTViewer.Data.Index_c;
using PTViewer.Data.Photo_JH;
using System.Linq;

namespace PTViewer.Class
{
    class XmlClass
    {
        private string FilePath { get; set; }

        private static readonly Encoding Enc = Encoding.GetEncoding("UTF-8");

        #region Const
        public XmlClass()
        {

        }
        #endregion

        #region DataReadFromXML
        /// <summary>
        /// A missing file, an unreadable file, or XML that does not match PhotodataDao all end in
        /// null, so null signals failure rather than an empty document.
        /// </summary>
        public PhotodataDao GetPhotodata_xml(string fileName)
        {
            PhotodataDao result = null;

            try
            {
                using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(PhotodataDao));

                    result = (PhotodataDao)serializer.Deserialize(fileStream);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.StackTrace);
                return null;
            }

            return result;
        }

        /// <summary>
        /// The checks run in order, and each one guards the dereference in the next, so the first
        /// failing check decides the status. An empty PictureInfomation list passes every check and
        /// returns NORMAL.
        /// </summary>
        public Constants.STATUS_PHOTO_XML CheckPhotodata(PhotodataDao data)
        {
            if (data == null) return Constants.STATUS_PHOTO_XML.NOT_DATA;

            if (data.PictureInfomation == null) return Constants.STATUS_PHOTO_XML.NOT_PICINF;

            if (data.PictureInfomation.Any(i => i.PhotoFileInformation == null)) return Constants.STATUS_PHOTO_XML.NOT_PICFILEINF;

            if (data.PictureInfomation.Any(i => i.PhotoFileInformation.SerialNumber == null)) return Constants.STATUS_PHOTO_XML.NOT_SERIAL;

            // Entries are grouped by serial number, and any group with more than one member is a
            // duplicate. For example, serials "01", "02", "01" give a group "01" with count 2, so
            // the result is DUP_SERIAL.
            if (data.PictureInfomation.GroupBy(i => i.PhotoFileInformation.SerialNumber).Where(i => i.Count() > 1).Any()) return Constants.STATUS_PHOTO_XML.DUP_SERIAL;

            return Constants.STATUS_PHOTO_XML.NORMAL;
        }
        #endregion

        /// <summary>
        /// Uses the same read-only, null-on-failure pattern as GetPhotodata_xml, but for
        /// ConstdataDao.
        /// </summary>
        public ConstdataDao GetConstdata_xml(string fileName)
        {
           
            ConstdataDao result = null;

            try
            {
                using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ConstdataDao));

                    result = (ConstdataDao)serializer.Deserialize(fileStream);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.StackTrace);
                return null;
            }

            return result;
        }

        /// <summary>
        /// Uses the same pattern again for Brabetec_ConstdataDao.
        /// </summary>
        public Brabetec_ConstdataDao Get_Constdata_xml_Brabetec(string fileName)
        {
            Brabetec_ConstdataDao result = null;

            try
            {
                using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Brabetec_ConstdataDao));

                    result = (Brabetec_ConstdataDao)serializer.Deserialize(fileStream);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.StackTrace);
                return null;
            }

            return result;
        }

        #region Common_Conversion_Function
        /// <summary>
        /// Convert string property to property
        /// </summary>
        public static object GetProperty(object target, string strPr)
        {
            object obj = target;

            if (target == null) return null;

            try
            {
                // Walks the dotted path one segment at a time: "A.B" reads property A of target,
                // then property B of that value. A null value partway along, or a null strPr,
                // throws inside the try, so the method returns null.
                foreach (string prop in strPr.Split('.'))
                {
                    // An unknown property name makes GetProperty return null, and the GetValue
                    // call then throws. The catch below then returns null, not the last value
                    // reached.
                    obj = obj.GetType().GetProperty(prop).GetValue(obj);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.StackTrace);
                obj = null;
            }

            return obj;
        }

        /// <summary>
        /// Convert object to string.
        /// </summary>
        public static string ConvertObjToStr(object obj)
        {
            string result = null;
            bool isFirst = true;

            if (obj != null)
            {
                try
                {
                    // The test is on the runtime type name, so only string arrays are joined.
                    // Other arrays fall through to ToString, which yields the type name rather
                    // than the elements.
                    if (obj.GetType().Name != "String[]")
                    {
                        result = (obj ?? "").ToString();
                    }
                    else
                    {
                        // Joins the items with " - ": {"A","B","C"} gives "A - B - C". An empty
                        // array leaves result null.
                        foreach (var item in (string[])obj)
                        {
                            if (!isFirst)
                            {
                                result = result + " - " + item;
                            }
                            else
                            {
                                result = item;
                                isFirst = false;
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception during conversion yields the literal "Error" instead of being
                    // thrown. A null input skips this block entirely and returns null.
                    result = "Error";
                }
            }

            return result;
        }
        #endregion
    }
}

/*
 * Reads the sample PHOTO.XML into photo data and grades it with CheckPhotodata. The unchanged file
 * passes as NORMAL with its two photos' fields. A scratch copy whose second serial number is
 * rewritten to 1 is reported as DUP_SERIAL.
 */
using System.IO;
using System.Linq;
using PTViewer.Class;
using Xunit;

namespace PTViewer.Tests
{
    public class XmlClassTests
    {
        [Fact]
        public void ReadsTwoPhotosInTwoPhotoBoxes()
        {
            var xml = new XmlClass();
            var data = xml.GetPhotodata_xml(TestData.PhotoXml);

            Assert.Equal(Constants.STATUS_PHOTO_XML.NORMAL, xml.CheckPhotodata(data));
            Assert.Equal(new[] { "1", "2" }, data.PictureInfomation.Select(p => p.PhotoFileInformation.SerialNumber));
            Assert.Equal(new[] { "道路土工", "舗装工" }, data.PictureInfomation.Select(p => p.ShootingTypeClassification.WorkType));
            Assert.Equal("着手前全景", data.PictureInfomation[0].ShootingTypeClassification.PhotoTitle);
            Assert.Equal("D0000001.JPG", data.PictureInfomation[0].AdditionalInfomation[0].ReferenceFigureFileName);
        }

        [Fact]
        public void RepeatedSerialNumberIsDupSerial()
        {
            string path = TestData.TempFile("PHOTO.XML");
            // The file is read and rewritten as Shift_JIS so that its Japanese tags decode to
            // match the Replace pattern and the copy keeps the sample's encoding.
            File.WriteAllText(path, File.ReadAllText(TestData.PhotoXml, TestData.ShiftJis)
                .Replace("<シリアル番号>2</シリアル番号>", "<シリアル番号>1</シリアル番号>"), TestData.ShiftJis);

            var xml = new XmlClass();
            Assert.Equal(Constants.STATUS_PHOTO_XML.DUP_SERIAL, xml.CheckPhotodata(xml.GetPhotodata_xml(path)));
        }
    }
}

/*
 * Loads SVG files as XML to strip optional layers or read their size, and renders a WebBrowser
 * control's content into a bitmap. ReadSVG empties the group whose id marks an annotation or
 * chalkboard layer when that layer is turned off. It returns the first svg element prefixed with a
 * fixed XML header. Convert_WebbrowserToBitmap resizes the control to its document's scrollable
 * size, then has the control draw itself through OLE into a new bitmap's device context.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Xml;

namespace PTViewer.Class {
    public class ClsSVG {
        private const int DVASPECT_CONTENT = 1;

        [DllImport("ole32.dll")]
        private static extern int OleDraw(IntPtr pUnk, int dwAspect, IntPtr hdcDraw, ref Rectangle lprcBounds);

        public static Bitmap Convert_WebbrowserToBitmap(WebBrowser wb) {
            // Resizing to the active element's scroll size makes the control, and so the bitmap
            // below, as large as the full content; this needs a loaded document.
            wb.Width = wb.Document.ActiveElement.ScrollRectangle.Width;
            wb.Height = wb.Document.ActiveElement.ScrollRectangle.Height;

            Bitmap bmpRet = new Bitmap(wb.Width, wb.Height);
            Graphics g = Graphics.FromImage(bmpRet);
            IntPtr hDC = g.GetHdc();
            IntPtr pUnk = Marshal.GetIUnknownForObject(wb.ActiveXInstance);

            Rectangle rect = new Rectangle(0, 0, bmpRet.Width, bmpRet.Height);

            // OleDraw paints the control's content aspect onto the bitmap's device context within
            // rect.
            OleDraw(pUnk, DVASPECT_CONTENT, hDC, ref rect);

            // Releases the reference added by GetIUnknownForObject.
            Marshal.Release(pUnk);
            g.Dispose();

            return bmpRet;
        }

        /// <summary>
        /// SVG画像のバイナリを取得する
        /// </summary>
        public static string ReadSVG(string svgFile, bool bAnno, bool bChalk) {
            var doc = new XmlDocument();
            using (XmlTextReader rdr = new XmlTextReader(svgFile)) {
                // The DTD is ignored, so an SVG with a DOCTYPE still loads.
                rdr.DtdProcessing = DtdProcessing.Ignore;
                doc.Load(rdr);
            }

            //社内など部分注釈
            XmlNodeList ndSvgGroup = doc.GetElementsByTagName(Constants.SVG_TAG_GROUP);
            // Only a matching group's children are removed; the group element and its attributes
            // stay in the output.
            for(int i = 0; i < ndSvgGroup.Count; i++) {
                XmlElement e = (XmlElement)ndSvgGroup.Item(i);

                if(!bAnno && e.GetAttribute(Constants.SVG_TAG_ID) == Constants.SVG_TAG_ID_ANNOTATION) {
                    e.InnerXml = "";
                }

                if(!bChalk && e.GetAttribute(Constants.SVG_TAG_ID) == Constants.SVG_TAG_ID_CHALKBOARD) {
                    e.InnerXml = "";
                }
            }

            // Only the first svg element is returned, so anything outside it is dropped, and a
            // file without one throws here.
            return (Constants.SVG_TAG_XML + doc.GetElementsByTagName(Constants.SVG_TAG)[0].OuterXml);
        }


        /// <summary>
        /// SVGの幅・高さを取得する
        /// </summary>
        /// <param name="svgFile">SVGのパス</param>
        public static void GetSVGSize(string svgFile, ref int w, ref int h) {
            // Any failure is swallowed, leaving w and h as they were unless TryParse runs.
            // TryParse sets a value to 0 when its attribute is not a plain integer, so "100px"
            // gives 0.
            try {
                var doc = new XmlDocument();
                using (var rdr = new XmlTextReader(svgFile)) {
                    rdr.DtdProcessing = DtdProcessing.Ignore;
                    doc.Load(rdr);
                }
                XmlElement e = (XmlElement)doc.GetElementsByTagName(Constants.SVG_TAG).Item(0);
                int.TryParse(e.GetAttribute("width"), out w);
                int.TryParse(e.GetAttribute("height"), out h);
            } catch {
            }
        }
    }
}

/*
 * Stamps each PDF page with an optional diagonal watermark and a centred "第n页/共m页" footer while
 * iTextSharp writes the document. The total is unknown while pages are being ended, so the footer
 * writes the page-number text and then places the shared template tpl after it. OnCloseDocument
 * later writes the final count into that template, so every page that references it shows the same
 * total. Callers must set the static PAGE_NUMBER flag and create tpl before pages are ended, or no
 * footer is drawn. BaseFontAndSize is a separate static helper that registers fonts once and
 * returns a named font.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace GarsaLin.Project
{
    /// <summary>
    /// PDF页面事件：每页加水印和页码（第n页/共m页），总页数在文档关闭时写入tpl占位模板
    /// </summary>
    public class HeaderAndFooterEvent : PdfPageEventHelper
    {
        /// <summary>
        /// 是否在页脚显示页码
        /// </summary>
        public static bool PAGE_NUMBER = false;

        /// <summary>
        /// 总页数的占位模板
        /// </summary>
        public static PdfTemplate tpl = null;

        /// <summary>
        /// 是否已注册系统字体
        /// </summary>
        private static bool _isFontRegistered = false;

        private string _watermark;
        private BaseFont _baseFont;
        /// <summary>
        /// Counts the pages ended by this instance and becomes the total written at close; it is
        /// never reset, so one instance serves one document.
        /// </summary>
        private int _pageCount = 0;
        /// <summary>
        /// Used for both the footer text and the total in the template, so the two parts match in
        /// size.
        /// </summary>
        private const float fontSizePage = 9;

        public HeaderAndFooterEvent(string watermark, BaseFont baseFont)
        {
            _watermark = watermark;
            _baseFont = baseFont;
        }

        /// <summary>
        /// 按字体名称（如"黑体"）取得字体
        /// </summary>
        /// <param name="fontName">字体名称</param>
        /// <param name="size">字号</param>
        /// <param name="style">样式（Font.NORMAL、Font.BOLD...）</param>
        /// <param name="baseColor">颜色</param>
        /// <returns></returns>
        public static Font BaseFontAndSize(string fontName, int size, int style, BaseColor baseColor)
        {
            // The flag is static, so registration runs once per process; later calls go straight
            // to GetFont.
            if (!_isFontRegistered)
            {
                FontFactory.RegisterDirectories();
                // "黑体" 取配置 PdfFont 指定的字体文件（与 ExportPdfBiz 的正文字体相同），没有该字体的系统上也能写中文
                FontFactory.Register(System.Configuration.ConfigurationManager.AppSettings["PdfFont"] ?? "C:\\WINDOWS\\Fonts\\simhei.ttf", "黑体");
                _isFontRegistered = true;
            }
            // IDENTITY_H is iTextSharp's horizontal Unicode encoding, and EMBEDDED puts the font
            // into the PDF.
            return FontFactory.GetFont(fontName, BaseFont.IDENTITY_H, BaseFont.EMBEDDED, size, style, baseColor);
        }

        /// <summary>
        /// 每页结束时写水印和页码
        /// </summary>
        public override void OnEndPage(PdfWriter writer, Document document)
        {
            // Counted before the watermark and footer checks, so the total includes pages that
            // draw neither.
            _pageCount++;

            //水印
            if (!string.IsNullOrEmpty(_watermark))
            {
                // DirectContentUnder draws beneath the page content, so text and tables stay over
                // the watermark; SaveState and RestoreState keep the 0.3 opacity and gray fill
                // from reaching later drawing.
                PdfContentByte under = writer.DirectContentUnder;
                under.SaveState();
                PdfGState gs = new PdfGState();
                gs.FillOpacity = 0.3f;
                under.SetGState(gs);
                under.BeginText();
                under.SetColorFill(BaseColor.LightGray);
                under.SetFontAndSize(_baseFont, 40);
                // Centred on the page middle and rotated 45 degrees; for a 595 x 842 point page
                // the anchor is (297.5, 421).
                under.ShowTextAligned(Element.ALIGN_CENTER, _watermark, document.PageSize.Width / 2, document.PageSize.Height / 2, 45);
                under.EndText();
                under.RestoreState();
            }

            //页码
            if (PAGE_NUMBER && tpl != null)
            {
                PdfContentByte cb = writer.DirectContent;
                // Only the fixed part "第n页/共" is written here; "m页" comes from the template at
                // close.
                string text = "第" + writer.PageNumber + "页/共";
                float textWidth = _baseFont.GetWidthPoint(text, fontSizePage);
                // Only this text's width is centred, and the template extends to its right; for
                // example, width 595 and text width 45 give x = 275.
                float x = (document.PageSize.Width - textWidth) / 2;
                // Places the footer 20 points below the bottom margin line.
                float y = document.Bottom - 20;
                cb.BeginText();
                cb.SetFontAndSize(_baseFont, fontSizePage);
                cb.SetTextMatrix(x, y);
                cb.ShowText(text);
                cb.EndText();
                // Places the template right after the text; its content is filled in only when the
                // document closes.
                cb.AddTemplate(tpl, x + textWidth, y);
            }
        }

        /// <summary>
        /// 文档关闭时把总页数写入占位模板
        /// </summary>
        public override void OnCloseDocument(PdfWriter writer, Document document)
        {
            // Without a template there is nothing to fill, though the count is still kept.
            if (tpl != null)
            {
                tpl.BeginText();
                tpl.SetFontAndSize(_baseFont, fontSizePage);
                // Drawn at the template origin, which the footer put at (x + textWidth, y), so the
                // total continues the line; for 12 pages, page 3 reads 第3页/共12页.
                tpl.SetTextMatrix(0, 0);
                tpl.ShowText(_pageCount + "页");
                tpl.EndText();
            }
        }
    }
}

// Stand-in for iTextSharp 5's iTextSharp.text.pdf namespace (not served here): only the members the program
// calls, each handing its work on to iTextSharp.LGPLv2.Core.
extern alias lgpl;
using System.IO;
using L = lgpl::iTextSharp.text.pdf;

namespace iTextSharp.text.pdf
{
    public static class PdfStream
    {
        public const int BEST_COMPRESSION = L.PdfStream.BEST_COMPRESSION;
    }

    public class BaseFont
    {
        public const string IDENTITY_H = L.BaseFont.IDENTITY_H;
        public const bool EMBEDDED = L.BaseFont.EMBEDDED;
        internal readonly L.BaseFont Inner;

        private BaseFont(L.BaseFont inner) { Inner = inner; }

        public static BaseFont CreateFont(string name, string encoding, bool embedded)
        {
            return new BaseFont(L.BaseFont.CreateFont(name, encoding, embedded));
        }
    }

    public class PdfWriter
    {
        private readonly L.PdfWriter inner;

        private PdfWriter(L.PdfWriter inner) { this.inner = inner; }

        public static PdfWriter GetInstance(Document document, Stream os)
        {
            // iTextSharp 5 closes the stream with the document; iTextSharp.LGPLv2.Core leaves it open.
            document.Output = os;
            return new PdfWriter(L.PdfWriter.GetInstance(document.Inner, os));
        }

        public int CompressionLevel { get { return inner.CompressionLevel; } set { inner.CompressionLevel = value; } }
        /// <summary>
        /// Each read wraps the writer's content in a new object, so two reads are never the same
        /// reference. iTextSharp 5 instead hands back its one PdfContentByte every time.
        /// </summary>
        public PdfContentByte DirectContent { get { return new PdfContentByte(inner.DirectContent); } }
        public void SetFullCompression() { inner.SetFullCompression(); }
        public void Flush() { inner.Flush(); }
    }

    public class PdfContentByte
    {
        private readonly L.PdfContentByte inner;

        internal PdfContentByte(L.PdfContentByte inner) { this.inner = inner; }

        public void SetColorFill(BaseColor color) { inner.SetColorFill(color.Inner); }
        public void SetColorStroke(BaseColor color) { inner.SetColorStroke(color.Inner); }
        public void SetFontAndSize(BaseFont bf, float size) { inner.SetFontAndSize(bf.Inner, size); }
        public void ShowTextAligned(int alignment, string text, float x, float y, float rotation) { inner.ShowTextAligned(alignment, text, x, y, rotation); }
        public void BeginText() { inner.BeginText(); }
        public void EndText() { inner.EndText(); }
        public void Rectangle(Rectangle rectangle) { inner.Rectangle(rectangle.Inner); }
        public void SetLineWidth(float w) { inner.SetLineWidth(w); }
        public void MoveTo(float x, float y) { inner.MoveTo(x, y); }
        public void LineTo(float x, float y) { inner.LineTo(x, y); }
        public void Stroke() { inner.Stroke(); }
    }

    public class PdfPTable
    {
        internal readonly L.PdfPTable Inner;

        public PdfPTable(int numColumns) { Inner = new L.PdfPTable(numColumns); }

        public float WidthPercentage { get { return Inner.WidthPercentage; } set { Inner.WidthPercentage = value; } }
        public int HorizontalAlignment { get { return Inner.HorizontalAlignment; } set { Inner.HorizontalAlignment = value; } }
        public float TotalWidth { get { return Inner.TotalWidth; } set { Inner.TotalWidth = value; } }
        public bool LockedWidth { get { return Inner.LockedWidth; } set { Inner.LockedWidth = value; } }
        public PdfPCell DefaultCell { get { return new PdfPCell(Inner.DefaultCell); } }
        public void SetWidths(float[] relativeWidths) { Inner.SetWidths(relativeWidths); }
        public void AddCell(string text) { Inner.AddCell(text); }
        public void AddCell(Phrase phrase) { Inner.AddCell(phrase.Inner); }
        public void AddCell(PdfPCell cell) { Inner.AddCell(cell.Inner); }
    }

    public class PdfPCell
    {
        public const int ALIGN_RIGHT = Element.ALIGN_RIGHT;
        internal readonly L.PdfPCell Inner;

        internal PdfPCell(L.PdfPCell inner) { Inner = inner; }

        public PdfPCell(Phrase phrase) { Inner = new L.PdfPCell(phrase.Inner); }

        public int HorizontalAlignment { get { return Inner.HorizontalAlignment; } set { Inner.HorizontalAlignment = value; } }
        /// <summary>
        /// Background and border colours can only be set here, while iTextSharp 5 also lets a
        /// cell's colours be read back.
        /// </summary>
        public BaseColor BackgroundColor { set { Inner.BackgroundColor = value.Inner; } }
        public BaseColor BorderColor { set { Inner.BorderColor = value.Inner; } }
    }
}

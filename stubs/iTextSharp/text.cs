// Stand-in for iTextSharp 5's iTextSharp.text namespace (not served here): only the members the program
// calls, each handing its work on to iTextSharp.LGPLv2.Core.
extern alias lgpl;
using L = lgpl::iTextSharp.text;

namespace iTextSharp.text
{
    public class BaseColor
    {
        public static readonly BaseColor BLACK = new BaseColor(0, 0, 0);
        public static readonly BaseColor BLUE = new BaseColor(0, 0, 255);
        internal readonly L.BaseColor Inner;

        public BaseColor(int red, int green, int blue) { Inner = new L.BaseColor(red, green, blue); }

        /// <summary>
        /// Only red, green and blue are carried over, so the colour is always opaque, whereas
        /// iTextSharp 5 also keeps the alpha of a System.Drawing.Color.
        /// </summary>
        public BaseColor(System.Drawing.Color color) : this(color.R, color.G, color.B) { }
    }

    public class Font
    {
        internal readonly L.Font Inner;

        internal Font(L.Font inner) { Inner = inner; }
    }

    public static class FontFactory
    {
        public const string TIMES = L.FontFactory.TIMES;
        public const string COURIER_BOLD = L.FontFactory.COURIER_BOLD;

        public static Font GetFont(string fontname, float size, BaseColor color)
        {
            return new Font(L.FontFactory.GetFont(fontname, size, color.Inner));
        }
    }

    public static class PageSize
    {
        public static readonly Rectangle A4 = new Rectangle(L.PageSize.A4);
    }

    public static class Element
    {
        public const int ALIGN_LEFT = L.Element.ALIGN_LEFT;
        public const int ALIGN_RIGHT = L.Element.ALIGN_RIGHT;
    }

    public class Rectangle
    {
        public const int TOP_BORDER = L.Rectangle.TOP_BORDER;
        public const int BOTTOM_BORDER = L.Rectangle.BOTTOM_BORDER;
        public const int LEFT_BORDER = L.Rectangle.LEFT_BORDER;
        public const int RIGHT_BORDER = L.Rectangle.RIGHT_BORDER;
        internal readonly L.Rectangle Inner;

        internal Rectangle(L.Rectangle inner) { Inner = inner; }

        public Rectangle(float llx, float lly, float urx, float ury) { Inner = new L.Rectangle(llx, lly, urx, ury); }

        public int Border { get { return Inner.Border; } set { Inner.Border = value; } }
        public float BorderWidth { get { return Inner.BorderWidth; } set { Inner.BorderWidth = value; } }
        /// <summary>
        /// Write-only here, unlike iTextSharp 5, where a rectangle's border colour can also be
        /// read.
        /// </summary>
        public BaseColor BorderColor { set { Inner.BorderColor = value.Inner; } }
        public float Top { get { return Inner.Top; } }
        public float Width { get { return Inner.Width; } }
    }

    public class Document
    {
        internal readonly L.Document Inner;

        public Document(Rectangle pageSize, float marginLeft, float marginRight, float marginTop, float marginBottom)
        {
            Inner = new L.Document(pageSize.Inner, marginLeft, marginRight, marginTop, marginBottom);
        }

        public Rectangle PageSize { get { return new Rectangle(Inner.PageSize); } }
        public void Open() { Inner.Open(); }
        public bool NewPage() { return Inner.NewPage(); }
        public bool Add(Phrase element) { return Inner.Add(element.Inner); }
        public bool Add(Image element) { return Inner.Add(element.Inner); }
        public bool Add(pdf.PdfPTable element) { return Inner.Add(element.Inner); }
        internal System.IO.Stream Output;

        public void Close()
        {
            Inner.Close();
            if (Output != null) Output.Close();
        }
    }

    public class Phrase
    {
        internal readonly L.Phrase Inner;

        internal Phrase(L.Phrase inner) { Inner = inner; }

        public Phrase(string text, Font font) { Inner = new L.Phrase(text, font.Inner); }
    }

    public class Paragraph : Phrase
    {
        public Paragraph() : base(new L.Paragraph()) { }

        public Paragraph(string text) : base(new L.Paragraph(text)) { }

        private L.Paragraph P { get { return (L.Paragraph)Inner; } }
        /// <summary>
        /// The font can only be set here; iTextSharp 5 also lets a phrase's font be read.
        /// </summary>
        public Font Font { set { P.Font = value.Inner; } }
        public int Alignment { get { return P.Alignment; } set { P.Alignment = value; } }

        /// <summary>Adds the text in the paragraph's font, as iTextSharp 5 does.</summary>
        public bool Add(string text) { return P.Add(new L.Chunk(text, P.Font)); }
    }

    public class Image
    {
        internal readonly L.Image Inner;

        private Image(L.Image inner) { Inner = inner; }

        /// <summary>The second argument (recover from image errors) has no counterpart and is ignored.</summary>
        public static Image GetInstance(string filename, bool recoverFromImageError)
        {
            return new Image(L.Image.GetInstance(filename));
        }

        public int CompressionLevel { get { return Inner.CompressionLevel; } set { Inner.CompressionLevel = value; } }
    }
}

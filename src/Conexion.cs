/*
 * Declares an empty public class with no fields, methods or constructor.
 */
namespace SYRETIX
{
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using System.Data.SQLite;
    using System.Windows.Forms;

    public class Conexion
    {
    }
}

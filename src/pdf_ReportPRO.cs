/*
 * Builds an A4 PDF of products from the productos table, either all of them or one section, then
 * tries to open it. Mostrar_ReportPRO_pdf takes its filter and header text from Global, queries
 * through the shared Global.conexion and fills a six-column table with one row per result. Each
 * row's amount is added into Global.Total_Rep_Prod, which is printed above the table.
 * Global.conexion must already be open, since ExecuteReader is run on it here without opening it.
 */
namespace SYRETIX
{
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using System;
    using System.Data.SQLite;
    using System.Diagnostics;
    using System.IO;

    public class pdf_ReportPRO
    {
        /// <summary>
        /// Runs every step synchronously and always returns null, so callers get the report only as
        /// the saved and opened file.
        /// </summary>
        public object Mostrar_ReportPRO_pdf()
        {
            // The leading backslash roots the path at the current drive on Windows, not at the
            // working directory, and the folders must already exist or FileStream throws. The name
            // keeps only day, month, two-digit year, hour and minute, so a second report in the
            // same minute replaces the first through FileMode.Create.
            string nombre_reporte = @"\DOC_PDF\REPORTES_PDF\PRODUCTOS\" + DateTime.Now.ToString("dd-MM-yy") + "_" + DateTime.Now.ToString("HH-mm") + "_REPORTE.pdf";
            // Margins are left 30, right 20, top 20 and bottom 20 points on a page 595 points
            // wide.
            Document document = new Document(PageSize.A4, 30f, 20f, 20f, 20f);
            PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(nombre_reporte, FileMode.Create, FileAccess.Write, FileShare.None));
            writer.CompressionLevel = PdfStream.BEST_COMPRESSION;
            writer.SetFullCompression();
            document.Open();
            document.NewPage();
            float top = document.PageSize.Top;
            // A missing or unreadable logo.png, looked up relative to the working directory, is
            // swallowed and the report is produced without it.
            try
            {
                Image image = Image.GetInstance("logo.png", true);
                image.CompressionLevel = 0;
                document.Add(image);
            }
            catch (Exception)
            {
            }
            PdfContentByte directContent = writer.DirectContent;
            Paragraph titulo = new Paragraph();
            titulo.Font = FontFactory.GetFont("Times", 10f, BaseColor.BLACK);
            // Title wording depends only on whether secc is empty; the timestamp uses the current
            // culture's default format.
            if (Global.secc != "")
            {
                titulo.Add("REPORTE DE PRODUCTOS POR SECCIÓN " + Global.secc + ".\nGenerador por " + Global.USUARIO_SIST + " - Terminal " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString());
            }
            else if (Global.secc == "")
            {
                titulo.Add("REPORTE DE TODOS LOS PRODUCTOS \nGenerador por " + Global.USUARIO_SIST + " - Terminal " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString());
            }
            titulo.Alignment = Element.ALIGN_LEFT;
            document.Add(titulo);
            PdfPTable table = new PdfPTable(6);
            Paragraph codigo = new Paragraph();
            codigo.Font = FontFactory.GetFont("Times", 9f, BaseColor.BLACK);
            codigo.Add("CÓDIGO");
            Paragraph stock = new Paragraph();
            stock.Font = FontFactory.GetFont("Times", 9f, BaseColor.BLACK);
            stock.Add("STOCK");
            Paragraph descripcion = new Paragraph();
            descripcion.Font = FontFactory.GetFont("Times", 9f, BaseColor.BLACK);
            descripcion.Add("DESCRIPCION");
            Paragraph proveedor = new Paragraph();
            proveedor.Font = FontFactory.GetFont("Times", 9f, BaseColor.BLACK);
            proveedor.Add("PROVEEDOR");
            Phrase phrase_compra = new Phrase("P. COMPRA", FontFactory.GetFont("Times", 9f, BaseColor.BLACK));
            PdfPCell cell_compra = new PdfPCell(phrase_compra);
            cell_compra.HorizontalAlignment = Element.ALIGN_RIGHT;
            cell_compra.BackgroundColor = new BaseColor(224, 255, 255);
            Phrase phrase_subtotal = new Phrase("SUBTOTAL", FontFactory.GetFont("Times", 9f, BaseColor.BLACK));
            PdfPCell cell_subtotal = new PdfPCell(phrase_subtotal);
            cell_subtotal.HorizontalAlignment = Element.ALIGN_RIGHT;
            cell_subtotal.BackgroundColor = new BaseColor(224, 255, 255);
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.TotalWidth = 545f;
            table.LockedWidth = true;
            // The widths are relative: they sum to 544 and are scaled to TotalWidth 545, which is
            // the page width 595 minus the 30 and 20 point side margins, so the table fills the
            // text area.
            float[] widths = new float[] { 65f, 42f, 232f, 95f, 55f, 55f };
            table.SetWidths(widths);
            // DefaultCell styling is copied into a cell when AddCell receives a Paragraph, so the
            // header cells added next take this cyan background and black border; the two price
            // headers are PdfPCell objects with their own settings.
            table.DefaultCell.BackgroundColor = new BaseColor(224, 255, 255);
            table.DefaultCell.BorderColor = new BaseColor(0, 0, 0);
            table.AddCell(codigo);
            table.AddCell(stock);
            table.AddCell(descripcion);
            table.AddCell(proveedor);
            table.AddCell(cell_compra);
            table.AddCell(cell_subtotal);
            // Switched to white only after the header row, so data cells added as Paragraph come
            // out white.
            table.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
            SQLiteDataReader reader = null;
            if (Global.secc != "")
            {
                // Grouping by every selected column merges only rows identical in all five values,
                // and for those SUM adds compra*stock once per copy. A unique row with compra 1500
                // and stock 4 gives monto 6000.
                string cmdText = "SELECT codigo,stock,descripcion,prov,compra,SUM(compra*stock) monto FROM productos WHERE secc= @secc GROUP BY codigo,stock,descripcion,prov,compra;";
                SQLiteCommand command = new SQLiteCommand(cmdText, Global.conexion);
                command.Parameters.AddWithValue("@secc", Global.secc);
                reader = command.ExecuteReader();
            }
            else
            {
                string cmdText2 = "SELECT codigo,stock,descripcion,prov,compra,SUM(compra*stock) monto FROM productos GROUP BY codigo,stock,descripcion,prov,compra;";
                SQLiteCommand command2 = new SQLiteCommand(cmdText2, Global.conexion);
                reader = command2.ExecuteReader();
            }
            // With no matching rows the table keeps only its header and the total is left as it
            // was.
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    Paragraph f_codigo = new Paragraph();
                    f_codigo.Font = FontFactory.GetFont("Times", 9f, BaseColor.BLACK);
                    f_codigo.Add(reader.GetString(0));
                    Paragraph f_stock = new Paragraph();
                    f_stock.Font = FontFactory.GetFont("Times", 9f, BaseColor.BLACK);
                    f_stock.Add(reader.GetString(1));
                    Paragraph f_descripcion = new Paragraph();
                    f_descripcion.Font = FontFactory.GetFont("Times", 9f, BaseColor.BLACK);
                    f_descripcion.Add(reader.GetString(2));
                    Paragraph f_proveedor = new Paragraph();
                    f_proveedor.Font = FontFactory.GetFont("Times", 9f, BaseColor.BLACK);
                    f_proveedor.Add(reader.GetString(3));
                    // Read as a number and formatted with the current culture's separators. For
                    // example, 1234.5 shows as 1,234.5 when the separator is a comma, and ".##"
                    // drops trailing zeros.
                    Phrase phrase_precio = new Phrase(string.Format("{0:#,##0.##}", reader.GetDouble(4)), FontFactory.GetFont("Times", 9f, BaseColor.BLACK));
                    PdfPCell cell_precio = new PdfPCell(phrase_precio);
                    cell_precio.HorizontalAlignment = Element.ALIGN_RIGHT;
                    cell_precio.BackgroundColor = new BaseColor(255, 255, 255);
                    cell_precio.BorderColor = new BaseColor(211, 211, 211);
                    Phrase phrase_monto = new Phrase(string.Format("{0:#,##0.##}", reader.GetDouble(5)), FontFactory.GetFont("Times", 9f, BaseColor.BLACK));
                    PdfPCell cell_monto = new PdfPCell(phrase_monto);
                    cell_monto.HorizontalAlignment = Element.ALIGN_RIGHT;
                    cell_monto.BackgroundColor = new BaseColor(255, 255, 255);
                    cell_monto.BorderColor = new BaseColor(211, 211, 211);
                    // Data rows use a light gray border, set on DefaultCell for the four Paragraph
                    // cells and directly on the two price cells.
                    table.DefaultCell.BorderColor = new BaseColor(211, 211, 211);
                    table.AddCell(f_codigo);
                    table.AddCell(f_stock);
                    table.AddCell(f_descripcion);
                    table.AddCell(f_proveedor);
                    table.AddCell(cell_precio);
                    table.AddCell(cell_monto);
                    // The raw double is summed, not the rounded text shown in the cell.
                    Global.Total_Rep_Prod += reader.GetDouble(5);
                }
                reader.Close();
            }
            reader.Close();
            // Elements appear in the order they are added, so the total and a 2-point spacer go
            // above the table; the table is added last because the total is only known after every
            // row was read.
            Paragraph total = new Paragraph();
            total.Font = FontFactory.GetFont("Courier-Bold", 14f, BaseColor.BLUE);
            total.Add("Valor Total " + Global.SIMB_ + " " + string.Format("{0:#,##0.##}", Global.Total_Rep_Prod));
            total.Alignment = Element.ALIGN_RIGHT;
            document.Add(total);
            Paragraph espacio = new Paragraph();
            espacio.Font = FontFactory.GetFont("Times", 2f, BaseColor.BLACK);
            espacio.Add(".");
            espacio.Alignment = Element.ALIGN_LEFT;
            document.Add(espacio);
            document.Add(table);
            writer.Flush();
            // Close writes the remaining content and closes the file stream, which has to happen
            // before the file is opened below.
            document.Close();
            // Opens the saved file with whatever program the shell associates with PDF, where there
            // is one.
            try { Process.Start(nombre_reporte); }
            catch (Exception) { }
            return null;
        }
    }
}

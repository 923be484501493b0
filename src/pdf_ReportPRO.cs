namespace SYRETIX
{
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using System;
    using System.Data.SQLite;
    using System.Diagnostics;
    using System.IO;

    /// <summary>
    /// Builds the inventory PDF for Global.secc (or for all products when it is empty), saves it
    /// under the DOC_PDF folder and opens it.
    /// </summary>
    public class pdf_ReportPRO
    {
        /// <summary>
        /// Always returns null. Needs Global.conexion open and the target folders present, or the
        /// file or query step throws.
        /// </summary>
        public object Mostrar_ReportPRO_pdf()
        {
            // The leading backslash anchors the path at the root of the current drive. The name
            // carries only day and minute, so a second run in the same minute overwrites the file
            // through FileMode.Create.
            string str = @"\DOC_PDF\REPORTES_PDF\PRODUCTOS\" + DateTime.Now.ToString("dd-MM-yy") + "_" + DateTime.Now.ToString("HH-mm") + "_REPORTE.pdf";
            // Margins are 30 left and 20 on the other sides. A4 is 595 points wide, so 595 - 30 -
            // 20 = 545 are usable, which is the table's locked width.
            Document document = new Document(PageSize.A4, 30f, 20f, 20f, 20f);
            PdfWriter instance = PdfWriter.GetInstance(document, new FileStream(str, FileMode.Create, FileAccess.Write, FileShare.None));
            instance.CompressionLevel = 9;
            instance.SetFullCompression();
            document.Open();
            document.NewPage();
            float top = document.PageSize.Top;
            // A missing or unreadable logo.png is swallowed, and the report is built without an
            // image.
            try
            {
                Image image = Image.GetInstance("logo.png", true);
                image.CompressionLevel = 0;
                document.Add(image);
            }
            catch (Exception)
            {
            }
            PdfContentByte directContent = instance.DirectContent;
            Paragraph paragraph = new Paragraph();
            paragraph.Font = FontFactory.GetFont("Times", 10f, BaseColor.BLACK);
            // A null section also takes this branch, because only the empty string selects all
            // products.
            if (Global.secc != "")
            {
                paragraph.Add("REPORTE DE PRODUCTOS POR SECCIÓN " + Global.secc + ".\nGenerador por " + Global.USUARIO_SIST + " - Terminal " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString());
            }
            else if (Global.secc == "")
            {
                paragraph.Add("REPORTE DE TODOS LOS PRODUCTOS \nGenerador por " + Global.USUARIO_SIST + " - Terminal " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString());
            }
            // In iTextSharp, 0 aligns left and 2 aligns right.
            paragraph.Alignment = 0;
            document.Add(paragraph);
            PdfPTable table = new PdfPTable(6);
            Paragraph phrase = new Paragraph();
            phrase.Font = FontFactory.GetFont("Times", 9f, BaseColor.BLACK);
            phrase.Add("CÓDIGO");
            Paragraph paragraph3 = new Paragraph();
            paragraph3.Font = FontFactory.GetFont("Times", 9f, BaseColor.BLACK);
            paragraph3.Add("STOCK");
            Paragraph paragraph4 = new Paragraph();
            paragraph4.Font = FontFactory.GetFont("Times", 9f, BaseColor.BLACK);
            paragraph4.Add("DESCRIPCION");
            Paragraph paragraph5 = new Paragraph();
            paragraph5.Font = FontFactory.GetFont("Times", 9f, BaseColor.BLACK);
            paragraph5.Add("PROVEEDOR");
            Phrase phrase5 = new Phrase("P. COMPRA", FontFactory.GetFont("Times", 9f, BaseColor.BLACK));
            PdfPCell cell = new PdfPCell(phrase5);
            cell.HorizontalAlignment = 2;
            cell.BackgroundColor = new BaseColor(0xe0, 0xff, 0xff);
            Phrase phrase6 = new Phrase("SUBTOTAL", FontFactory.GetFont("Times", 9f, BaseColor.BLACK));
            PdfPCell cell2 = new PdfPCell(phrase6);
            cell2.HorizontalAlignment = 2;
            cell2.BackgroundColor = new BaseColor(0xe0, 0xff, 0xff);
            table.HorizontalAlignment = 0;
            table.TotalWidth = 545f;
            table.LockedWidth = true;
            // The widths are relative and sum to 544, so they are scaled to the 545-point total.
            // The description column gets about 42% of the width.
            float[] widths = new float[] { 65f, 42f, 232f, 95f, 55f, 55f };
            table.SetWidths(widths);
            // The default cell colour applies only to cells added through phrases. P. COMPRA and
            // SUBTOTAL set their own colour because they are added as ready-made cells.
            table.DefaultCell.BackgroundColor = new BaseColor(0xe0, 0xff, 0xff);
            table.DefaultCell.BorderColor = new BaseColor(0, 0, 0);
            table.AddCell(phrase);
            table.AddCell(paragraph3);
            table.AddCell(paragraph4);
            table.AddCell(paragraph5);
            table.AddCell(cell);
            table.AddCell(cell2);
            // Switched back to white before any data row is added, so only the header row is
            // tinted.
            table.DefaultCell.BackgroundColor = new BaseColor(0xff, 0xff, 0xff);
            SQLiteDataReader reader = null;
            if (Global.secc != "")
            {
                // Grouping on every selected column makes monto equal to compra*stock times the
                // number of identical rows. For example, compra 1500 and stock 4 in a single row
                // give 6000.
                string cmdText = "SELECT codigo,stock,descripcion,prov,compra,SUM(compra*stock) monto FROM productos WHERE secc= @secc GROUP BY codigo,stock,descripcion,prov,compra;";
                SQLiteCommand command = new SQLiteCommand(cmdText, Global.conexion);
                command.Parameters.AddWithValue("@secc", Global.secc);
                reader = command.ExecuteReader();
            }
            else
            {
                string str3 = "SELECT codigo,stock,descripcion,prov,compra,SUM(compra*stock) monto FROM productos GROUP BY codigo,stock,descripcion,prov,compra;";
                SQLiteCommand command2 = new SQLiteCommand(str3, Global.conexion);
                reader = command2.ExecuteReader();
            }
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    Paragraph paragraph7 = new Paragraph();
                    paragraph7.Font = FontFactory.GetFont("Times", 9f, BaseColor.BLACK);
                    paragraph7.Add(reader.GetString(0));
                    Paragraph paragraph8 = new Paragraph();
                    paragraph8.Font = FontFactory.GetFont("Times", 9f, BaseColor.BLACK);
                    paragraph8.Add(reader.GetString(1));
                    Paragraph paragraph9 = new Paragraph();
                    paragraph9.Font = FontFactory.GetFont("Times", 9f, BaseColor.BLACK);
                    paragraph9.Add(reader.GetString(2));
                    Paragraph paragraph10 = new Paragraph();
                    paragraph10.Font = FontFactory.GetFont("Times", 9f, BaseColor.BLACK);
                    paragraph10.Add(reader.GetString(3));
                    // Read as a number and formatted with the current culture's separators. For
                    // example, 1234.5 shows as 1,234.5 when the separator is a comma, and ".##"
                    // drops trailing zeros.
                    Phrase phrase8 = new Phrase(string.Format("{0:#,##0.##}", reader.GetDouble(4)), FontFactory.GetFont("Times", 9f, BaseColor.BLACK));
                    PdfPCell cell3 = new PdfPCell(phrase8);
                    cell3.HorizontalAlignment = 2;
                    cell3.BackgroundColor = new BaseColor(0xff, 0xff, 0xff);
                    cell3.BorderColor = new BaseColor(0xd3, 0xd3, 0xd3);
                    Phrase phrase9 = new Phrase(string.Format("{0:#,##0.##}", reader.GetDouble(5)), FontFactory.GetFont("Times", 9f, BaseColor.BLACK));
                    PdfPCell cell4 = new PdfPCell(phrase9);
                    cell4.HorizontalAlignment = 2;
                    cell4.BackgroundColor = new BaseColor(0xff, 0xff, 0xff);
                    cell4.BorderColor = new BaseColor(0xd3, 0xd3, 0xd3);
                    table.DefaultCell.BorderColor = new BaseColor(0xd3, 0xd3, 0xd3);
                    table.AddCell(paragraph7);
                    table.AddCell(paragraph8);
                    table.AddCell(paragraph9);
                    table.AddCell(paragraph10);
                    table.AddCell(cell3);
                    table.AddCell(cell4);
                    // The grand total is kept in shared state, so it is read below and is visible
                    // to other code.
                    Global.Total_Rep_Prod += reader.GetDouble(5);
                }
                reader.Close();
            }
            reader.Close();
            Paragraph paragraph11 = new Paragraph();
            paragraph11.Font = FontFactory.GetFont("Courier-Bold", 14f, BaseColor.BLUE);
            // This paragraph is added before the table, so the total prints above the product
            // list.
            paragraph11.Add("Valor Total " + Global.SIMB_ + " " + string.Format("{0:#,##0.##}", Global.Total_Rep_Prod));
            paragraph11.Alignment = 2;
            document.Add(paragraph11);
            Paragraph paragraph12 = new Paragraph();
            // A 2-point dot works only as a small gap between the total and the table.
            paragraph12.Font = FontFactory.GetFont("Times", 2f, BaseColor.BLACK);
            paragraph12.Add(".");
            paragraph12.Alignment = 0;
            document.Add(paragraph12);
            // The table goes in only after all rows are read, so it flows across pages as a whole.
            document.Add(table);
            instance.Flush();
            document.Close();
            // Opens the saved file with whatever program the shell associates with PDF, where there
            // is one.
            try { Process.Start(str); }
            catch (Exception) { }
            return null;
        }
    }
}

/*
 * Builds a sale invoice PDF from the current user's TEMPORAL rows, writing every block twice on
 * one A4 page: an upper copy, and a lower copy 419 points further down. Facturar reads the next
 * invoice number from the register's CONFIG table and draws headers, boxes and lines straight onto
 * the page. It then prints up to 16 item rows while summing exempt, 5% and 10% amounts into shared
 * Global fields, and writes the totals, the tax split and the amount in words. Afterwards it opens
 * the file, updates stock on the first pass, advances the invoice counter, calls Ventas and resets
 * the sums. It calls itself again while TEMPORAL rows for the user remain, and Global.CONTADOR_F
 * counts the passes.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Rectangle = iTextSharp.text.Rectangle;


namespace SYRETIX
{
    /// <summary>
    /// Holds no fields of its own. All state it reads or changes lives in Global and in the SQLite
    /// tables reached through Global.conexion, so it expects Global.SumExe, Sum5 and Sum10 to be
    /// zero and Global.CONTADOR_F to be 1 when a new sale starts.
    /// </summary>
    public class PdfClass
    {
        // MÉTODO PARA CREAR PDF
        public object Facturar()
        {
            // Int32.Parse throws if Global.num_esta is not a whole number, before anything is read
            // or written.
            int establecimiento = Int32.Parse(Global.num_esta);
            // The table name is built from the register number, so each register keeps its own
            // invoice counter in its own CONFIG table.
            string selectSQL41 = "SELECT NUM_FACT FROM CONFIG" + Global.NUM_caja + ";";
            SQLiteDataReader sqlite_datareader41 = null;
            SQLiteCommand sqlite_cmd41 = new SQLiteCommand(selectSQL41, Global.conexion);
            sqlite_datareader41 = sqlite_cmd41.ExecuteReader();
            int Dats41;
            if (sqlite_datareader41.HasRows)
            {
                sqlite_datareader41.Read();
                Dats41 = sqlite_datareader41.GetInt32(0);
                // Pads the establishment to 3 digits and the counter to 7, with the register
                // number inserted as it stands. For example, num_esta "1" and NUM_FACT 45 give
                // "001-" + NUM_caja + "-0000045". If the table has no row, Global.NUM_FACT keeps
                // whatever value it already held.
                Global.NUM_FACT = string.Format("{0:000}", establecimiento) + "-" + Global.NUM_caja + "-" + string.Format("{0:0000000}", Dats41);
            }
            sqlite_datareader41.Close();

            // Used only near the end, after the PDF is closed, to call RegistrarVenta and
            // BorraTemporal.
            Ventas VE = new Ventas();
            string VRazonS = Global.RazonS;
            string VRUC = Global.RUC;
            string VDir = Global.DIRECCION_F;
            // The month abbreviation follows the current culture because of the "MMM" pattern.
            string VFecha = System.DateTime.Today.ToString("dd-MMM-yyyy");
            string VHora = " - Hora: " + Microsoft.VisualBasic.DateAndTime.TimeOfDay.ToString("HH:mm");
            string VCond = "                               Condición de Venta: " + Global.Condi + "            N° Interno: " + Global.NUM_FACT;
            // A rooted path with no drive, so it resolves against the root of the current drive.
            // FileMode.Create below overwrites the same file on every invoice, including each
            // recursive pass.
            string VRuta = @"\DOC_PDF\factura.pdf";

            MessageBox.Show("PDF generado. Haga clic en Aceptar para continuar.");

            // CREAR FACTURA - Tamaño A4
            Document pdfDoc = new Document(PageSize.A4, 30f, 20f, 20f, 20f);
            // The stream is opened with FileShare.None, so creation fails with an exception if
            // another handle on the file blocks the open.
            PdfWriter writer = PdfWriter.GetInstance(pdfDoc,
            new FileStream(VRuta, FileMode.Create, FileAccess.Write, FileShare.None));
            writer.CompressionLevel = PdfStream.BEST_COMPRESSION;
            writer.SetFullCompression();
            pdfDoc.Open();
            pdfDoc.NewPage();

            iTextSharp.text.pdf.PdfContentByte cb1;
            // On A4 the top is 842 points, so every "pageHeight1 - n" below is a distance from the
            // top edge. For example, 842 - 140 = 702 for the upper date line and 842 - 559 = 283
            // for the lower one, 419 points apart.
            float pageHeight1 = pdfDoc.PageSize.Top;
            /// FECHA DE EMISION
            cb1 = writer.DirectContent;
            cb1.BeginText();
            cb1.SetColorFill(BaseColor.BLACK);
            cb1.SetFontAndSize(BaseFont.CreateFont("arial.ttf", BaseFont.IDENTITY_H, BaseFont.EMBEDDED), 8);
            // Each header line is written twice with the same x, once for the upper copy and once,
            // 419 points lower, for the lower copy. Any change to one y value must be mirrored in
            // its twin.
            cb1.ShowTextAligned(Element.ALIGN_LEFT,
                                "Fecha: " + VFecha + VHora + VCond,
                                65,
                                pageHeight1 - 140,
                                0);
            cb1.ShowTextAligned(Element.ALIGN_LEFT,
                                "Fecha: " + VFecha + VHora + VCond,
                                65,
                                pageHeight1 - 559,
                                0);
            /// DATOS DEL CLIENTE
            cb1.SetColorFill(BaseColor.BLACK);

            cb1.ShowTextAligned(Element.ALIGN_LEFT, "Razón Social: " + VRazonS + "        RUC: " + VRUC,
                                                              65,
                                                              pageHeight1 - 155,
                                                              0);
            cb1.ShowTextAligned(Element.ALIGN_LEFT, "Razón Social: " + VRazonS + "        RUC: " + VRUC,
                                    65,
                                    pageHeight1 - 574,
                                    0);

            /// DIRECCIÓN CLIENTE
            cb1.SetColorFill(BaseColor.BLACK);
            cb1.ShowTextAligned(Element.ALIGN_LEFT,
                                "Dirección: " + VDir,
                                65,
                                pageHeight1 - 170,
                                0);
            cb1.ShowTextAligned(Element.ALIGN_LEFT,
                                "Dirección: " + VDir,
                                65,
                                pageHeight1 - 589,
                                0);

            // TEXTO VALOR DE VENTA
            cb1.SetColorFill(BaseColor.BLUE);
            // x = 465 places the label inside the small box drawn later between Width - 170 and
            // Width - 20, at heights 677 to 667 on the upper copy.
            cb1.ShowTextAligned(Element.ALIGN_LEFT,
                                "VALOR DE VENTA",
                                465,
                                pageHeight1 - 173,
                                0);
            cb1.ShowTextAligned(Element.ALIGN_LEFT,
                                "VALOR DE VENTA",
                                465,
                                pageHeight1 - 592,
                                0);
            // DETALLES DE FACTURA
            cb1.SetColorFill(BaseColor.BLUE);
            // Column titles are spaced by hand to sit over the padded fields printed in the row
            // loop. Changing field widths there means respacing this string.
            cb1.ShowTextAligned(Element.ALIGN_LEFT,
                                "CÓDIGO         CANT                        ARTÍCULOS Y/O SERVICIOS                                 PRECIO/U     EXENTA          IVA 5%          IVA 10%",
                                75,
                                pageHeight1 - 183,
                                0);
            cb1.ShowTextAligned(Element.ALIGN_LEFT,
                                "CÓDIGO         CANT                        ARTÍCULOS Y/O SERVICIOS                                 PRECIO/U     EXENTA          IVA 5%          IVA 10%",
                                75,
                                pageHeight1 - 602,
                                0);
            cb1.EndText();

            /// CREAR RECUADRO PRINCIPAL
            Rectangle recuadro = new Rectangle(pdfDoc.PageSize.Width - 20, 712f, 60, 478.256F)
            {
                Border = Rectangle.TOP_BORDER | Rectangle.BOTTOM_BORDER | Rectangle.RIGHT_BORDER | Rectangle.LEFT_BORDER,
                BorderWidth = 0.5f,
                BorderColor = new BaseColor(0, 0, 205)
            };
            // DirectContent hands back the writer's single direct content layer each time, so
            // these reassignments all draw onto the same layer as the text above.
            cb1 = writer.DirectContent;
            cb1.Rectangle(recuadro);
            cb1 = writer.DirectContent;
            cb1.SetLineWidth(0.5f);

            /// CREAR RECUADRO INFERIOR
            Rectangle recuadroCopia = new Rectangle(pdfDoc.PageSize.Width - 20, 293, 60, 59.256F)
            {
                Border = Rectangle.TOP_BORDER | Rectangle.BOTTOM_BORDER | Rectangle.RIGHT_BORDER | Rectangle.LEFT_BORDER,
                BorderWidth = 0.5f,
                BorderColor = new BaseColor(0, 0, 205)
            };
            cb1 = writer.DirectContent;
            cb1.Rectangle(recuadroCopia);
            cb1 = writer.DirectContent;
            cb1.SetLineWidth(0.5f);

            /// CREAR RECUADRO INFERIOR fIN
            Rectangle recuadroValorVenta = new Rectangle(pdfDoc.PageSize.Width - 20, 677, pdfDoc.PageSize.Width - 170, 667)
            {
                Border = Rectangle.TOP_BORDER | Rectangle.BOTTOM_BORDER | Rectangle.RIGHT_BORDER | Rectangle.LEFT_BORDER,
                BorderWidth = 0.5f,
                BorderColor = new BaseColor(0, 0, 205)
            };
            cb1 = writer.DirectContent;
            cb1.Rectangle(recuadroValorVenta);
            cb1 = writer.DirectContent;
            cb1.SetLineWidth(0.5f);
            // CREAR RECUADRO INFERIOR fIN
            Rectangle recuadroValorVentaCopia = new Rectangle(pdfDoc.PageSize.Width - 20, 258, pdfDoc.PageSize.Width - 170, 248)
            {
                Border = Rectangle.TOP_BORDER | Rectangle.BOTTOM_BORDER | Rectangle.RIGHT_BORDER | Rectangle.LEFT_BORDER,
                BorderWidth = 0.5f,
                BorderColor = new BaseColor(0, 0, 205)
            };
            cb1 = writer.DirectContent;
            cb1.Rectangle(recuadroValorVentaCopia);
            cb1 = writer.DirectContent;
            cb1.SetLineWidth(0.5f);

            /// CREAR RECUADRO 5%
            Rectangle recuadro5 = new Rectangle(pdfDoc.PageSize.Width - 217, pageHeight1 - 175, pdfDoc.PageSize.Width - 445, pageHeight1 - 319)
            {
                Border = Rectangle.TOP_BORDER | Rectangle.BOTTOM_BORDER | Rectangle.RIGHT_BORDER | Rectangle.LEFT_BORDER,
                BorderWidth = 0.5f,
                BorderColor = new BaseColor(0, 0, 205)
            };
            // This box and the two after it span pageHeight1 - 175 to pageHeight1 - 319, that is
            // from the header line down to the line under the item rows, and form the column
            // frames of the upper copy. Their lower-copy twins use the fixed heights 248 and 104,
            // which are 419 lower.
            cb1 = writer.DirectContent;
            cb1.Rectangle(recuadro5);
            cb1 = writer.DirectContent;
            cb1.SetLineWidth(0.5f);


            /// CREAR RECUADRO INF 5%
            Rectangle recuadro5Copia = new Rectangle(pdfDoc.PageSize.Width - 217, 248, pdfDoc.PageSize.Width - 445, 104)
            {
                Border = Rectangle.TOP_BORDER | Rectangle.BOTTOM_BORDER | Rectangle.RIGHT_BORDER | Rectangle.LEFT_BORDER,
                BorderWidth = 0.5f,
                BorderColor = new BaseColor(0, 0, 205)
            };
            cb1 = writer.DirectContent;
            cb1.Rectangle(recuadro5Copia);
            cb1 = writer.DirectContent;
            cb1.SetLineWidth(0.5f);
            /// CREAR RECUADRO 10%
            Rectangle recuadro10 = new Rectangle(pdfDoc.PageSize.Width - 170, pageHeight1 - 175, pdfDoc.PageSize.Width - 470, pageHeight1 - 319)
            {
                Border = Rectangle.TOP_BORDER | Rectangle.BOTTOM_BORDER | Rectangle.RIGHT_BORDER | Rectangle.LEFT_BORDER,
                BorderWidth = 0.5f,
                BorderColor = new BaseColor(0, 0, 205)
            };
            cb1 = writer.DirectContent;
            cb1.Rectangle(recuadro10);
            cb1 = writer.DirectContent;
            cb1.SetLineWidth(0.5f);

            /// CREAR RECUADRO INF 10%
            Rectangle recuadro10Copia = new Rectangle(pdfDoc.PageSize.Width - 170, 248, pdfDoc.PageSize.Width - 470, 104)
            {
                Border = Rectangle.TOP_BORDER | Rectangle.BOTTOM_BORDER | Rectangle.RIGHT_BORDER | Rectangle.LEFT_BORDER,
                BorderWidth = 0.5f,
                BorderColor = new BaseColor(0, 0, 205)
            };
            cb1 = writer.DirectContent;
            cb1.Rectangle(recuadro10Copia);
            cb1 = writer.DirectContent;
            cb1.SetLineWidth(0.5f);

            /// CREAR RECUADRO 6TA
            Rectangle recuadro6ta = new Rectangle(pdfDoc.PageSize.Width - 120, pageHeight1 - 175, pdfDoc.PageSize.Width - 70, pageHeight1 - 319)
            {
                Border = Rectangle.TOP_BORDER | Rectangle.BOTTOM_BORDER | Rectangle.RIGHT_BORDER | Rectangle.LEFT_BORDER,
                BorderWidth = 0.5f,
                BorderColor = new BaseColor(0, 0, 205)
            };
            cb1 = writer.DirectContent;
            cb1.Rectangle(recuadro6ta);

            /// CREAR RECUADRO INF 6TA
            Rectangle recuadro6taCopia = new Rectangle(pdfDoc.PageSize.Width - 120, 248, pdfDoc.PageSize.Width - 70, 104)
            {
                Border = Rectangle.TOP_BORDER | Rectangle.BOTTOM_BORDER | Rectangle.RIGHT_BORDER | Rectangle.LEFT_BORDER,
                BorderWidth = 0.5f,
                BorderColor = new BaseColor(0, 0, 205)
            };
            cb1 = writer.DirectContent;
            cb1.Rectangle(recuadro6taCopia);
            cb1 = writer.DirectContent;
            cb1.SetLineWidth(0.5f);

            /// CREAR LINEA HORIZONTAL TOTAL GENERAL
            PdfContentByte cb8 = writer.DirectContent;
            // Each path holds one upper-copy segment and one lower-copy segment: 842 - 175 = 667
            // and 248 differ by 419. Both are stroked in blue by the single Stroke call.
            cb8.MoveTo(pdfDoc.PageSize.Width - 20f, pageHeight1 - 175);
            cb8.LineTo(60.0f, pageHeight1 - 175);
            cb8.MoveTo(pdfDoc.PageSize.Width - 20f, 248);
            cb8.LineTo(60.0f, 248);
            cb8.SetColorStroke(new iTextSharp.text.BaseColor(Color.Blue));
            cb8.Stroke();
            /// CREAR LINEA HORIZONTAL INFERIOR A TOTAL GENERAL
            PdfContentByte cb881 = writer.DirectContent;
            cb881.MoveTo(pdfDoc.PageSize.Width - 20f, pageHeight1 - 185);
            cb881.LineTo(60.0f, pageHeight1 - 185);
            cb881.MoveTo(pdfDoc.PageSize.Width - 20f, 238);
            cb881.LineTo(60.0f, 238);
            cb881.SetColorStroke(new iTextSharp.text.BaseColor(Color.Blue));
            cb881.Stroke();

            /// CREAR LINEA HORIZONTAL INFERIOR
            PdfContentByte cb800 = writer.DirectContent;
            cb800.MoveTo(pdfDoc.PageSize.Width - 20f, pageHeight1 - 319);
            cb800.LineTo(60.0f, pageHeight1 - 319);
            cb800.MoveTo(pdfDoc.PageSize.Width - 20f, 104);
            cb800.LineTo(60.0f, 104);
            cb800.SetColorStroke(new iTextSharp.text.BaseColor(Color.Blue));
            cb800.Stroke();

            PdfContentByte cb8001 = writer.DirectContent;
            // These two lines frame the subtotal and amount-in-words rows. 842 - 330 = 512 pairs
            // with 93, and 842 - 350 = 492 pairs with 73.
            cb8001.MoveTo(pdfDoc.PageSize.Width - 20f, pageHeight1 - 330);
            cb8001.LineTo(60.0f, pageHeight1 - 330);
            cb8001.MoveTo(pdfDoc.PageSize.Width - 20f, 93);
            cb8001.LineTo(60.0f, 93);
            cb8001.SetColorStroke(new iTextSharp.text.BaseColor(Color.Blue));
            cb8001.Stroke();

            PdfContentByte cb80012 = writer.DirectContent;
            cb80012.MoveTo(pdfDoc.PageSize.Width - 20f, pageHeight1 - 350);
            cb80012.LineTo(60.0f, pageHeight1 - 350);
            cb80012.MoveTo(pdfDoc.PageSize.Width - 20f, 73);
            cb80012.LineTo(60.0f, 73);
            cb80012.SetColorStroke(new iTextSharp.text.BaseColor(Color.Blue));
            cb80012.Stroke();

            // A fresh instance, so AutoIMP.Checked below reflects that new form's checkbox state
            // and not any form already on screen.
            Principal principal = new Principal();

            // Starting distances from the top for the first item row of each copy: 193 and 612,
            // again 419 apart. Each row moves both down by 8.25.
            double VNPar = 193;
            double VNParx = 612;

            SQLiteDataReader sqlite_datareader4 = null;

            // LIMIT 16 is what keeps one invoice inside its frame. Rows sit at 193, 201.25, … up
            // to 193 + 15 × 8.25 = 316.75, just above the line at 319. Items past the 16th stay in
            // TEMPORAL for a later pass.
            string selectSQL4 = "SELECT ID,CODIGO,CANT, DESCRIPCION,IVA,VENTA,(VENTA*CANT) MONTO FROM TEMPORAL WHERE USUARIO=@usuario LIMIT 16;";



            SQLiteCommand sqlite_cmd4 = new SQLiteCommand(selectSQL4, Global.conexion);
            sqlite_cmd4.Parameters.AddWithValue("@usuario", Global.USUARIO_SIST);
            sqlite_datareader4 = sqlite_cmd4.ExecuteReader();

            while (sqlite_datareader4.Read())
            {
                string VCod = sqlite_datareader4.GetString(1);
                Double VCan = sqlite_datareader4.GetDouble(2);
                string VDes = sqlite_datareader4.GetString(3);
                Double VP = sqlite_datareader4.GetDouble(5);
                // Column IVA picks where the line amount goes: 0 is exempt, 5 and 10 are the tax
                // rates. A row with any other value is printed with zeros in all three columns and
                // is not added to any Global sum.
                double VEx = sqlite_datareader4.GetInt32(4) == 0 ? VP * VCan : 0;
                // Sums accumulate onto the existing Global values, so they must start at zero. The
                // reset after the PDF is written keeps that true for the next pass.
                Global.SumExe = sqlite_datareader4.GetInt32(4) == 0 ? Global.SumExe + VP * VCan : Global.SumExe;
                double V5 = sqlite_datareader4.GetInt32(4) == 5 ? VP * VCan : 0;
                Global.Sum5 = sqlite_datareader4.GetInt32(4) == 5 ? Global.Sum5 + VP * VCan : Global.Sum5;
                double V10 = sqlite_datareader4.GetInt32(4) == 10 ? VP * VCan : 0;
                Global.Sum10 = sqlite_datareader4.GetInt32(4) == 10 ? Global.Sum10 + VP * VCan : Global.Sum10;


                // Text fields are left-aligned by padding with spaces and cutting to a fixed
                // width: code 13, quantity 4, description 46 characters. Longer values lose their
                // tail; for example, quantity 12345 prints as "1234".
                string VCod0 = (VCod + "             ").Substring(0, 13);
                string VCan0 = (VCan.ToString() + "    ").Substring(0, 4);
                string VDes0 = (VDes + "                                              ").Substring(0, 46);
                string VEx1 = "         " + VEx.ToString();
                string V51 = "          " + V5.ToString();
                string V101 = "         " + V10.ToString();
                string V100 = "         " + VP.ToString();
                // Money fields are right-aligned by prefixing spaces and keeping the last 9 (10
                // for the 5% column) characters. For example, 15000 becomes "    15000". A value
                // longer than the width keeps only its rightmost characters.
                string VEx0 = VEx1.Substring((VEx1.Length - 9), 9);
                string V50 = V51.Substring((V51.Length - 10), 10);
                string V100p = V101.Substring((V101.Length - 9), 9);
                string VP0 = V100.Substring((V100.Length - 9), 9);


                // CUERPO PARA IMPRIMIR FACTURAS
                cb1.BeginText();
                cb1.SetColorFill(BaseColor.BLACK);
                // Column alignment comes only from character counts, so it lines up only while the
                // row font has the same width for every character.
                cb1.SetFontAndSize(BaseFont.CreateFont("lucon.ttf", BaseFont.IDENTITY_H, BaseFont.EMBEDDED), 8);
                cb1.ShowTextAligned(Element.ALIGN_LEFT, "" + VCod0 + " " + VCan0 + " " + VDes0 + " " + VP0 + " " + VEx0 + " " + V50 + " " + V100p, 61.5f, (float)(pageHeight1 - VNPar), 0);
                cb1.ShowTextAligned(Element.ALIGN_LEFT, "" + VCod0 + " " + VCan0 + " " + VDes0 + " " + VP0 + " " + VEx0 + " " + V50 + " " + V100p, 61.5f, (float)(pageHeight1 - VNParx), 0);
                cb1.EndText();
                // 8.25 is the line step. Adding it to the distance from the top moves the next row
                // down.
                VNPar = VNPar + 8.25;
                VNParx = VNParx + 8.25;
            }

            // Prices are treated as tax-included. The 5% share of an amount is 5/105 = 1/21 of it
            // and the 10% share is 10/110 = 1/11. For example, Sum10 = 110000 gives 10000 of IVA,
            // and Sum5 = 21000 gives 1000.
            Global.TotalNum = Global.SumExe + Global.Sum5 + Global.Sum10;
            Global.Total_iva5 = Global.Sum5 / 21;
            Global.Total_iva10 = Global.Sum10 / 11;
            Global.Total_Iva = Global.Total_iva5 + Global.Total_iva10;

            // IMPRIMIR SUBTOTALES
            cb1.BeginText();
            cb1.SetColorFill(BaseColor.BLACK);
            cb1.SetFontAndSize(BaseFont.CreateFont("lucon.ttf", BaseFont.IDENTITY_H, BaseFont.EMBEDDED), 8);
            // Same right-align-by-substring scheme as the rows, with "0.##" dropping trailing
            // zeros. So 15000 prints as "15000" and 1234.5 as "1234.5", each padded to 9
            // characters.
            cb1.ShowTextAligned(Element.ALIGN_LEFT, "SUBTOTALES                                                                  " + ("         " + Strings.Format(Global.SumExe, "0.##")).Substring(("         " + Strings.Format(Global.SumExe, "0.##")).Length - 9, 9) + "  " + ("         " + Strings.Format(Global.Sum5, "0.##")).Substring(("         " + Strings.Format(Global.Sum5, "0.##")).Length - 9, 9) + " " + ("         " + Strings.Format(Global.Sum10, "0.##")).Substring(("         " + Strings.Format(Global.Sum10, "0.##")).Length - 9, 9), 61.5f, pageHeight1 - 327, 0);
            cb1.ShowTextAligned(Element.ALIGN_LEFT, "SUBTOTALES                                                                  " + ("         " + Strings.Format(Global.SumExe, "0.##")).Substring(("         " + Strings.Format(Global.SumExe, "0.##")).Length - 9, 9) + "  " + ("         " + Strings.Format(Global.Sum5, "0.##")).Substring(("         " + Strings.Format(Global.Sum5, "0.##")).Length - 9, 9) + " " + ("         " + Strings.Format(Global.Sum10, "0.##")).Substring(("         " + Strings.Format(Global.Sum10, "0.##")).Length - 9, 9), 61.5f, pageHeight1 - 746, 0);
            cb1.EndText();

            // MÉTODO PARA CONVERTIR MONTO A LETRAS
            string cardinal;
            string cadecimal;
            string entero;
            double totaNum1 = Global.TotalNum;
            NumLet numLet = new NumLet();
            // entero keeps up to two decimals without trailing zeros, and cadecimal always has
            // two. For 150000 they are "150,000" and "150,000.00", so no decimal words are added.
            // For 1234.5 the last two characters "50" are spelled out and appended.
            entero = String.Format("{0:#,##0.##}", totaNum1);
            cadecimal = String.Format("{0:#,##0.00}", totaNum1);
            cardinal = numLet.enletras(entero);
            if (cadecimal.Length > 2)
            {
                string predecimal = cadecimal.Substring(cadecimal.Length - 2, 2);
                if (predecimal != "00")
                {
                    cardinal = cardinal + " " + numLet.enletras(predecimal);
                }
            }
            /// IMPRIMIR NUMEROS A LETRAS
            cb1.BeginText();
            cb1.SetColorFill(BaseColor.BLACK);
            cb1.SetFontAndSize(BaseFont.CreateFont("lucon.ttf", BaseFont.IDENTITY_H, BaseFont.EMBEDDED), 8);
            // The words are padded with dashes and cut to exactly 88 characters, so "| Gs." and
            // the figure always start in the same column. Words longer than 88 characters are cut
            // off.
            cb1.ShowTextAligned(Element.ALIGN_LEFT, ("" + cardinal + "----------------------------------------------------------------------------------------------------").Substring(0, 88) + "| Gs. " + entero, 61.5f, pageHeight1 - 342, 0);
            cb1.ShowTextAligned(Element.ALIGN_LEFT, ("" + cardinal + "----------------------------------------------------------------------------------------------------").Substring(0, 88) + "| Gs. " + entero, 61.5f, pageHeight1 - 761, 0);
            cb1.EndText();
            /// IMPRIMIR MONTOS DE IVA
            cb1.BeginText();
            cb1.SetColorFill(BaseColor.BLACK);
            cb1.SetFontAndSize(BaseFont.CreateFont("lucon.ttf", BaseFont.IDENTITY_H, BaseFont.EMBEDDED), 8);
            // When checked, the IVA amounts print with two decimals; otherwise they are rounded to
            // whole units by the "#,##0" format.
            if (principal.AutoIMP.Checked == true)
            {
                cb1.ShowTextAligned(Element.ALIGN_LEFT, "" + "LIQUIDACIÓN DEL IVA:" + "  " + "IVA 5%: " + String.Format("{0:#,##0.00}", Global.Total_iva5) + " | " + "IVA 10%: " + String.Format("{0:#,##0.00}", Global.Total_iva10) + " | " + "TOTAL DEL IVA: " + String.Format("{0:#,##0.00}", Global.Total_Iva) + "", 61.5f, pageHeight1 - 360, 0);
                cb1.ShowTextAligned(Element.ALIGN_LEFT, "" + "LIQUIDACIÓN DEL IVA:" + "  " + "IVA 5%: " + String.Format("{0:#,##0.00}", Global.Total_iva5) + " | " + "IVA 10%: " + String.Format("{0:#,##0.00}", Global.Total_iva10) + " | " + "TOTAL DEL IVA: " + String.Format("{0:#,##0.00}", Global.Total_Iva) + "", 61.5f, pageHeight1 - 779, 0);

            }
            else
            {
                cb1.ShowTextAligned(Element.ALIGN_LEFT, "" + "LIQUIDACIÓN DEL IVA:" + "  " + "IVA 5%: " + String.Format("{0:#,##0}", Global.Total_iva5) + " | " + "IVA 10%: " + String.Format("{0:#,##0}", Global.Total_iva10) + " | " + "TOTAL DEL IVA: " + String.Format("{0:#,##0}", Global.Total_Iva) + "", 61.5f, pageHeight1 - 360, 0);
                cb1.ShowTextAligned(Element.ALIGN_LEFT, "" + "LIQUIDACIÓN DEL IVA:" + "  " + "IVA 5%: " + String.Format("{0:#,##0}", Global.Total_iva5) + " | " + "IVA 10%: " + String.Format("{0:#,##0}", Global.Total_iva10) + " | " + "TOTAL DEL IVA: " + String.Format("{0:#,##0}", Global.Total_Iva) + "", 61.5f, pageHeight1 - 779, 0);

            }
            // Null is replaced with an empty string so that the two ShowTextAligned calls below
            // always receive a string.
            if (Global.mJE_ == null)
            {
                Global.mJE_ = "";
            }
            cb1.ShowTextAligned(Element.ALIGN_LEFT, Global.mJE_, 61.5f, pageHeight1 - 373, 0);
            cb1.ShowTextAligned(Element.ALIGN_LEFT, Global.mJE_, 61.5f, pageHeight1 - 792, 0);
            cb1.EndText();

            // The document must be closed before the file is opened and before the next recursive
            // pass recreates the same path.
            writer.Flush();
            pdfDoc.Close();
            // This opens the file with whatever program the system associates with .pdf files,
            // where there is one.
            try { System.Diagnostics.Process.Start(VRuta); }
            catch (Exception) { }
            sqlite_datareader4.Close();
            // The stock update runs only on the first pass. It subtracts the summed quantities of
            // every TEMPORAL row of this user in one statement, so later recursive passes for
            // leftover items must not repeat it.
            if (Global.CONTADOR_F == 1)
            {
                string UPDATE_STATUS = "UPDATE PRODUCTOS SET STOCK=STOCK - (SELECT SUM(CANT) FROM TEMPORAL WHERE PRODUCTOS.CODIGO = TEMPORAL.CODIGO AND TEMPORAL.USUARIO=@usuario) WHERE CODIGO IN (SELECT CODIGO FROM TEMPORAL WHERE USUARIO=@usuario);";
                SQLiteCommand sqlite_cmd = new SQLiteCommand(UPDATE_STATUS, Global.conexion);
                sqlite_cmd.Parameters.AddWithValue("@usuario", Global.USUARIO_SIST);
                sqlite_cmd.ExecuteNonQuery();
            }
            // Runs on every pass, so each recursive pass reads the next number at the start of
            // Facturar. The increment happens after the PDF is written, so a failure while drawing
            // leaves the counter unchanged.
            string UPDATE_CONFIG = "UPDATE CONFIG" + Global.NUM_caja + " SET NUM_FACT=NUM_FACT+1;";
            SQLiteCommand sqlite_cmdx = new SQLiteCommand(UPDATE_CONFIG, Global.conexion);
            sqlite_cmdx.ExecuteNonQuery();
            // Called after the stock update and before the pending check. Whether TEMPORAL still
            // has rows for this user at that check depends on what these two calls leave behind.
            VE.RegistrarVenta();
            VE.BorraTemporal();

            ///  RESETEO DE VARIABLES
            Global.Sum10 = 0;
            // Clearing the shared sums here is what lets the recursive call start its totals from
            // zero.
            Global.Sum5 = 0;
            Global.SumExe = 0;
            Global.Total_Iva = 0;
            Global.Total_iva10 = 0;
            Global.Total_iva5 = 0;
            Global.TotalNum = 0;

            // COMPROBAR SI QUEDAN ITEMS PENDIENTES DE FACTURAR
            sqlite_datareader4.Close();
            SQLiteDataReader sqlite_datareader42 = null;
            string selectSQL42 = "SELECT CODIGO FROM TEMPORAL WHERE USUARIO=@usuario ;";
            SQLiteCommand sqlite_cmd42 = new SQLiteCommand(selectSQL42, Global.conexion);
            sqlite_cmd42.Parameters.AddWithValue("@usuario", Global.USUARIO_SIST);
            sqlite_datareader42 = sqlite_cmd42.ExecuteReader();
            // If rows remain, the pass counter goes up, so the stock update is skipped, and
            // another invoice with a new number is produced. Recursion ends only when this query
            // finds no rows.
            if (sqlite_datareader42.HasRows)
            {
                Global.CONTADOR_F = Global.CONTADOR_F + 1;
                Facturar();
            }
            else
            {
                // Resetting to 1 makes the next sale's first pass run the stock update again.
                Global.CONTADOR_F = 1;
            }
            sqlite_datareader42.Close();

            // Always returns null; the result of the work lies in the file and in the database and
            // Global changes.
            return null;
        }

    }
}

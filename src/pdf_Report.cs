/*
 * Builds an A4 PDF report of sales, income and expense rows from the VENTAS table in SQLite, then
 * asks the shell to open it. Mostrar_Report_pdf reads the report choice, the date range, an
 * optional operator and the currency symbol from static Global fields. It writes a heading for
 * each selected option, then runs one or two parameterized queries per option over
 * Global.conexion. Each query returns one row per invoice grouping, which becomes seven table
 * cells while its amount is added to Global.TotalRp. The total, a spacer and the table are added
 * to the document only after every query has run, so the total prints above the rows it sums.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Data.SQLite;

namespace SYRETIX
{
    /// <summary>
    /// Holds one report method and declares no fields. It reads all its input from Global, and its
    /// output is the PDF file on disk plus the running sum left in Global.TotalRp.
    /// </summary>
    public class pdf_Report
    {
        /// <summary>
        /// Creates, fills and closes the PDF in one pass and always returns null. The order
        /// matters: document.Open must come before any Add, and the header row must be added to the
        /// table before any data row. The table itself is added last, because Global.TotalRp is
        /// complete only once every query has run. Global.TotalRp is added to but never set to zero
        /// here, so the printed total includes whatever value it held when the method was entered.
        /// </summary>
        public object Mostrar_Report_pdf()
        {
            Rep_ventas rv = new Rep_ventas();
            String fecha = DateTime.Today.ToString("dd-MM-yy");
            // The name is made from the current day, month and two-digit year, then the hour and
            // minute. For example, a run at 14:05 gives a name ending in _14-05_REPORTE.pdf. The
            // leading backslash roots the path at the current drive instead of the working
            // directory. FileStream does not create the DOC_PDF, REPORTES_PDF and VENTAS folders,
            // so opening the stream throws if they are absent.
            String filename = "\\DOC_PDF\\REPORTES_PDF\\VENTAS\\" + DateTime.Now.ToString("dd-MM-yy") + "_" + DateTime.Now.ToString("HH-mm") + "_REPORTE.pdf";
            // iText's A4 is 595 by 842 points. The margins are 30 left, 20 right, 20 top and 20
            // bottom, which leaves 595 - 30 - 20 = 545 points of text width. That is the same
            // width the table is locked to further down.
            Document document = new Document(iTextSharp.text.PageSize.A4, 30, 20, 20, 20);
            // FileMode.Create replaces any file of the same name, so two runs within the same
            // minute write to one path and the later run overwrites the earlier file.
            // FileShare.None makes this open throw while another process holds that file open.
            // PdfWriter takes ownership of the stream and closes it when the document is closed.
            PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(filename, FileMode.Create, FileAccess.Write,FileShare.None));
            // BEST_COMPRESSION raises the deflate level of page content streams to the maximum.
            // SetFullCompression also packs objects and the cross-reference table into compressed
            // object streams, a feature of PDF 1.5 and later.
            writer.CompressionLevel = iTextSharp.text.pdf.PdfStream.BEST_COMPRESSION;
            writer.SetFullCompression();
            // Nothing can be added to the document before Open. From here on, added elements flow
            // down the page starting at the top-left margin.
            document.Open();
            // The page has just been opened and holds no content yet, so NewPage does not insert a
            // blank page and the report starts on the first page.
            document.NewPage();
            PdfContentByte cb;
            float PageHeight; 
            cb = writer.DirectContent;
            PageHeight = document.PageSize.Top;


            // The logo is optional. Any failure to load logo.png, for instance the file not being
            // in the working directory, is swallowed, and the report continues without an image.
            try
            {
                // The relative name is resolved against the process's current working directory,
                // which is not necessarily the folder holding the executable.
                iTextSharp.text.Image logoc = iTextSharp.text.Image.GetInstance("logo.png", true);
                // Sets this image's own compression level to 0 instead of leaving it to the
                // writer-wide level chosen above.
                logoc.CompressionLevel = 0;
                // The logo is added before the heading paragraph, so the heading and everything
                // after it are placed below it.
                document.Add(logoc);
            }
            catch (Exception)
            {
            }


            // One paragraph collects the heading text for every selected option. The Op_ flags are
            // tested one after another rather than as else-if, so several flags can contribute.
            // Add(string) puts no separator between pieces, so a second heading starts directly
            // after the previous heading's Fecha value. If no flag is set, the paragraph is empty.
            Paragraph Rep = new Paragraph();

            // The font must be set before the Add calls. Phrase.Add(string) creates its chunk with
            // the font the phrase has at that moment, so a font assigned later would not restyle
            // text already added.
            Rep.Font = FontFactory.GetFont(FontFactory.TIMES, 10, BaseColor.BLACK);

            // The Op_Contado heading has two wordings. With Ch_Incluir_IN_EG set, it says income
            // and expense entries are included, which matches the Op_Contado queries below that
            // drop the CODIGO IS NOT NULL filter.
            if (Global.Op_Contado)
            {
                // This is the same Ch_Incluir_IN_EG flag that later decides which query variant
                // runs, so the heading and the rows stay consistent.
                if (Global.Ch_Incluir_IN_EG)
                {
                    // DateTime.Parse reads fecha_desdex and fecha_hastax with the current culture
                    // and throws FormatException if either is not a readable date, which stops the
                    // report before any rows are written. The parsed value is used only for
                    // display as dd-MM-yyyy; the queries bind the original strings.
                    // DateTime.Now.ToString() prints date and time in the culture's general
                    // format.
                    Rep.Add("REPORTE Ventas Contado, desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + ", incluídos Ingresos (cobros) y Egresos (pagos)" + "\nGenerado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString());
                }
                else
                {
                    // Same heading without the income and expense remark, used when the Op_Contado
                    // queries keep only rows with a CODIGO value.
                    Rep.Add("REPORTE Ventas Contado, desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax))  + "\nGenerado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString());
                }
            }

            // The credit heading has one wording because the Op_Credito queries below do not look
            // at Ch_Incluir_IN_EG.
            if (Global.Op_Credito)
            {
                // Caja is printed from Global.NUM_caja, the current session's value. It is not the
                // VOX value of the listed rows, which can differ per row.
                Rep.Add("REPORTE Ventas a Crédito, desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax))  + "\nGenerado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString());
            }

            // Op_Ambos covers CONTADO and CREDITO together. Its two headings mirror the Op_Contado
            // pair, and its queries form the largest block below.
            if (Global.Op_Ambos)
            {
                if (Global.Ch_Incluir_IN_EG)
                {
                    // With Ch_Incluir_IN_EG, rows with a NULL CODIGO are included in the Op_Ambos
                    // queries, as this wording states.
                    Rep.Add("REPORTE Ventas Contado y a Crédito, desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + ", incluídos Ingresos (cobros) y Egresos (pagos)" + "\nGenerado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString());
                }
                else
                {
                    Rep.Add("REPORTE Ventas Contado y a Crédito, desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax))  + "\nGenerado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString());
                }
            }

            // Op_Ingresos, Op_Egresos and Op_Ing_Egr_Ambos each list rows whose CODIGO is NULL.
            // Their queries further down split those rows by the sign of VENTA.
            if (Global.Op_Ingresos)
            {
                Rep.Add("REPORTE Ingresos (cobros), desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax))  + "\nGenerado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString());
            }

            // The expense heading pairs with the VENTA<0 query below.
            if (Global.Op_Egresos)
            {               
                Rep.Add("REPORTE Egresos (pagos), desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax))  + "\nGenerado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString());
            }

            // The combined heading pairs with the query that applies no sign test on VENTA.
            if (Global.Op_Ing_Egr_Ambos)
            {
                Rep.Add("REPORTE Ingresos (cobros) y Egresos (pagos), desde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax))  + "\nGenerado por " + Global.USUARIO_SIST + " - Caja " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString());
            }

            // Alignment is read when the paragraph is laid out at document.Add, so setting it
            // after the text but before the Add on the next line is enough.
            Rep.Alignment = Element.ALIGN_LEFT;
            // The heading goes into the document now, before any query runs. Everything about the
            // rows is held back in the table object until the end.
            document.Add(Rep);

           
            // Seven columns, matching the seven cells each row adds: date, hour, Caja,
            // comprobante, client, amount and operator. iText lays out a row only once all seven
            // of its cells are present. Changing the cells per row therefore means changing the
            // column count, the widths array and every AddCell sequence together.
            PdfPTable table = new PdfPTable(7);

            // The first five headings are Paragraphs passed straight to AddCell. That gives them
            // the DefaultCell look set just before they are added: light cyan background and black
            // border.
            Paragraph FECHA2 = new Paragraph();
            // Times 9 in black is used for every header and data cell, so the rows line up in
            // height with the headings.
            FECHA2.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
            FECHA2.Add("FECHA");

            Paragraph HORA2 = new Paragraph();
            HORA2.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
            HORA2.Add("HORA");

            Paragraph CAJA2 = new Paragraph();
            CAJA2.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
            CAJA2.Add("CAJA");
           
            Paragraph FACT2 = new Paragraph();
            FACT2.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
            FACT2.Add("COMPROBANTE");

            Paragraph CLIENTE = new Paragraph();
            CLIENTE.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
            CLIENTE.Add("CLIENTE");

            // The amount and operator headings are explicit PdfPCell objects so they can be
            // right-aligned over their right-aligned data. Explicit cells ignore DefaultCell, so
            // each sets the cyan background itself, and their borders keep PdfPCell's default
            // black.
            Phrase MONTO = new Phrase("MONTO", FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
            PdfPCell CELL4 = new PdfPCell(MONTO);
            CELL4.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
            // This RGB value is the same header colour that table.DefaultCell is given below, so
            // all seven headings match.
            CELL4.BackgroundColor = new iTextSharp.text.BaseColor(224, 255, 255);

            // The operator column is right-aligned like the amount, in both the heading and the
            // data cells.
            Phrase OPERADOR = new Phrase("OPERADOR", FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
            PdfPCell CELL8 = new PdfPCell(OPERADOR);
            CELL8.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
           CELL8.BackgroundColor = new iTextSharp.text.BaseColor(224, 255, 255);

            // Aligns the table box to the left margin. With the locked width equal to the text
            // width, it fills the line anyway.
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            // TotalWidth takes effect only because LockedWidth is set on the next line. Otherwise
            // the table would size itself as a percentage of the text area.
            table.TotalWidth = 545f;
            table.LockedWidth = true;
            // The relative widths add up to 50 + 40 + 30 + 75 + 200 + 50 + 100 = 545, the same as
            // TotalWidth, so each number is that column's width in points. The client column gets
            // the largest share, 200. The array must keep seven entries, one per column, or
            // SetWidths throws.
            float[] widths13 = new float[] { 50f, 40f, 30f, 75f, 200f, 50f, 100f  };
            table.SetWidths(widths13);
            // AddCell copies DefaultCell into each cell it creates from a Phrase at the moment of
            // the call. So these settings reach only the header paragraphs added next and any
            // later phrase cells, until DefaultCell is changed again.
            table.DefaultCell.BackgroundColor = new iTextSharp.text.BaseColor(224, 255, 255);
            table.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(0, 0, 0);

            // This is the header row, in the same order every data row follows. The seventh
            // AddCell completes the row.
            table.AddCell(FECHA2);
            table.AddCell(HORA2);
            table.AddCell(CAJA2);
            table.AddCell(FACT2);
            table.AddCell(CLIENTE);
            table.AddCell(CELL4);
            table.AddCell(CELL8);
            // Switches the default background to white once the header row is in, so the five
            // Paragraph cells of every data row are white. The header cells already added keep
            // their cyan copy.
            table.DefaultCell.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
           
            // Every option below appends to the same table and the same Global.TotalRp, in this
            // fixed order: Op_Ambos, Op_Contado, Op_Credito, Op_Ingresos, Op_Egresos,
            // Op_Ing_Egr_Ambos. A row that matches two selected options is listed and summed once
            // per option. Each option splits on operadorRp: a non-empty value adds
            // USUARIO=@usuario to the query, while the empty string lists every operator.
            if (Global.Op_Ambos )
            {
                // With Ch_Incluir_IN_EG set, the Op_Ambos queries have no CODIGO condition, so
                // rows whose CODIGO is NULL are listed and summed along with the others.
                if (Global.Ch_Incluir_IN_EG)
                {
                    // Only the exact empty string selects all operators. The comparison is
                    // ordinal, so a value made of spaces is bound as an operator name and filters
                    // on it.
                    if (Global.operadorRp != "")
                    {
                        SQLiteDataReader reader13 = null;
                        // The loop reads the columns by position 0 to 6, so their order here is
                        // what the code relies on; the aliases only rename them. sum(VENTA*CANT)
                        // with this GROUP BY yields one row per distinct NUM_FACT, Fecha, Hora,
                        // VOX, CLIENTE, RUC and USUARIO. For example, lines VENTA 1500 CANT 2 and
                        // VENTA 250 CANT 4 under one comprobante give Monto 3000 + 1000 = 4000. In
                        // SQLite, CLIENTE||' - '||RUC is NULL if either part is NULL.
                        string query13 = "SELECT Fecha,Hora,VOX Caja,NUM_FACT 'Número de Fact.', (CLIENTE||' - '||RUC) Cliente,sum(VENTA*CANT) Monto,USUARIO Operador " +
                        "FROM VENTAS " +
                        "WHERE FECHA>= @desde " + "AND FECHA<= @hasta " +
                        "AND USUARIO=@usuario " +
                        "AND (CONDICION='CONTADO' OR CONDICION='CREDITO') GROUP BY NUM_FACT,Fecha,Hora,VOX,CLIENTE,RUC,USUARIO;";
                        // The command runs on the shared Global.conexion. ExecuteReader is called
                        // without opening it here, so the connection has to be open already.
                        SQLiteCommand cmd13 = new SQLiteCommand(query13, Global.conexion);
                        // The date bounds are bound as the raw strings, not the parsed DateTime
                        // values. When FECHA and the parameter are both text, SQLite compares them
                        // character by character, which matches date order only for a year-first
                        // layout such as yyyy-MM-dd. Both bounds are inclusive because of the >=
                        // and <= comparisons.
                        cmd13.Parameters.AddWithValue("@desde", Global.fecha_desdex);
                        cmd13.Parameters.AddWithValue("@hasta", Global.fecha_hastax);
                        // The operator name is passed as a parameter, so quotes or other
                        // characters in it are compared as data instead of changing the SQL.
                        cmd13.Parameters.AddWithValue("@usuario", Global.operadorRp);
                        // The reader fetches rows one at a time as Read is called, so rows are
                        // turned into cells while the query is still being stepped through.
                        reader13 = cmd13.ExecuteReader();
                        // An empty result adds no rows to the table and leaves Global.TotalRp
                        // unchanged.
                        if (reader13.HasRows)
                        {
                            while (reader13.Read())
                            {
                                
                                Paragraph FECHA = new Paragraph();
                                FECHA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                // The stored FECHA text is parsed with the current culture and
                                // reprinted as day-month-year. A value DateTime.Parse cannot read
                                // throws FormatException and ends the whole report partway
                                // through.
                                FECHA.Add(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(reader13.GetString(0))));
                                Paragraph HORA = new Paragraph();
                                HORA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                // Hora is printed exactly as stored, without parsing or
                                // reformatting.
                                HORA.Add(reader13.GetString(1));
                                Paragraph CAJA = new Paragraph();
                                CAJA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                // In this branch VOX is read with GetString, so it is printed as
                                // its stored text.
                                CAJA.Add(reader13.GetString(2));
                                Paragraph FACT = new Paragraph();
                                FACT.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                // The comprobante number is read as text, so leading zeros or
                                // separators in it are printed as stored.
                                FACT.Add(reader13.GetString(3));
                                Paragraph CLIENTE2 = new Paragraph();
                                CLIENTE2.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                // Column 4 is the joined client and RUC text. When the join is
                                // NULL, GetString raises an exception instead of returning text.
                                CLIENTE2.Add(reader13.GetString(4));
                                // The format '#,##0.##' shows group separators and at most two
                                // decimals, and drops trailing zeros. With a culture using a comma
                                // for groups and a dot for decimals, 4000 prints as 4,000,
                                // 1234.567 as 1,234.57 and 0 as 0. The actual separator characters
                                // come from the current culture.
                                Phrase MONTO2 = new Phrase(string.Format("{0:#,##0.##}", reader13.GetDouble(5)), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL14 = new PdfPCell(MONTO2);
                                CELL14.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL14.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                // Data borders are light grey (211,211,211) instead of the black
                                // of the header row. These two explicit cells must set it
                                // themselves because DefaultCell does not apply to them.
                                CELL14.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                                Phrase OPERADOR2 = new Phrase(reader13.GetString(6), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL16 = new PdfPCell(OPERADOR2);
                                CELL16.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL16.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                CELL16.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                                // Set before the five Paragraph cells of the row are added,
                                // because AddCell copies DefaultCell at that moment. After the
                                // first row, each loop repeats the same value.
                                table.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                                // The cells follow the header's column order, and the row is
                                // complete after the seventh AddCell.
                                table.AddCell(FECHA);
                                table.AddCell(HORA);
                                table.AddCell(CAJA);
                                table.AddCell(FACT);
                                table.AddCell(CLIENTE2);
                                table.AddCell(CELL14);
                                table.AddCell(CELL16);
                                // The total adds the same Monto just printed, but unrounded, and
                                // is formatted only once at the end. For example, two rows of
                                // 1.004 each print as 1, yet the total 2.008 prints as 2.01.
                                Global.TotalRp += reader13.GetDouble(5);
                            }
                            reader13.Close();
                        }
                        // This Close runs on both the empty and non-empty paths, so the reader is
                        // closed before the next command uses the same connection.
                        reader13.Close();
                    }
                    else
                    {
                        // Same query as above without the USUARIO condition, so every operator's
                        // comprobantes are listed; the cells are built the same way.
                        SQLiteDataReader reader14 = null;
                        // The column list and grouping are identical to the operator-filtered
                        // variant, so the loop below can read the same positions.
                        string query14 = "SELECT Fecha,Hora,VOX Caja,NUM_FACT 'Número de Fact.', (CLIENTE||' - '||RUC) Cliente,sum(VENTA*CANT) Monto,USUARIO Operador " +
                        "FROM VENTAS " +
                        "WHERE FECHA>= @desde " + "AND FECHA<= @hasta " +
                        "AND (CONDICION='CONTADO' OR CONDICION='CREDITO') GROUP BY NUM_FACT,Fecha,Hora,VOX,CLIENTE,RUC,USUARIO;";
                        SQLiteCommand cmd14 = new SQLiteCommand(query14, Global.conexion);
                        cmd14.Parameters.AddWithValue("@desde", Global.fecha_desdex);
                        cmd14.Parameters.AddWithValue("@hasta", Global.fecha_hastax);
                        // Runs without a @usuario parameter because the query text has none.
                        reader14 = cmd14.ExecuteReader();
                        if (reader14.HasRows)
                        {
                            while (reader14.Read())
                            {
                                
                                Paragraph FECHA = new Paragraph();
                                FECHA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                FECHA.Add(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(reader14.GetString(0))));
                                Paragraph HORA = new Paragraph();
                                HORA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                HORA.Add(reader14.GetString(1));
                                Paragraph CAJA = new Paragraph();
                                CAJA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                // Here VOX is read as a 32-bit integer and printed with ToString,
                                // which adds no group separators.
                                CAJA.Add(reader14.GetInt32(2).ToString());
                                Paragraph FACT = new Paragraph();
                                FACT.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                FACT.Add(reader14.GetString(3));
                                Paragraph CLIENTE2 = new Paragraph();
                                CLIENTE2.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                CLIENTE2.Add(reader14.GetString(4));
                                // GetDouble reads Monto as a number directly, whatever the current
                                // culture's decimal separator.
                                Phrase MONTO2 = new Phrase(string.Format("{0:#,##0.##}", reader14.GetDouble(5)), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL14 = new PdfPCell(MONTO2);
                                CELL14.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL14.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                CELL14.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                                Phrase OPERADOR2 = new Phrase(reader14.GetString(6), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL16 = new PdfPCell(OPERADOR2);
                                CELL16.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL16.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                CELL16.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                                // Light grey borders for the Paragraph cells of this row, applied
                                // before they are added.
                                table.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                                table.AddCell(FECHA);
                                table.AddCell(HORA);
                                table.AddCell(CAJA);
                                table.AddCell(FACT);
                                table.AddCell(CLIENTE2);
                                table.AddCell(CELL14);
                                table.AddCell(CELL16);
                                // Adds this row's unrounded Monto to the shared total.
                                Global.TotalRp += reader14.GetDouble(5);
                            }
                            reader14.Close();
                        }
                        reader14.Close();
                    }

                }
                else
                {
                    // Without Ch_Incluir_IN_EG, the query adds CODIGO IS NOT NULL, so only rows
                    // with a CODIGO value are listed and summed for Op_Ambos.
                    if (Global.operadorRp != "")
                    {
                        SQLiteDataReader reader11 = null;
                        // It differs from the variant above only by CODIGO IS NOT NULL. In SQL, IS
                        // NOT NULL is the test that works for NULL, whereas a comparison such as
                        // CODIGO<>NULL never matches.
                        string query11 = "SELECT Fecha,Hora,VOX Caja,NUM_FACT 'Número de Fact.', (CLIENTE||' - '||RUC) Cliente,sum(VENTA*CANT) Monto,USUARIO Operador " +
                        "FROM VENTAS " +
                        "WHERE FECHA>= @desde " + "AND FECHA<= @hasta " +
                        "AND USUARIO=@usuario " +
                        "AND CODIGO IS NOT NULL AND (CONDICION='CONTADO' OR CONDICION='CREDITO') GROUP BY NUM_FACT,Fecha,Hora,VOX,CLIENTE,RUC,USUARIO;";
                        SQLiteCommand cmd11 = new SQLiteCommand(query11, Global.conexion);
                        cmd11.Parameters.AddWithValue("@desde", Global.fecha_desdex);
                        cmd11.Parameters.AddWithValue("@hasta", Global.fecha_hastax);
                        // @usuario is bound to the same operadorRp that was just tested as
                        // non-empty.
                        cmd11.Parameters.AddWithValue("@usuario", Global.operadorRp);
                        reader11 = cmd11.ExecuteReader();
                        if (reader11.HasRows)
                        {
                            while (reader11.Read())
                            {
                                Paragraph FECHA = new Paragraph();
                                FECHA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                FECHA.Add(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(reader11.GetString(0))));
                                Paragraph HORA = new Paragraph();
                                HORA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                HORA.Add(reader11.GetString(1));
                                Paragraph CAJA = new Paragraph();
                                CAJA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                // VOX is read as text in this branch.
                                CAJA.Add(reader11.GetString(2));
                                Paragraph FACT = new Paragraph();
                                FACT.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                FACT.Add(reader11.GetString(3));
                                Paragraph CLIENTE2 = new Paragraph();
                                CLIENTE2.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                CLIENTE2.Add(reader11.GetString(4));
                                // Monto uses the same two-decimal grouping format as every other
                                // amount in the report.
                                Phrase MONTO2 = new Phrase(string.Format("{0:#,##0.##}", reader11.GetDouble(5)), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL14 = new PdfPCell(MONTO2);
                                CELL14.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL14.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                CELL14.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                               
                                Phrase OPERADOR2 = new Phrase(reader11.GetString(6), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL16 = new PdfPCell(OPERADOR2);
                                CELL16.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL16.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                CELL16.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                                // Resets the default border colour to light grey before this row's
                                // Paragraph cells are created from DefaultCell.
                                table.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                                table.AddCell(FECHA);
                                table.AddCell(HORA);
                                table.AddCell(CAJA);
                                table.AddCell(FACT);
                                table.AddCell(CLIENTE2);
                                table.AddCell(CELL14);
                                table.AddCell(CELL16);
                                // The Op_Ambos rows without income or expense entries still add
                                // into the one shared total.
                                Global.TotalRp += reader11.GetDouble(5);
                            }
                            reader11.Close();
                        }
                        reader11.Close();
                    }
                    else
                    {
                        // The all-operators variant of the CODIGO IS NOT NULL query.
                        SQLiteDataReader reader12 = null;
                        // No USUARIO condition, so every operator's rows in the date range appear.
                        string query12 = "SELECT Fecha,Hora,VOX Caja,NUM_FACT 'Número de Fact.', (CLIENTE||' - '||RUC) Cliente,sum(VENTA*CANT) Monto,USUARIO Operador " +
                        "FROM VENTAS " +
                        "WHERE FECHA>= @desde " + "AND FECHA<= @hasta " +
                        "AND CODIGO IS NOT NULL AND (CONDICION='CONTADO' OR CONDICION='CREDITO') GROUP BY NUM_FACT,Fecha,Hora,VOX,CLIENTE,RUC,USUARIO;";
                        SQLiteCommand cmd12 = new SQLiteCommand(query12, Global.conexion);
                        cmd12.Parameters.AddWithValue("@desde", Global.fecha_desdex);
                        cmd12.Parameters.AddWithValue("@hasta", Global.fecha_hastax);
                        // The reader is filled from the same connection as the earlier readers,
                        // which is possible here because each earlier one was closed after its
                        // loop.
                        reader12 = cmd12.ExecuteReader();
                        if (reader12.HasRows)
                        {
                            while (reader12.Read())
                            {
                                Paragraph FECHA = new Paragraph();
                                FECHA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                FECHA.Add(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(reader12.GetString(0))));
                                Paragraph HORA = new Paragraph();
                                HORA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                HORA.Add(reader12.GetString(1));
                                Paragraph CAJA = new Paragraph();
                                CAJA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                // VOX is read as text in this branch.
                                CAJA.Add(reader12.GetString(2));
                                Paragraph FACT = new Paragraph();
                                FACT.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                FACT.Add(reader12.GetString(3));
                                Paragraph CLIENTE2 = new Paragraph();
                                CLIENTE2.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                CLIENTE2.Add(reader12.GetString(4));
                                Phrase MONTO2 = new Phrase(string.Format("{0:#,##0.##}", reader12.GetDouble(5)), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL14 = new PdfPCell(MONTO2);
                                CELL14.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL14.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                CELL14.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                                
                                Phrase OPERADOR2 = new Phrase(reader12.GetString(6), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL16 = new PdfPCell(OPERADOR2);
                                CELL16.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL16.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                CELL16.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                                table.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                                table.AddCell(FECHA);
                                table.AddCell(HORA);
                                table.AddCell(CAJA);
                                table.AddCell(FACT);
                                table.AddCell(CLIENTE2);
                                table.AddCell(CELL14);
                                table.AddCell(CELL16);
                                // Adds the row's Monto to the running sum before the next Read.
                                Global.TotalRp += reader12.GetDouble(5);
                            }
                            reader12.Close();
                        }
                        reader12.Close();
                    }
                }
                // This runs only when Global.Egresos is set, and inside the Op_Ambos block. Its
                // rows are appended after the rows above and also count toward the total. It
                // selects rows with ing_egr=0, which the queries above already list when
                // Ch_Incluir_IN_EG is set.
                if (Global.Egresos && !Global.Ch_Incluir_IN_EG)
                {
                    // Splits by operator in the same way as the other options, but it applies to
                    // the ing_egr=0 rows only.
                    if (Global.operadorRp != "")
                    {
                        SQLiteDataReader reader15 = null;
                        // ing_egr=0 is the only extra condition here. No CODIGO test is applied,
                        // so these rows are listed whether or not CODIGO is NULL.
                        string query15 = "SELECT Fecha,Hora,VOX Caja,NUM_FACT 'Número de Fact.', (CLIENTE||' - '||RUC) Cliente,sum(VENTA*CANT) Monto,USUARIO Operador " +
                        "FROM VENTAS " +
                        "WHERE FECHA>= @desde " + "AND FECHA<= @hasta " +
                        "AND USUARIO=@usuario " +
                        "AND ing_egr=0 AND (CONDICION='CONTADO' OR CONDICION='CREDITO') GROUP BY NUM_FACT,Fecha,Hora,VOX,CLIENTE,RUC,USUARIO;";
                        SQLiteCommand cmd15 = new SQLiteCommand(query15, Global.conexion);
                        cmd15.Parameters.AddWithValue("@desde", Global.fecha_desdex);
                        cmd15.Parameters.AddWithValue("@hasta", Global.fecha_hastax);
                        cmd15.Parameters.AddWithValue("@usuario", Global.operadorRp);
                        // If no row has ing_egr=0 in the range, nothing is appended and the total
                        // is unchanged.
                        reader15 = cmd15.ExecuteReader();
                        if (reader15.HasRows)
                        {
                            while (reader15.Read())
                            {
                                Paragraph FECHA = new Paragraph();
                                FECHA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                FECHA.Add(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(reader15.GetString(0))));
                                Paragraph HORA = new Paragraph();
                                HORA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                HORA.Add(reader15.GetString(1));
                                Paragraph CAJA = new Paragraph();
                                CAJA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                CAJA.Add(reader15.GetString(2));
                                Paragraph FACT = new Paragraph();
                                FACT.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                FACT.Add(reader15.GetString(3));
                                // This block uses separate local names for its cells, but the
                                // cells are built and styled the same way as in the queries above.
                                Paragraph CLIENTE8 = new Paragraph();
                                CLIENTE8.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                CLIENTE8.Add(reader15.GetString(4));
                                // Amounts from these rows use the same format and right alignment
                                // as the rows above them, so the column reads as one list.
                                Phrase MONTO8 = new Phrase(string.Format("{0:#,##0.##}", reader15.GetDouble(5)), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL18 = new PdfPCell(MONTO8);
                                CELL18.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL18.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                CELL18.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                                Phrase OPERADOR8 = new Phrase(reader15.GetString(6), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL19 = new PdfPCell(OPERADOR8);
                                CELL19.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL19.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                CELL19.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                                table.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                                table.AddCell(FECHA);
                                table.AddCell(HORA);
                                table.AddCell(CAJA);
                                table.AddCell(FACT);
                                table.AddCell(CLIENTE8);
                                table.AddCell(CELL18);
                                table.AddCell(CELL19);
                                // These rows add into the same total as the Op_Ambos rows already
                                // listed.
                                Global.TotalRp += reader15.GetDouble(5);
                            }
                            reader15.Close();
                        }
                        reader15.Close();
                    }
                    else
                    {
                        // The all-operators form of the ing_egr=0 query.
                        SQLiteDataReader reader16 = null;
                        // Like the operator variant, this query has no CODIGO condition.
                        string query16 = "SELECT Fecha,Hora,VOX Caja,NUM_FACT 'Número de Fact.', (CLIENTE||' - '||RUC) Cliente,sum(VENTA*CANT) Monto,USUARIO Operador " +
                        "FROM VENTAS " +
                        "WHERE FECHA>= @desde " + "AND FECHA<= @hasta " +
                        "AND ing_egr=0 AND (CONDICION='CONTADO' OR CONDICION='CREDITO') GROUP BY NUM_FACT,Fecha,Hora,VOX,CLIENTE,RUC,USUARIO;";
                        SQLiteCommand cmd16 = new SQLiteCommand(query16, Global.conexion);
                        cmd16.Parameters.AddWithValue("@desde", Global.fecha_desdex);
                        cmd16.Parameters.AddWithValue("@hasta", Global.fecha_hastax);
                        reader16 = cmd16.ExecuteReader();
                        if (reader16.HasRows)
                        {
                            while (reader16.Read())
                            {
                                Paragraph FECHA = new Paragraph();
                                FECHA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                FECHA.Add(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(reader16.GetString(0))));
                                Paragraph HORA = new Paragraph();
                                HORA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                HORA.Add(reader16.GetString(1));
                                Paragraph CAJA = new Paragraph();
                                CAJA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                CAJA.Add(reader16.GetString(2));
                                Paragraph FACT = new Paragraph();
                                FACT.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                FACT.Add(reader16.GetString(3));
                                Paragraph CLIENTE8 = new Paragraph();
                                CLIENTE8.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                CLIENTE8.Add(reader16.GetString(4));
                                Phrase MONTO8 = new Phrase(string.Format("{0:#,##0.##}", reader16.GetDouble(5)), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL18 = new PdfPCell(MONTO8);
                                CELL18.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL18.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                CELL18.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                                Phrase OPERADOR8 = new Phrase(reader16.GetString(6), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL19 = new PdfPCell(OPERADOR8);
                                CELL19.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL19.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                CELL19.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                                table.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                                table.AddCell(FECHA);
                                table.AddCell(HORA);
                                table.AddCell(CAJA);
                                table.AddCell(FACT);
                                table.AddCell(CLIENTE8);
                                table.AddCell(CELL18);
                                table.AddCell(CELL19);
                                // Adds each ing_egr=0 row's Monto to the running total.
                                Global.TotalRp += reader16.GetDouble(5);
                            }
                            reader16.Close();
                        }
                        reader16.Close();
                    }
                }

            }

            //contado

            if (Global.Op_Contado)
            {
                // Like Op_Ambos, but CONDICION is limited to 'CONTADO', so CREDITO rows never
                // appear in this part. With Ch_Incluir_IN_EG set, there is no CODIGO filter.
                if (Global.Ch_Incluir_IN_EG)
                {
                    // An empty operadorRp lists every operator; any other value restricts the rows
                    // to that USUARIO.
                    if (Global.operadorRp != "")
                    {
                        SQLiteDataReader reader17 = null;
                        // CONDICION='CONTADO' replaces the OR of both conditions used by Op_Ambos,
                        // with the same columns and grouping.
                        string query17 = "SELECT Fecha,Hora,VOX Caja,NUM_FACT 'Número de Fact.', (CLIENTE||' - '||RUC) Cliente,sum(VENTA*CANT) Monto,USUARIO Operador " +
                        "FROM VENTAS " +
                        "WHERE FECHA>= @desde " + "AND FECHA<= @hasta " +
                        "AND USUARIO=@usuario " +
                        "AND CONDICION='CONTADO' GROUP BY NUM_FACT,Fecha,Hora,VOX,CLIENTE,RUC,USUARIO;";
                        SQLiteCommand cmd17 = new SQLiteCommand(query17, Global.conexion);
                        cmd17.Parameters.AddWithValue("@desde", Global.fecha_desdex);
                        cmd17.Parameters.AddWithValue("@hasta", Global.fecha_hastax);
                        cmd17.Parameters.AddWithValue("@usuario", Global.operadorRp);
                        // Each Op_Contado variant uses its own command and reader, but all of them
                        // use the shared connection.
                        reader17 = cmd17.ExecuteReader();
                        if (reader17.HasRows)
                        {
                            while (reader17.Read())
                            {
                                Paragraph FECHA = new Paragraph();
                                FECHA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                FECHA.Add(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(reader17.GetString(0))));
                                Paragraph HORA = new Paragraph();
                                HORA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                HORA.Add(reader17.GetString(1));
                                Paragraph CAJA = new Paragraph();
                                CAJA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                // VOX is read as text in this branch.
                                CAJA.Add(reader17.GetString(2));
                                Paragraph FACT = new Paragraph();
                                FACT.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                FACT.Add(reader17.GetString(3));
                                Paragraph CLIENTE20 = new Paragraph();
                                CLIENTE20.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                CLIENTE20.Add(reader17.GetString(4));
                                Phrase MONTO20 = new Phrase(string.Format("{0:#,##0.##}", reader17.GetDouble(5)), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL26 = new PdfPCell(MONTO20);
                                CELL26.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL26.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                CELL26.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                                Phrase OPERADOR20 = new Phrase(reader17.GetString(6), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL27 = new PdfPCell(OPERADOR20);
                                CELL27.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL27.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                CELL27.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                                table.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                                table.AddCell(FECHA);
                                table.AddCell(HORA);
                                table.AddCell(CAJA);
                                table.AddCell(FACT);
                                table.AddCell(CLIENTE20);
                                table.AddCell(CELL26);
                                table.AddCell(CELL27);
                                // The Op_Contado rows add to the same Global.TotalRp as any other
                                // option selected at the same time.
                                Global.TotalRp += reader17.GetDouble(5);
                            }
                            reader17.Close();
                        }
                        reader17.Close();
                    }
                    else
                    {
                        // The Op_Contado query for every operator, with no CODIGO filter.
                        SQLiteDataReader reader18 = null;
                        string query18 = "SELECT Fecha,Hora,VOX Caja,NUM_FACT 'Número de Fact.', (CLIENTE||' - '||RUC) Cliente,sum(VENTA*CANT) Monto,USUARIO Operador " +
                        "FROM VENTAS " +
                        "WHERE FECHA>= @desde " + "AND FECHA<= @hasta " +
                        "AND CONDICION='CONTADO' GROUP BY NUM_FACT,Fecha,Hora,VOX,CLIENTE,RUC,USUARIO;";
                        SQLiteCommand cmd18 = new SQLiteCommand(query18, Global.conexion);
                        cmd18.Parameters.AddWithValue("@desde", Global.fecha_desdex);
                        cmd18.Parameters.AddWithValue("@hasta", Global.fecha_hastax);
                        reader18 = cmd18.ExecuteReader();
                        if (reader18.HasRows)
                        {
                            while (reader18.Read())
                            {
                                Paragraph FECHA = new Paragraph();
                                FECHA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                FECHA.Add(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(reader18.GetString(0))));
                                Paragraph HORA = new Paragraph();
                                HORA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                HORA.Add(reader18.GetString(1));
                                Paragraph CAJA = new Paragraph();
                                CAJA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                // Here VOX is read as a 16-bit integer and printed with ToString.
                                CAJA.Add(reader18.GetInt16(2).ToString());
                                Paragraph FACT = new Paragraph();
                                FACT.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                FACT.Add(reader18.GetString(3));
                                Paragraph CLIENTE20 = new Paragraph();
                                CLIENTE20.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                CLIENTE20.Add(reader18.GetString(4));
                                Phrase MONTO20 = new Phrase(string.Format("{0:#,##0.##}", reader18.GetDouble(5)), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL26 = new PdfPCell(MONTO20);
                                CELL26.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL26.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                CELL26.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                                
                                Phrase OPERADOR20 = new Phrase(reader18.GetString(6), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL27 = new PdfPCell(OPERADOR20);
                                CELL27.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL27.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                CELL27.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                                table.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                                table.AddCell(FECHA);
                                table.AddCell(HORA);
                                table.AddCell(CAJA);
                                table.AddCell(FACT);
                                table.AddCell(CLIENTE20);
                                table.AddCell(CELL26);
                                table.AddCell(CELL27);
                                // Accumulates the unrounded Monto of this row.
                                Global.TotalRp += reader18.GetDouble(5);
                            }
                            reader18.Close();
                        }
                        reader18.Close();
                    }
                }
                else
                {
                    // Without Ch_Incluir_IN_EG, the Op_Contado queries require CODIGO IS NOT NULL,
                    // which leaves out the NULL-CODIGO income and expense rows.
                    if (Global.operadorRp != "")
                    {
                        SQLiteDataReader reader19 = null;
                        // The CONTADO query for a single operator, limited to rows that have a
                        // CODIGO value.
                        string query19 = "SELECT Fecha,Hora,VOX Caja,NUM_FACT 'Número de Fact.', (CLIENTE||' - '||RUC) Cliente,sum(VENTA*CANT) Monto,USUARIO Operador " +
                        "FROM VENTAS " +
                        "WHERE FECHA>= @desde " + "AND FECHA<= @hasta " +
                        "AND USUARIO=@usuario " +
                        "AND CODIGO IS NOT NULL AND CONDICION='CONTADO' GROUP BY NUM_FACT,Fecha,Hora,VOX,CLIENTE,RUC,USUARIO;";
                        SQLiteCommand cmd19 = new SQLiteCommand(query19, Global.conexion);
                        cmd19.Parameters.AddWithValue("@desde", Global.fecha_desdex);
                        cmd19.Parameters.AddWithValue("@hasta", Global.fecha_hastax);
                        cmd19.Parameters.AddWithValue("@usuario", Global.operadorRp);
                        reader19 = cmd19.ExecuteReader();
                        if (reader19.HasRows)
                        {
                            while (reader19.Read())
                            {
                                Paragraph FECHA = new Paragraph();
                                FECHA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                FECHA.Add(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(reader19.GetString(0))));
                                Paragraph HORA = new Paragraph();
                                HORA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                HORA.Add(reader19.GetString(1));
                                Paragraph CAJA = new Paragraph();
                                CAJA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                // Here VOX is read as a double and printed with the culture's
                                // default number format, so a whole value such as 3 prints as 3.
                                CAJA.Add(reader19.GetDouble(2).ToString());
                                Paragraph FACT = new Paragraph();
                                FACT.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                FACT.Add(reader19.GetString(3));
                                Paragraph CLIENTE20 = new Paragraph();
                                CLIENTE20.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                CLIENTE20.Add(reader19.GetString(4));
                                Phrase MONTO20 = new Phrase(string.Format("{0:#,##0.##}", reader19.GetDouble(5)), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL26 = new PdfPCell(MONTO20);
                                CELL26.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL26.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                CELL26.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                                Phrase OPERADOR20 = new Phrase(reader19.GetString(6), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL27 = new PdfPCell(OPERADOR20);
                                CELL27.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL27.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                CELL27.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                                table.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                                table.AddCell(FECHA);
                                table.AddCell(HORA);
                                table.AddCell(CAJA);
                                table.AddCell(FACT);
                                table.AddCell(CLIENTE20);
                                table.AddCell(CELL26);
                                table.AddCell(CELL27);
                                // Each row's Monto is summed unrounded; rounding happens only when
                                // the final total is formatted.
                                Global.TotalRp += reader19.GetDouble(5);
                            }
                            reader19.Close();
                        }
                        reader19.Close();
                    }
                    else
                    {
                        // The CONTADO query for all operators, limited to rows with a CODIGO
                        // value.
                        SQLiteDataReader reader20 = null;
                        string query20 = "SELECT Fecha,Hora,VOX Caja,NUM_FACT 'Número de Fact.', (CLIENTE||' - '||RUC) Cliente,sum(VENTA*CANT) Monto,USUARIO Operador " +
                        "FROM VENTAS " +
                        "WHERE FECHA>= @desde " + "AND FECHA<= @hasta " +
                        "AND CODIGO IS NOT NULL AND CONDICION='CONTADO' GROUP BY NUM_FACT,Fecha,Hora,VOX,CLIENTE,RUC,USUARIO;";
                        SQLiteCommand cmd20 = new SQLiteCommand(query20, Global.conexion);
                        cmd20.Parameters.AddWithValue("@desde", Global.fecha_desdex);
                        cmd20.Parameters.AddWithValue("@hasta", Global.fecha_hastax);
                        reader20 = cmd20.ExecuteReader();
                        if (reader20.HasRows)
                        {
                            while (reader20.Read())
                            {
                                Paragraph FECHA = new Paragraph();
                                FECHA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                FECHA.Add(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(reader20.GetString(0))));
                                Paragraph HORA = new Paragraph();
                                HORA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                HORA.Add(reader20.GetString(1));
                                Paragraph CAJA = new Paragraph();
                                CAJA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                // In this branch VOX is read as a 32-bit integer.
                                CAJA.Add(reader20.GetInt32(2).ToString());
                                Paragraph FACT = new Paragraph();
                                FACT.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                FACT.Add(reader20.GetString(3));
                                Paragraph CLIENTE20 = new Paragraph();
                                CLIENTE20.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                                CLIENTE20.Add(reader20.GetString(4));
                                Phrase MONTO20 = new Phrase(string.Format("{0:#,##0.##}", reader20.GetDouble(5)), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL26 = new PdfPCell(MONTO20);
                                CELL26.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL26.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                CELL26.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                                Phrase OPERADOR20 = new Phrase(reader20.GetString(6), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                                PdfPCell CELL27 = new PdfPCell(OPERADOR20);
                                CELL27.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                CELL27.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                                CELL27.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                                // Light grey borders apply to the Paragraph cells of the row about
                                // to be added.
                                table.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                                table.AddCell(FECHA);
                                table.AddCell(HORA);
                                table.AddCell(CAJA);
                                table.AddCell(FACT);
                                table.AddCell(CLIENTE20);
                                table.AddCell(CELL26);
                                table.AddCell(CELL27);
                                // Adds this row to the total before moving on to the next result
                                // row.
                                Global.TotalRp += reader20.GetDouble(5);
                            }
                            reader20.Close();
                        }
                        reader20.Close();
                    }
                }
            }

            // The credit part ignores Ch_Incluir_IN_EG and always requires CODIGO IS NOT NULL.
            // Because it also requires CREDITO, it never overlaps the income and expense queries
            // below, which require CODIGO IS NULL and CONTADO.
            if (Global.Op_Credito)
            {
                // Filters by operator when operadorRp is non-empty, as in every other option.
                if (Global.operadorRp != "")
                {
                    SQLiteDataReader reader21 = null;
                    // Only CONDICION='CREDITO' rows that have a CODIGO value are grouped and
                    // summed.
                    string query21 = "SELECT Fecha,Hora,VOX Caja,NUM_FACT 'Número de Fact.', (CLIENTE||' - '||RUC) Cliente,sum(VENTA*CANT) Monto,USUARIO Operador " +
                    "FROM VENTAS " +
                    "WHERE FECHA>= @desde " + "AND FECHA<= @hasta " +
                    "AND USUARIO=@usuario " +
                    "AND CODIGO IS NOT NULL AND CONDICION='CREDITO' GROUP BY NUM_FACT,Fecha,Hora,VOX,CLIENTE,RUC,USUARIO;";
                    SQLiteCommand cmd21 = new SQLiteCommand(query21, Global.conexion);
                    cmd21.Parameters.AddWithValue("@desde", Global.fecha_desdex);
                    cmd21.Parameters.AddWithValue("@hasta", Global.fecha_hastax);
                    cmd21.Parameters.AddWithValue("@usuario", Global.operadorRp);
                    reader21 = cmd21.ExecuteReader();
                    if (reader21.HasRows)
                    {
                        while (reader21.Read())
                        {
                            Paragraph FECHA = new Paragraph();
                            FECHA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            FECHA.Add(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(reader21.GetString(0))));
                            Paragraph HORA = new Paragraph();
                            HORA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            HORA.Add(reader21.GetString(1));
                            Paragraph CAJA = new Paragraph();
                            CAJA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            // VOX is read as a 32-bit integer here.
                            CAJA.Add(reader21.GetInt32(2).ToString());
                            Paragraph FACT = new Paragraph();
                            FACT.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            FACT.Add(reader21.GetString(3));
                            Paragraph CLIENTE26 = new Paragraph();
                            CLIENTE26.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            CLIENTE26.Add(reader21.GetString(4));
                            // Credit amounts use the same two-decimal grouping format as the other
                            // amounts.
                            Phrase MONTO26 = new Phrase(string.Format("{0:#,##0.##}", reader21.GetDouble(5)), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                            PdfPCell CELL28 = new PdfPCell(MONTO26);
                            CELL28.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            CELL28.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                            CELL28.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                            Phrase OPERADOR26 = new Phrase(reader21.GetString(6), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                            PdfPCell CELL29 = new PdfPCell(OPERADOR26);
                            CELL29.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            CELL29.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                            CELL29.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                            table.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                            table.AddCell(FECHA);
                            table.AddCell(HORA);
                            table.AddCell(CAJA);
                            table.AddCell(FACT);
                            table.AddCell(CLIENTE26);
                            table.AddCell(CELL28);
                            table.AddCell(CELL29);
                            // Credit rows add to the same total as the cash rows listed before
                            // them.
                            Global.TotalRp += reader21.GetDouble(5);
                        }
                        reader21.Close();
                    }
                    reader21.Close();
                }
                else
                {
                    // The credit query for all operators.
                    SQLiteDataReader reader22 = null;
                    // No USUARIO condition; otherwise it is identical to the operator-filtered
                    // credit query.
                    string query22 = "SELECT Fecha,Hora,VOX Caja,NUM_FACT 'Número de Fact.', (CLIENTE||' - '||RUC) Cliente,sum(VENTA*CANT) Monto,USUARIO Operador " +
                    "FROM VENTAS " +
                    "WHERE FECHA>= @desde " + "AND FECHA<= @hasta " +
                    "AND CODIGO IS NOT NULL AND CONDICION='CREDITO' GROUP BY NUM_FACT,Fecha,Hora,VOX,CLIENTE,RUC,USUARIO;";
                    SQLiteCommand cmd22 = new SQLiteCommand(query22, Global.conexion);
                    cmd22.Parameters.AddWithValue("@desde", Global.fecha_desdex);
                    cmd22.Parameters.AddWithValue("@hasta", Global.fecha_hastax);
                    reader22 = cmd22.ExecuteReader();
                    if (reader22.HasRows)
                    {
                        while (reader22.Read())
                        {
                            Paragraph FECHA = new Paragraph();
                            FECHA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            FECHA.Add(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(reader22.GetString(0))));
                            Paragraph HORA = new Paragraph();
                            HORA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            HORA.Add(reader22.GetString(1));
                            Paragraph CAJA = new Paragraph();
                            CAJA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            // VOX is read as a 32-bit integer here.
                            CAJA.Add(reader22.GetInt32(2).ToString());
                            Paragraph FACT = new Paragraph();
                            FACT.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            FACT.Add(reader22.GetString(3));
                            Paragraph CLIENTE26 = new Paragraph();
                            CLIENTE26.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            CLIENTE26.Add(reader22.GetString(4));
                            Phrase MONTO26 = new Phrase(string.Format("{0:#,##0.##}", reader22.GetDouble(5)), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                            PdfPCell CELL28 = new PdfPCell(MONTO26);
                            CELL28.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            CELL28.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                            CELL28.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                            Phrase OPERADOR26 = new Phrase(reader22.GetString(6), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                            PdfPCell CELL29 = new PdfPCell(OPERADOR26);
                            CELL29.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            CELL29.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                            CELL29.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                            table.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                            table.AddCell(FECHA);
                            table.AddCell(HORA);
                            table.AddCell(CAJA);
                            table.AddCell(FACT);
                            table.AddCell(CLIENTE26);
                            table.AddCell(CELL28);
                            table.AddCell(CELL29);
                            // Adds each credit row's Monto to the running total.
                            Global.TotalRp += reader22.GetDouble(5);
                        }
                        reader22.Close();
                    }
                    reader22.Close();
                }
            }

            // Income rows are CODIGO IS NULL, CONDICION 'CONTADO' and VENTA>0. The VENTA filter
            // applies to each source line before grouping, so Monto sums only the positive lines
            // of a group. For example, lines VENTA 500 CANT 1 and VENTA -200 CANT 1 under one
            // NUM_FACT give Monto 500 here.
            if (Global.Op_Ingresos)
            {
                // An empty operadorRp lists income for every operator.
                if (Global.operadorRp != "")
                {
                    SQLiteDataReader reader23 = null;
                    // CODIGO IS NULL is the condition that separates these rows from the sales
                    // listed by the CODIGO IS NOT NULL queries.
                    string query23 = "SELECT Fecha,Hora,VOX Caja,NUM_FACT 'Número de Fact.', (CLIENTE||' - '||RUC) Cliente,sum(VENTA*CANT) Monto,USUARIO Operador " +
                    "FROM VENTAS " +
                    "WHERE FECHA>= @desde " + "AND FECHA<= @hasta " +
                    "AND USUARIO=@usuario " +
                    "AND CODIGO IS NULL AND CONDICION='CONTADO' AND VENTA>0 GROUP BY NUM_FACT,Fecha,Hora,VOX,CLIENTE,RUC,USUARIO;";
                    SQLiteCommand cmd23 = new SQLiteCommand(query23, Global.conexion);
                    cmd23.Parameters.AddWithValue("@desde", Global.fecha_desdex);
                    cmd23.Parameters.AddWithValue("@hasta", Global.fecha_hastax);
                    cmd23.Parameters.AddWithValue("@usuario", Global.operadorRp);
                    reader23 = cmd23.ExecuteReader();
                    if (reader23.HasRows)
                    {
                        while (reader23.Read())
                        {
                            Paragraph FECHA = new Paragraph();
                            FECHA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            FECHA.Add(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(reader23.GetString(0))));
                            Paragraph HORA = new Paragraph();
                            HORA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            HORA.Add(reader23.GetString(1));
                            Paragraph CAJA = new Paragraph();
                            CAJA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            // VOX is read as a 32-bit integer here.
                            CAJA.Add(reader23.GetInt32(2).ToString());
                            Paragraph FACT = new Paragraph();
                            FACT.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            FACT.Add(reader23.GetString(3));
                            Paragraph CLIENTE26 = new Paragraph();
                            CLIENTE26.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            CLIENTE26.Add(reader23.GetString(4));
                            Phrase MONTO26 = new Phrase(string.Format("{0:#,##0.##}", reader23.GetDouble(5)), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                            PdfPCell CELL28 = new PdfPCell(MONTO26);
                            CELL28.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            CELL28.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                            CELL28.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                            Phrase OPERADOR26 = new Phrase(reader23.GetString(6), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                            PdfPCell CELL29 = new PdfPCell(OPERADOR26);
                            CELL29.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            CELL29.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                            CELL29.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                            table.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                            table.AddCell(FECHA);
                            table.AddCell(HORA);
                            table.AddCell(CAJA);
                            table.AddCell(FACT);
                            table.AddCell(CLIENTE26);
                            table.AddCell(CELL28);
                            table.AddCell(CELL29);
                            // Income amounts are positive, so each row raises the total.
                            Global.TotalRp += reader23.GetDouble(5);
                        }
                        reader23.Close();
                    }
                    reader23.Close();
                }
                else
                {
                    // The income query for all operators.
                    SQLiteDataReader reader24 = null;
                    // The same CODIGO IS NULL, CONTADO and VENTA>0 conditions, without USUARIO.
                    string query24 = "SELECT Fecha,Hora,VOX Caja,NUM_FACT 'Número de Fact.', (CLIENTE||' - '||RUC) Cliente,sum(VENTA*CANT) Monto,USUARIO Operador " +
                    "FROM VENTAS " +
                    "WHERE FECHA>= @desde " + "AND FECHA<= @hasta " +
                    "AND CODIGO IS NULL AND CONDICION='CONTADO' AND VENTA>0 GROUP BY NUM_FACT,Fecha,Hora,VOX,CLIENTE,RUC,USUARIO;";
                    SQLiteCommand cmd24 = new SQLiteCommand(query24, Global.conexion);
                    cmd24.Parameters.AddWithValue("@desde", Global.fecha_desdex);
                    cmd24.Parameters.AddWithValue("@hasta", Global.fecha_hastax);
                    reader24 = cmd24.ExecuteReader();
                    if (reader24.HasRows)
                    {
                        while (reader24.Read())
                        {
                            Paragraph FECHA = new Paragraph();
                            FECHA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            FECHA.Add(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(reader24.GetString(0))));
                            Paragraph HORA = new Paragraph();
                            HORA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            HORA.Add(reader24.GetString(1));
                            Paragraph CAJA = new Paragraph();
                            CAJA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            CAJA.Add(reader24.GetInt32(2).ToString());
                            Paragraph FACT = new Paragraph();
                            FACT.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            FACT.Add(reader24.GetString(3));
                            Paragraph CLIENTE26 = new Paragraph();
                            CLIENTE26.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            CLIENTE26.Add(reader24.GetString(4));
                            Phrase MONTO26 = new Phrase(string.Format("{0:#,##0.##}", reader24.GetDouble(5)), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                            PdfPCell CELL28 = new PdfPCell(MONTO26);
                            CELL28.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            CELL28.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                            CELL28.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                            Phrase OPERADOR26 = new Phrase(reader24.GetString(6), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                            PdfPCell CELL29 = new PdfPCell(OPERADOR26);
                            CELL29.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            CELL29.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                            CELL29.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                            table.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                            table.AddCell(FECHA);
                            table.AddCell(HORA);
                            table.AddCell(CAJA);
                            table.AddCell(FACT);
                            table.AddCell(CLIENTE26);
                            table.AddCell(CELL28);
                            table.AddCell(CELL29);
                            // Adds each income row to the running total.
                            Global.TotalRp += reader24.GetDouble(5);
                        }
                        reader24.Close();
                    }
                    reader24.Close();
                }
            }

            // VENTA<0 mirrors the income query, so Monto is negative and lowers Global.TotalRp.
            // For example, a line VENTA -200 CANT 3 prints -600 and subtracts 600. A line with
            // VENTA exactly 0 matches neither this query nor the income query.
            if (Global.Op_Egresos)
            {
                // Splits by operator as in the other options.
                if (Global.operadorRp != "")
                {

                    SQLiteDataReader reader25 = null;
                    // The only difference from the income query is VENTA<0 instead of VENTA>0.
                    string query25 = "SELECT Fecha,Hora,VOX Caja,NUM_FACT 'Número de Fact.', (CLIENTE||' - '||RUC) Cliente,sum(VENTA*CANT) Monto,USUARIO Operador " +
                    "FROM VENTAS " +
                    "WHERE FECHA>= @desde " + "AND FECHA<= @hasta " +
                    "AND USUARIO=@usuario " +
                    "AND CODIGO IS NULL AND CONDICION='CONTADO' AND VENTA<0 GROUP BY NUM_FACT,Fecha,Hora,VOX,CLIENTE,RUC,USUARIO;";
                    SQLiteCommand cmd25 = new SQLiteCommand(query25, Global.conexion);
                    cmd25.Parameters.AddWithValue("@desde", Global.fecha_desdex);
                    cmd25.Parameters.AddWithValue("@hasta", Global.fecha_hastax);
                    cmd25.Parameters.AddWithValue("@usuario", Global.operadorRp);
                    reader25 = cmd25.ExecuteReader();
                    if (reader25.HasRows)
                    {
                        while (reader25.Read())
                        {
                            Paragraph FECHA = new Paragraph();
                            FECHA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            FECHA.Add(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(reader25.GetString(0))));
                            Paragraph HORA = new Paragraph();
                            HORA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            HORA.Add(reader25.GetString(1));
                            Paragraph CAJA = new Paragraph();
                            CAJA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            // In this branch VOX is read as text.
                            CAJA.Add(reader25.GetString(2));
                            Paragraph FACT = new Paragraph();
                            FACT.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            FACT.Add(reader25.GetString(3));
                            Paragraph CLIENTE26 = new Paragraph();
                            CLIENTE26.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            CLIENTE26.Add(reader25.GetString(4));
                            // Negative amounts keep their minus sign in this format, for example
                            // -1,500.
                            Phrase MONTO26 = new Phrase(string.Format("{0:#,##0.##}", reader25.GetDouble(5)), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                            PdfPCell CELL28 = new PdfPCell(MONTO26);
                            CELL28.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            CELL28.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                            CELL28.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                            Phrase OPERADOR26 = new Phrase(reader25.GetString(6), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                            PdfPCell CELL29 = new PdfPCell(OPERADOR26);
                            CELL29.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            CELL29.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                            CELL29.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                            table.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                            table.AddCell(FECHA);
                            table.AddCell(HORA);
                            table.AddCell(CAJA);
                            table.AddCell(FACT);
                            table.AddCell(CLIENTE26);
                            table.AddCell(CELL28);
                            table.AddCell(CELL29);
                            // Adding a negative Monto subtracts it from the running total.
                            Global.TotalRp += reader25.GetDouble(5);
                        }
                        reader25.Close();
                    }
                    reader25.Close();
                }
                else
                {
                    // The expense query for all operators.
                    SQLiteDataReader reader26 = null;
                    // CODIGO IS NULL, CONTADO and VENTA<0, with no operator condition.
                    string query26 = "SELECT Fecha,Hora,VOX Caja,NUM_FACT 'Número de Fact.', (CLIENTE||' - '||RUC) Cliente,sum(VENTA*CANT) Monto,USUARIO Operador " +
                    "FROM VENTAS " +
                    "WHERE FECHA>= @desde " + "AND FECHA<= @hasta " +
                    "AND CODIGO IS NULL AND CONDICION='CONTADO' AND VENTA<0 GROUP BY NUM_FACT,Fecha,Hora,VOX,CLIENTE,RUC,USUARIO;";
                    SQLiteCommand cmd26 = new SQLiteCommand(query26, Global.conexion);
                    cmd26.Parameters.AddWithValue("@desde", Global.fecha_desdex);
                    cmd26.Parameters.AddWithValue("@hasta", Global.fecha_hastax);
                    reader26 = cmd26.ExecuteReader();
                    if (reader26.HasRows)
                    {
                        while (reader26.Read())
                        {
                            Paragraph FECHA = new Paragraph();
                            FECHA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            FECHA.Add(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(reader26.GetString(0))));
                            Paragraph HORA = new Paragraph();
                            HORA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            HORA.Add(reader26.GetString(1));
                            Paragraph CAJA = new Paragraph();
                            CAJA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            // VOX is read as a 32-bit integer here.
                            CAJA.Add(reader26.GetInt32(2).ToString());
                            Paragraph FACT = new Paragraph();
                            FACT.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            FACT.Add(reader26.GetString(3));
                            Paragraph CLIENTE26 = new Paragraph();
                            CLIENTE26.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            CLIENTE26.Add(reader26.GetString(4));
                            Phrase MONTO26 = new Phrase(string.Format("{0:#,##0.##}", reader26.GetDouble(5)), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                            PdfPCell CELL28 = new PdfPCell(MONTO26);
                            CELL28.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            CELL28.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                            CELL28.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                            Phrase OPERADOR26 = new Phrase(reader26.GetString(6), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                            PdfPCell CELL29 = new PdfPCell(OPERADOR26);
                            CELL29.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            CELL29.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                            CELL29.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                            table.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                            table.AddCell(FECHA);
                            table.AddCell(HORA);
                            table.AddCell(CAJA);
                            table.AddCell(FACT);
                            table.AddCell(CLIENTE26);
                            table.AddCell(CELL28);
                            table.AddCell(CELL29);
                            // Each expense row lowers the total by the size of its Monto.
                            Global.TotalRp += reader26.GetDouble(5);
                        }
                        reader26.Close();
                    }
                    reader26.Close();
                }
            }

            //ingresos y egresos
            if (Global.Op_Ing_Egr_Ambos)
            {
                // Splits by operator like the other options.
                if (Global.operadorRp != "")
                {
                    SQLiteDataReader reader27 = null;
                    // Dropping the sign test means positive, negative and zero lines are summed
                    // together within each group. For example, lines VENTA 500 CANT 1 and VENTA
                    // -200 CANT 1 under one NUM_FACT give a single row of 300.
                    string query27 = "SELECT Fecha,Hora,VOX Caja,NUM_FACT 'Número de Fact.', (CLIENTE||' - '||RUC) Cliente,sum(VENTA*CANT) Monto,USUARIO Operador " +
                    "FROM VENTAS " +
                    "WHERE FECHA>= @desde " + "AND FECHA<= @hasta " +
                    "AND USUARIO=@usuario " +
                    "AND CODIGO IS NULL AND CONDICION='CONTADO' GROUP BY NUM_FACT,Fecha,Hora,VOX,CLIENTE,RUC,USUARIO;";
                    SQLiteCommand cmd27 = new SQLiteCommand(query27, Global.conexion);
                    cmd27.Parameters.AddWithValue("@desde", Global.fecha_desdex);
                    cmd27.Parameters.AddWithValue("@hasta", Global.fecha_hastax);
                    cmd27.Parameters.AddWithValue("@usuario", Global.operadorRp);
                    // The reader returns each group only once here, whereas the separate income
                    // and expense queries would return the same NUM_FACT as two rows.
                    reader27 = cmd27.ExecuteReader();
                    if (reader27.HasRows)
                    {
                        while (reader27.Read())
                        {
                            Paragraph FECHA = new Paragraph();
                            FECHA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            FECHA.Add(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(reader27.GetString(0))));
                            Paragraph HORA = new Paragraph();
                            HORA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            HORA.Add(reader27.GetString(1));
                            Paragraph CAJA = new Paragraph();
                            CAJA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            // VOX is read as a 32-bit integer here.
                            CAJA.Add(reader27.GetInt32(2).ToString());
                            Paragraph FACT = new Paragraph();
                            FACT.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            FACT.Add(reader27.GetString(3));
                            Paragraph CLIENTE26 = new Paragraph();
                            CLIENTE26.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            CLIENTE26.Add(reader27.GetString(4));
                            Phrase MONTO26 = new Phrase(string.Format("{0:#,##0.##}", reader27.GetDouble(5)), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                            PdfPCell CELL28 = new PdfPCell(MONTO26);
                            CELL28.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            CELL28.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                            CELL28.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                            Phrase OPERADOR26 = new Phrase(reader27.GetString(6), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                            PdfPCell CELL29 = new PdfPCell(OPERADOR26);
                            CELL29.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            CELL29.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                            CELL29.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                            table.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                            table.AddCell(FECHA);
                            table.AddCell(HORA);
                            table.AddCell(CAJA);
                            table.AddCell(FACT);
                            table.AddCell(CLIENTE26);
                            table.AddCell(CELL28);
                            table.AddCell(CELL29);
                            // The net Monto of each group is added, so the total equals income
                            // minus expenses for these rows.
                            Global.TotalRp += reader27.GetDouble(5);
                        }
                        reader27.Close();
                    }
                    reader27.Close();
                }
                else
                {
                    // The combined income and expense query for all operators.
                    SQLiteDataReader reader28 = null;
                    // CODIGO IS NULL and CONTADO only, with no operator and no sign condition.
                    string query28 = "SELECT Fecha,Hora,VOX Caja,NUM_FACT 'Número de Fact.', (CLIENTE||' - '||RUC) Cliente,sum(VENTA*CANT) Monto,USUARIO Operador " +
                    "FROM VENTAS " +
                    "WHERE FECHA>= @desde " + "AND FECHA<= @hasta " +
                    "AND CODIGO IS NULL AND CONDICION='CONTADO' GROUP BY NUM_FACT,Fecha,Hora,VOX,CLIENTE,RUC,USUARIO;";
                    SQLiteCommand cmd28 = new SQLiteCommand(query28, Global.conexion);
                    cmd28.Parameters.AddWithValue("@desde", Global.fecha_desdex);
                    cmd28.Parameters.AddWithValue("@hasta", Global.fecha_hastax);
                    reader28 = cmd28.ExecuteReader();
                    if (reader28.HasRows)
                    {
                        while (reader28.Read())
                        {
                            Paragraph FECHA = new Paragraph();
                            FECHA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            FECHA.Add(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(reader28.GetString(0))));
                            Paragraph HORA = new Paragraph();
                            HORA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            HORA.Add(reader28.GetString(1));
                            Paragraph CAJA = new Paragraph();
                            CAJA.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            // VOX is read as a 32-bit integer here.
                            CAJA.Add(reader28.GetInt32(2).ToString());
                            Paragraph FACT = new Paragraph();
                            FACT.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            FACT.Add(reader28.GetString(3));
                            Paragraph CLIENTE26 = new Paragraph();
                            CLIENTE26.Font = FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK);
                            CLIENTE26.Add(reader28.GetString(4));
                            Phrase MONTO26 = new Phrase(string.Format("{0:#,##0.##}", reader28.GetDouble(5)), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                            PdfPCell CELL28 = new PdfPCell(MONTO26);
                            CELL28.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            CELL28.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                            CELL28.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);
                            Phrase OPERADOR26 = new Phrase(reader28.GetString(6), FontFactory.GetFont(FontFactory.TIMES, 9, BaseColor.BLACK));
                            PdfPCell CELL29 = new PdfPCell(OPERADOR26);
                            CELL29.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                            CELL29.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                            CELL29.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                            table.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(211, 211, 211);

                            table.AddCell(FECHA);
                            table.AddCell(HORA);
                            table.AddCell(CAJA);
                            table.AddCell(FACT);
                            table.AddCell(CLIENTE26);
                            table.AddCell(CELL28);
                            table.AddCell(CELL29);
                            // The last query's rows complete Global.TotalRp before the total
                            // paragraph is built below.
                            Global.TotalRp += reader28.GetDouble(5);
                        }
                        reader28.Close();
                    }
                    reader28.Close();
                }
            }

                // Built only after every query, so it holds the complete sum. It is added before
                // the table, so it prints above the rows it sums. Bold Courier 14 in blue sets it
                // apart from the Times 9 body text.
                Paragraph TotalRp = new Paragraph();
                TotalRp.Font = FontFactory.GetFont(FontFactory.COURIER_BOLD, 14, BaseColor.BLUE);
            // Prints Global.SIMB_, a space, then the amount in the row format. For example, a sum
            // of 1234567.8 prints as 1,234,567.8 after the symbol, and a sum that went negative
            // keeps its minus sign.
            TotalRp.Add("Total " + Global.SIMB_ + " " + string.Format("{0:#,##0.##}", Global.TotalRp));
                // Right alignment places the total over the amount side of the table.
                TotalRp.Alignment = Element.ALIGN_RIGHT;
                document.Add(TotalRp);

                // A single dot at 2 points is a very small spacer between the total and the table.
                Paragraph Parrafo2 = new Paragraph();
                Parrafo2.Font = FontFactory.GetFont(FontFactory.TIMES, 2, BaseColor.BLACK);
                Parrafo2.Add(".");
                Parrafo2.Alignment = Element.ALIGN_LEFT;
                document.Add(Parrafo2);

                // The whole table is added at the end, and iText breaks it across pages as needed.
                // HeaderRows is not set, so the heading row prints only once, at the start.
                document.Add(table);
               
                // Flush pushes out buffered output. document.Close then writes the remaining PDF
                // structure and closes the FileStream given to PdfWriter, so the file is complete
                // and released before it is opened on the next lines.
                writer.Flush();
                // Nothing can be added after Close; any further change to the report has to come
                // before this line.
                document.Close();
                // Opening a .pdf path starts whatever program Windows has associated with PDF
                // files, where there is one.
                try { System.Diagnostics.Process.Start(filename); }
                catch (Exception) { }
            // Always null. The method's results are the file on disk and the value left in
            // Global.TotalRp.
            return null;
        }

    }

}

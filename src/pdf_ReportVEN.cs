/*
 * Builds a one-seller sales report as an A4 PDF and then opens it with the system's default
 * viewer. The filters, title data, currency symbol and database connection all come from shared
 * `Global` fields. The method queries the `ventas` table for the chosen seller and date range,
 * giving one row per invoice group. It adds each amount into `Global.TotalRp`, so the printed
 * total also includes whatever that field held before the call. The totals paragraph is added to
 * the document before the table, so it appears above the rows it sums.
 */
using System;
using System.Text;
using System.Data.SQLite;
using System.Data;
using System.IO;
using System.Diagnostics;

//Importaciones para el manejo del pdf
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Windows.Forms;

namespace SYRETIX
{
    public class pdf_ReportVEN
    {
        /// <summary>
        /// Returns null on every path that completes. A date that fails to parse, an SQL error or
        /// an output folder that doesn't exist raises an exception to the caller, and in that case
        /// no file is opened.
        /// </summary>
        public object Mostrar_ReportVEN_pdf()
        {
            
            // The path starts with a backslash, so on Windows it is resolved from the root of the
            // current drive. The `REPORTES_PDF\VENDEDORES` folders must already exist. The name
            // has minute precision, so two reports made in the same minute share a name, and
            // `FileMode.Create` overwrites the earlier file.
            string nombre_reporte = "\\DOC_PDF\\REPORTES_PDF\\VENDEDORES\\" + DateTime.Now.ToString("dd-MM-yy") + "_" + DateTime.Now.ToString("HH-mm") + "_REPORTE.pdf";

            //Inicamos el documento pdf
            Document document = new Document(PageSize.A4, 30, 20, 20, 20);

            //Asignamos el documento a un Stream escritor que
            //contendrá el archivo del reporte
            PdfWriter writer = PdfWriter.GetInstance(document, new FileStream((nombre_reporte), FileMode.Create, FileAccess.Write, FileShare.None));
            // Best compression plus full compression gives a smaller file, at the cost of extra
            // work when the document is closed.
            writer.CompressionLevel = PdfStream.BEST_COMPRESSION;
            writer.SetFullCompression();

            //Abrimos el documento
            document.Open();

            //Añadimos una página
            document.NewPage();

            //inicamos el contenido del PDF
            PdfContentByte cb = writer.DirectContent;

            //Coordenada Y del límite superior del documento
            float altoPagina = document.PageSize.Top;

            //Agregar la imagen
            try
            {
                // "logo.png" is resolved against the process's working directory. If it is missing
                // or unreadable, the empty catch lets the report go on without a logo.
                iTextSharp.text.Image logo = iTextSharp.text.Image.GetInstance("logo.png", true);
                logo.CompressionLevel = 0;
                document.Add(logo);
            }
            catch (Exception)
            {
                
                
            }
            
          
            //Titulo
            Paragraph titulo = new Paragraph();
            titulo.Font = FontFactory.GetFont("Times", 10, BaseColor.BLACK);
            // `DateTime.Parse` throws a `FormatException` if `Global.fecha_desdex` or
            // `Global.fecha_hastax` is not a parseable date string. Both dates are printed as
            // dd-MM-yyyy.
            titulo.Add("REPORTE Ventas, Vendedor: " + Global.Vendedor + ", DOC: " + Global.DOC + ", Comisión " + Global.ComiVen +"%.\nDesde el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_desdex)) + ", hasta el " + string.Format("{0:dd-MM-yyyy}", DateTime.Parse(Global.fecha_hastax)) + "\n" +
                "Generador por " + Global.USUARIO_SIST + " - Terminal " + Global.NUM_caja + " - Fecha: " + DateTime.Now.ToString());
            titulo.Alignment = Element.ALIGN_LEFT;
            document.Add(titulo);


            //Título de la tabla
            PdfPTable tableReport = new PdfPTable(6);


            Paragraph num_fact = new Paragraph();
            num_fact.Font = FontFactory.GetFont("Times", 9, BaseColor.BLACK);
            num_fact.Add("COMPROBANTE");

            Paragraph fecha = new Paragraph();
            fecha.Font = FontFactory.GetFont("Times", 9, BaseColor.BLACK);
            fecha.Add("FECHA");

            Paragraph hora = new Paragraph();
            hora.Font = FontFactory.GetFont("Times", 9, BaseColor.BLACK);
            hora.Add("HORA");

            Paragraph descripcion = new Paragraph();
            descripcion.Font = FontFactory.GetFont("Times", 9, BaseColor.BLACK);
            descripcion.Add("DESCRIPCION");

            //Alinear texto de la cebzera del total a la dercha
            Phrase phrase_cantidad = new Phrase("MONTO", FontFactory.GetFont("Times", 9, BaseColor.BLACK));
            // Built as explicit `PdfPCell` objects so this header can be right-aligned. Such cells
            // keep their own settings instead of copying `DefaultCell`, which is why the
            // background is set here.
            PdfPCell cell_cantidad = new PdfPCell(phrase_cantidad);
            cell_cantidad.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
            cell_cantidad.BackgroundColor = new BaseColor(224,255,255);

            //Vendedor cabecera
            Phrase phrase_vendedor = new Phrase("USUARIO", FontFactory.GetFont("Times", 9, BaseColor.BLACK));
            PdfPCell cell_vendedor = new PdfPCell(phrase_vendedor);
            cell_vendedor.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
            cell_vendedor.BackgroundColor = new BaseColor(224, 255, 255);

            //Alinear celdas
            tableReport.HorizontalAlignment = Element.ALIGN_LEFT;

            //Espacio horizontal que tomará la tabla
            tableReport.TotalWidth = 545;
            tableReport.LockedWidth = true;

            //Tamaño de las columnas
            float[] withsA = new float[6] { 75f, 50f, 30f, 240f, 55f, 95f };
            // 75+50+30+240+55+95 = 545, which equals `TotalWidth`. That is the A4 width of 595
            // points minus the left margin of 30 and the right margin of 20. Because `LockedWidth`
            // is set, the columns keep these exact point widths.
            tableReport.SetWidths(withsA);




            //Color de fondo de la cebecera
            tableReport.DefaultCell.BackgroundColor = new BaseColor(224, 255, 255);
            //Color del borde de la tabla
            tableReport.DefaultCell.BorderColor = new BaseColor(0, 0, 0);

            

            //Añadir cebecera de la tabla
            tableReport.AddCell(num_fact);
            // Paragraph cells take their look from `DefaultCell` at the moment they are added. The
            // header colour set above therefore applies only to cells added before it is switched
            // to white.
            tableReport.AddCell(fecha);
            tableReport.AddCell(hora);
            tableReport.AddCell(descripcion);
            tableReport.AddCell(cell_cantidad);
            tableReport.AddCell(cell_vendedor);

            //Añadir color a los rows
            tableReport.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);


            //Array SQL los datos
            SQLiteDataReader dr = null;
            // One output row is produced per distinct invoice, date, time, description and user.
            // MONTO sums VENTA*CANT inside that group. For example, two lines of 3 units at 10 in
            // the same group give 60. The date bounds are inclusive.
            string seleccionar_SQL = "SELECT NUM_FACT,FECHA,HORA,DESCRIPCION,SUM(VENTA*CANT) MONTO,USUARIO FROM ventas WHERE FECHA>= @fecha_desde AND FECHA<= @fecha_hasta AND id_vendedor= @id_vendedor GROUP BY NUM_FACT,FECHA,HORA,DESCRIPCION,USUARIO;";
            SQLiteCommand comand_seleccionar_SQL = new SQLiteCommand(seleccionar_SQL, Global.conexion);
            comand_seleccionar_SQL.Parameters.AddWithValue("@fecha_desde", Global.fecha_desdex);
            comand_seleccionar_SQL.Parameters.AddWithValue("@fecha_hasta", Global.fecha_hastax);
            comand_seleccionar_SQL.Parameters.AddWithValue("@id_vendedor", Global.ID_vendedor);
            dr = comand_seleccionar_SQL.ExecuteReader();

            // With no rows the loop is skipped, the table holds only its header, and the totals
            // show whatever `Global.TotalRp` already contains.
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    //Detalles usario
                    Paragraph f_num_fact = new Paragraph();
                    f_num_fact.Font = FontFactory.GetFont("Times", 9, BaseColor.BLACK); 
                    f_num_fact.Add(dr.GetString(0));
                   
                    Paragraph f_fecha = new Paragraph();
                    f_fecha.Font = FontFactory.GetFont("Times", 9, BaseColor.BLACK); 
                    // `GetString` requires the stored value to be text. The parsed value is shown
                    // in day-month-year order.
                    f_fecha.Add(string.Format("{0:dd-MM-yyyy}", DateTime.Parse(dr.GetString(1))));


                    Paragraph f_hora = new Paragraph();
                    f_hora.Font = FontFactory.GetFont("Times", 9, BaseColor.BLACK); 
                    f_hora.Add(string.Format("{0:HH:mm}", DateTime.Parse(dr.GetString(2))));

                    Paragraph f_descripcion = new Paragraph();
                    f_descripcion.Font = FontFactory.GetFont("Times", 9, BaseColor.BLACK);
                    f_descripcion.Add(dr.GetString(3));


                    // The amount column is read as a number and formatted with the current culture;
                    // "#,##0.##" prints at most two decimals, e.g. 1234.5 shows as 1,234.5 in en-US.
                    Phrase phrase_total = new Phrase(string.Format("{0:#,##0.##}",dr.GetDouble(4)), FontFactory.GetFont("Times", 9, BaseColor.BLACK));
                    PdfPCell cell_total = new PdfPCell(phrase_total);
                    cell_total.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                    cell_total.BackgroundColor = new BaseColor(255, 255, 255);
                    cell_total.BorderColor = new BaseColor(211, 211, 211);


                    Phrase phrase_user = new Phrase(dr.GetString(5), FontFactory.GetFont("Times", 9, BaseColor.BLACK));
                    PdfPCell cell_user = new PdfPCell(phrase_user);
                    cell_user.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                    cell_user.BackgroundColor = new BaseColor(255, 255, 255);
                    cell_user.BorderColor = new BaseColor(211, 211, 211);

                    // color de borde del cuerpo
                    tableReport.DefaultCell.BorderColor = new BaseColor(211, 211, 211);

                    tableReport.AddCell(f_num_fact);
                    tableReport.AddCell(f_fecha);
                    tableReport.AddCell(f_hora);
                    tableReport.AddCell(f_descripcion);
                    tableReport.AddCell(cell_total);
                    tableReport.AddCell(cell_user);

                    //Sumamos el total venta
                    Global.TotalRp = Global.TotalRp + dr.GetDouble(4);



                }
                dr.Close();
            }

            // The reader must be closed before the connection is used again.
            dr.Close();//Cerramos la consulta SQLObject


           
            //Cálculo del Total comisión
            Double TOTALCOMI = (Global.TotalRp*Global.ComiVen)/100;

            //Mostramos el total venta
            Paragraph totalv = new Paragraph();
            totalv.Font = FontFactory.GetFont("Courier-Bold", 14, BaseColor.BLUE);
            // "#,##0.##" drops trailing zeros, so 50.00 prints as 50 and 1234.5 prints as 1,234.5
            // in an en-US culture.
            totalv.Add("Total de venta " + Global.SIMB_ + " " + string.Format("{0:#,##0.##}", Global.TotalRp) + "\n"+"Total Comisión: " + Global.SIMB_ + " " + string.Format("{0:#,##0.##}", TOTALCOMI));
            totalv.Alignment = Element.ALIGN_RIGHT;
            document.Add(totalv);

            //Agregamos una tanto vacia
            Paragraph tanto = new Paragraph();
            // A 2-point dot acts as a thin spacer between the totals and the table.
            tanto.Font = FontFactory.GetFont("Times", 2, BaseColor.BLACK);
            tanto.Add(".");
            tanto.Alignment = Element.ALIGN_LEFT;
            document.Add(tanto);


            //Agregar la tabla del reporte
            document.Add(tableReport);

            //cerrar el documento
            writer.Flush();
            // Closing the document finishes the PDF and releases the `FileStream`. The file has to
            // be complete before it is opened below.
            document.Close();

            //mostrarlo en pantalla
            try { Process.Start(nombre_reporte); }
            catch (Exception) { }

            // Always null, so callers get no status back.
            return null;
        }
    







    }
}

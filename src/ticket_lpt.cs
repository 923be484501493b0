/*
 * Prints the sale ticket for the current user's cart and then closes the sale. It takes the next
 * ticket number from the CONFIG table for this till and formats the user's TEMPORAL rows into
 * fixed-width columns. The text is saved to a file and, unless printing is turned off, sent
 * straight to the LPT port or handed to the shell print verb for USB. Stock, the ticket counter
 * and the sale record are updated only after the ticket has been built and sent. The method
 * returns true only when an LPT port handle opened.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32.SafeHandles;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace SYRETIX
{
    public static class Ticket_LPT {
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern SafeFileHandle CreateFile(string lpFileName, FileAccess dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, FileMode dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);
        
        public static Boolean Print() {
            Ventas Ven = new Ventas();

            NumLet Num = new NumLet();
            // A null establishment number becomes "0", so the number is printed as 000. Any other
            // non-numeric text makes Int32.Parse throw before anything is printed.
            if (Global.num_esta == null) {
                Global.num_esta = "0";
            }
            Int32 establecimiento = Int32.Parse(Global.num_esta);
            SQLiteDataReader dr = null;
            string consulta;
            consulta = "SELECT NUM_FACT FROM CONFIG" + Global.NUM_caja + ";";
            SQLiteCommand command = new SQLiteCommand(consulta, Global.conexion);
            dr = command.ExecuteReader();
            // Example of the number built here: establishment 1, till "002" and counter 45 give
            // "001-002-0000045". The till value is inserted as it is. With no CONFIG row,
            // Global.NUM_FACT keeps whatever value it had before.
            if (dr.HasRows) {
                dr.Read();
                Int32 NUM_FACTlocal = dr.GetInt32(0);
                Global.NUM_FACT = String.Format("{0:000}", establecimiento) + "-" + Global.NUM_caja + "-" + String.Format("{0:0000000}", NUM_FACTlocal);
            }
            dr.Close();

            dr = null;
            string Consulta;
            // The line amount is computed in SQL as venta*cant and read back by the column name
            // monto.
            Consulta = "SELECT cant, descripcion, venta, venta*cant monto, iva FROM temporal WHERE usuario=@usuario ;";
            SQLiteCommand cmd01 = new SQLiteCommand(Consulta, Global.conexion);
            cmd01.Parameters.AddWithValue("@usuario", Global.USUARIO_SIST);
            dr = cmd01.ExecuteReader();
            Boolean imp = false;
                DateTime d = DateTime.Now;
                string fecha = d.ToString("dd-MM-yyyy, HH:mm:ss");
            string encabezado;
            // When autoimp is 1, the header also carries the TIMBRADO and validity lines. Every
            // other value uses the shorter header.
            if (Global.autoimp == 1) {
                encabezado = Global._nom_empresa + "\nDE " + Global.Razon_EMPRESA + "\nRUC " + Global.Ruc_EMPRESA + "\nTIMBRADO " + Global.Timb_EMPRESA + "\nVALIDO DESDE " + Global.validez + "\n" + Global.Direc_EMPRESA + "\nTEL. " + Global.Tel_EMPRESA + "\n";
            } else {
                encabezado = Global._nom_empresa + "\nDE " + Global.Razon_EMPRESA + "\nRUC " + Global.Ruc_EMPRESA + "\n" + Global.Direc_EMPRESA + "\nTEL. " + Global.Tel_EMPRESA + "\n";
            }
            string m;
            // Only the USB layout puts the company header at the top of the ticket. The port
            // layout prints the company block at the foot instead.
            if (Global.Puerto_Ticket != "USB") {
                if (Global.autoimp == 0) {
                    m = "FECHA: " + fecha + "\nCONDICION DE VENTA: " + Global.Condicion + "\nCLIENTE: " + Global.RazonS + "\nRUC: " + Global.RUC + "\nNOTA DE PEDIDO No.:" + Global.NUM_FACT + "\n----------------------------------------\nCANT |ARTICULOS Y/O SER| PRECIO|   MONTO\n";
                } else {
                    m = "CONDICION DE VENTA: " + Global.Condicion + "\nFACTURA No.:" + Global.NUM_FACT + "\nCLIENTE: " + Global.RazonS + "\nRUC: " + Global.RUC + "\nFECHA: " + fecha + "\nCAJA " + Global.NUM_caja + " " + Global.USUARIO_SIST + "\n----------------------------------------\nARTICULOS     |IVA|CANT | PRECIO|  MONTO\n";
                }
            } else {
                if (Global.autoimp == 0) {
                    m = encabezado + "\nFECHA: " + fecha + "\nCONDICION DE VENTA: " + Global.Condicion + "\nCLIENTE: " + Global.RazonS + "\nRUC: " + Global.RUC + "\nNOTA DE PEDIDO No.:" + Global.NUM_FACT + "\n----------------------------------------\nCANT |ARTICULOS Y/O SER| PRECIO|   MONTO\n";
                } else {
                    m = encabezado + "\nCONDICION DE VENTA: " + Global.Condicion + "\nFACTURA No.:" + Global.NUM_FACT + "\nCLIENTE: " + Global.RazonS + "\nRUC: " + Global.RUC + "\nFECHA: " + fecha + "\nCAJA " + Global.NUM_caja + " " + Global.USUARIO_SIST + "\n----------------------------------------\nARTICULOS     |IVA|CANT | PRECIO|  MONTO\n";
                }
            }
            double subtotal0 = 0;
            double subtotal5 = 0;
            double subtotal10 = 0;

            if (dr.HasRows) {
                while (dr.Read()) {
                    string cant;
                    // Each field is padded and then cut to a fixed width so the columns line up on
                    // a 40-character line. Quantity and description are cut from the left. Price
                    // and amount are right-aligned by keeping their last characters. For example,
                    // a price of 1500 becomes "   1500", and a value with more than 7 digits loses
                    // its leading digits.
                    cant = dr.GetDecimal(0).ToString() + "     ";
                    string desc;
                    desc = dr.GetString(1).ToUpper() + "                   ";
                    string venta;
                    venta = "       " + String.Format("{0:0}", double.Parse(dr["venta"].ToString()));
                    string monto;
                    monto = "        " + String.Format("{0:0}", double.Parse(dr["monto"].ToString()));
                    string iva;
                    iva = " " + String.Format("{0:00}", float.Parse(dr["iva"].ToString()));
                    if (Global.autoimp == 0) {
                        m = m + cant.Substring(0, 5) + "|" + desc.Substring(0, 17) + "|" + venta.Substring(venta.Length - 7, 7) + "|" + monto.Substring(monto.Length - 8, 8) + "\n";
                    }
                    if (Global.autoimp == 1) {
                        m = m + desc.Substring(0, 14) + "|" + iva + "|" + cant.Substring(0, 5) + "|" + venta.Substring(venta.Length - 7, 7) + "|" + monto.Substring(monto.Length - 7, 7) + "\n";
                        // The rate is compared as text, so only the exact strings "0", "5" and
                        // "10" add to a subtotal. Any other form of the rate adds to none of them.
                        if (dr["iva"].ToString() == "0") {
                            subtotal0 += double.Parse(dr["monto"].ToString());
                        }
                        if (dr["iva"].ToString() == "5") {
                            subtotal5 += double.Parse(dr["monto"].ToString());
                        }
                        if (dr["iva"].ToString() == "10") {
                            subtotal10 += double.Parse(dr["monto"].ToString());
                        }
                    }
                }
            }

            if (Global.autoimp == 1) {
                double div05;
                double div10;
                // The VAT is taken out of amounts that already include it. At 5% the tax is
                // amount*5/105, which is amount/21, so 10500 gives 500. At 10% it is amount/11, so
                // 11000 gives 1000.
                div05 = subtotal5 / 21;
                div10 = subtotal10 / 11;
                // The subtotals are printed with the default number format. The VAT figures are
                // rounded to whole units by {0:0}.
                m = m + "----------------------------------------\nSUBTOTAL EXENTO: " + subtotal0 + "\nSUBTOTAL 5%: " + subtotal5 + "\nSUBTOTAL 10%: " + subtotal10 + "\n----------------------------------------\nLIQUIDACION DEL IVA 5%: " + String.Format("{0:0}", div05) + "\nLIQUIDACION DEL IVA 10%: " + String.Format("{0:0}", div10) + "\nTOTAL DEL IVA: " + String.Format("{0:0}", (div05 + div10)) + "\n";
            }

            string son;
            string sonx;
            son = "SON " + Global.SIMB_ + "(" + Num.enletras(Global.Totalx) + ")";
            // A line longer than 40 characters is split once, at character 40. The remaining part
            // goes on a second line even if it is longer than 40 itself.
            if (son.Length > 40) {
                sonx = son.Substring(0, 40) + '\n' + son.Substring(40, son.Length - 40);
            } else {
                sonx = "SON " + Global.SIMB_ + "(" + Num.enletras(Global.Totalx) + ")";
            }

            string templinea;

            if (Global.Puerto_Ticket != "USB") {
                // Entregax must parse as a double, or this line throws before anything is saved or
                // printed. Totalx and Vueltox are inserted as they are stored. The six blank lines
                // move the paper before the company footer.
                templinea = m + "----------------------------------------\n" + sonx + "\nTOTAL " + Global.SIMB_ + ": " + Global.Totalx + "\nENTREGA " + Global.SIMB_ + ": " + String.Format("{0:#,##0}", double.Parse(Global.Entregax)) + "\nVUELTO " + Global.SIMB_ + ": " + Global.Vueltox + '\n' + Global.mJE_ + "\n\n\n\n\n\n" + Global._nom_empresa + "\nDE " + Global.Razon_EMPRESA + "\nRUC: " + Global.Ruc_EMPRESA + "\n" + Global.Direc_EMPRESA + "\nTEL. " + Global.Tel_EMPRESA + '\n';
            } else {
                templinea = m + "----------------------------------------\n" + sonx + "\nTOTAL " + Global.SIMB_ + ": " + Global.Totalx + "\nENTREGA " + Global.SIMB_ + ": " + String.Format("{0:#,##0}", double.Parse(Global.Entregax)) + "\nVUELTO " + Global.SIMB_ + ": " + Global.Vueltox + '\n' + Global.mJE_ + "\n\n";
            }

            if (Global.Puerto_Ticket != "USB") {
                
                // The ticket file is written even when printing is turned off, so a copy exists
                // for every ticket number.
                string rutaticket = @"C:\\TICKET\" + Global.NUM_FACT + ".txt";
                StreamWriter w = new StreamWriter(rutaticket);
                w.WriteLine(templinea);
                w.Close();
                
                //LPT
                if (Global.no_imp_ticket == 0) {
                    try {
                        Byte[] bytesTicket = System.Text.Encoding.ASCII.GetBytes(templinea);
                        // The port name gets a trailing colon, so a value like "LPT1" opens the
                        // device "LPT1:". Share mode 0 asks for exclusive access. If the handle is
                        // invalid or the write throws, the ticket is not printed and imp stays
                        // false, but the sale is still completed below.
                        SafeFileHandle PrintFile = CreateFile(Global.Puerto_Ticket + ":", FileAccess.Write, 0, System.IntPtr.Zero, FileMode.OpenOrCreate, 0, System.IntPtr.Zero);
                        if (!PrintFile.IsInvalid) {
                            imp = true;
                            using (FileStream fs = new FileStream(PrintFile, FileAccess.ReadWrite))
                                fs.Write(bytesTicket, 0, bytesTicket.Length);
                        }
                    } catch (Exception ex) {
                        string error;
                        error = ex.Message;
                    }

                    // The second copy waits on a message box. This gives the user time to tear off
                    // the first ticket before the same bytes are sent again.
                    if (Global.imp_2veces == 1) {
                        MessageBox.Show("Preparado para imprimir la segunda copia.");
                        try {
                            Byte[] bytesTicket2 = System.Text.Encoding.ASCII.GetBytes(templinea);
                            SafeFileHandle PrintFile = CreateFile(Global.Puerto_Ticket + ":", FileAccess.Write, 0, System.IntPtr.Zero, FileMode.OpenOrCreate, 0, System.IntPtr.Zero);
                            if (!PrintFile.IsInvalid) {
                                imp = true;
                                using (FileStream fs = new FileStream(PrintFile, FileAccess.ReadWrite))
                                    fs.Write(bytesTicket2, 0, bytesTicket2.Length);
                            }
                        } catch (Exception ex2) {
                            string error2;
                            error2 = ex2.Message;
                        }
                    }
                }
            } else {
                    //RAW
                    string rutaticket = @"C:\\TICKET\"+Global.NUM_FACT+".txt";
                    StreamWriter w = new StreamWriter(rutaticket);
                    w.WriteLine(templinea);
                    w.Close();

                    // On the USB path, imp is never set, so this branch always returns false.
                    // Printing goes through whatever application the shell associates with the
                    // print verb for .txt files.
                    if (Global.no_imp_ticket == 0) {
                        ProcessStartInfo info = new ProcessStartInfo();
                        info.Verb = "print";
                        info.FileName = rutaticket;
                        info.CreateNoWindow = true;
                        info.WindowStyle = ProcessWindowStyle.Hidden;

                        Process p = new Process();
                        p.StartInfo = info;
                        p.Start();
                        // The method waits for the print process to go idle and then blocks the UI
                        // thread for another 3 seconds. Only after that does it prompt for the
                        // copy or go on to update the database.
                        p.WaitForInputIdle();
                        System.Threading.Thread.Sleep(3000);
                    
                        if (Global.imp_2veces == 1) {
                            MessageBox.Show("Preparado para imprimir otra copia.");
                            ProcessStartInfo info2 = new ProcessStartInfo();
                            info2.Verb = "print";
                            info2.FileName = rutaticket;
                            info2.CreateNoWindow = true;
                            info2.WindowStyle = ProcessWindowStyle.Hidden;

                            Process p2 = new Process();
                            p2.StartInfo = info;
                            p2.Start();
                            p2.WaitForInputIdle();
                            System.Threading.Thread.Sleep(3000);
                        }
                    }
            }
                //RAW - Fin

                dr.Close();

                //ACTUALIZAR STOCK
                string upd_stock;
                // Each product's stock drops by the sum of CANT over this user's TEMPORAL rows, the
                // ones the ticket sells. Like the counter below, this runs after the ticket has been
                // built and sent, so an exception earlier leaves the stock as it was for the retry.
                upd_stock = "UPDATE PRODUCTOS SET STOCK=STOCK - (SELECT SUM(CANT) FROM TEMPORAL WHERE PRODUCTOS.CODIGO = TEMPORAL.CODIGO AND TEMPORAL.USUARIO=@usuario) WHERE CODIGO IN (SELECT CODIGO FROM TEMPORAL WHERE USUARIO=@usuario);";
                // The stock update needs the TEMPORAL rows that BorraTemporal removes at the end,
                // so it must run before that call.
                SQLiteCommand c0 = new SQLiteCommand(upd_stock, Global.conexion);
                c0.Parameters.AddWithValue("@usuario", Global.USUARIO_SIST);
                c0.ExecuteNonQuery();

                //FIN ACTUALIZACION
                string sql2;
                // The counter that was read at the start is incremented here, after printing. If
                // an exception happens earlier, the same number is used again on the next attempt.
                sql2 = "UPDATE CONFIG" + Global.NUM_caja + " SET NUM_FACT=NUM_FACT+1;";
                SQLiteCommand cmdb = new SQLiteCommand(sql2, Global.conexion);
                cmdb.ExecuteNonQuery();

                // RegistrarVenta is called while the user's TEMPORAL rows are still present.
                // BorraTemporal only runs after it.
                Ven.RegistrarVenta();
                Ven.BorraTemporal();

            // Returns true if at least one LPT copy was written. It returns false on the USB path
            // or when printing is turned off.
            return imp;
        }
    }
}

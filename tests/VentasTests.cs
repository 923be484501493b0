/*
 * Tests for the Ventas screen. Each test starts from reset data with two products and one seller,
 * and with the customer fields already filled. Agregar puts lines into TEMPORAL, which keeps the
 * USUARIO of each line. Factura and Ticket turn the current user's lines into VENTAS rows, lower
 * STOCK, advance NUM_FACT in CONFIG001 and write a PDF or a text file. The tests also check that
 * pending lines of another USUARIO stay in TEMPORAL.
 */
using System.IO;
using Xunit;

namespace SYRETIX.Tests
{
    public class VentasTests
    {
        private readonly Ventas pantalla = new Ventas();

        public VentasTests()
        {
            Ayuda.Limpiar();
            // ARROZ costs 1050 at 5% IVA and GASEOSA costs 1100 at 10%, with a stock of 100 each.
            // Every total and stock figure below comes from these values.
            Ayuda.Ejecutar("INSERT INTO PRODUCTOS (CODIGO,DESCRIPCION,SECC,PROV,COMPRA,VENTA,IVA,STOCK) VALUES " +
                "('P5','ARROZ','ALMACEN','PROV',800,1050,5,100), ('P10','GASEOSA','BEBIDAS','PROV',900,1100,10,100);");
            // Seller 1 is the value expected later in VENTAS.ID_VENDEDOR.
            Ayuda.Ejecutar("INSERT INTO VENDEDORES (ID,NOMBRE,DOC,COMISION) VALUES (1,'CARLOS','123',10);");
            pantalla.Show();
            pantalla.Cliente_box.Text = "CLIENTE UNO";
            pantalla.Ruc_box.Text = "4444-1";
        }

        // Una línea pendiente de otro cajero, que la venta de este no toca.
        private static void LineaDeOtroUsuario()
        {
            Ayuda.Ejecutar("INSERT INTO TEMPORAL (CODIGO,DESCRIPCION,CANT,VENTA,IVA,USUARIO) VALUES ('P5','ARROZ',5,1050,5,'OTRO');");
        }

        private void Agregar(string codigo, string cantidad)
        {
            pantalla.Codigo_box.Text = codigo;
            pantalla.Cant_box.Text = cantidad;
            pantalla.Agregar.PerformClick();
        }

        [Fact]
        public void CodigoDesconocidoAvisaYNoAgregaLinea()
        {
            Assert.Contains("¡ATENCIÓN!", Ayuda.CerrarMensajes(() => Agregar("NOEXISTE", "1")));
            Assert.Equal("0", Ayuda.Valor("SELECT COUNT(*) FROM TEMPORAL;"));
        }

        [Fact]
        public void FacturaDeDosLineasRegistraLaVenta()
        {
            // The file is deleted first so that File.Exists proves this run wrote it. File.Delete
            // does not throw when the file is missing, but the \DOC_PDF folder must exist.
            File.Delete(@"\DOC_PDF\factura.pdf");
            LineaDeOtroUsuario();
            Agregar("P5", "2");
            Agregar("P10", "1");
            // The total is 2×1050 + 1×1100 = 3200, shown with a group separator. The 5 ARROZ on
            // the OTRO line are not counted.
            Assert.Equal("3,200", pantalla.Total_label.Text);
            // Index 1 is stored as CONDICION 'CREDITO', as checked below.
            pantalla.Condicion_box.SelectedIndex = 1;

            Ayuda.CerrarMensajes(() => pantalla.Factura.PerformClick());

            Assert.True(File.Exists(@"\DOC_PDF\factura.pdf"));
            // El encabezado se escribe dentro de un objeto de texto (BT ... ET).
            string factura = Ayuda.TextoPdf(@"\DOC_PDF\factura.pdf");
            int primerTexto = factura.IndexOf(")Tj");
            // The last BT before the first ")Tj" must come after the last ET before it, which
            // means that text is inside an open text object.
            Assert.True(factura.LastIndexOf("BT", primerTexto) > factura.LastIndexOf("ET", primerTexto));
            // Stock drops by the quantities sold: 100-2 and 100-1.
            Assert.Equal("98", Ayuda.Valor("SELECT STOCK FROM PRODUCTOS WHERE CODIGO='P5';"));
            Assert.Equal("99", Ayuda.Valor("SELECT STOCK FROM PRODUCTOS WHERE CODIGO='P10';"));
            // The sale used invoice 0000001, and the counter now points to the next number.
            Assert.Equal("2", Ayuda.Valor("SELECT NUM_FACT FROM CONFIG001;"));
            // There is one VENTAS row per sale line, and both rows carry the invoice, condition,
            // customer, seller and VOX.
            Assert.Equal("2", Ayuda.Valor("SELECT COUNT(*) FROM VENTAS WHERE NUM_FACT='001-001-0000001' AND CONDICION='CREDITO' AND CLIENTE='CLIENTE UNO' AND ID_VENDEDOR=1 AND VOX='001';"));
            Assert.Equal("3200", Ayuda.Valor("SELECT SUM(VENTA*CANT) FROM VENTAS;"));
            Assert.Equal("OTRO", Ayuda.Valor("SELECT GROUP_CONCAT(USUARIO) FROM TEMPORAL;"));
            Assert.Equal(0, pantalla.DataG1.Rows.Count);
        }

        [Fact]
        public void DiecisieteLineasDanDosFacturasConsecutivas()
        {
            for (int i = 0; i < 17; i++)
            {
                // The lines are inserted directly as ADMINISTRADOR, the user whose lines Factura
                // consumes in this test.
                Ayuda.Ejecutar("INSERT INTO TEMPORAL (CODIGO,DESCRIPCION,CANT,VENTA,IVA,USUARIO) VALUES ('P10','GASEOSA',1,1100,10,'ADMINISTRADOR');");
            }

            Ayuda.CerrarMensajes(() => pantalla.Factura.PerformClick());

            // 17 lines split into 16 on the first invoice and 1 on the second.
            Assert.Equal("16", Ayuda.Valor("SELECT COUNT(*) FROM VENTAS WHERE NUM_FACT='001-001-0000001';"));
            Assert.Equal("1", Ayuda.Valor("SELECT COUNT(*) FROM VENTAS WHERE NUM_FACT='001-001-0000002';"));
            Assert.Equal("3", Ayuda.Valor("SELECT NUM_FACT FROM CONFIG001;"));
            // Stock falls by the 17 units sold: 100-17 = 83.
            Assert.Equal("83", Ayuda.Valor("SELECT STOCK FROM PRODUCTOS WHERE CODIGO='P10';"));
            Assert.Equal("0", Ayuda.Valor("SELECT COUNT(*) FROM TEMPORAL;"));
        }

        [Fact]
        public void TicketEscribeElArchivoYRegistraLaVenta()
        {
            LineaDeOtroUsuario();
            Agregar("P5", "2");
            Agregar("P10", "1");
            // This gives change of 5000-3200 = 1800, checked in the ticket text.
            pantalla.Entrega_box.Text = "5000";

            // Sin la carpeta del ticket la venta falla sin tocar el stock, y se reintenta.
            Directory.Delete("C:/TICKET", true);
            // ThrowsAny also accepts subclasses such as DirectoryNotFoundException. The finally
            // block recreates the folder even if the assertion fails, so the retry and later tests
            // can write to it.
            try { Assert.ThrowsAny<IOException>(() => Ayuda.CerrarMensajes(() => pantalla.Ticket.PerformClick())); }
            finally { Directory.CreateDirectory("C:/TICKET"); }
            Assert.Equal("100", Ayuda.Valor("SELECT STOCK FROM PRODUCTOS WHERE CODIGO='P5';"));

            Ayuda.CerrarMensajes(() => pantalla.Ticket.PerformClick());

            // The ticket file is named after the invoice number.
            string ticket = File.ReadAllText(@"C:\\TICKET\" + "001-001-0000001.txt");
            // The 5% subtotal is 2×1050 = 2100, and the 10% subtotal is the single 1100 line.
            Assert.Contains("SUBTOTAL 5%: 2100", ticket);
            Assert.Contains("SUBTOTAL 10%: 1100", ticket);
            // The IVA is included in the price: 2100/21 = 100.
            Assert.Contains("LIQUIDACION DEL IVA 5%: 100", ticket);
            // The 3200 total also appears written out in words.
            Assert.Contains("TRES MIL DOSCIENTOS", ticket);
            Assert.Contains("VUELTO Gs.: 1,800", ticket);
            Assert.Equal("2", Ayuda.Valor("SELECT COUNT(*) FROM VENTAS WHERE NUM_FACT='001-001-0000001' AND CONDICION='CONTADO';"));
            Assert.Equal("98", Ayuda.Valor("SELECT STOCK FROM PRODUCTOS WHERE CODIGO='P5';"));
            // Only the OTRO line remains, as after a Factura sale.
            Assert.Equal("OTRO", Ayuda.Valor("SELECT GROUP_CONCAT(USUARIO) FROM TEMPORAL;"));
        }
    }
}

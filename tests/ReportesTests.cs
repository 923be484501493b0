/*
 * Seeds two operators' sales, income and expense rows, one seller and two products, then clicks
 * the report buttons of a shown Rep_ventas screen. xUnit builds a new instance for each test, so
 * the constructor reseeds the database and opens a fresh screen every time. Each test reads the
 * total the report leaves in Global.TotalRp or Global.Total_Rep_Prod. Where a test first deletes
 * the folder's old PDFs, it also expects exactly one new file.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace SYRETIX.Tests
{
    public class ReportesTests
    {
        private readonly Rep_ventas pantalla = new Rep_ventas();

        // ANA: contado 2000, crédito 400, ingreso 100, egreso -30. BETO: contado 700, crédito 500,
        // ingreso 50, egreso -20.
        public ReportesTests()
        {
            Ayuda.Limpiar();
            Ayuda.Ejecutar("INSERT INTO USUARIOS (NOMBRE,RANGO,CLAVE,CI,TEL,DIR,VENDE_X_PRECIO,MOD_PREC) VALUES ('ANA','Operador','1','1','1','-',0,0), ('BETO','Operador','2','2','2','-',0,0);");
            Ayuda.Ejecutar("INSERT INTO VENDEDORES (ID,NOMBRE,DOC,COMISION) VALUES (1,'CARLOS','123',10);");
            // Today's date in the yyyy-MM-dd form, so every row falls on the day the test runs.
            string hoy = DateTime.Now.ToString("yyyy-MM-dd");
            // The expected totals count VENTA times CANT: ANA's rice is 1000 × 2 = 2000. Income
            // rows carry RUC 'IN'; expense rows carry 'EG', ING_EGR 0 and a negative amount. ANA's
            // sales go to seller 1, and BETO's go to seller 2, who has no VENDEDORES row.
            Ayuda.Ejecutar("INSERT INTO VENTAS (VOX,FECHA,HORA,CODIGO,DESCRIPCION,VENTA,CANT,IVA,USUARIO,CLIENTE,RUC,NUM_FACT,ING_EGR,CONDICION,ID_VENDEDOR) VALUES " +
                "('001','" + hoy + "','10:00:00','P1','ARROZ',1000,2,5,'ANA','X','X','F1',1,'CONTADO',1)," +
                "('001','" + hoy + "','10:01:00','P2','GASEOSA',400,1,10,'ANA','X','X','F2',1,'CREDITO',1)," +
                "('001','" + hoy + "','10:02:00',NULL,'COBRO',100,1,0,'ANA','X','IN','R1',1,'CONTADO',0)," +
                "('001','" + hoy + "','10:03:00',NULL,'PAGO',-30,1,0,'ANA','X','EG','E1',0,'CONTADO',0)," +
                "('001','" + hoy + "','10:04:00','P1','ARROZ',700,1,5,'BETO','X','X','F3',1,'CONTADO',2)," +
                "('001','" + hoy + "','10:05:00','P2','GASEOSA',500,1,10,'BETO','X','X','F4',1,'CREDITO',2)," +
                "('001','" + hoy + "','10:06:00',NULL,'COBRO',50,1,0,'BETO','X','IN','R2',1,'CONTADO',0)," +
                "('001','" + hoy + "','10:07:00',NULL,'PAGO',-20,1,0,'BETO','X','EG','E2',0,'CONTADO',0);");
            // The expected product totals count COMPRA times STOCK. ALMACEN holds only ARROZ, 800
            // × 10 = 8000, and all sections add GASEOSA's 300 × 5 = 1500, giving 9500.
            Ayuda.Ejecutar("INSERT INTO PRODUCTOS (CODIGO,DESCRIPCION,SECC,PROV,COMPRA,VENTA,IVA,STOCK) VALUES " +
                "('P1','ARROZ','ALMACEN','PROV1',800,1000,5,10), ('P2','GASEOSA','BEBIDAS','PROV2',300,500,10,5);");
            pantalla.Show();
        }

        private static string[] Pdfs(string carpeta)
        {
            return Directory.GetFiles(@"\DOC_PDF\REPORTES_PDF\" + carpeta);
        }

        // Tipo: 0 Contado, 1 Crédito, 2 Contado y crédito, 3 Ingresos, 4 Egresos, 5 Ingresos y egresos.
        [Theory]
        [InlineData(0, false, false, "ANA", 2000)]
        [InlineData(0, false, false, "Todos", 2700)]
        [InlineData(0, true, false, "ANA", 2070)]
        [InlineData(0, true, false, "Todos", 2800)]
        [InlineData(1, false, false, "ANA", 400)]
        [InlineData(1, false, false, "Todos", 900)]
        [InlineData(2, false, false, "ANA", 2400)]
        [InlineData(2, false, false, "Todos", 3600)]
        [InlineData(2, true, false, "ANA", 2470)]
        [InlineData(2, true, false, "Todos", 3700)]
        [InlineData(2, false, true, "ANA", 2370)]
        [InlineData(2, false, true, "Todos", 3550)]
        [InlineData(2, true, true, "ANA", 2470)]
        [InlineData(3, false, false, "ANA", 100)]
        [InlineData(3, false, false, "Todos", 150)]
        [InlineData(4, false, false, "ANA", -30)]
        [InlineData(4, false, false, "Todos", -50)]
        [InlineData(5, false, false, "ANA", 70)]
        [InlineData(5, false, false, "Todos", 100)]
        public void ReporteDeVentas(int tipo, bool incluir, bool egresos, string operador, double total)
        {
            // Old reports are removed so that Assert.Single sees only the file this click writes.
            foreach (string f in Pdfs("VENTAS")) File.Delete(f);
            // A sentinel value, so a report that leaves the total untouched fails instead of
            // passing on a value from an earlier test.
            Global.TotalRp = 12345;
            pantalla.Tipo_box.SelectedIndex = tipo;
            pantalla.Incluir.Checked = incluir;
            pantalla.Egresos.Checked = egresos;
            pantalla.Operador_box.SelectedItem = operador;

            pantalla.Rep_Ventas_boton.PerformClick();

            // Incluir adds income and expenses to the sales: type 0 with ANA gives 2000 + 100 - 30
            // = 2070. Egresos alone adds only the expenses, 2400 - 30 = 2370. With Incluir also
            // checked, the total equals Incluir alone, 2470.
            Assert.Equal(total, Global.TotalRp);
            Assert.Single(Pdfs("VENTAS"));
        }

        [Fact]
        public void ReporteACreditoDeUnOperadorEnCulturaConComa()
        {
            Ayuda.Ejecutar("UPDATE VENTAS SET VENTA=400.5 WHERE NUM_FACT='F2';");
            pantalla.Tipo_box.SelectedIndex = 1;
            pantalla.Operador_box.SelectedItem = "ANA";

            // The stored 400.5 must come back as 400.5, although es-PY writes decimals with a
            // comma.
            Ayuda.EnCultura("es-PY", () => pantalla.Rep_Ventas_boton.PerformClick());

            Assert.Equal(400.5, Global.TotalRp);
        }

        [Fact]
        public void ReporteDeVendedorConSuComision()
        {
            foreach (string f in Pdfs("VENDEDORES")) File.Delete(f);

            pantalla.Rep_Vendedor_boton.PerformClick();

            // Only seller 1's rows count, ANA's 2000 + 400 = 2400; BETO's rows name a seller with
            // no row, and the income rows name seller 0.
            Assert.Equal(2400, Global.TotalRp);
            string texto = Ayuda.TextoPdf(Pdfs("VENDEDORES").Single());
            Assert.Contains("Total de venta Gs. 2,400", texto);
            // The commission is 10 percent of 2400, which is 240.
            Assert.Contains(": Gs. 240)", texto);
        }

        [Theory]
        [InlineData("ALMACEN", 8000)]
        [InlineData("Todas", 9500)]
        public void ReporteDeProductos(string seccion, double total)
        {
            foreach (string f in Pdfs("PRODUCTOS")) File.Delete(f);
            Global.Total_Rep_Prod = 12345;
            pantalla.Seccion_box.SelectedItem = seccion;

            pantalla.Rep_Productos_boton.PerformClick();

            Assert.Equal(total, Global.Total_Rep_Prod);
            Assert.Single(Pdfs("PRODUCTOS"));
        }
    }
}

/*
 * Drives the Ingresos screen through its controls against the test database, which each test's
 * constructor empties with Ayuda.Limpiar. Registrar fills amount, concept and name, clicks Button1
 * with every modal message closed, and returns the screen still open. The tests then check VENTAS,
 * CONCEPTO_OTROS and the receipt PDF named after the stored NUM_FACT.
 */
using System.IO;
using Xunit;

namespace SYRETIX.Tests
{
    public class IngresosTests
    {
        public IngresosTests() { Ayuda.Limpiar(); }

        private static Ingresos Registrar(string monto, string concepto, string nombre)
        {
            Ingresos pantalla = new Ingresos();
            pantalla.Show();
            pantalla.Monto_box.Text = monto;
            pantalla.Concepto_box.Text = concepto;
            pantalla.Nombre_box.Text = nombre;
            Ayuda.CerrarMensajes(() => pantalla.Button1.PerformClick());
            return pantalla;
        }

        [Fact]
        public void IngresoRegistraLaVentaElConceptoYElRecibo()
        {
            Registrar("5000", "venta de pan", "juan perez");

            // Lower-case input is stored upper-cased, and an income row has ING_EGR 1, CONTADO and
            // no product code.
            Assert.Equal("1", Ayuda.Valor("SELECT COUNT(*) FROM VENTAS WHERE ING_EGR=1 AND CONDICION='CONTADO' AND DESCRIPCION='VENTA DE PAN' AND CLIENTE='JUAN PEREZ' AND VENTA=5000 AND CODIGO IS NULL;"));
            string numero = Ayuda.Valor("SELECT NUM_FACT FROM VENTAS;");
            Assert.Equal(12, numero.Length);
            // The path is rooted, so it points at the root of the current drive, not at the test
            // folder.
            string recibo = Ayuda.TextoPdf(@"\DOC_PDF\RECIBOS_PDF\INGRESOS\" + numero + "_RECIBO.pdf");
            Assert.Contains("CINCO MIL.---", recibo);
            Assert.Contains("Son Gs. 5,000", recibo);

            // The same concept and name are entered again, already upper-case: VENTAS gains a
            // second row while CONCEPTO_OTROS keeps one of each.
            Registrar("1500.5", "VENTA DE PAN", "JUAN PEREZ");
            Assert.Equal("2", Ayuda.Valor("SELECT COUNT(*) FROM VENTAS;"));
            Assert.Equal("1", Ayuda.Valor("SELECT COUNT(*) FROM CONCEPTO_OTROS WHERE EN_CONCEPTO='VENTA DE PAN';"));
            Assert.Equal("1", Ayuda.Valor("SELECT COUNT(*) FROM CONCEPTO_OTROS WHERE AFAVOR_DE='JUAN PEREZ';"));
        }

        [Fact]
        public void EnCulturaConComaElPuntoDelMontoEsElDecimal()
        {
            Ayuda.EnCultura("es-PY", () =>
            {
                Registrar("1500.5", "venta de pan", "juan perez");
                string recibo = Ayuda.TextoPdf(@"\DOC_PDF\RECIBOS_PDF\INGRESOS\" + Ayuda.Valor("SELECT NUM_FACT FROM VENTAS;") + "_RECIBO.pdf");
                // Under es-PY the typed point still reads as the decimal, 1500.5. The receipt
                // prints the amount with that culture's separators and spells out only the whole
                // part.
                Assert.Contains("Son Gs. 1.500,5.---", recibo);
                Assert.Contains("MIL QUINIENTOS.---", recibo);
            });
        }

        [Fact]
        public void SinMontoNoRegistraNada()
        {
            // Both a bare point and an empty amount are refused, and the screen stays visible
            // after the refusal.
            Registrar(".", "venta de pan", "juan perez").Close();
            Ingresos pantalla = Registrar("", "venta de pan", "juan perez");

            Assert.Equal("0", Ayuda.Valor("SELECT COUNT(*) FROM VENTAS;"));
            Assert.True(pantalla.Visible);
            pantalla.Close();
        }
    }
}

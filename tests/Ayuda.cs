using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

// Todas las pruebas comparten Global y la misma base.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SYRETIX.Tests
{
    static class Ayuda
    {
        // Una base nueva en la carpeta de las pruebas, abierta como la abre el programa, y los
        // valores que la configuración de la caja daría.
        static Ayuda()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            File.Delete("ecvbd.ecv");
            Program.AbrirBase();
            Global.NUM_caja = "001";
            Global.num_esta = "1";
            Global.SIMB_ = "Gs.";
            Global._nom_empresa = "EMPRESA";
            Global.Puerto_Ticket = "LPT1";
            Global.autoimp = 1;
            Global.mJE_ = "GRACIAS";
        }

        // Deja la base con solo el usuario inicial, que es el usuario de la sesión.
        public static void Limpiar()
        {
            Ejecutar("DELETE FROM TEMPORAL; DELETE FROM VENTAS; DELETE FROM PRODUCTOS; DELETE FROM VENDEDORES; DELETE FROM CONCEPTO_OTROS; " +
                "DELETE FROM USUARIOS WHERE CLAVE<>'1234'; UPDATE CONFIG001 SET NUM_FACT=1;");
            Global.USUARIO_SIST = "ADMINISTRADOR";
        }

        public static void Ejecutar(string sql)
        {
            new SQLiteCommand(sql, Global.conexion).ExecuteNonQuery();
        }

        public static string Valor(string sql)
        {
            return Convert.ToString(new SQLiteCommand(sql, Global.conexion).ExecuteScalar());
        }

        // Corre la acción cerrando cada mensaje modal que abra; devuelve sus títulos y deja sus
        // textos en textos.
        public static List<string> CerrarMensajes(Action accion, List<string> textos = null)
        {
            List<string> titulos = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    titulos.Add(f.Text);
                    textos?.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));
                    f.Close();
                }
            };
            timer.Start();
            try { accion(); }
            finally { timer.Dispose(); }
            return titulos;
        }

        // Corre la acción con la cultura dada, la de una máquina que escribe decimales con coma.
        public static void EnCultura(string cultura, Action accion)
        {
            CultureInfo antes = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo(cultura);
            try { accion(); }
            finally { CultureInfo.CurrentCulture = antes; }
        }

        // El texto de los flujos de un PDF, descomprimidos.
        public static string TextoPdf(string ruta)
        {
            Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
            byte[] pdf = File.ReadAllBytes(ruta);
            string crudo = latin1.GetString(pdf);
            StringBuilder texto = new StringBuilder();
            for (int i = crudo.IndexOf("stream"); i >= 0; i = crudo.IndexOf("stream", i + 6))
            {
                if (i >= 3 && crudo.Substring(i - 3, 3) == "end") continue;
                int inicio = crudo.IndexOf('\n', i) + 1;
                int fin = crudo.IndexOf("endstream", inicio);
                try
                {
                    using (StreamReader r = new StreamReader(new DeflateStream(new MemoryStream(pdf, inicio + 2, fin - inicio - 2), CompressionMode.Decompress), latin1))
                        texto.Append(r.ReadToEnd());
                }
                catch (Exception) { }
            }
            return texto.ToString();
        }
    }
}

using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace SYRETIX
{
    static class Program
    {
        /// <summary>
        /// Abre la base, carga la configuración de la caja, pide la clave de acceso y muestra el
        /// menú principal.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            AbrirBase();
            CargarConfiguracion();

            if (!Ingresar(Interaction.InputBox("Ingrese su clave de acceso", "Acceso")))
            {
                MessageBox.Show("La clave de acceso no es válida.", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Application.Run(new Principal());
        }

        //***************** BASE DE DATOS Y CARPETAS *****************
        internal static void AbrirBase()
        {
            // ecvbd.ecv está en la carpeta de trabajo; si aún no existe, Open lo crea vacío y se le
            // aplica el esquema que acompaña al programa.
            bool nueva = !File.Exists("ecvbd.ecv");
            Global.conexion.Open();
            if (nueva)
            {
                string esquema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ecvbd.sql"));
                SQLiteCommand sqlCmd = new SQLiteCommand(esquema, Global.conexion);
                sqlCmd.ExecuteNonQuery();
            }

            // Carpetas donde se guardan la factura, los recibos y los reportes.
            Directory.CreateDirectory(@"\DOC_PDF\RECIBOS_PDF\INGRESOS");
            Directory.CreateDirectory(@"\DOC_PDF\REPORTES_PDF\VENTAS");
            Directory.CreateDirectory(@"\DOC_PDF\REPORTES_PDF\PRODUCTOS");
            Directory.CreateDirectory(@"\DOC_PDF\REPORTES_PDF\VENDEDORES");
            // Carpeta de los tickets: C:\TICKET en Windows; bajo Mono, la carpeta C:/TICKET de la
            // carpeta de trabajo, que la ruta de Ticket_LPT necesita.
            Directory.CreateDirectory("C:/TICKET");
        }

        //***************** CONFIGURACION DE LA CAJA *****************
        internal static void CargarConfiguracion()
        {
            NameValueCollection config = ConfigurationManager.AppSettings;
            Global.NUM_caja = config["NUM_caja"];
            Global.num_esta = config["num_esta"];
            Global.SIMB_ = config["SIMB_"];
            Global._nom_empresa = config["_nom_empresa"];
            Global.Razon_EMPRESA = config["Razon_EMPRESA"];
            Global.Ruc_EMPRESA = config["Ruc_EMPRESA"];
            Global.Timb_EMPRESA = config["Timb_EMPRESA"];
            Global.validez = config["validez"];
            Global.Direc_EMPRESA = config["Direc_EMPRESA"];
            Global.Tel_EMPRESA = config["Tel_EMPRESA"];
            Global.Puerto_Ticket = config["Puerto_Ticket"];
            Global.autoimp = int.Parse(config["autoimp"]);
            Global.imp_2veces = int.Parse(config["imp_2veces"]);
            Global.no_imp_ticket = int.Parse(config["no_imp_ticket"]);
            Global.mJE_ = config["mJE_"];
            // Las pantallas pintan con este color su fondo y sus botones, de letra blanca; es el
            // azul de esos botones en el diseño.
            Global.ColorSistema = Color.FromArgb(43, 146, 230);
        }

        //***************** CLAVE DE ACCESO *****************
        internal static bool Ingresar(string clave)
        {
            string Query = "SELECT NOMBRE,RANGO FROM USUARIOS WHERE CLAVE=@clave;";
            SQLiteCommand sqlCmd = new SQLiteCommand(Query, Global.conexion);
            sqlCmd.Parameters.AddWithValue("@clave", clave);
            SQLiteDataReader reader = sqlCmd.ExecuteReader();
            bool valida = reader.Read();
            if (valida)
            {
                Global.USUARIO_SIST = reader.GetString(0);
                Global.USUARIO_RANGO = reader.GetString(1);
            }
            reader.Close();
            return valida;
        }
    }
}

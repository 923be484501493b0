/*
 * Holds process-wide state as public static fields that any code in the assembly can read or
 * overwrite, with no locking or validation. A value set by one caller stays visible to every later
 * one, so code that reads a field depends on an earlier step having assigned it. Field
 * initializers run once, in declaration order, the first time the class is touched, and nothing
 * here changes a value afterwards. The product report reads secc, USUARIO_SIST, NUM_caja and SIMB_
 * as input, runs its queries on conexion, and writes its running sum into Total_Rep_Prod.
 */
namespace SYRETIX
{
    using System;
    using System.Data.SQLite;
    using System.Drawing;

    internal static class Global
    {
        /// <summary>
        /// Fields initialized with "" start as empty strings, while string fields with no
        /// initializer start as null; the difference matters to checks such as secc != "", which a
        /// null value also passes.
        /// </summary>
        public static string _base = "";
        public static string _host = "";
        public static string _nom_empresa = "";
        public static string _pass = "";
        public static string _port = "";
        public static string _unidad_bkp;
        public static string _usuario = "";
        public static string AquienP;
        public static int autoimp;
        public static string Balanza_K;
        public static string Balanza_U;
        public static int chec1 = 0;
        public static int chec2 = 0;
        public static string CI_AquienP;
        public static string CI_CoDeuP;
        public static string CI_DeuP;
        public static string Cel_CoDeuP;
        public static string Cel_DeuP;
        public static bool Ch_Incluir_IN_EG = false;
        public static string CiudadP;
        public static string Clave_Ing;
        public static bool Cobrar = true;
        public static string Co_DeuP;
        /// <summary>
        /// Unassigned Color fields hold default(Color), which equals Color.Empty: all four channels
        /// zero and no name.
        /// </summary>
        public static Color ColorMouseMuve;
        public static Color ColorSistema;
        public static int ComiVen;
        public static string comprobante;
        public static string concepto;
        public static string COND;
        public static string Condi = "";
        public static string Condicion;
        public static bool Con_Pagare = false;
        /// <summary>
        /// Created when the class is first touched but not opened here. The file name is relative,
        /// so it resolves against the working directory. NoVerifyTypeAffinity lets the typed
        /// getters read a value stored under another type (GetString on a number, GetInt32 on
        /// text).
        /// </summary>
        public static SQLiteConnection conexion = new SQLiteConnection("Data Source = ecvbd.ecv; Flags=NoVerifyTypeAffinity");
        public static int CONTADOR_F = 1;
        public static string DeuP;
        public static string Direc_EMPRESA;
        public static string DIRECCION_F = "X";
        public static string DOC;
        public static string Dom_CodP;
        public static string Dom_DeuP;
        public static bool Egresos;
        public static string Entregax;
        public static int espera;
        public static string Evento_Ing;
        public static string fecha_desdex;
        public static string fecha_hastax;
        /// <summary>
        /// Unassigned, it holds DateTime.MinValue.
        /// </summary>
        public static DateTime fecha_Lic;
        public static string Fecha_VP;
        /// <summary>
        /// Today's date as one integer made of four year digits, then two month and two day digits,
        /// so a later day always compares greater. It is read once from the local clock at class
        /// initialization and stays on that day if the program keeps running past midnight.
        /// </summary>
        public static int fechahoy = int.Parse(DateTime.Now.ToString("yyyyMMdd"));
        public static string FechaP;
        public static string FechaVLP;
        public static string ftp_archivo;
        public static int habilitado = 0;
        public static int i = 0;
        public static int ID_cliente;
        public static int ID_vendedor;
        public static string nom_emp_lic;
        public static int imp_2veces = 0;
        public static int IMPRIMIR_FACTURA = 1;
        public static int in_o_egr = 0;
        public static string mJE_;
        public static string mon_computo;
        public static string mon_declarado;
        public static string mon_resultado;
        public static string monto;
        public static string MontoP;
        public static int no_imp_ticket = 0;
        public static string Nom_EMPRESA;
        public static string nombre;
        public static string NUM_caja;
        public static string num_esta;
        public static string Num_est_EMPRESA;
        public static string NUM_FACT;
        public static string Num_Pedido;
        public static int Num1P;
        public static int Num2P;
        public static bool Op_Ambos = false;
        public static bool Op_Contado = false;
        public static bool Op_Credito = false;
        public static bool Op_Egresos = false;
        public static bool Op_Ing_Egr_Ambos = false;
        public static bool Op_Ing_Egr_Ninguno = false;
        public static bool Op_Ingresos = false;
        public static string operadorRp;
        public static string Puerto_Ticket;
        public static string Razon_EMPRESA;
        public static string razon_s_p_jur;
        public static string RazonS = "X";
        public static string RUC = "X";
        public static string Ruc_EMPRESA;
        public static string ruc_p_jur;
        public static string ruta_img;
        public static double SALDO_CLI = 0.0;
        public static string secc;
        public static string serie;
        /// <summary>
        /// Printed between "Valor Total " and the amount on the product report's total line.
        /// </summary>
        public static string SIMB_;
        public static string SimP;
        public static double Sum10;
        public static double Sum5;
        public static double SumExe;
        public static string Tel_EMPRESA;
        public static string Text_Pagare;
        public static string Timb_EMPRESA;
        public static string tipo_emp;
        public static double Total_Iva;
        public static double Total_iva10;
        public static double Total_iva5;
        /// <summary>
        /// Starts at zero; Mostrar_ReportPRO_pdf adds each row's monto to it and prints the result,
        /// without setting it to zero itself.
        /// </summary>
        public static double Total_Rep_Prod;
        public static float TotalComi;
        public static double TotalNum;
        public static double TotalRp = 0.0;
        public static string Totalx;
        public static string USUARIO_RANGO = "";
        /// <summary>
        /// USUARIO_SIST and NUM_caja are printed in the product report's title; a null value
        /// concatenates as an empty string.
        /// </summary>
        public static string USUARIO_SIST = "";
        public static string Usuario_Ing;
        public static double valorPago;
        public static string validez;
        public static bool VCredito = false;
        public static string Vendedor;
        public static int ventaNormal;
        public static int venta_enLinea;
        public static int ventas_hei;
        public static int ventas_Wid;
        public static int Venta_Hab;
        public static string version;
        public static string version_rev;
        public static string VersionWEB;
        public static string Vueltox;
    }
}

/*
 * Report screen: on load it fills the operator, vendor and section lists from USUARIOS, VENDEDORES
 * and PRODUCTOS, and each button copies the chosen filters into Global fields, resets the matching
 * total and then builds a new report object that reads those fields. The Global values must be set
 * before the Mostrar call, since the report object receives nothing else. The products report uses
 * neither the dates nor the operator.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace SYRETIX
{
    /// <summary>
    /// Pantalla de reportes: ventas, vendedores y productos, en PDF.
    /// </summary>
    public class Rep_ventas : Form
    {
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.DateTimePicker Desde;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.DateTimePicker Hasta;
        internal System.Windows.Forms.ComboBox Tipo_box;
        internal System.Windows.Forms.CheckBox Incluir;
        internal System.Windows.Forms.CheckBox Egresos;
        internal System.Windows.Forms.ComboBox Operador_box;
        internal System.Windows.Forms.Button Rep_Ventas_boton;
        internal System.Windows.Forms.ComboBox Vendedor_box;
        internal System.Windows.Forms.Button Rep_Vendedor_boton;
        internal System.Windows.Forms.ComboBox Seccion_box;
        internal System.Windows.Forms.Button Rep_Productos_boton;

        public Rep_ventas()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.Desde = new System.Windows.Forms.DateTimePicker();
            this.Label2 = new System.Windows.Forms.Label();
            this.Hasta = new System.Windows.Forms.DateTimePicker();
            this.Tipo_box = new System.Windows.Forms.ComboBox();
            this.Incluir = new System.Windows.Forms.CheckBox();
            this.Egresos = new System.Windows.Forms.CheckBox();
            this.Operador_box = new System.Windows.Forms.ComboBox();
            this.Rep_Ventas_boton = new System.Windows.Forms.Button();
            this.Vendedor_box = new System.Windows.Forms.ComboBox();
            this.Rep_Vendedor_boton = new System.Windows.Forms.Button();
            this.Seccion_box = new System.Windows.Forms.ComboBox();
            this.Rep_Productos_boton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 9);
            this.Label1.Name = "Label1";
            this.Label1.Text = "Desde";
            // 
            // Desde
            // 
            this.Desde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.Desde.Location = new System.Drawing.Point(12, 30);
            this.Desde.Name = "Desde";
            this.Desde.Size = new System.Drawing.Size(150, 26);
            this.Desde.TabIndex = 0;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(172, 9);
            this.Label2.Name = "Label2";
            this.Label2.Text = "Hasta";
            // 
            // Hasta
            // 
            this.Hasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.Hasta.Location = new System.Drawing.Point(172, 30);
            this.Hasta.Name = "Hasta";
            this.Hasta.Size = new System.Drawing.Size(150, 26);
            this.Hasta.TabIndex = 1;
            // 
            // Tipo_box
            // 
            this.Tipo_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Tipo_box.Items.AddRange(new object[] { "Contado", "Credito", "Contado y credito", "Ingresos", "Egresos", "Ingresos y egresos" });
            this.Tipo_box.Location = new System.Drawing.Point(12, 70);
            this.Tipo_box.Name = "Tipo_box";
            this.Tipo_box.Size = new System.Drawing.Size(310, 26);
            this.Tipo_box.TabIndex = 2;
            // 
            // Incluir
            // 
            this.Incluir.AutoSize = true;
            this.Incluir.Location = new System.Drawing.Point(12, 106);
            this.Incluir.Name = "Incluir";
            this.Incluir.TabIndex = 3;
            this.Incluir.Text = "Incluir ingresos y egresos";
            // 
            // Egresos
            // 
            this.Egresos.AutoSize = true;
            this.Egresos.Location = new System.Drawing.Point(12, 136);
            this.Egresos.Name = "Egresos";
            this.Egresos.TabIndex = 4;
            this.Egresos.Text = "Egresos";
            // 
            // Operador_box
            // 
            this.Operador_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Operador_box.Location = new System.Drawing.Point(12, 170);
            this.Operador_box.Name = "Operador_box";
            this.Operador_box.Size = new System.Drawing.Size(310, 26);
            this.Operador_box.TabIndex = 5;
            // 
            // Rep_Ventas_boton
            // 
            this.Rep_Ventas_boton.Location = new System.Drawing.Point(332, 160);
            this.Rep_Ventas_boton.Name = "Rep_Ventas_boton";
            this.Rep_Ventas_boton.Size = new System.Drawing.Size(180, 46);
            this.Rep_Ventas_boton.TabIndex = 6;
            this.Rep_Ventas_boton.Text = "Reporte de ventas";
            this.Rep_Ventas_boton.Click += new System.EventHandler(this.Rep_Ventas_boton_Click);
            // 
            // Vendedor_box
            // 
            this.Vendedor_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Vendedor_box.Location = new System.Drawing.Point(12, 230);
            this.Vendedor_box.Name = "Vendedor_box";
            this.Vendedor_box.Size = new System.Drawing.Size(310, 26);
            this.Vendedor_box.TabIndex = 7;
            // 
            // Rep_Vendedor_boton
            // 
            this.Rep_Vendedor_boton.Location = new System.Drawing.Point(332, 220);
            this.Rep_Vendedor_boton.Name = "Rep_Vendedor_boton";
            this.Rep_Vendedor_boton.Size = new System.Drawing.Size(180, 46);
            this.Rep_Vendedor_boton.TabIndex = 8;
            this.Rep_Vendedor_boton.Text = "Reporte de vendedor";
            this.Rep_Vendedor_boton.Click += new System.EventHandler(this.Rep_Vendedor_boton_Click);
            // 
            // Seccion_box
            // 
            this.Seccion_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Seccion_box.Location = new System.Drawing.Point(12, 290);
            this.Seccion_box.Name = "Seccion_box";
            this.Seccion_box.Size = new System.Drawing.Size(310, 26);
            this.Seccion_box.TabIndex = 9;
            // 
            // Rep_Productos_boton
            // 
            this.Rep_Productos_boton.Location = new System.Drawing.Point(332, 280);
            this.Rep_Productos_boton.Name = "Rep_Productos_boton";
            this.Rep_Productos_boton.Size = new System.Drawing.Size(180, 46);
            this.Rep_Productos_boton.TabIndex = 10;
            this.Rep_Productos_boton.Text = "Reporte de productos";
            this.Rep_Productos_boton.Click += new System.EventHandler(this.Rep_Productos_boton_Click);
            // 
            // Rep_ventas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 340);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Desde);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Hasta);
            this.Controls.Add(this.Tipo_box);
            this.Controls.Add(this.Incluir);
            this.Controls.Add(this.Egresos);
            this.Controls.Add(this.Operador_box);
            this.Controls.Add(this.Rep_Ventas_boton);
            this.Controls.Add(this.Vendedor_box);
            this.Controls.Add(this.Rep_Vendedor_boton);
            this.Controls.Add(this.Seccion_box);
            this.Controls.Add(this.Rep_Productos_boton);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Rep_ventas";
            this.Text = "Reportes";
            this.Load += new System.EventHandler(this.Rep_ventas_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Rep_ventas_Load(object sender, EventArgs e)
        {
            // Starting on index 0 guarantees that one of the six Op_ flags is true when the sales
            // report runs.
            Tipo_box.SelectedIndex = 0;

            //OPERADORES: "Todos" o uno
            Operador_box.Items.Add("Todos");
            SQLiteCommand sqlCmd1 = new SQLiteCommand("SELECT NOMBRE FROM USUARIOS;", Global.conexion);
            SQLiteDataReader reader = sqlCmd1.ExecuteReader();
            while (reader.Read())
            {
                Operador_box.Items.Add(reader.GetString(0));
            }
            reader.Close();
            Operador_box.SelectedIndex = 0;

            //VENDEDORES
            SQLiteDataAdapter adapter = new SQLiteDataAdapter("SELECT ID,NOMBRE,DOC,COMISION FROM VENDEDORES;", Global.conexion);
            DataTable vendedores = new DataTable();
            // The table keeps ID, DOC and COMISION in each row for the vendor report; an empty
            // VENDEDORES leaves nothing selected.
            adapter.Fill(vendedores);
            Vendedor_box.DisplayMember = "NOMBRE";
            Vendedor_box.DataSource = vendedores;

            //SECCIONES: "Todas" o una
            Seccion_box.Items.Add("Todas");
            // DISTINCT lists each section once, and excluding NULL keeps GetString from meeting an
            // empty value.
            SQLiteCommand sqlCmd2 = new SQLiteCommand("SELECT DISTINCT SECC FROM PRODUCTOS WHERE SECC IS NOT NULL;", Global.conexion);
            SQLiteDataReader reader2 = sqlCmd2.ExecuteReader();
            while (reader2.Read())
            {
                Seccion_box.Items.Add(reader2.GetString(0));
            }
            reader2.Close();
            Seccion_box.SelectedIndex = 0;
        }

        // Las fechas se guardan en VENTAS.FECHA como yyyy-MM-dd.
        private void Fechas()
        {
            // Only the day part of each picker is kept; the time is dropped.
            Global.fecha_desdex = Desde.Value.ToString("yyyy-MM-dd");
            Global.fecha_hastax = Hasta.Value.ToString("yyyy-MM-dd");
        }

        //***************** REPORTE DE VENTAS *****************
        private void Rep_Ventas_boton_Click(object sender, EventArgs e)
        {
            Fechas();
            // Exactly one flag is true per selected index, e.g. index 2 sets only Op_Ambos.
            Global.Op_Contado = Tipo_box.SelectedIndex == 0;
            Global.Op_Credito = Tipo_box.SelectedIndex == 1;
            Global.Op_Ambos = Tipo_box.SelectedIndex == 2;
            Global.Op_Ingresos = Tipo_box.SelectedIndex == 3;
            Global.Op_Egresos = Tipo_box.SelectedIndex == 4;
            Global.Op_Ing_Egr_Ambos = Tipo_box.SelectedIndex == 5;
            Global.Ch_Incluir_IN_EG = Incluir.Checked;
            Global.Egresos = Egresos.Checked;
            // An empty string stands for all operators.
            Global.operadorRp = Operador_box.SelectedIndex == 0 ? "" : Operador_box.Text;
            // El reporte solo suma a TotalRp.
            Global.TotalRp = 0;
            new pdf_Report().Mostrar_Report_pdf();
        }

        //***************** REPORTE DE VENDEDOR *****************
        private void Rep_Vendedor_boton_Click(object sender, EventArgs e)
        {
            // SelectedItem is a DataRowView because the list is bound to a DataTable; it is null
            // when there are no vendors.
            DataRowView vendedor = (DataRowView)Vendedor_box.SelectedItem;
            if (vendedor == null)
            {
                Vendedor_box.Select();
                return;
            }
            Fechas();
            Global.ID_vendedor = Convert.ToInt32(vendedor["ID"]);
            Global.Vendedor = vendedor["NOMBRE"].ToString();
            Global.DOC = vendedor["DOC"].ToString();
            // Convert.ToInt32 rounds a fractional commission, e.g. 7.6 becomes 8.
            Global.ComiVen = Convert.ToInt32(vendedor["COMISION"]);
            Global.TotalRp = 0;
            new pdf_ReportVEN().Mostrar_ReportVEN_pdf();
        }

        //***************** REPORTE DE PRODUCTOS *****************
        private void Rep_Productos_boton_Click(object sender, EventArgs e)
        {
            // An empty string selects all sections, mirroring the operator filter.
            Global.secc = Seccion_box.SelectedIndex == 0 ? "" : Seccion_box.Text;
            Global.Total_Rep_Prod = 0;
            new pdf_ReportPRO().Mostrar_ReportPRO_pdf();
        }
    }
}

/*
 * Sale screen built on the TEMPORAL table: Agregar copies a product into the current user's
 * pending lines, and MostrarLineas reloads them into the grid and recomputes the total. Factura
 * and Ticket copy the customer and condition into Global fields through DatosVenta, set
 * IMPRIMIR_FACTURA and hand off to PdfClass or Ticket_LPT. RegistrarVenta and BorraTemporal pick
 * their rows through LineasImpresas, which reads IMPRIMIR_FACTURA, so the flag must stay the same
 * from registering to deleting or the two would touch different lines.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace SYRETIX
{
    /// <summary>
    /// Pantalla de venta: las líneas pendientes del usuario (TEMPORAL), el cliente y la condición,
    /// y la emisión de la factura PDF o del ticket.
    /// </summary>
    public class Ventas : Form
    {
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox Codigo_box;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TextBox Cant_box;
        internal System.Windows.Forms.Button Agregar;
        internal System.Windows.Forms.DataGridView DataG1;
        internal System.Windows.Forms.Label Total_label;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox Cliente_box;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.TextBox Ruc_box;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.TextBox Direccion_box;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.ComboBox Condicion_box;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.ComboBox Vendedor_box;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.TextBox Entrega_box;
        internal System.Windows.Forms.Button Factura;
        internal System.Windows.Forms.Button Ticket;
        /// <summary>
        /// Sum of MONTO over the shown lines; MostrarLineas is the only place that sets it, and the
        /// ticket uses it for the total and the change.
        /// </summary>
        private double total = 0;

        public Ventas()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.Codigo_box = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Cant_box = new System.Windows.Forms.TextBox();
            this.Agregar = new System.Windows.Forms.Button();
            this.DataG1 = new System.Windows.Forms.DataGridView();
            this.Total_label = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Cliente_box = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.Ruc_box = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.Direccion_box = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.Condicion_box = new System.Windows.Forms.ComboBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.Vendedor_box = new System.Windows.Forms.ComboBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.Entrega_box = new System.Windows.Forms.TextBox();
            this.Factura = new System.Windows.Forms.Button();
            this.Ticket = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DataG1)).BeginInit();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 9);
            this.Label1.Name = "Label1";
            this.Label1.Text = "Código";
            // 
            // Codigo_box
            // 
            this.Codigo_box.Location = new System.Drawing.Point(12, 30);
            this.Codigo_box.Name = "Codigo_box";
            this.Codigo_box.Size = new System.Drawing.Size(200, 26);
            this.Codigo_box.TabIndex = 0;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(220, 9);
            this.Label2.Name = "Label2";
            this.Label2.Text = "Cantidad";
            // 
            // Cant_box
            // 
            this.Cant_box.Location = new System.Drawing.Point(220, 30);
            this.Cant_box.Name = "Cant_box";
            this.Cant_box.Size = new System.Drawing.Size(80, 26);
            this.Cant_box.TabIndex = 1;
            this.Cant_box.Text = "1";
            this.Cant_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Agregar
            // 
            this.Agregar.Location = new System.Drawing.Point(310, 26);
            this.Agregar.Name = "Agregar";
            this.Agregar.Size = new System.Drawing.Size(110, 32);
            this.Agregar.TabIndex = 2;
            this.Agregar.Text = "Agregar";
            this.Agregar.Click += new System.EventHandler(this.Agregar_Click);
            // 
            // DataG1
            // 
            this.DataG1.AllowUserToAddRows = false;
            this.DataG1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DataG1.Location = new System.Drawing.Point(12, 66);
            this.DataG1.Name = "DataG1";
            this.DataG1.ReadOnly = true;
            this.DataG1.Size = new System.Drawing.Size(660, 260);
            this.DataG1.TabIndex = 3;
            // 
            // Total_label
            // 
            this.Total_label.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.Total_label.Location = new System.Drawing.Point(472, 330);
            this.Total_label.Name = "Total_label";
            this.Total_label.Size = new System.Drawing.Size(200, 30);
            this.Total_label.Text = "0";
            this.Total_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(12, 370);
            this.Label3.Name = "Label3";
            this.Label3.Text = "Cliente";
            // 
            // Cliente_box
            // 
            this.Cliente_box.Location = new System.Drawing.Point(12, 391);
            this.Cliente_box.Name = "Cliente_box";
            this.Cliente_box.Size = new System.Drawing.Size(320, 26);
            this.Cliente_box.TabIndex = 4;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(340, 370);
            this.Label4.Name = "Label4";
            this.Label4.Text = "RUC";
            // 
            // Ruc_box
            // 
            this.Ruc_box.Location = new System.Drawing.Point(340, 391);
            this.Ruc_box.Name = "Ruc_box";
            this.Ruc_box.Size = new System.Drawing.Size(150, 26);
            this.Ruc_box.TabIndex = 5;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(12, 424);
            this.Label5.Name = "Label5";
            this.Label5.Text = "Dirección";
            // 
            // Direccion_box
            // 
            this.Direccion_box.Location = new System.Drawing.Point(12, 445);
            this.Direccion_box.Name = "Direccion_box";
            this.Direccion_box.Size = new System.Drawing.Size(478, 26);
            this.Direccion_box.TabIndex = 6;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(500, 370);
            this.Label7.Name = "Label7";
            this.Label7.Text = "Condición";
            // 
            // Condicion_box
            // 
            this.Condicion_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Condicion_box.Items.AddRange(new object[] { "CONTADO", "CREDITO" });
            this.Condicion_box.Location = new System.Drawing.Point(500, 391);
            this.Condicion_box.Name = "Condicion_box";
            this.Condicion_box.Size = new System.Drawing.Size(172, 26);
            this.Condicion_box.TabIndex = 7;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(500, 424);
            this.Label8.Name = "Label8";
            this.Label8.Text = "Vendedor";
            // 
            // Vendedor_box
            // 
            this.Vendedor_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Vendedor_box.Location = new System.Drawing.Point(500, 445);
            this.Vendedor_box.Name = "Vendedor_box";
            this.Vendedor_box.Size = new System.Drawing.Size(172, 26);
            this.Vendedor_box.TabIndex = 8;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(12, 484);
            this.Label6.Name = "Label6";
            this.Label6.Text = "Entrega";
            // 
            // Entrega_box
            // 
            this.Entrega_box.Location = new System.Drawing.Point(12, 505);
            this.Entrega_box.Name = "Entrega_box";
            this.Entrega_box.Size = new System.Drawing.Size(150, 26);
            this.Entrega_box.TabIndex = 9;
            this.Entrega_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Factura
            // 
            this.Factura.Location = new System.Drawing.Point(412, 495);
            this.Factura.Name = "Factura";
            this.Factura.Size = new System.Drawing.Size(125, 46);
            this.Factura.TabIndex = 10;
            this.Factura.Text = "Factura";
            this.Factura.Click += new System.EventHandler(this.Factura_Click);
            // 
            // Ticket
            // 
            this.Ticket.Location = new System.Drawing.Point(547, 495);
            this.Ticket.Name = "Ticket";
            this.Ticket.Size = new System.Drawing.Size(125, 46);
            this.Ticket.TabIndex = 11;
            this.Ticket.Text = "Ticket";
            this.Ticket.Click += new System.EventHandler(this.Ticket_Click);
            // 
            // Ventas
            // 
            this.AcceptButton = this.Agregar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 553);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Codigo_box);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Cant_box);
            this.Controls.Add(this.Agregar);
            this.Controls.Add(this.DataG1);
            this.Controls.Add(this.Total_label);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Cliente_box);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Ruc_box);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.Direccion_box);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.Condicion_box);
            this.Controls.Add(this.Label8);
            this.Controls.Add(this.Vendedor_box);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.Entrega_box);
            this.Controls.Add(this.Factura);
            this.Controls.Add(this.Ticket);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Ventas";
            this.Text = "Ventas";
            this.Load += new System.EventHandler(this.Ventas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DataG1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Ventas_Load(object sender, EventArgs e)
        {
            Condicion_box.SelectedIndex = 0;

            //AGREGAR A COMBOBOX VENDEDORES
            SQLiteDataAdapter adapter = new SQLiteDataAdapter("SELECT ID,NOMBRE FROM VENDEDORES;", Global.conexion);
            DataTable vendedores = new DataTable();
            adapter.Fill(vendedores);
            Vendedor_box.DisplayMember = "NOMBRE";
            Vendedor_box.ValueMember = "ID";
            // ValueMember makes SelectedValue the vendor ID that DatosVenta reads; with no vendors
            // it stays null.
            Vendedor_box.DataSource = vendedores;

            // Lines the user left in TEMPORAL earlier show up again, since they live in the
            // database.
            MostrarLineas();
        }

        //***************** LINEAS PENDIENTES DEL USUARIO *****************
        private void MostrarLineas()
        {
            // MONTO is worked out per row in SQL, e.g. VENTA 5000 by CANT 3 gives 15000.
            SQLiteDataAdapter adapter = new SQLiteDataAdapter("SELECT CODIGO,DESCRIPCION,CANT,VENTA,(VENTA*CANT) MONTO FROM TEMPORAL WHERE USUARIO=@usuario;", Global.conexion);
            adapter.SelectCommand.Parameters.AddWithValue("@usuario", Global.USUARIO_SIST);
            DataTable lineas = new DataTable();
            adapter.Fill(lineas);
            DataG1.DataSource = lineas;

            // Reset before summing so a reload replaces the total instead of adding to it.
            total = 0;
            foreach (DataRow linea in lineas.Rows)
            {
                total += Convert.ToDouble(linea["MONTO"]);
            }
            // The pattern rounds to a whole number with the current culture's group separator,
            // e.g. 15000 shows as 15,000 with comma grouping.
            Total_label.Text = string.Format("{0:#,##0}", total);
        }

        //***************** BOTON AGREGAR *****************
        private void Agregar_Click(object sender, EventArgs e)
        {
            if (Codigo_box.Text == "")
            {
                Codigo_box.Select();
                return;
            }
            // Descripción, precio (IVA incluido) e IVA salen de PRODUCTOS.
            string Ins = "INSERT INTO TEMPORAL (CODIGO,DESCRIPCION,CANT,VENTA,IVA,USUARIO) SELECT CODIGO,DESCRIPCION,@cant,VENTA,IVA,@usuario FROM PRODUCTOS WHERE CODIGO=@codigo;";
            SQLiteCommand sqlCmd = new SQLiteCommand(Ins, Global.conexion);
            sqlCmd.Parameters.AddWithValue("@cant", Cant_box.Text);
            sqlCmd.Parameters.AddWithValue("@usuario", Global.USUARIO_SIST);
            sqlCmd.Parameters.AddWithValue("@codigo", Codigo_box.Text);
            // The INSERT ... SELECT adds one line per matching PRODUCTOS row, so 0 means the code
            // matched nothing.
            if (sqlCmd.ExecuteNonQuery() == 0)
            {
                MessageBox.Show("El código " + Codigo_box.Text + " no existe.", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                MostrarLineas();
            }
            // Both outcomes clear the entry and reset the quantity to 1 for the next item.
            Codigo_box.Text = "";
            Cant_box.Text = "1";
            Codigo_box.Select();
        }

        //***************** DATOS DEL CLIENTE Y DE LA VENTA *****************
        private void DatosVenta()
        {
            Global.RazonS = Cliente_box.Text;
            Global.RUC = Ruc_box.Text;
            Global.DIRECCION_F = Direccion_box.Text;
            // La factura imprime Condi; el ticket y VENTAS.CONDICION usan Condicion.
            Global.Condi = Global.Condicion = Condicion_box.Text;
            // No selected vendor is stored as 0.
            Global.ID_vendedor = Vendedor_box.SelectedValue == null ? 0 : Convert.ToInt32(Vendedor_box.SelectedValue);
        }

        //***************** BOTON FACTURA *****************
        private void Factura_Click(object sender, EventArgs e)
        {
            DatosVenta();
            // Set before Facturar because LineasImpresas reads it to choose the lines.
            Global.IMPRIMIR_FACTURA = 1;
            new PdfClass().Facturar();
            MostrarLineas();
        }

        //***************** BOTON TICKET *****************
        private void Ticket_Click(object sender, EventArgs e)
        {
            // Entrega is required because it is parsed as a number to compute the change.
            if (Entrega_box.Text == "")
            {
                Entrega_box.Select();
                return;
            }
            DatosVenta();
            Global.Entregax = Entrega_box.Text;
            Global.Totalx = string.Format("{0:#,##0}", total);
            // Change is entrega minus total, e.g. 20000 - 15000 gives 5,000; a short payment gives
            // a negative value.
            Global.Vueltox = string.Format("{0:#,##0}", double.Parse(Entrega_box.Text) - total);
            Global.IMPRIMIR_FACTURA = 0;
            // Every Global value above must be set before Print runs.
            Ticket_LPT.Print();
            Entrega_box.Text = "";
            MostrarLineas();
        }

        //***************** REGISTRAR LA VENTA *****************
        // Registra en VENTAS las líneas que el documento acaba de imprimir, con el número de
        // Global.NUM_FACT.
        public void RegistrarVenta()
        {
            // Each selected TEMPORAL row becomes one VENTAS row marked ING_EGR 1, keeping its own
            // code, price, quantity, IVA and user.
            string Ins = "INSERT INTO VENTAS (VOX,FECHA,HORA,CODIGO,DESCRIPCION,VENTA,CANT,IVA,USUARIO,CLIENTE,RUC,NUM_FACT,ING_EGR,CONDICION,ID_VENDEDOR) " +
                "SELECT @vox,@fecha,@hora,CODIGO,DESCRIPCION,VENTA,CANT,IVA,USUARIO,@cliente,@ruc,@num_fact,1,@condicion,@id_vendedor FROM TEMPORAL WHERE " + LineasImpresas();
            SQLiteCommand sqlCmd = new SQLiteCommand(Ins, Global.conexion);
            sqlCmd.Parameters.AddWithValue("@vox", Global.NUM_caja);
            sqlCmd.Parameters.AddWithValue("@fecha", DateTime.Now.ToString("yyyy-MM-dd"));
            sqlCmd.Parameters.AddWithValue("@hora", DateTime.Now.ToString("HH:mm:ss"));
            sqlCmd.Parameters.AddWithValue("@cliente", Global.RazonS);
            sqlCmd.Parameters.AddWithValue("@ruc", Global.RUC);
            sqlCmd.Parameters.AddWithValue("@num_fact", Global.NUM_FACT);
            sqlCmd.Parameters.AddWithValue("@condicion", Global.Condicion);
            sqlCmd.Parameters.AddWithValue("@id_vendedor", Global.ID_vendedor);
            // @usuario is only used by the subquery that LineasImpresas appends.
            sqlCmd.Parameters.AddWithValue("@usuario", Global.USUARIO_SIST);
            sqlCmd.ExecuteNonQuery();
        }

        //***************** BORRAR LAS LINEAS REGISTRADAS *****************
        public void BorraTemporal()
        {
            // Uses the same selection RegistrarVenta used, as long as IMPRIMIR_FACTURA and the
            // user have not changed in between.
            SQLiteCommand sqlCmd = new SQLiteCommand("DELETE FROM TEMPORAL WHERE " + LineasImpresas(), Global.conexion);
            sqlCmd.Parameters.AddWithValue("@usuario", Global.USUARIO_SIST);
            sqlCmd.ExecuteNonQuery();
        }

        // La factura imprime a lo sumo 16 líneas (su LIMIT 16), en el orden de TEMPORAL; el
        // ticket, todas.
        private string LineasImpresas()
        {
            // The result is appended after WHERE in both callers, e.g. with 20 pending lines a
            // factura takes 16 and a ticket all 20; the closing semicolon ends the outer
            // statement.
            return "ID IN (SELECT ID FROM TEMPORAL WHERE USUARIO=@usuario" + (Global.IMPRIMIR_FACTURA == 1 ? " LIMIT 16);" : ");");
        }
    }
}

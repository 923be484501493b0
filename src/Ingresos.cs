/*
 * Records a cash income through a Windows Forms dialog, then prints a PDF receipt for it. On load
 * the concept and name combo boxes are filled from CONCEPTO_OTROS over the shared Global.conexion
 * connection. On register the form checks the amount, concept, name and receipt number, and
 * upper-cases the text. It then adds any unseen concept or name to CONCEPTO_OTROS and inserts one
 * row into VENTAS. The same values are copied into Global fields, which are the receipt builder's
 * only input, so they must be set before Mostrar_reciboI_pdf runs.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;


namespace SYRETIX
{
    /// <summary>
    /// Dialog whose single register action writes one income row and then closes itself.
    /// </summary>
    public class Ingresos : Form
    {

        //***************************************************
        //***************************************************
        #region " FORM INGRESOS  "
        //***************************************************
        //***************************************************

        #region " Diseño  "
        //********************************************
        internal System.Windows.Forms.CheckBox Auto_num;
        /// <summary>
        /// Receipt number; it is overwritten with a time-based number when Auto_num is checked, and
        /// must be typed by hand only when it is unchecked.
        /// </summary>
        internal System.Windows.Forms.TextBox Compr_box;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.ComboBox Nombre_box;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.ComboBox Concepto_box;
        internal System.Windows.Forms.TextBox Monto_box;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Button Button1;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label6;
        /// <summary>
        /// This is the form's CancelButton, so Escape closes the dialog. Its left edge at 788 lies
        /// beyond the 610-pixel width Ingresos_Resize sets, so it works without being visible.
        /// </summary>
        private System.Windows.Forms.Button button2;

        public Ingresos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Nothing is added to this container here, so Dispose finds it null and skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ingresos));
            this.Auto_num = new System.Windows.Forms.CheckBox();
            this.Compr_box = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.Nombre_box = new System.Windows.Forms.ComboBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.Concepto_box = new System.Windows.Forms.ComboBox();
            this.Monto_box = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Button1 = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Auto_num
            // 
            this.Auto_num.AutoSize = true;
            this.Auto_num.BackColor = System.Drawing.Color.White;
            this.Auto_num.Checked = true;
            this.Auto_num.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Auto_num.Location = new System.Drawing.Point(155, 162);
            this.Auto_num.Name = "Auto_num";
            this.Auto_num.Size = new System.Drawing.Size(111, 22);
            this.Auto_num.TabIndex = 62;
            this.Auto_num.Text = "Autonúmero";
            this.Auto_num.UseVisualStyleBackColor = false;
            // 
            // Compr_box
            // 
            this.Compr_box.Location = new System.Drawing.Point(27, 158);
            this.Compr_box.Name = "Compr_box";
            this.Compr_box.Size = new System.Drawing.Size(122, 26);
            this.Compr_box.TabIndex = 3;
            this.Compr_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.BackColor = System.Drawing.Color.White;
            this.Label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Label4.Location = new System.Drawing.Point(23, 139);
            this.Label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(104, 18);
            this.Label4.TabIndex = 60;
            this.Label4.Text = "Comprobante";
            // 
            // Nombre_box
            // 
            this.Nombre_box.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.Nombre_box.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Nombre_box.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Nombre_box.FormattingEnabled = true;
            this.Nombre_box.Location = new System.Drawing.Point(27, 100);
            this.Nombre_box.Name = "Nombre_box";
            this.Nombre_box.Size = new System.Drawing.Size(546, 26);
            this.Nombre_box.Sorted = true;
            this.Nombre_box.TabIndex = 2;
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.Color.White;
            this.Label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Label3.Location = new System.Drawing.Point(23, 81);
            this.Label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(490, 18);
            this.Label3.TabIndex = 58;
            this.Label3.Text = "De parte de (Nombre y Apellido - RUC o CI)";
            // 
            // Concepto_box
            // 
            this.Concepto_box.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.Concepto_box.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Concepto_box.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Concepto_box.FormattingEnabled = true;
            this.Concepto_box.Location = new System.Drawing.Point(169, 45);
            this.Concepto_box.Name = "Concepto_box";
            this.Concepto_box.Size = new System.Drawing.Size(404, 26);
            this.Concepto_box.Sorted = true;
            this.Concepto_box.TabIndex = 1;
            // 
            // Monto_box
            // 
            this.Monto_box.Location = new System.Drawing.Point(27, 45);
            this.Monto_box.Name = "Monto_box";
            this.Monto_box.Size = new System.Drawing.Size(122, 26);
            this.Monto_box.TabIndex = 0;
            this.Monto_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Monto_box.TextChanged += new System.EventHandler(this.Monto_box_TextChanged);
            this.Monto_box.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Monto_box_KeyPress);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.BackColor = System.Drawing.Color.White;
            this.Label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Label2.Location = new System.Drawing.Point(23, 26);
            this.Label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(51, 18);
            this.Label2.TabIndex = 55;
            this.Label2.Text = "Monto";
            // 
            // Button1
            // 
            this.Button1.AccessibleName = "";
            this.Button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(146)))), ((int)(((byte)(230)))));
            this.Button1.ForeColor = System.Drawing.Color.White;
            this.Button1.Image = ((System.Drawing.Image)(resources.GetObject("Button1.Image")));
            this.Button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button1.Location = new System.Drawing.Point(448, 138);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(125, 46);
            this.Button1.TabIndex = 53;
            this.Button1.Text = "Registrar";
            this.Button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button1.UseVisualStyleBackColor = false;
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.Color.White;
            this.Label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Label1.Location = new System.Drawing.Point(165, 26);
            this.Label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(262, 18);
            this.Label1.TabIndex = 52;
            this.Label1.Text = "En concepto de";
            // 
            // Label6
            // 
            this.Label6.BackColor = System.Drawing.Color.White;
            this.Label6.Location = new System.Drawing.Point(12, 9);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(576, 190);
            this.Label6.TabIndex = 54;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(788, 269);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(48, 51);
            this.button2.TabIndex = 63;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // Ingresos
            // 
            this.AcceptButton = this.Button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(847, 323);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.Auto_num);
            this.Controls.Add(this.Compr_box);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Nombre_box);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Concepto_box);
            this.Controls.Add(this.Monto_box);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Label6);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Ingresos";
            this.Text = "Ingresos";
            this.Activated += new System.EventHandler(this.Ingresos_Activated);
            this.Load += new System.EventHandler(this.Ingresos_Load);
            this.Resize += new System.EventHandler(this.Ingresos_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        //***************************************

        #region " FORM Load "
        //*****************************************************************

        private void Ingresos_Load(object sender, System.EventArgs e)
        {

            //AGREGAR A COMBOBOX CONCEPTOS
            SQLiteDataReader reader = null;
            // Rows that V_Venta_Ingreso adds for a new name store 'XX' in EN_CONCEPTO, so 'XX' can
            // show up among these items.
            string Query1 = "SELECT DISTINCT (EN_CONCEPTO) FROM CONCEPTO_OTROS;";
            SQLiteCommand sqlCmd1 = new SQLiteCommand(Query1, Global.conexion);
            reader = sqlCmd1.ExecuteReader();
            if (reader.HasRows == true)
            {
                while (reader.Read())
                {
                    Concepto_box.Items.Add(reader.GetString(0));
                }
            }
            // Each reader is closed before the next command runs on the same shared connection.
            reader.Close();


            //AGREGAR A COMBOBOX NOMBRES
            SQLiteDataReader reader2 = null;
            string Query2 = "SELECT DISTINCT (AFAVOR_DE) FROM CONCEPTO_OTROS;";
            SQLiteCommand sqlCmd2 = new SQLiteCommand(Query2, Global.conexion);
            reader2 = sqlCmd2.ExecuteReader();
            if (reader2.HasRows == true)
            {
                while (reader2.Read())
                {
                    Nombre_box.Items.Add(reader2.GetString(0));
                }
            }
            reader2.Close();




            //ICONOS
            string img = @"iconos\registrar.png";

            // The relative path resolves against the current working directory. If loading fails,
            // the image from the form's resources stays on the button.
            try { Button1.Image = Image.FromFile(img); }
            catch (Exception) { }

        }

        #endregion
        //****************************

        #region " FORM RESIZE "
        //*****************************************************************

        private void Ingresos_Resize(object sender, System.EventArgs e)
        {
            // A Principal instance is created only to read its size and its button width, and it
            // is disposed right after. For example, with a Principal width of 1000, a form width
            // of 610 and a Boton1 width of 150, Left = 500 - 305 + 50 = 245.
            Principal fform = new Principal();

            Left = fform.Width / 2 - Width / 2 + fform.Boton1.Width / 3;
            Top = fform.Height / 2 - Height / 2;
            fform.Dispose();

            FormBorderStyle = FormBorderStyle.FixedToolWindow;

            Label6.Top = 9;
            Label6.Left = Label6.Top;
            // Label6 frames every input, so the form is sized around it: width 576 + 9 + 25 = 610,
            // and height 190 + 9 + 48 = 247.
            Width = Label6.Width + (Label6.Left) + 25;

            BackColor = Global.ColorSistema;
            Height = Label6.Height + Label6.Top + 48;
            StartPosition = FormStartPosition.Manual;
            // The chained assignment colours both the form and the register button.
            Button1.BackColor = BackColor = Global.ColorSistema;

        }


        //***************** BOTON REGISTRAR ***************
        private void Button1_Click(System.Object sender, System.EventArgs e)
        {
            // The amount is digits with '.' as its decimal point, whatever the culture; a lone '.'
            // is no amount.
            if (!double.TryParse(Monto_box.Text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out _))
            {
                // AllowDecimalPoint admits neither a sign nor thousands separators, so "12.50"
                // passes while "", "-5" and "1,000" fail. On failure, focus returns to the amount
                // box and nothing is saved.
                Monto_box.Select();
                return;
            }
            // This test runs before Reemplazar trims the text, so text made only of spaces passes
            // here and is stored as an empty string.
            if (Concepto_box.Text == "")
            {
                Concepto_box.Select();
                return;
            }
            if (Nombre_box.Text == "")
            {
                Nombre_box.Select();
                return;
            }
            else
            {

                // With Auto_num checked, the number becomes twelve digits: day, month, two-digit
                // year, hour, minute and second. Each part reads the clock separately.
                if (Auto_num.Checked == false)
                {
                    if (Compr_box.Text == "")
                    {
                        Compr_box.Select();
                        return;
                    }
                }
                else
                {
                    //NUMERO A PARTIR DE FECHA Y HORA
                    Compr_box.Text = DateTime.Now.ToString("dd") + DateTime.Now.ToString("MM") + DateTime.Now.ToString("yy") + DateTime.Now.ToString("HH") + DateTime.Now.ToString("mm") + DateTime.Now.ToString("ss");

                }
                // Normalizing must happen first, so that the lookup, the insert and the receipt
                // all use the same upper-cased, trimmed text.
                Reemplazar();

                //INSERTAR EN BASE DE DATOS
                V_Venta_Ingreso(); //AGREGA CONCEPTO / AA FAVOR_DE

                // The quantity 1, RUC 'IN', ING_EGR 1 and CONDICION 'CONTADO' are fixed for every
                // income row. Only the listed parameters vary.
                string Ins_Ingreso = "INSERT INTO VENTAS(VOX,FECHA,HORA,DESCRIPCION,VENTA,CANT,USUARIO,CLIENTE,RUC,NUM_FACT,ING_EGR,CONDICION) VALUES(@vox, @fecha, @hora, @descripcion, @venta, 1,@usuario, @cliente,'IN', @num_fact,1,'CONTADO');";
                SQLiteCommand sqlCmd = new SQLiteCommand(Ins_Ingreso, Global.conexion);
                sqlCmd.Parameters.AddWithValue("@vox", Global.NUM_caja);
                sqlCmd.Parameters.AddWithValue("@fecha", DateTime.Now.ToString("yyyy-MM-dd"));
                sqlCmd.Parameters.AddWithValue("@hora", DateTime.Now.ToString("HH:mm:ss"));
                sqlCmd.Parameters.AddWithValue("@descripcion", Concepto_box.Text);
                // The amount is bound as the text already checked by TryParse, with '.' as the
                // decimal point.
                sqlCmd.Parameters.AddWithValue("@venta", Monto_box.Text);
                sqlCmd.Parameters.AddWithValue("@usuario", Global.USUARIO_SIST);
                sqlCmd.Parameters.AddWithValue("@cliente", Nombre_box.Text);
                sqlCmd.Parameters.AddWithValue("@num_fact", Compr_box.Text);
                sqlCmd.ExecuteNonQuery();

                // Disabling the button keeps a second click from inserting a duplicate row while
                // the message box is open.
                Button1.Enabled = false;

                MessageBox.Show("El ingreso se regisró con éxito.", "¡Éxito!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                //RECIBO PDF
                Global.monto = Monto_box.Text;
                // pdf_mostrar_reciboI reads nothing but these Global fields, so they must be
                // assigned before the receipt is built.
                Global.concepto = Concepto_box.Text;
                Global.nombre = Nombre_box.Text;
                Global.comprobante = Compr_box.Text;
                pdf_mostrar_reciboI recibo = new pdf_mostrar_reciboI();
                recibo.Mostrar_reciboI_pdf();

                Close();

            }


        }
        //*******************************




        //***************** REEMPLAZAR APOSTROFE (') *************
        private void Reemplazar()
        {

            // Text is upper-cased and trimmed, and apostrophes become an acute accent. For
            // example, " juan o'neil " becomes "JUAN O´NEIL".
            Concepto_box.Text = Concepto_box.Text.ToUpper().Trim().Replace("'", "´");
            Nombre_box.Text = Nombre_box.Text.ToUpper().Trim().Replace("'", "´");

            // Places the caret after the last character of the rewritten text.
            Concepto_box.SelectionStart = Concepto_box.Text.Length + 1;
            Nombre_box.SelectionStart = Nombre_box.Text.Length + 1;

        }
        //******************



        //***************** VERIFICAR INGRESOS *****************
        private void V_Venta_Ingreso()
        {
            // VERIFICAR SI el CONCEPTO esta PRESENTE  - Agregar
            SQLiteDataReader reader = null;
            string Query1 = "SELECT EN_CONCEPTO FROM CONCEPTO_OTROS WHERE EN_CONCEPTO=@concepto;";
            SQLiteCommand sqlCmd1 = new SQLiteCommand(Query1, Global.conexion);
            sqlCmd1.Parameters.AddWithValue("@concepto", Concepto_box.Text);
            reader = sqlCmd1.ExecuteReader();
            // A new concept is stored with 'XX' as its AFAVOR_DE, because each CONCEPTO_OTROS row
            // holds either a concept or a name here.
            if (!reader.HasRows)
            {
                reader.Close();
                //NO EXISTE por consiguiente ingresaremos este nuevo concepto.
                string Ins = "INSERT INTO CONCEPTO_OTROS (AFAVOR_DE,EN_CONCEPTO) VALUES ('XX', @concepto);";
                SQLiteCommand sqlCmd = new SQLiteCommand(Ins, Global.conexion);
                sqlCmd.Parameters.AddWithValue("@concepto", Concepto_box.Text);
                sqlCmd.ExecuteNonQuery();

            }
            reader.Close();

            // VERIFICAR "AFAVOR_DE" - Agregar
            SQLiteDataReader reader2 = null;
            string Query2 = "SELECT AFAVOR_DE FROM CONCEPTO_OTROS WHERE AFAVOR_DE=@nombre;";
            SQLiteCommand sqlCmd2 = new SQLiteCommand(Query2, Global.conexion);
            sqlCmd2.Parameters.AddWithValue("@nombre", Nombre_box.Text);
            reader2 = sqlCmd2.ExecuteReader();
            if (!reader2.HasRows)
            {
                //NO EXISTE por lo consiguiente ingresaremos este nombre nuevo.
                reader2.Close();
                // Mirrors the concept case: a new name gets 'XX' as its concept.
                string Ins = "INSERT INTO CONCEPTO_OTROS(AFAVOR_DE,EN_CONCEPTO) VALUES (@nombre,'XX');";
                SQLiteCommand sqlCmd = new SQLiteCommand(Ins, Global.conexion);
                sqlCmd.Parameters.AddWithValue("@nombre", Nombre_box.Text);
                sqlCmd.ExecuteNonQuery();

            }
            reader2.Close();
        }

        //****************************************************************




        // FUNCION PARA LIMPIAR DATOS
        private void Limpiar()
        {
            // Clears the four inputs but leaves Auto_num and the combo box items as they are.
            Monto_box.Text = "";
            Concepto_box.Text = "";
            Nombre_box.Text = "";
            Compr_box.Text = "";

        }

        // SI INGRESA "," HACERLO PUNTO
        private void Monto_box_TextChanged(object sender, EventArgs e)
        {
            // KeyPress already drops typed commas, so this mostly affects pasted text. "1,5"
            // becomes "1.5", while "1,000.5" becomes "1.000.5" and then fails the check in
            // Button1_Click.
            Monto_box.Text = Monto_box.Text.Replace(",", ".");
        }



        //SOLO DECIMALES
        private void Monto_box_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace and other control characters pass through, so editing keys still work.
            if (!char.IsControl(e.KeyChar)
            && !char.IsDigit(e.KeyChar)
            && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                // A second '.' is refused whenever the text already contains one.
                e.Handled = true;
            }
        }






        //ACTIVATED
        private void Ingresos_Activated(object sender, System.EventArgs e)
        {
            // Setting Width raises Resize, which recomputes the size (back to 610 wide) and the
            // position every time the form is activated.
            Width = 20;
        }




        #endregion
        //**********************************
        #endregion
        //*********
    }

    //************* FUNCIONES PDF RECIBOS DE INGRESOS ************
    public class pdf_mostrar_reciboI
    {
        #region "Caso RECIBO PDF PARA INGRESOS PDF."
        /// <summary>
        /// Writes the receipt from the Global fields into a PDF named after the receipt number,
        /// then tries to open it. The return value is always null.
        /// </summary>
        public object Mostrar_reciboI_pdf()
        {

            string fName = Global.comprobante;
            //***
            string fPath = @"\DOC_PDF\RECIBOS_PDF\INGRESOS\" + fName + "_RECIBO.pdf";
            //***

            //CREACION
            iTextSharp.text.Document oDoc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 30, 20, 20, 20);
            // FileMode.Create replaces an existing receipt with the same number. The path starts
            // with a backslash, so it is rooted at the current drive, and its folders must already
            // exist.
            iTextSharp.text.pdf.PdfWriter oWr = iTextSharp.text.pdf.PdfWriter.GetInstance(oDoc, new System.IO.FileStream(fPath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None));


            //optimizacion
            oWr.CompressionLevel = iTextSharp.text.pdf.PdfStream.BEST_COMPRESSION;
            // Full compression also compresses the PDF's cross-reference data, not just page
            // streams.
            oWr.SetFullCompression();


            oDoc.Open();
            oDoc.NewPage();
            iTextSharp.text.pdf.PdfContentByte oDC;

            float fLn = oDoc.PageSize.Top;

            oDC = oWr.DirectContent;
            iTextSharp.text.Paragraph DataP = new iTextSharp.text.Paragraph();

            DataP.Font = iTextSharp.text.FontFactory.GetFont("Times", 18, iTextSharp.text.BaseColor.BLACK);
            DataP.Add("* RECIBO DE DINERO * ");
            oDoc.Add(DataP);

            oDoc.Add(new iTextSharp.text.Paragraph(" "));


            //FUENTES
            oDC.SetColorFill(iTextSharp.text.BaseColor.BLACK);
            oDC.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont("arial.ttf", iTextSharp.text.pdf.BaseFont.IDENTITY_H, true), 12);

            NumLet numLet = new NumLet();
            // Global.monto has '.' as its decimal point; enletras reads the current culture's.
            string Letras = numLet.enletras(double.Parse(Global.monto, CultureInfo.InvariantCulture).ToString());

            iTextSharp.text.pdf.PdfPTable myTable = new iTextSharp.text.pdf.PdfPTable(1);
            myTable.WidthPercentage = 100;
            myTable.DefaultCell.BorderColor = new iTextSharp.text.BaseColor(128, 128, 128);
            myTable.AddCell("Número " + fName);
            // This timestamp comes from a separate clock read in the current culture's format, so
            // it can differ slightly from the FECHA and HORA stored in VENTAS.
            myTable.AddCell("Fecha " + System.DateTime.Now.ToString());
            // The pattern groups thousands and keeps at most two decimals, using the current
            // culture's separators. For example, 1234.5 prints as "1,234.5" in en-US or as
            // "1.234,5" in a Spanish culture.
            myTable.AddCell("Son " + Global.SIMB_ + " " + string.Format("{0:#,##0.##}", double.Parse(Global.monto, CultureInfo.InvariantCulture)) + ".--------------------");
            myTable.AddCell("Recibí de " + Global.nombre.ToUpper());
            myTable.AddCell("La cantidad de Guaraníes " + Letras + ".--------------------");
            myTable.AddCell("En concepto de " + Global.concepto.ToUpper() + ".");
            myTable.AddCell(" ");
            myTable.AddCell("Firma del/la responsable de " + " " + Global._nom_empresa + " (" + Global.USUARIO_SIST.ToUpper() + ")");

            oDoc.Add(myTable);


            oWr.Flush();
            // Closing the document finishes and writes the PDF. It must precede the Process.Start
            // below, so the viewer opens a complete file.
            oDoc.Close();


            // Opens the file with whatever program the shell associates with PDF, where there is one.
            try { System.Diagnostics.Process.Start(fPath); }
            catch (Exception) { }

            return null;

        }
        #endregion

    }

}

/*
 * A Windows Forms screen for creating, finding, editing and deleting rows of the USUARIOS table
 * over the shared SQLite connection in Global.conexion. Two radio buttons pick the mode. In
 * register mode, Button1 inserts a row after checking that the clave and the name are not already
 * taken. In consult mode, typing in TextBox1 fills DataG1 with matches; clicking a match loads
 * that record, stores its ID in the hidden ID_LABEL and sets the hidden No_Buscar flag so later
 * edits stop re-querying. button4 then updates and Button3 deletes the row whose ID is in
 * ID_LABEL, and LIMPIAR resets all of this state after each write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SQLite;

namespace SYRETIX
{
	public class Usuarios : Form
	{
		/// <summary>
		/// Hidden checkbox used as a flag: set once a grid row has loaded a record, so
		/// TextBox1_TextChanged returns before searching; LIMPIAR clears it.
		/// </summary>
		internal CheckBox No_Buscar;
		/// <summary>
		/// Hidden label holding the loaded user's ID as text; an empty value means no user is
		/// chosen, which Button3 and button4 test before writing.
		/// </summary>
		internal Label ID_LABEL;
		/// <summary>
		/// Search results list with an ID column and a Nombre column; it is shown only while a
		/// search has matches.
		/// </summary>
		internal DataGridView DataG1;
		internal Label Label7;
		internal TextBox TextBox5;
		internal RadioButton RadioButton2;
		internal RadioButton RadioButton1;
		internal Button Button3;
		internal Button Button2;
		internal Button Button1;
		internal Label Label5;
		/// <summary>
		/// DropDownList combo of ranks; its text is stored as RANGO, and "&lt;&lt;Selecione
		/// uno&gt;&gt;" is treated as no choice.
		/// </summary>
		protected internal ComboBox ComboBox1;
		internal CheckBox CheckBox2;
		internal CheckBox CheckBox1;
		internal TextBox TextBox4;
		internal Label Label4;
		internal TextBox TextBox3;
		internal Label Label3;
		internal TextBox TextBox2;
		internal Label Label2;
		internal TextBox TextBox1;
		internal Label Label1;
		internal Label Label6;
		private DataGridViewButtonColumn ID;
		private DataGridViewTextBoxColumn Nombre;
		private Button button5;
		internal Button button4;
		private IContainer components = null;

		public Usuarios()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Places the grid just under TextBox1, widened to the fields' width, so the matches drop
		/// down over the fields below it.
		/// </summary>
		private void Usuarios_Load(object sender, EventArgs e)
		{
			DataG1.Width = 586;
			DataG1.Height = 195;
			DataG1.Left = 27;
			DataG1.Top = TextBox1.Top + TextBox1.Height + 1;
			ComboBox1.Items.Add("Administrador");
			ComboBox1.Items.Add("Operador");
			// The placeholder is added only here; LIMPIAR rebuilds the list without it, so after a
			// reset the combo text is empty instead.
			ComboBox1.Items.Add("<<Selecione uno>>");
			ComboBox1.SelectedIndex = 2;
			// Icons load from a relative folder; if a file is missing, the exception is swallowed
			// and the button keeps the image set in InitializeComponent.
			string iconoregistrar = "iconos\\registrar.png";
			try
			{
				Button1.Image = Image.FromFile(iconoregistrar);
			}
			catch (Exception)
			{
			}
			string iconomodificar = "iconos\\modificar.png";
			try
			{
				button4.Image = Image.FromFile(iconomodificar);
			}
			catch (Exception)
			{
			}
			string iconolimpiar = "iconos\\limpiar.png";
			try
			{
				Button2.Image = Image.FromFile(iconolimpiar);
			}
			catch (Exception)
			{
			}
			string iconoeliminar = "iconos\\eliminar.png";
			try
			{
				Button3.Image = Image.FromFile(iconoeliminar);
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Centres the form against a temporary Principal instance, shifted right by a third of its
		/// Boton1 width, then disposes that instance. It also shrinks the form to wrap Label6: with
		/// Label6 at 9,9 and 767x282, Width becomes 801 and Height becomes 339.
		/// </summary>
		private void Usuarios_Resize(object sender, EventArgs e)
		{
			Principal frmmenu = new Principal();
			Left = frmmenu.Width / 2 - (Width / 2) + frmmenu.Boton1.Width / 3;
			Top = (frmmenu.Height / 2) - this.Height / 2;
			frmmenu.Dispose();
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Label6.Top = 9;
			Label6.Left = 9;
			this.Width = Label6.Width + Label6.Left + 25;
			this.BackColor = Global.ColorSistema;
			this.Height = Label6.Height + Label6.Top + 48;
			StartPosition = FormStartPosition.Manual;
			Button1.BackColor = Global.ColorSistema;
			Button2.BackColor = Global.ColorSistema;
			Button3.BackColor = Global.ColorSistema;
			button4.BackColor = Global.ColorSistema;
		}
		/// <summary>
		/// Reapplies the width computed from Label6 each time the form gets focus.
		/// </summary>
		private void Usuarios_Activated(object sender, EventArgs e)
		{
			this.Width = Label6.Width + Label6.Left + 25;
		}
		/// <summary>
		/// Uppercases, trims and swaps apostrophes for an acute accent in all five text boxes, the
		/// clave included. It then moves the caret to the end; a SelectionStart past the length
		/// lands at the end.
		/// </summary>
		public void REEMPLAZAR()
		{
			TextBox1.Text = (TextBox1.Text.ToUpper()).Trim().Replace("'", "´");
			TextBox2.Text = (TextBox2.Text.ToUpper()).Trim().Replace("'", "´");
			TextBox3.Text = (TextBox3.Text.ToUpper()).Trim().Replace("'", "´");
			TextBox4.Text = (TextBox4.Text.ToUpper()).Trim().Replace("'", "´");
			TextBox5.Text = (TextBox5.Text.ToUpper()).Trim().Replace("'", "´");
			TextBox1.SelectionStart = TextBox1.Text.Length + 1;
			TextBox2.SelectionStart = TextBox2.Text.Length + 1;
			TextBox3.SelectionStart = TextBox3.Text.Length + 1;
			TextBox4.SelectionStart = TextBox4.Text.Length + 1;
			TextBox5.SelectionStart = TextBox5.Text.Length + 1;
		}
		/// <summary>
		/// Clearing TextBox1 raises its TextChanged, which calls LIMPIAR again; that inner call
		/// finds the text already empty, so the nesting stops after one level.
		/// </summary>
		public void LIMPIAR()
		{
			TextBox1.Text = "";
			TextBox2.Text = "";
			TextBox3.Text = "";
			TextBox4.Text = "";
			TextBox5.Text = "";
			ComboBox1.Text = "";
			ComboBox1.Items.Clear();
			ComboBox1.Items.Add("Administrador");
			ComboBox1.Items.Add("Operador");
			ID_LABEL.Text = "";
			No_Buscar.Checked = false;
			CheckBox1.Checked = false;
			CheckBox2.Checked = false;
			TextBox1.Select();
		}
		/// <summary>
		/// Runs on every change to TextBox1, including changes made by code. With neither mode
		/// chosen, it warns and does nothing else.
		/// </summary>
		private void TextBox1_TextChanged(object sender, EventArgs e)
		{
			if (RadioButton1.Checked == false)
			{
				if (RadioButton2.Checked == false)
				{
					MessageBox.Show("Selecciones una opción de lo que desea hacer; ''Registrar nuevo'' o ''Modificar''", "!Atención!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}
			// A 21-character entry is cut to 20; that assignment raises this handler again, which
			// then passes the length test.
			if (TextBox1.Text.Length > 20)
			{
				MessageBox.Show("La longitud de caracteres no puede ser más que 20.", "!Atención!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				TextBox1.Text = TextBox1.Text.Substring(0, 20);
				TextBox1.Select();
			}
			else
			{
				if (TextBox1.Text == "") LIMPIAR();
				// Once a record is loaded, editing its name must not start a new search.
				if (No_Buscar.Checked) return;
				if (RadioButton2.Checked)
				{
					if (No_Buscar.Checked)
					{
						REEMPLAZAR();
					}
					SQLiteDataReader valor = null;
					// The name matches as a substring and the CI matches exactly, both from the
					// same text. For example, "ANA" matches "MARIANA" by name.
					string consultar = "SELECT ID,NOMBRE,CI FROM USUARIOS WHERE NOMBRE LIKE @nombre OR CI=@ci;";
					SQLiteCommand consulta = new SQLiteCommand(consultar, Global.conexion);
					consulta.Parameters.AddWithValue("@nombre", "%" + TextBox1.Text + "%");
					consulta.Parameters.AddWithValue("@ci", TextBox1.Text);
					valor = consulta.ExecuteReader();
					if (valor.HasRows == false)
					{
						DataG1.Visible = false;
						valor.Close();
					}
					else
					{
						DataG1.Rows.Clear();
						DataG1.Visible = true;
						while (valor.Read()) DataG1.Rows.Add(valor["ID"], valor["NOMBRE"]);
						valor.Close();
					}
					// An empty text gives the pattern "%%", which matches every name, so the grid
					// is filled and then hidden here.
					if (TextBox1.Text == "")
					{
						DataG1.Visible = false;
					}

				}
			}
		}
		/// <summary>
		/// While consulting, Enter triggers Modificar.
		/// </summary>
		private void RadioButton2_CheckedChanged(object sender, EventArgs e)
		{
			TextBox1.Select();
			if (RadioButton2.Checked)
			{
				AcceptButton = button4;
			}
		}
		/// <summary>
		/// Runs on both checking and unchecking, and always makes Enter trigger Registrar.
		/// </summary>
		private void RadioButton1_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButton1.Checked) DataG1.Visible = false;
			TextBox1.Select();
			AcceptButton = Button1;
		}
		/// <summary>
		/// Each empty required field just receives focus, in form order, without any message. Only
		/// register mode writes anything; in consult mode the checks run but nothing is stored.
		/// </summary>
		private void Button1_Click(object sender, EventArgs e)
		{
			if (!RadioButton1.Checked & !RadioButton2.Checked)
			{
				MessageBox.Show("Marque una opción de lo que desea hacer; Registrar Nuevo o Modificar Registro", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				TextBox1.Select();
			}
			else if (TextBox1.Text == "")
			{
				TextBox1.Select();
			}
			else if (TextBox2.Text == "")
			{
				TextBox2.Select();
			}
			else if (TextBox3.Text == "")
			{
				TextBox3.Select();
			}
			else if (TextBox4.Text == "")
			{
				TextBox4.Select();
			}
			else if (ComboBox1.Text == "")
			{
				ComboBox1.Select();
			}
			else
			{
				TextBox1.Text = (TextBox1.Text).ToUpper().Trim();
				TextBox4.Text = (TextBox4.Text).ToUpper().Trim();
				if (ComboBox1.Text == "<<Selecione uno>>")
				{
					MessageBox.Show("Seleccione una opción de Rango; Administrador u Operador.", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ComboBox1.Select();
				}
				else if (TextBox5.Text == "")
				{
					TextBox5.Select();
				}
				else
				{
					// The two permissions are stored as the integers 0 or 1.
					int vende = 0;
					if (CheckBox1.Checked)
					{
						vende = 1; //<---- Vende por Precios.
					}
					int modprec = 0;
					if (CheckBox2.Checked)
					{
						modprec = 1; //<---- Modifica Precios.
					}
					// Normalising before the lookups makes the uniqueness checks compare the same
					// text that the insert stores.
					REEMPLAZAR();
					if (RadioButton1.Checked)
					{
						SQLiteDataReader leer = null;
						// Two users may not share a clave; on a clash only the clave field is
						// cleared.
						String consulta = "SELECT CLAVE,NOMBRE FROM USUARIOS WHERE CLAVE=@clave;";
						SQLiteCommand cmd = new SQLiteCommand(consulta, Global.conexion);
						cmd.Parameters.AddWithValue("@clave", TextBox5.Text);
						leer = cmd.ExecuteReader();
						if ((leer.HasRows))
						{
							MessageBox.Show("Esta clave de acceso ya está en uso. Escriba otra.");
							TextBox5.Text = "";
							TextBox5.Select();
							leer.Close();
						}
						else
						{
							leer.Close();
							SQLiteDataReader leerNombre = null;
							string consultaNombre = "SELECT NOMBRE FROM USUARIOS WHERE NOMBRE=@nombre;";
							SQLiteCommand cmdNombre = new SQLiteCommand(consultaNombre, Global.conexion);
							cmdNombre.Parameters.AddWithValue("@nombre", TextBox1.Text.Trim());
							leerNombre = cmdNombre.ExecuteReader();
							if (leerNombre.HasRows)
							{
								while (leerNombre.Read()) MessageBox.Show("Esta nombre de Usuario ya está en uso. Escriba algunas letras que haga la diferencia con " + leerNombre.GetString(0));
								TextBox1.Select();
								leerNombre.Close();
							}
							else
							{
								leerNombre.Close();
								String insertar = "INSERT INTO USUARIOS (NOMBRE,RANGO,CLAVE,CI,TEL,DIR,MOD_PREC,VENDE_X_PRECIO) VALUES(@nombre,@rango,@clave,@ci,@tel,@dir,@modprec,@vende);";
								SQLiteCommand cmdd = new SQLiteCommand(insertar, Global.conexion);
								cmdd.Parameters.AddWithValue("@nombre", TextBox1.Text);
								cmdd.Parameters.AddWithValue("@rango", ComboBox1.Text);
								cmdd.Parameters.AddWithValue("@clave", TextBox5.Text);
								cmdd.Parameters.AddWithValue("@ci", TextBox2.Text);
								cmdd.Parameters.AddWithValue("@tel", TextBox3.Text);
								cmdd.Parameters.AddWithValue("@dir", TextBox4.Text);
								cmdd.Parameters.AddWithValue("@modprec", modprec);
								cmdd.Parameters.AddWithValue("@vende", vende);
								cmdd.ExecuteNonQuery();
								// The name is read for the message before LIMPIAR clears it.
								MessageBox.Show(TextBox1.Text + " se registró con éxito.", "¡Muy bien!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								LIMPIAR();
								TextBox1.Select();
							}
						}
					}
				}
			}
		}
		private void TextBox5_TextChanged(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Loads the clicked row's user by the ID held in the first cell. Both checkboxes are
		/// cleared first, so a stored 0 leaves them unchecked.
		/// </summary>
		private void DataG1_Click(object sender, EventArgs e)
		{
			ID_LABEL.Text = this.DataG1.CurrentRow.Cells[0].Value.ToString();
			CheckBox1.Checked = false;
			CheckBox2.Checked = false;
			SQLiteDataReader valor = null;
			String consultar = "SELECT * FROM USUARIOS WHERE ID=@id;";
			SQLiteCommand consulta = new SQLiteCommand(consultar, Global.conexion);
			consulta.Parameters.AddWithValue("@id", ID_LABEL.Text);
			valor = consulta.ExecuteReader();
			if ((valor.HasRows))
			{
				while ((valor.Read()))
				{
					// Setting TextBox1 raises its search again, because No_Buscar is still false
					// at this point; that is why the grid is hidden only after the load.
					TextBox1.Text = (string)valor["NOMBRE"];
					TextBox2.Text = (string)valor["ci"];
					TextBox3.Text = (string)valor["TEL"];
					TextBox4.Text = (string)valor["DIR"];
					TextBox5.Text = (string)valor["CLAVE"];
					ComboBox1.Text = (string)valor["RANGO"];
					// The flags are read by position 7 and 8 of SELECT *, so the table's column
					// order decides which checkbox each one sets.
					int vende = valor.GetInt32(7);
					int modprec = valor.GetInt32(8);
					if (vende == 1)
					{
						CheckBox1.Checked = true;
					}
					if (modprec == 1)
					{
						CheckBox2.Checked = true;
					}
				}
			}
			valor.Close();
			DataG1.Visible = false;
			No_Buscar.Checked = true;
			TextBox1.Select();
		}
		/// <summary>
		/// Refuses to delete the row whose name equals the logged-in user in Global.USUARIO_SIST,
		/// and asks for confirmation before deleting by ID.
		/// </summary>
		private void Button3_Click(object sender, EventArgs e)
		{
			if (Global.USUARIO_SIST.Trim() == TextBox1.Text.Trim())
			{
				MessageBox.Show("No es posible eliminarse a sí mismo este Usuario.", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else if (ID_LABEL.Text == "")
			{
				MessageBox.Show("Elija el usuario de la lista.", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				TextBox1.Select();
			}
			else
			{
				DialogResult resdlt = MessageBox.Show("¿Confirma que realmente desea eliminar?", "¿ESTÁ SEGURO/A?", MessageBoxButtons.YesNo);
				if (resdlt == DialogResult.No) return;
				String cedeliminar = "DELETE FROM USUARIOS WHERE ID=@id;";
				SQLiteCommand comd = new SQLiteCommand(cedeliminar, Global.conexion);
				comd.Parameters.AddWithValue("@id", ID_LABEL.Text);
				comd.ExecuteNonQuery();
				MessageBox.Show(TextBox1.Text + " se eliminó.", "Hecho", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				LIMPIAR();
				TextBox1.Select();
			}
		}
		private void Button2_Click(object sender, EventArgs e)
		{
			LIMPIAR();
			TextBox1.Select();
		}
		private void button5_Click(object sender, EventArgs e)
		{
			Close();
		}
		private void DataG1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{

		}
		/// <summary>
		/// Same guards as deletion. Unlike registration, only TextBox1 and TextBox4 are uppercased
		/// and trimmed before the update.
		/// </summary>
		private void button4_Click(object sender, EventArgs e)
		{
			if (Global.USUARIO_SIST.Trim() == TextBox1.Text.Trim())
			{
				MessageBox.Show("No es posible modificarse a sí mismo este Usuario.", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else if (ID_LABEL.Text == "")
			{
				MessageBox.Show("Elija el usuario de la lista.", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				TextBox1.Select();
			}
			else
			{
				// The checkbox states pass to the UPDATE through the shared Global.chec1 and
				// Global.chec2 fields.
				if (CheckBox1.Checked)
				{
					Global.chec1 = 1;
				}
				else
				{
					Global.chec1 = 0;
				}
				if (CheckBox2.Checked)
				{
					Global.chec2 = 1;
				}
				else
				{
					Global.chec2 = 0;
				}
				if (TextBox1.Text == "")
				{
					TextBox1.Select();
				}
				else if (TextBox2.Text == "")
				{
					TextBox2.Select();
				}
				else if (TextBox3.Text == "")
				{
					TextBox3.Select();
				}
				else if (TextBox4.Text == "")
				{
					TextBox4.Select();
				}
				else if (ComboBox1.Text == "")
				{
					ComboBox1.Select();
				}
				else
				{
					TextBox1.Text = (TextBox1.Text).ToUpper().Trim();
					TextBox4.Text = (TextBox4.Text).ToUpper().Trim();
					if (ComboBox1.Text == "<<Selecione uno>>")
					{
						MessageBox.Show("Seleccione una opción de Rango; Administrador u Operador.", "¡ATENCIÓN!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						ComboBox1.Select();
					}
					else if (TextBox5.Text == "")
					{
						TextBox5.Select();
					}
					else
					{
						String modificar = "UPDATE USUARIOS SET NOMBRE=@nombre,CI=@ci,TEL=@tel,DIR=@dir,CLAVE=@clave,RANGO=@rango,MOD_PREC=@modprec,VENDE_X_PRECIO=@vende WHERE ID=@id;";
						SQLiteCommand cmdo = new SQLiteCommand(modificar, Global.conexion);
						cmdo.Parameters.AddWithValue("@nombre", TextBox1.Text);
						cmdo.Parameters.AddWithValue("@ci", TextBox2.Text);
						cmdo.Parameters.AddWithValue("@tel", TextBox3.Text);
						cmdo.Parameters.AddWithValue("@dir", TextBox4.Text);
						cmdo.Parameters.AddWithValue("@clave", TextBox5.Text);
						cmdo.Parameters.AddWithValue("@rango", ComboBox1.Text);
						cmdo.Parameters.AddWithValue("@modprec", Global.chec2);
						cmdo.Parameters.AddWithValue("@vende", Global.chec1);
						cmdo.Parameters.AddWithValue("@id", ID_LABEL.Text);
						cmdo.ExecuteNonQuery();
						MessageBox.Show(TextBox1.Text + " se modificó con éxito.", "Está hecho", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						LIMPIAR();
						TextBox1.Select();
					}
				}
			}
		}
		/// <summary>
		/// Disposes the components container along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the controls, with the grid, No_Buscar and ID_LABEL hidden. button5 is the
		/// CancelButton, so Escape closes the form; it sits below the area that Usuarios_Resize
		/// leaves visible.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle estiloEncabezado = new DataGridViewCellStyle();
			DataGridViewCellStyle estiloCeldas = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Usuarios));
			No_Buscar = new CheckBox();
			ID_LABEL = new Label();
			DataG1 = new DataGridView();
			ID = new DataGridViewButtonColumn();
			Nombre = new DataGridViewTextBoxColumn();
			Label7 = new Label();
			TextBox5 = new TextBox();
			RadioButton2 = new RadioButton();
			RadioButton1 = new RadioButton();
			Button3 = new Button();
			Button2 = new Button();
			Button1 = new Button();
			Label5 = new Label();
			ComboBox1 = new ComboBox();
			CheckBox2 = new CheckBox();
			CheckBox1 = new CheckBox();
			TextBox4 = new TextBox();
			Label4 = new Label();
			TextBox3 = new TextBox();
			Label3 = new Label();
			TextBox2 = new TextBox();
			Label2 = new Label();
			TextBox1 = new TextBox();
			Label1 = new Label();
			Label6 = new Label();
			button5 = new Button();
			button4 = new Button();
			((ISupportInitialize)DataG1).BeginInit();
			this.SuspendLayout();
			// No_Buscar
			No_Buscar.AutoSize = true;
			No_Buscar.Location = new Point(872, 19);
			No_Buscar.Margin = new Padding(4, 3, 4, 3);
			No_Buscar.Name = "No_Buscar";
			No_Buscar.Size = new Size(105, 22);
			No_Buscar.TabIndex = 48;
			No_Buscar.Text = "No_Buscar";
			No_Buscar.UseVisualStyleBackColor = true;
			No_Buscar.Visible = false;
			// ID_LABEL
			ID_LABEL.AutoSize = true;
			ID_LABEL.Location = new Point(454, 92);
			ID_LABEL.Margin = new Padding(4, 0, 4, 0);
			ID_LABEL.Name = "ID_LABEL";
			ID_LABEL.Size = new Size(0, 18);
			ID_LABEL.TabIndex = 47;
			ID_LABEL.Visible = false;
			// DataG1
			DataG1.AllowUserToAddRows = false;
			DataG1.AllowUserToDeleteRows = false;
			DataG1.BorderStyle = BorderStyle.None;
			DataG1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			estiloEncabezado.Alignment = DataGridViewContentAlignment.MiddleLeft;
			estiloEncabezado.BackColor = SystemColors.ActiveCaption;
			estiloEncabezado.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			estiloEncabezado.ForeColor = SystemColors.WindowText;
			estiloEncabezado.SelectionBackColor = SystemColors.Highlight;
			estiloEncabezado.SelectionForeColor = SystemColors.HighlightText;
			estiloEncabezado.WrapMode = DataGridViewTriState.True;
			DataG1.ColumnHeadersDefaultCellStyle = estiloEncabezado;
			DataG1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			DataG1.ColumnHeadersVisible = false;
			DataG1.Columns.AddRange(new DataGridViewColumn[] { ID, Nombre });
			estiloCeldas.Alignment = DataGridViewContentAlignment.MiddleLeft;
			estiloCeldas.BackColor = SystemColors.ScrollBar;
			estiloCeldas.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			estiloCeldas.ForeColor = SystemColors.ControlText;
			estiloCeldas.SelectionBackColor = SystemColors.Highlight;
			estiloCeldas.SelectionForeColor = SystemColors.HighlightText;
			estiloCeldas.WrapMode = DataGridViewTriState.False;
			DataG1.DefaultCellStyle = estiloCeldas;
			DataG1.GridColor = Color.White;
			DataG1.Location = new Point(872, 82);
			DataG1.Margin = new Padding(4, 3, 4, 3);
			DataG1.Name = "DataG1";
			DataG1.Size = new Size(175, 195);
			DataG1.TabIndex = 44;
			DataG1.Visible = false;
			DataG1.CellContentClick += new DataGridViewCellEventHandler(DataG1_CellContentClick);
			DataG1.Click += new EventHandler(DataG1_Click);
			// ID
			ID.HeaderText = "ID";
			ID.Name = "ID";
			ID.Resizable = DataGridViewTriState.True;
			ID.SortMode = DataGridViewColumnSortMode.Automatic;
			ID.Width = 30;
			// Nombre
			Nombre.HeaderText = "Nombre";
			Nombre.Name = "Nombre";
			Nombre.Resizable = DataGridViewTriState.True;
			Nombre.Width = 500;
			// Label7
			Label7.BackColor = Color.White;
			Label7.ForeColor = Color.FromArgb(64, 64, 64);
			Label7.Location = new Point(329, 220);
			Label7.Margin = new Padding(5, 0, 5, 0);
			Label7.Name = "Label7";
			Label7.Size = new Size(284, 20);
			Label7.TabIndex = 45;
			Label7.Text = "Clave";
			// TextBox5
			TextBox5.Location = new Point(330, 243);
			TextBox5.Margin = new Padding(4, 3, 4, 3);
			TextBox5.Name = "TextBox5";
			TextBox5.Size = new Size(283, 26);
			TextBox5.TabIndex = 46;
			TextBox5.TextAlign = HorizontalAlignment.Center;
			TextBox5.TextChanged += new EventHandler(TextBox5_TextChanged);
			// RadioButton2
			RadioButton2.AutoSize = true;
			RadioButton2.BackColor = Color.White;
			RadioButton2.ForeColor = Color.FromArgb(0, 0, 192);
			RadioButton2.Location = new Point(517, 18);
			RadioButton2.Margin = new Padding(4, 3, 4, 3);
			RadioButton2.Name = "RadioButton2";
			RadioButton2.Size = new Size(245, 22);
			RadioButton2.TabIndex = 43;
			RadioButton2.TabStop = true;
			RadioButton2.Text = "&Consultar o Modificar Registros";
			RadioButton2.TextAlign = ContentAlignment.MiddleRight;
			RadioButton2.UseVisualStyleBackColor = false;
			RadioButton2.CheckedChanged += new EventHandler(RadioButton2_CheckedChanged);
			// RadioButton1
			RadioButton1.AutoSize = true;
			RadioButton1.BackColor = Color.White;
			RadioButton1.ForeColor = Color.FromArgb(192, 0, 0);
			RadioButton1.Location = new Point(291, 18);
			RadioButton1.Margin = new Padding(4, 3, 4, 3);
			RadioButton1.Name = "RadioButton1";
			RadioButton1.Size = new Size(138, 22);
			RadioButton1.TabIndex = 42;
			RadioButton1.TabStop = true;
			RadioButton1.Text = "&Registrar Nuevo";
			RadioButton1.UseVisualStyleBackColor = false;
			RadioButton1.CheckedChanged += new EventHandler(RadioButton1_CheckedChanged);
			// Button3
			Button3.BackColor = Color.FromArgb(43, 146, 230);
			Button3.BackgroundImageLayout = ImageLayout.Zoom;
			Button3.ForeColor = Color.White;
			Button3.Image = (Image)resources.GetObject("Button3.Image");
			Button3.ImageAlign = ContentAlignment.MiddleLeft;
			Button3.Location = new Point(632, 228);
			Button3.Margin = new Padding(4, 3, 4, 3);
			Button3.Name = "Button3";
			Button3.Size = new Size(127, 52);
			Button3.TabIndex = 39;
			Button3.Text = "Eliminar";
			Button3.TextAlign = ContentAlignment.MiddleRight;
			Button3.UseVisualStyleBackColor = false;
			Button3.Click += new EventHandler(Button3_Click);
			// Button2
			Button2.BackColor = Color.FromArgb(43, 146, 230);
			Button2.BackgroundImageLayout = ImageLayout.Zoom;
			Button2.ForeColor = Color.White;
			Button2.Image = (Image)resources.GetObject("Button2.Image");
			Button2.ImageAlign = ContentAlignment.MiddleLeft;
			Button2.Location = new Point(632, 169);
			Button2.Margin = new Padding(4, 3, 4, 3);
			Button2.Name = "Button2";
			Button2.Size = new Size(127, 52);
			Button2.TabIndex = 38;
			Button2.Text = "Limpiar";
			Button2.TextAlign = ContentAlignment.MiddleRight;
			Button2.UseVisualStyleBackColor = false;
			Button2.Click += new EventHandler(Button2_Click);
			// Button1
			Button1.AccessibleName = "";
			Button1.BackColor = Color.FromArgb(43, 146, 230);
			Button1.BackgroundImageLayout = ImageLayout.Zoom;
			Button1.ForeColor = Color.White;
			Button1.Image = (Image)resources.GetObject("Button1.Image");
			Button1.ImageAlign = ContentAlignment.MiddleLeft;
			Button1.Location = new Point(632, 53);
			Button1.Margin = new Padding(4, 3, 4, 3);
			Button1.Name = "Button1";
			Button1.Size = new Size(127, 52);
			Button1.TabIndex = 37;
			Button1.Text = "Registrar";
			Button1.TextAlign = ContentAlignment.MiddleRight;
			Button1.UseVisualStyleBackColor = false;
			Button1.Click += new EventHandler(Button1_Click);
			// Label5
			Label5.BackColor = Color.White;
			Label5.ForeColor = Color.FromArgb(64, 64, 64);
			Label5.Location = new Point(27, 220);
			Label5.Margin = new Padding(5, 0, 5, 0);
			Label5.Name = "Label5";
			Label5.Size = new Size(157, 20);
			Label5.TabIndex = 36;
			Label5.Text = "Rango";
			// ComboBox1
			ComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			ComboBox1.FormattingEnabled = true;
			ComboBox1.Location = new Point(27, 244);
			ComboBox1.Margin = new Padding(4, 3, 4, 3);
			ComboBox1.Name = "ComboBox1";
			ComboBox1.Size = new Size(283, 26);
			ComboBox1.TabIndex = 27;
			// CheckBox2
			CheckBox2.AutoSize = true;
			CheckBox2.BackColor = Color.White;
			CheckBox2.ForeColor = Color.FromArgb(64, 64, 64);
			CheckBox2.Location = new Point(438, 153);
			CheckBox2.Margin = new Padding(4, 3, 4, 3);
			CheckBox2.Name = "CheckBox2";
			CheckBox2.Size = new Size(143, 22);
			CheckBox2.TabIndex = 34;
			CheckBox2.Text = "Modifica precios";
			CheckBox2.UseVisualStyleBackColor = false;
			// CheckBox1
			CheckBox1.AutoSize = true;
			CheckBox1.BackColor = Color.White;
			CheckBox1.ForeColor = Color.FromArgb(64, 64, 64);
			CheckBox1.Location = new Point(229, 153);
			CheckBox1.Margin = new Padding(4, 3, 4, 3);
			CheckBox1.Name = "CheckBox1";
			CheckBox1.Size = new Size(147, 22);
			CheckBox1.TabIndex = 33;
			CheckBox1.Text = "Vende por precio";
			CheckBox1.UseVisualStyleBackColor = false;
			// TextBox4
			TextBox4.Location = new Point(27, 181);
			TextBox4.Margin = new Padding(4, 3, 4, 3);
			TextBox4.Name = "TextBox4";
			TextBox4.Size = new Size(586, 26);
			TextBox4.TabIndex = 32;
			TextBox4.TextAlign = HorizontalAlignment.Center;
			// Label4
			Label4.BackColor = Color.White;
			Label4.ForeColor = Color.FromArgb(64, 64, 64);
			Label4.Location = new Point(27, 158);
			Label4.Margin = new Padding(5, 0, 5, 0);
			Label4.Name = "Label4";
			Label4.Size = new Size(157, 20);
			Label4.TabIndex = 31;
			Label4.Text = "Dirección";
			// TextBox3
			TextBox3.Location = new Point(330, 117);
			TextBox3.Margin = new Padding(4, 3, 4, 3);
			TextBox3.Name = "TextBox3";
			TextBox3.Size = new Size(283, 26);
			TextBox3.TabIndex = 30;
			TextBox3.TextAlign = HorizontalAlignment.Center;
			// Label3
			Label3.BackColor = Color.White;
			Label3.ForeColor = Color.FromArgb(64, 64, 64);
			Label3.Location = new Point(329, 93);
			Label3.Margin = new Padding(5, 0, 5, 0);
			Label3.Name = "Label3";
			Label3.Size = new Size(284, 20);
			Label3.TabIndex = 29;
			Label3.Text = "Teléfono";
			// TextBox2
			TextBox2.Location = new Point(27, 117);
			TextBox2.Margin = new Padding(4, 3, 4, 3);
			TextBox2.Name = "TextBox2";
			TextBox2.Size = new Size(283, 26);
			TextBox2.TabIndex = 28;
			TextBox2.TextAlign = HorizontalAlignment.Center;
			// Label2
			Label2.BackColor = Color.White;
			Label2.ForeColor = Color.FromArgb(64, 64, 64);
			Label2.Location = new Point(27, 93);
			Label2.Margin = new Padding(5, 0, 5, 0);
			Label2.Name = "Label2";
			Label2.Size = new Size(280, 20);
			Label2.TabIndex = 27;
			Label2.Text = "Documento N°";
			// TextBox1
			TextBox1.Location = new Point(27, 53);
			TextBox1.Margin = new Padding(4, 3, 4, 3);
			TextBox1.Name = "TextBox1";
			TextBox1.Size = new Size(586, 26);
			TextBox1.TabIndex = 26;
			TextBox1.TextAlign = HorizontalAlignment.Center;
			TextBox1.TextChanged += new EventHandler(TextBox1_TextChanged);
			// Label1
			Label1.BackColor = Color.White;
			Label1.ForeColor = Color.FromArgb(64, 64, 64);
			Label1.Location = new Point(27, 29);
			Label1.Margin = new Padding(5, 0, 5, 0);
			Label1.Name = "Label1";
			Label1.Size = new Size(247, 20);
			Label1.TabIndex = 25;
			Label1.Text = "Nombre y Apellido";
			// Label6
			Label6.BackColor = Color.White;
			Label6.Location = new Point(15, 10);
			Label6.Margin = new Padding(4, 0, 4, 0);
			Label6.Name = "Label6";
			Label6.Size = new Size(767, 282);
			Label6.TabIndex = 41;
			// button5
			button5.DialogResult = DialogResult.Cancel;
			button5.Location = new Point(782, 414);
			button5.Name = "button5";
			button5.Size = new Size(67, 51);
			button5.TabIndex = 49;
			button5.Text = "button5";
			button5.UseVisualStyleBackColor = true;
			button5.Click += new EventHandler(button5_Click);
			// button4
			button4.BackColor = Color.FromArgb(43, 146, 230);
			button4.BackgroundImageLayout = ImageLayout.Zoom;
			button4.ForeColor = Color.White;
			button4.Image = (Image)resources.GetObject("button4.Image");
			button4.ImageAlign = ContentAlignment.MiddleLeft;
			button4.Location = new Point(632, 111);
			button4.Margin = new Padding(4, 3, 4, 3);
			button4.Name = "button4";
			button4.Size = new Size(127, 52);
			button4.TabIndex = 50;
			button4.Text = "Modificar";
			button4.TextAlign = ContentAlignment.MiddleRight;
			button4.UseVisualStyleBackColor = false;
			button4.Click += new EventHandler(button4_Click);
			// Usuarios
			AcceptButton = Button1;
			this.AutoScaleDimensions = new SizeF(9f, 18f);
			this.AutoScaleMode = AutoScaleMode.Font;
			CancelButton = button5;
			ClientSize = new Size(977, 477);
			this.Controls.Add(button4);
			this.Controls.Add(button5);
			this.Controls.Add(No_Buscar);
			this.Controls.Add(ID_LABEL);
			this.Controls.Add(DataG1);
			this.Controls.Add(Label7);
			this.Controls.Add(TextBox5);
			this.Controls.Add(RadioButton2);
			this.Controls.Add(RadioButton1);
			this.Controls.Add(Button3);
			this.Controls.Add(Button2);
			this.Controls.Add(Button1);
			this.Controls.Add(Label5);
			this.Controls.Add(ComboBox1);
			this.Controls.Add(CheckBox2);
			this.Controls.Add(CheckBox1);
			this.Controls.Add(TextBox4);
			this.Controls.Add(Label4);
			this.Controls.Add(TextBox3);
			this.Controls.Add(Label3);
			this.Controls.Add(TextBox2);
			this.Controls.Add(Label2);
			this.Controls.Add(TextBox1);
			this.Controls.Add(Label1);
			this.Controls.Add(Label6);
			this.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			Margin = new Padding(4);
			this.Name = "Usuarios";
			this.Text = "Usuarios";
			Activated += new EventHandler(Usuarios_Activated);
			Load += new EventHandler(Usuarios_Load);
			this.Resize += new EventHandler(Usuarios_Resize);
			((ISupportInitialize)DataG1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

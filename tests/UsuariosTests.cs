/*
 * Tests for the Usuarios screen that drive its controls the way a user would and then check the
 * USUARIOS table with SQL through Ayuda.Valor. xUnit builds a new instance for each test, so the
 * constructor resets the data and shows a fresh form every time. Registrar fills the fields in the
 * mode chosen by RadioButton1 and clicks Button1. Cargar switches to RadioButton2, types a search
 * and clicks the first grid row. The tests then use button4 and Button3 on the loaded user and
 * assert which rows changed or stayed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SYRETIX.Tests
{
    public class UsuariosTests
    {
        private readonly Usuarios pantalla = new Usuarios();

        public UsuariosTests()
        {
            // The data is reset before the form is shown. The counts in the tests assume this
            // starting state: one existing user, CLAVE 1234 with TEL 0, plus whatever each test
            // adds.
            Ayuda.Limpiar();
            pantalla.Show();
        }

        // Devuelve los textos de los mensajes que muestra.
        private List<string> Registrar(string nombre, string clave)
        {
            // CheckBox1 is saved as VENDE_X_PRECIO; the first test expects 1 there and MOD_PREC
            // left at 0.
            pantalla.RadioButton1.Checked = true;
            pantalla.TextBox1.Text = nombre;
            pantalla.TextBox2.Text = "123";
            pantalla.TextBox3.Text = "0981";
            pantalla.TextBox4.Text = "centro";
            pantalla.ComboBox1.Text = "Operador";
            pantalla.TextBox5.Text = clave;
            pantalla.CheckBox1.Checked = true;
            List<string> textos = new List<string>();
            // The click runs inside CerrarMensajes, which fills textos with the message texts, so
            // callers can count or inspect them.
            Ayuda.CerrarMensajes(() => pantalla.Button1.PerformClick(), textos);
            return textos;
        }

        // Busca por nombre y carga el primero de la lista, como un clic en ella.
        private void Cargar(string buscado)
        {
            pantalla.RadioButton2.Checked = true;
            pantalla.No_Buscar.Checked = false;
            // Rows[0] is read right after this, so typing the text must fill DataG1; with no
            // match, Rows[0] throws ArgumentOutOfRangeException.
            pantalla.TextBox1.Text = buscado;
            pantalla.DataG1.CurrentCell = pantalla.DataG1.Rows[0].Cells[0];
            // OnClick is protected on Control, so reflection is used to raise the grid's Click.
            // CurrentCell is set first so the handler sees the first row as selected.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pantalla.DataG1, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void RegistraUnUsuarioYRechazaUnaClaveEnUso()
        {
            Registrar("pedro", "777");
            // The columns are joined with '|' so one value checks five fields. The name "pedro" is
            // expected to be stored in upper case.
            Assert.Equal("PEDRO|Operador|0981|1|0", Ayuda.Valor("SELECT NOMBRE||'|'||RANGO||'|'||TEL||'|'||VENDE_X_PRECIO||'|'||MOD_PREC FROM USUARIOS WHERE CLAVE='777';"));
            // The new key logs in and sets the session user name to the stored PEDRO.
            Assert.True(Program.Ingresar("777"));
            Assert.Equal("PEDRO", Global.USUARIO_SIST);

            // El aviso no dice a quién pertenece la clave.
            Assert.DoesNotContain("PEDRO", Assert.Single(Registrar("otro", "777")));
            // The rejected registration leaves no row behind.
            Assert.Equal("0", Ayuda.Valor("SELECT COUNT(*) FROM USUARIOS WHERE NOMBRE='OTRO';"));
        }

        [Fact]
        public void BuscaCargaYModificaOtroUsuario()
        {
            Registrar("pedro", "777");
            // "PED" only partly matches, yet it loads PEDRO with all its fields.
            Cargar("PED");
            Assert.Equal("PEDRO", pantalla.TextBox1.Text);
            Assert.Equal("777", pantalla.TextBox5.Text);
            Assert.True(pantalla.CheckBox1.Checked);
            Assert.False(pantalla.CheckBox2.Checked);

            pantalla.TextBox3.Text = "0982";
            pantalla.CheckBox2.Checked = true;
            Ayuda.CerrarMensajes(() => pantalla.button4.PerformClick());

            // TEL and MOD_PREC (from CheckBox2) are both updated on the same row.
            Assert.Equal("0982|1", Ayuda.Valor("SELECT TEL||'|'||MOD_PREC FROM USUARIOS WHERE NOMBRE='PEDRO';"));

            // Tras modificar, otros datos sin elegir de la lista no van a parar al usuario anterior.
            pantalla.TextBox1.Text = "nuevo";
            pantalla.TextBox2.Text = "9";
            pantalla.TextBox3.Text = "9";
            pantalla.TextBox4.Text = "9";
            pantalla.TextBox5.Text = "9";
            pantalla.ComboBox1.Text = "Operador";
            Ayuda.CerrarMensajes(() => pantalla.button4.PerformClick());
            // PEDRO keeps 0982 and 777 instead of the 9s, and no NUEVO row appears: without a new
            // selection from the list, button4 neither updates nor inserts.
            Assert.Equal("0982|777", Ayuda.Valor("SELECT TEL||'|'||CLAVE FROM USUARIOS WHERE NOMBRE='PEDRO';"));
            Assert.Equal("0", Ayuda.Valor("SELECT COUNT(*) FROM USUARIOS WHERE NOMBRE='NUEVO';"));
        }

        [Fact]
        public void NoModificaNiEliminaAlUsuarioDeLaSesionYEliminaAOtro()
        {
            Registrar("pedro", "777");
            Cargar("ADMIN");
            pantalla.TextBox3.Text = "999";
            // One warning for each click, in order: modify first, then delete.
            Assert.Equal(new[] { "¡ATENCIÓN!", "¡ATENCIÓN!" }, Ayuda.CerrarMensajes(() => { pantalla.button4.PerformClick(); pantalla.Button3.PerformClick(); }));
            // TEL stays 0 instead of the 999 typed, and the count of 2 shows the admin row was not
            // deleted either.
            Assert.Equal("0", Ayuda.Valor("SELECT TEL FROM USUARIOS WHERE CLAVE='1234';"));
            Assert.Equal("2", Ayuda.Valor("SELECT COUNT(*) FROM USUARIOS;"));

            Cargar("PEDRO");
            // Pedro is not the session user here, so Button3 deletes him.
            Ayuda.CerrarMensajes(() => pantalla.Button3.PerformClick());
            Assert.Equal("0", Ayuda.Valor("SELECT COUNT(*) FROM USUARIOS WHERE NOMBRE='PEDRO';"));
        }
    }
}

/*
 * Checks the start of a session: the initial password on the prepared database, and the main menu
 * Principal.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SYRETIX.Tests
{
    public class InicioTests
    {
        public InicioTests() { Ayuda.Limpiar(); }

        [Fact]
        public void BaseNuevaTieneElEsquemaYLaClaveInicialIngresa()
        {
            // Limpiar resets NUM_FACT through an UPDATE, which changes nothing on an empty table,
            // so reading 1 also shows that CONFIG001 holds a row.
            Assert.Equal("1", Ayuda.Valor("SELECT NUM_FACT FROM CONFIG001;"));
            // The user is cleared first, so the assertions below show that Ingresar itself fills
            // the user and rank.
            Global.USUARIO_SIST = "";
            Assert.True(Program.Ingresar("1234"));
            Assert.Equal("ADMINISTRADOR", Global.USUARIO_SIST);
            Assert.Equal("Administrador", Global.USUARIO_RANGO);
            Assert.False(Program.Ingresar("9999"));
            Assert.False(Program.Ingresar(""));
        }

        [Fact]
        public void ElMenuAbreCadaPantallaYMuestraAutoimp()
        {
            // AutoIMP's state is already set from Global.autoimp once Principal is constructed, so
            // one menu is built for each value.
            Global.autoimp = 0;
            Assert.False(new Principal().AutoIMP.Checked);
            Global.autoimp = 1;
            Principal menu = new Principal();
            Assert.True(menu.AutoIMP.Checked);
            menu.Show();
            menu.Boton1.PerformClick();
            menu.Boton2.PerformClick();
            menu.Boton3.PerformClick();
            menu.Boton4.PerformClick();
            // The open forms are copied to an array before the loop, since closing forms changes
            // Application.OpenForms.
            Form[] abiertas = Application.OpenForms.Cast<Form>().ToArray();
            Assert.Contains(abiertas, f => f is Ventas);
            Assert.Contains(abiertas, f => f is Ingresos);
            Assert.Contains(abiertas, f => f is Usuarios);
            Assert.Contains(abiertas, f => f is Rep_ventas);
            foreach (Form f in abiertas) f.Close();
        }
    }
}

/*
 * Checks both logins: the CMS admin against the user and password keys in sellalia_web_config, and
 * Mi cartera against a NIF's stored password. It also checks the master key and a password change.
 * The constructor resets the config table to three known keys.
 */
using JaldeTro.Models;
using Xunit;

namespace JaldeTro.Tests
{
    public class GestionUsuariosTests : Web
    {
        public GestionUsuariosTests()
        {
            Bd.CargarCartera();
            Bd.Consulta("DELETE FROM sellalia_web_config; INSERT INTO sellalia_web_config (clave, valor) VALUES ('usuario_cms_clientes', 'admin'), ('clave_cms_clientes', 'cms-secreta'), ('clave_maestra_clientes', 'maestra')");
            GestionGruposTitularidad.GuardarClave("12345678Z", "ana-clave");
        }

        [Fact]
        public void EntrarEnElCms()
        {
            // A good login returns the id_registro of the clave_cms_clientes row, and a wrong
            // password returns null.
            Assert.Equal(Bd.Valor("SELECT id_registro FROM sellalia_web_config WHERE clave = 'clave_cms_clientes'"),
                GestionUsuariosAdmninistracion.EntrarEnWeb(new AdminUsuarioModels { Usuario = "admin", Contrasenia = "cms-secreta" }));
            Assert.Null(GestionUsuariosAdmninistracion.EntrarEnWeb(new AdminUsuarioModels { Usuario = "admin", Contrasenia = "otra" }));
        }

        [Fact]
        public void EntrarEnMiCarteraYCambiarLaClave()
        {
            Assert.Equal("12345678Z", GestionUsuariosMiCartera.GetUsuarioMicartera("12345678Z", "ana-clave").nif);
            Assert.Equal("ANA", GestionUsuariosMiCartera.GetNombreUsuarioMicartera("12345678Z"));
            Assert.Equal("maestra", GestionUsuariosMiCartera.GetClaveMaestra().valor);

            // After the change, the old password no longer opens the account and the new one does.
            Assert.True(GestionUsuariosMiCartera.cambiaPassword("12345678Z", "nueva"));

            Assert.Null(GestionUsuariosMiCartera.GetUsuarioMicartera("12345678Z", "ana-clave"));
            Assert.NotNull(GestionUsuariosMiCartera.GetUsuarioMicartera("12345678Z", "nueva"));
        }
    }
}

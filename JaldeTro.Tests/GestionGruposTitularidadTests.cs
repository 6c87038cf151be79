/*
 * Checks user search, the password store and the granting of titularidad groups to a NIF. All of
 * it runs on the portfolio from Bd.CargarCartera, whose group 9001 holds 12345678Z and 87654321X.
 */
using System.Linq;
using Xunit;

namespace JaldeTro.Tests
{
    public class GestionGruposTitularidadTests : Web
    {
        public GestionGruposTitularidadTests()
        {
            Bd.CargarCartera();
        }

        [Fact]
        public void BuscarUsuariosYSuUltimaCabecera()
        {
            // A fragment of the NIF matches. 12345678Z comes back once, although the loaded file
            // gives it two header rows.
            Assert.Equal(new[] { "12345678Z" }, GestionGruposTitularidad.ViewValores("1234", null).Select(x => x.nif));
            // The surname search ignores case and the leading space, so " Perez" finds PEREZ
            // MARTIN.
            Assert.Equal(new[] { "LUIS" }, GestionGruposTitularidad.ViewValores(null, " Perez").Select(x => x.nombre));
            Bd.Consulta("INSERT INTO sellalia_web_cabecera (nif, nombre, apellidos) VALUES ('30000001A', 'ZOE', 'RUIZ DIAZ'), ('30000002B', 'ALBA', 'RUIZ DIAZ')");
            // Several matches come back sorted by name.
            Assert.Equal(new[] { "ALBA", "ZOE" }, GestionGruposTitularidad.ViewValores(null, "ruiz").Select(x => x.nombre));

            var cabecera = GestionGruposTitularidad.ViewValorsellalia_web_cabecera("12345678Z");

            // Of a NIF's header rows, the one with the highest id_registro is returned.
            Assert.Equal(Bd.Valor("SELECT MAX(id_registro) FROM sellalia_web_cabecera WHERE nif = '12345678Z'"), cabecera.id_registro);
        }

        [Fact]
        public void GuardarYLeerLaClave()
        {
            GestionGruposTitularidad.GuardarClave("87654321X", "primera");
            // Saving again for the same NIF replaces the first password.
            Assert.True(GestionGruposTitularidad.GuardarClave("87654321X", "segunda"));

            Assert.Equal("segunda", GestionGruposTitularidad.ViewPass("87654321X"));
        }

        [Fact]
        public void BuscarGruposConSusCotitulares()
        {
            var grupos = GestionGruposTitularidad.getGruposTitularidadCajaBusqueda("martin", "");

            // "martin" matches group 9001 through its second holder. Text lists every holder as
            // [nif - name surnames].
            var grupo = Assert.Single(grupos, x => x.Value == "9001");
            Assert.Contains("[12345678Z - ANA GARCIA LOPEZ]", grupo.Text);
            Assert.Contains("[87654321X - LUIS PEREZ MARTIN]", grupo.Text);
            // An empty search gives null, not an empty list.
            Assert.Null(GestionGruposTitularidad.getGruposTitularidadCajaBusqueda("", null));
        }

        [Fact]
        public void ConcederGruposAUnNif()
        {
            GestionGruposTitularidad.setGruposTitularidadCajaGruposConcedePermiso("11111111H", new[] { "7001", "9001" });
            // The second call replaces the whole set: 7001 is gone and the empty code is skipped.
            Assert.True(GestionGruposTitularidad.setGruposTitularidadCajaGruposConcedePermiso("11111111H", new[] { "9001", "" }));

            var grupos = GestionGruposTitularidad.getGruposTitularidadCajaGruposConcedePermiso("11111111H");

            var grupo = Assert.Single(grupos);
            Assert.Equal("9001", grupo.Value);
            Assert.Contains("[87654321X - LUIS PEREZ MARTIN]", grupo.Text);
        }

        [Fact]
        public void UnCodigoIlegibleNoCambiaLosGrupos()
        {
            GestionGruposTitularidad.setGruposTitularidadCajaGruposConcedePermiso("87654321X", new[] { "9001" });

            // "X" is not a number, so the call returns false. The earlier grant of 9001 stays and
            // 7001 is not added.
            Assert.False(GestionGruposTitularidad.setGruposTitularidadCajaGruposConcedePermiso("87654321X", new[] { "7001", "X" }));

            Assert.Equal(new[] { "9001" }, GestionGruposTitularidad.getGruposTitularidadCajaGruposConcedePermiso("87654321X").Select(x => x.Value));
        }
    }
}

/*
 * Follows the Mi cartera chain for one NIF: its granted groups, then the accounts of those groups,
 * then the positions and movements of those accounts. The data is the loaded portfolio, with group
 * 9001 granted to 87654321X.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace JaldeTro.Tests
{
    public class GestionMiCarteraTests : Web
    {
        public GestionMiCarteraTests()
        {
            Bd.CargarCartera();
            GestionGruposTitularidad.setGruposTitularidadCajaGruposConcedePermiso("87654321X", new[] { "9001" });
        }

        [Fact]
        public void LaCarteraDeUnNif()
        {
            Assert.True(GestionMiCartera.CheckGruposTitularidad("87654321X"));
            var grupos = GestionMiCartera.getGruposTitularidad("87654321X").Select(x => x.codigo_cliente).ToList();
            // Each step feeds the next: the group codes give account rows, and the X account codes
            // are taken from those rows.
            var cuentas = GestionMiCartera.getCuentasClientes(grupos).Select(x => x.codigo_cuenta_x).ToList();

            Assert.Equal(new[] { "C001" }, cuentas);
            Assert.Equal(new[] { 90945.0 }, GestionMiCartera.getDatosCuentas(cuentas).Select(x => x.total_valoracion.Value));
            Assert.Equal(new[] { "reembolso", "suscripcion" }, GestionMiCartera.getDatosCuentasTipo3(cuentas).Select(x => x.tipo_operacion).OrderBy(x => x));
            // The date shown is the file's date, as dd/MM/yyyy.
            Assert.Equal("04/12/2026", GestionMiCartera.fecha());
            Assert.Equal(9001, GestionMiCartera.NombresX("C001").Single().CODIGO_CLIENTE);
        }

        [Fact]
        public void UnNifSinGruposNoTieneCartera()
        {
            // This NIF has no grant, so the check gives false.
            Assert.False(GestionMiCartera.CheckGruposTitularidad("00000000T"));
        }
    }
}

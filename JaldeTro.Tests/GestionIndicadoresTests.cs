/*
 * Checks the rentabilidad, Sharpe and volatility indicators. Each is read with its Get method, has
 * one field changed, and is written back with its Update method.
 */
using System;
using Xunit;

namespace JaldeTro.Tests
{
    public class GestionIndicadoresTests : Web
    {
        [Fact]
        public void LeerYActualizarRentabilidadSharpeYVolatilidad()
        {
            var rentabilidad = GestionRentabilidad.GetRentabilidad();
            rentabilidad.cx_rentabilidad_valor = 3.25;
            // Values such as percentages are kept as text, with the comma and sign included.
            rentabilidad.cequity_rentabilidad_365d = "4,1%";
            var sharpe = GestionSharpe.GetSharpe();
            sharpe.cy_sharpe_fecha = new DateTime(2026, 12, 4);
            var volatilidad = GestionVolatilidad.GetVolatilidad();
            volatilidad.cincome_vol_180d = "1,7";

            // Each update reports true, and the reads below confirm the stored values.
            Assert.True(GestionRentabilidad.UpdateRentabilidad(rentabilidad));
            Assert.True(GestionSharpe.UpdateSharpe(sharpe));
            Assert.True(GestionVolatilidad.UpdateVolatilidad(volatilidad));

            Assert.Equal(3.25, GestionRentabilidad.GetRentabilidad().cx_rentabilidad_valor);
            Assert.Equal("4,1%", GestionRentabilidad.GetRentabilidad().cequity_rentabilidad_365d);
            Assert.Equal(new DateTime(2026, 12, 4), GestionSharpe.GetSharpe().cy_sharpe_fecha);
            Assert.Equal("1,7", GestionVolatilidad.GetVolatilidad().cincome_vol_180d);
        }
    }
}

/*
 * Checks that the SellaliaY graph series is cut to a date range and that missing limits return the
 * whole table. The constructor saves three points, each with a liquidativo of 1000 plus its day.
 */
using System;
using System.Linq;
using JaldeTro.Models;
using Xunit;

namespace JaldeTro.Tests
{
    public class GestionGraficasTests : Web
    {
        public GestionGraficasTests()
        {
            foreach (var dia in new[] { new DateTime(2025, 10, 1), new DateTime(2025, 10, 15), new DateTime(2025, 11, 1) })
                GestionFondos.guardarValor(new ValoresModels { fondo = "SellaliaY", fecha = dia, Valor = dia.Day, ValorLiquidativo = 1000 + dia.Day });
        }

        [Fact]
        public void LaSerieQuedaEntreLasDosFechas()
        {
            var serie = GestionGraficas.GetGraficaCartesi_Y("10/10/2025", "20/10/2025");

            // Only the point on the 15th lies in range, so the value is 1000 + 15.
            Assert.Equal(new[] { 1015.0 }, serie.Select(x => x.valor_liquidativo.Value));
        }

        [Fact]
        public void SinLimitesNoSeFiltra()
        {
            // The text "null" and empty text both count as no limit.
            var serie = GestionGraficas.GetGraficaCartesi_Y("null", "");

            Assert.Equal(Convert.ToInt32(Bd.Valor("SELECT COUNT(*) FROM sellalia_graficas_valores_u")), serie.Count);
        }
    }
}

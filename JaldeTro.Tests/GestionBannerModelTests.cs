/*
 * Checks the banner figures against fund values saved through GestionFondos. The four values
 * tables are emptied first, so only each test's own rows count.
 */
using System;
using JaldeTro.Models;
using Xunit;

namespace JaldeTro.Tests
{
    public class GestionBannerModelTests : Web
    {
        public GestionBannerModelTests()
        {
            // With all four tables empty, the latest and year-end values depend only on the rows
            // saved in the test.
            Bd.Consulta("DELETE FROM sellalia_graficas_valores_d; DELETE FROM sellalia_graficas_valores_u; DELETE FROM sellalia_valores_income; DELETE FROM sellalia_valores_pareturn");
        }

        [Fact]
        public void RentabilidadDelAnioLiquidativoYFecha()
        {
            int anio = DateTime.Today.Year;
            GestionFondos.guardarValor(new ValoresModels { fondo = "SellaliaX", fecha = new DateTime(anio - 1, 12, 31), ValorLiquidativo = 1000 });
            GestionFondos.guardarValor(new ValoresModels { fondo = "SellaliaX", fecha = new DateTime(anio - 1, 6, 30), ValorLiquidativo = 900 });
            GestionFondos.guardarValor(new ValoresModels { fondo = "SellaliaX", fecha = new DateTime(anio, 1, 3), ValorLiquidativo = 1025.5 });
            GestionFondos.guardarValor(new ValoresModels { fondo = "SellaliaY", fecha = new DateTime(anio, 3, 2), ValorLiquidativo = 998 });

            // 2,55 is (1025.5 / 1000 − 1) × 100, so the base is last year's 31 December value and
            // not June's 900.
            Assert.Equal("2,55", GestionBannerModel.RentabilidadX());
            Assert.Equal("1025,5", GestionBannerModel.liquidativoX());
            // SellaliaY's 2 March is the latest of the saved dates, so it is the date shown.
            Assert.Equal("2 Marzo " + anio, GestionBannerModel.fecha());
            Assert.Equal(anio.ToString(), GestionBannerModel.year());
        }

        [Fact]
        public void SinDatosDa0()
        {
            GestionFondos.guardarValor(new ValoresModels { fondo = "PareturnSellaliaIncome", fecha = new DateTime(DateTime.Today.Year, 1, 3), ValorLiquidativo = 101 });

            // The Income fund has a value this year but none at last year's end, and Equity has no
            // value at all. Both give the text 0.0, with a dot even under es-ES.
            Assert.Equal("0.0", GestionBannerModel.RentabilidadIncome());
            Assert.Equal("0.0", GestionBannerModel.liquidativoEquity());
        }
    }
}

/*
 * Checks GestionFondos for the four known funds: saving a value per day, reading one day back as a
 * single object, listing all days, deleting a day, and turning a fund value into a percent. An
 * unknown fund name saves nothing and gives 0.
 */
using System;
using JaldeTro.Models;
using Xunit;

namespace JaldeTro.Tests
{
    public class GestionFondosTests : Web
    {
        static readonly string[] Fondos = { "SellaliaX", "SellaliaY", "PareturnSellaliaEquity", "PareturnSellaliaIncome" };

        [Fact]
        public void GuardarYVerElValorDeUnDia()
        {
            var fecha = new DateTime(2026, 11, 20);
            foreach (var fondo in Fondos)
                GestionFondos.guardarValor(new ValoresModels { fondo = fondo, fecha = fecha, Valor = 1.5, ValorLiquidativo = 1001.25 });
            // This is a second save for the same fund and day. verValor then reports 2.5, so the
            // later save is the one read.
            GestionFondos.guardarValor(new ValoresModels { fondo = "SellaliaX", fecha = fecha, Valor = 2.5, ValorLiquidativo = 1002.5 });

            // The date is passed as day/month/year text.
            View_valoresSellalia v = GestionFondos.verValor("20/11/2026");

            Assert.Equal(2.5, v.valorSellaliaX);
            Assert.Equal(1002.5, v.vLiquidativoSellaliaX);
            Assert.Equal(1.5, v.valorSellaliaY);
            // vLiquidativoSellaliaIncome holds the PareturnSellaliaIncome value.
            Assert.Equal(1001.25, v.vLiquidativoSellaliaIncome);
            Assert.Equal(1001.25, v.vLiquidativoPareturnSellaliaEquity);
            Assert.NotEqual(DBNull.Value, Bd.Valor("SELECT time_stamp FROM sellalia_valores_income WHERE fecha = '2026-11-20'"));
            var lista = GestionFondos.ViewValores();
            Assert.Contains(lista, x => x.fecha == fecha);
            // The first entry is the newest, so the list runs from the latest date to the
            // earliest.
            Assert.True(lista[0].fecha >= lista[lista.Count - 1].fecha);
        }

        [Fact]
        public void UnFondoDesconocidoNoGuardaNada()
        {
            // This is the sum of rows in all four values tables, and it must not change.
            object antes = Bd.Valor("SELECT (SELECT COUNT(*) FROM sellalia_graficas_valores_d) + (SELECT COUNT(*) FROM sellalia_graficas_valores_u) + (SELECT COUNT(*) FROM sellalia_valores_income) + (SELECT COUNT(*) FROM sellalia_valores_pareturn)");

            GestionFondos.guardarValor(new ValoresModels { fondo = "OtroFondo", fecha = new DateTime(2026, 11, 21), Valor = 1 });

            Assert.Equal(antes, Bd.Valor("SELECT (SELECT COUNT(*) FROM sellalia_graficas_valores_d) + (SELECT COUNT(*) FROM sellalia_graficas_valores_u) + (SELECT COUNT(*) FROM sellalia_valores_income) + (SELECT COUNT(*) FROM sellalia_valores_pareturn)"));
        }

        [Fact]
        public void EliminarElValorDeUnDia()
        {
            GestionFondos.guardarValor(new ValoresModels { fondo = "PareturnSellaliaIncome", fecha = new DateTime(2026, 11, 23), Valor = 3, ValorLiquidativo = 103 });

            Assert.Equal("ok", GestionFondos.eliminarValor("23/11/2026", "PareturnSellaliaIncome"));

            // After the delete, the income graph over just that day has no points left.
            Assert.DoesNotContain(GestionGraficas.GetGraficaCartesi_income("23/11/2026", "23/11/2026"), x => true);
            // Deleting a day that has no row does not report ok.
            Assert.NotEqual("ok", GestionFondos.eliminarValor("23/11/2026", "PareturnSellaliaIncome"));
        }

        [Fact]
        public void UnaFechaIlegibleDaUnObjetoVacio()
        {
            // Unparsable text gives an empty object rather than an error, with a default date and
            // null values.
            View_valoresSellalia v = GestionFondos.verValor("no es fecha");

            Assert.Equal(default(DateTime), v.fecha);
            Assert.Null(v.valorSellaliaX);
        }

        /// <summary>
        /// Input uses the es-ES comma and output uses a dot. For Equity and Income the base is 100:
        /// 105,5 gives 5.5 and 99,25 gives -0.75. An unknown fund gives 0.
        /// </summary>
        [Theory]
        [InlineData("1124,2858", "SellaliaX", "12.34")]
        [InlineData("900,80424", "SellaliaY", "-10")]
        [InlineData("105,5", "PareturnSellaliaEquity", "5.5")]
        [InlineData("99,25", "PareturnSellaliaIncome", "-0.75")]
        [InlineData("150", "OtroFondo", "0")]
        public void PorcentajeContraLaBaseDeCadaFondo(string valor, string fondo, string esperado)
        {
            Assert.Equal(esperado, GestionFondos.calcularPorcentajeFondo(valor, fondo));
        }

        [Fact]
        public void UnValorIlegibleDaNull()
        {
            // Text that is not a number gives null, not 0.
            Assert.Null(GestionFondos.calcularPorcentajeFondo("abc", "SellaliaX"));
        }
    }
}

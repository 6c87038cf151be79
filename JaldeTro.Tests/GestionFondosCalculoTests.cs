using Xunit;

namespace JaldeTro.Tests
{
    public class GestionFondosCalculoTests : Web
    {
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
            Assert.Null(GestionFondos.calcularPorcentajeFondo("abc", "SellaliaX"));
        }
    }
}

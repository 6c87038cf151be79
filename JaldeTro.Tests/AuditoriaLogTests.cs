/*
 * Checks the day log. Lines written with LogSeguimiento come back in order, each followed by an
 * HTML line break, and a day with no log gives a fixed text.
 */
using System;
using Xunit;

namespace JaldeTro.Tests
{
    public class AuditoriaLogTests : Web
    {
        [Fact]
        public void LasLineasDelDiaSeLeenComoHtml()
        {
            // A fresh marker keeps lines written earlier on the same day from matching.
            string marca = Guid.NewGuid().ToString("N");
            Assert.True(AuditoriaLog.LogSeguimiento("uno " + marca));
            Assert.True(AuditoriaLog.LogSeguimiento("dos " + marca));

            string html = AuditoriaLog.RecuperarLogDelDia(DateTime.Today.ToShortDateString());

            Assert.Contains("uno " + marca + "<br />dos " + marca + "<br />", html);
        }

        [Fact]
        public void UnDiaSinLogNoTieneResultados()
        {
            Assert.Equal("No results", AuditoriaLog.RecuperarLogDelDia("01/01/1990"));
        }
    }
}

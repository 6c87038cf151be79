/*
 * Checks that saving the same titularidad code twice updates one row instead of adding another,
 * and that the holders' NIFs reach the groups table.
 */
using System;
using Xunit;

namespace JaldeTro.Tests
{
    public class GestionAltaParticipantesTests : Web
    {
        [Fact]
        public void AltaYModificacionDeUnaTitularidad()
        {
            var alta = new excel_codigos_titularidad { CODIGO_CLIENTE = 7001, codigo_cuenta_y = "C002", C1NOMBRE = "MARIA", C1DNINIF = "11111111H" };
            GestionAltaParticipantes.setDatosParticipante(alta);
            alta.codigo_cuenta_income = "I002";
            alta.C2DNINIF = "22222222J";
            // This is the second save with the same CODIGO_CLIENTE. The count of 1 below shows it
            // updates, and the Y account set by the first save stays.
            GestionAltaParticipantes.setDatosParticipante(alta);

            var leida = GestionAltaParticipantes.verDatosParticipante(7001);

            Assert.Equal("C002", leida.codigo_cuenta_y);
            Assert.Equal("I002", leida.codigo_cuenta_income);
            Assert.Equal(1, Convert.ToInt32(Bd.Valor("SELECT COUNT(*) FROM excel_codigos_titularidad WHERE CODIGO_CLIENTE = 7001")));
            // Both NIFs, sorted, show that each holder gets its own row in the groups table.
            Assert.Equal("11111111H,22222222J", Bd.Valor("SELECT GROUP_CONCAT(nif ORDER BY nif) FROM sellalia_web_grupos_titularidad WHERE codigo_cliente = 7001"));
        }
    }
}

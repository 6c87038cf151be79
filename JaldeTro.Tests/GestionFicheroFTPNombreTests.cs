using System;
using Xunit;

namespace JaldeTro.Tests
{
    public class GestionFicheroFTPNombreTests : Web
    {
        [Theory]
        [InlineData("MONDAY", 7, "04122026")]
        [InlineData("TUESDAY", 8, "07122026")]
        [InlineData("SUNDAY", 13, "11122026")]
        public void ElFicheroDelDiaEsElDelUltimoDiaHabil(string dia, int hoy, string fecha)
        {
            string nombre = new GestionFicheroFTP().CrearNombreFichero(".zip", dia, new DateTime(2026, 12, hoy));

            Assert.Equal("FICHERO_ESTADOS_POSICION_" + fecha + ".zip", nombre);
        }
    }
}

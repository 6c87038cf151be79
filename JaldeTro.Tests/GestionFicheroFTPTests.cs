/*
 * Checks GestionFicheroFTP against the folder in CarpetaFtp: the day's file is named after the
 * previous working day, files are listed newest first, existence on the server is checked, and the
 * full download-and-load path reaches the database. Tests that add or move files restore the
 * folder in finally blocks, because the other tests expect the one zip it holds.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace JaldeTro.Tests
{
    public class GestionFicheroFTPTests : Web
    {
        const string Zip = "FICHERO_ESTADOS_POSICION_04122026.zip";
        /// <summary>
        /// This path is relative to the test output folder, and the listing tests both read and
        /// change this folder.
        /// </summary>
        const string CarpetaFtp = "../../../../stubs/ftp/";

        [Theory]
        [InlineData("MONDAY", 7, "04122026")]
        [InlineData("TUESDAY", 8, "07122026")]
        [InlineData("SUNDAY", 13, "11122026")]
        public void ElFicheroDelDiaEsElDelUltimoDiaHabil(string dia, int hoy, string fecha)
        {
            // The weekday name is passed apart from the date. Monday the 7th gives the 4th, the
            // Friday before; Tuesday the 8th gives Monday the 7th; Sunday the 13th gives Friday
            // the 11th.
            string nombre = new GestionFicheroFTP().CrearNombreFichero(".zip", dia, new DateTime(2026, 12, hoy));

            Assert.Equal("FICHERO_ESTADOS_POSICION_" + fecha + ".zip", nombre);
        }

        [Fact]
        public void ListaLosFicherosMasRecientesPrimero()
        {
            File.WriteAllText(CarpetaFtp + "FICHERO_ESTADOS_POSICION_28112026.zip", "");
            File.WriteAllText(CarpetaFtp + "FICHERO_ESTADOS_POSICION_01122026.zip", "");
            try
            {
                var listado = new GestionFicheroFTP().ListadoFicheros();

                // The order follows the date in the name, not the text. Sorted as text, 28112026
                // would come first.
                Assert.Equal(new[] { Zip, "FICHERO_ESTADOS_POSICION_01122026.zip", "FICHERO_ESTADOS_POSICION_28112026.zip" }, listado.Select(x => x.NombreFichero));
                Assert.Equal(new DateTime(2026, 12, 4), listado[0].Fecha);
            }
            finally
            {
                File.Delete(CarpetaFtp + "FICHERO_ESTADOS_POSICION_28112026.zip");
                File.Delete(CarpetaFtp + "FICHERO_ESTADOS_POSICION_01122026.zip");
            }
        }

        [Fact]
        public void UnaCarpetaFtpVaciaDaUnListadoVacio()
        {
            // Moving the only zip out leaves the folder empty, and the finally block puts it back.
            File.Move(CarpetaFtp + Zip, CarpetaFtp + "../" + Zip);
            try
            {
                Assert.Empty(new GestionFicheroFTP().ListadoFicheros());
            }
            finally
            {
                File.Move(CarpetaFtp + "../" + Zip, CarpetaFtp + Zip);
            }
        }

        [Fact]
        public void ExisteONoEnElServidorFtp()
        {
            Assert.True(new GestionFicheroFTP().CheckIfFileExistsOnServer(Zip));
            Assert.False(new GestionFicheroFTP().CheckIfFileExistsOnServer("FICHERO_ESTADOS_POSICION_01011990.zip"));
        }

        [Fact]
        public void ProcesoCompletoDesdeElFtp()
        {
            Directory.CreateDirectory(Bd.CarpetaDatos);
            // Removing the local copies and the type-4 rows makes the false check and the count of
            // 3 depend on this run alone.
            File.Delete(Bd.CarpetaDatos + Zip);
            File.Delete(Bd.CarpetaDatos + "FICHERO_ESTADOS_POSICION_04122026.txt");
            Bd.Consulta("DELETE FROM sellalia_web_regs_tipo_4");
            var ftp = new GestionFicheroFTP();
            Assert.False(ftp.FicheroExisteEnNuestroServidor(Zip));

            ftp.ProcesoCompleto(Zip);

            Assert.True(ftp.FicheroExisteEnNuestroServidor(Zip));
            Assert.Equal(3, Convert.ToInt32(Bd.Valor("SELECT COUNT(*) FROM sellalia_web_regs_tipo_4")));
            // The load is recorded under the unzipped .txt name, with Estado 1.
            Assert.Equal("FICHERO_ESTADOS_POSICION_04122026.txt", ConsultasDB.GetLastCharge().Rows[0]["Nombre_Fichero"]);
            Assert.Equal(1, ConsultasDB.GetLastCharge().Rows[0]["Estado"]);
        }

        [Fact]
        public void UnaDescargaFallidaNoCargaNada()
        {
            object antes = Bd.Valor("SELECT COUNT(*) FROM FicheroBNP");

            // This name is not in the FTP folder, so no FicheroBNP row may be added.
            new GestionFicheroFTP().ProcesoCompleto("FICHERO_ESTADOS_POSICION_01011990.zip");

            Assert.Equal(antes, Bd.Valor("SELECT COUNT(*) FROM FicheroBNP"));
        }
    }
}

/*
 * Checks GestionGuardarBD.LeerArchivo, which loads a BNP positions file from the data folder into
 * the header, account, type 3, 4 and 5, history and issue tables, and records each load with a
 * status. Variants of the test file built by Bd.PonerFichero cover an apostrophe in a name, a
 * short file, a broken line and a missing file.
 */
using System;
using System.Linq;
using Xunit;

namespace JaldeTro.Tests
{
    public class GestionGuardarBDTests : Web
    {
        const string Fichero = "FICHERO_ESTADOS_POSICION_04122026.txt";

        [Fact]
        public void ElFicheroQuedaEnLasTablasReales()
        {
            Bd.PonerFichero(Fichero);

            new GestionGuardarBD().LeerArchivo(Fichero);

            var cabecera = Bd.Consulta("SELECT nif, es_primer_titular FROM sellalia_web_cabecera WHERE codigo_titular = 'T001'");
            // The first holder's NIF gets two header rows for T001. The second holder gets one,
            // with es_primer_titular false.
            Assert.Equal(new[] { "12345678Z:True", "12345678Z:True", "87654321X:False" }, cabecera.Rows.Cast<System.Data.DataRow>().Select(r => r["nif"] + ":" + r["es_primer_titular"]).OrderBy(x => x));
            Assert.Equal("12345678Z", Bd.Valor("SELECT nif FROM sellalia_web_1ertitular_cuentas WHERE codigo_cuenta = 'C001'"));
            Assert.Equal(4, Convert.ToInt32(Bd.Valor("SELECT COUNT(*) FROM sellalia_web_regs_tipo_3")));
            Assert.Equal(44.62, Bd.Valor("SELECT plusvalia_bruta FROM sellalia_web_regs_tipo_3 WHERE tipo_operacion = 'reembolso'"));
            Assert.Equal(90945.0, Bd.Valor("SELECT total_valoracion FROM sellalia_web_regs_tipo_4 WHERE codigo_cuenta = 'C001'"));
            Assert.Equal("11111111H", Bd.Valor("SELECT nif FROM sellalia_web_regs_tipo_5 WHERE poblacion = 'SEVILLA'"));
            // Each type-4 row is also copied to the history table under the file's balance date.
            Assert.Equal(3, Convert.ToInt32(Bd.Valor("SELECT COUNT(*) FROM sellalia_web_regs_tipo_4_historico WHERE fecha_saldos = '2026-12-04'")));
            var emision = Bd.Consulta("SELECT TOP 1 fecha_inicial, fecha_final, hora_emision_archivo FROM sellalia_web_emision ORDER BY id_registro DESC").Rows[0];
            Assert.Equal(new DateTime(2026, 12, 4), emision["fecha_inicial"]);
            Assert.Equal(new DateTime(2026, 12, 4), emision["fecha_final"]);
            // The time of day comes from the file, but it is set on today's date rather than the
            // file's date.
            Assert.Equal(DateTime.Today.AddHours(6).AddMinutes(30).AddSeconds(15), emision["hora_emision_archivo"]);
            var carga = ConsultasDB.GetLastCharge().Rows[0];
            Assert.Equal(Fichero, carga["Nombre_Fichero"]);
            // Estado 1 marks a finished load, and Fecha_Fin is filled in at its end.
            Assert.Equal(1, carga["Estado"]);
            Assert.NotEqual(DBNull.Value, carga["Fecha_Fin"]);
        }

        [Fact]
        public void UnCotitularConApostrofeSeCarga()
        {
            // A surname with an apostrophe must load with Estado 1 and keep the apostrophe.
            Bd.PonerFichero("FICHERO_APOSTROFE.txt", "LUIS;PEREZ MARTIN", "LUIS;O'NEILL MARTIN");

            new GestionGuardarBD().LeerArchivo("FICHERO_APOSTROFE.txt");

            Assert.Equal(1, ConsultasDB.GetLastCharge().Rows[0]["Estado"]);
            Assert.Equal("O'NEILL MARTIN", Bd.Valor("SELECT apellidos FROM sellalia_web_cabecera WHERE nif = '87654321X'"));
        }

        [Fact]
        public void UnFicheroDeMenosDe1024CaracteresSeCarga()
        {
            // Shortening each ";0,00" to ";0" brings the file under 1024 characters.
            Bd.PonerFichero("FICHERO_PEQUENO.txt", ";0,00", ";0");

            new GestionGuardarBD().LeerArchivo("FICHERO_PEQUENO.txt");

            Assert.Equal("FICHERO_PEQUENO.txt", ConsultasDB.GetLastCharge().Rows[0]["Nombre_Fichero"]);
            Assert.Equal(1, ConsultasDB.GetLastCharge().Rows[0]["Estado"]);
        }

        [Fact]
        public void UnaLineaErroneaSeDeshaceConEstado2()
        {
            // The good load runs first, so the count of 4 type-3 rows checked below is what the
            // failed load must leave.
            Bd.PonerFichero(Fichero);
            new GestionGuardarBD().LeerArchivo(Fichero);
            // A non-numeric field in a type-3 line makes the load fail.
            Bd.PonerFichero("FICHERO_MALO.txt", "3;2;C002", "3;X;C002");

            new GestionGuardarBD().LeerArchivo("FICHERO_MALO.txt");

            var carga = ConsultasDB.GetLastCharge().Rows[0];
            Assert.Equal("FICHERO_MALO.txt", carga["Nombre_Fichero"]);
            // Estado 2 marks the failed load. Its rows are undone and the earlier rows remain.
            Assert.Equal(2, carga["Estado"]);
            Assert.Equal(4, Convert.ToInt32(Bd.Valor("SELECT COUNT(*) FROM sellalia_web_regs_tipo_3")));
        }

        [Fact]
        public void UnFicheroQueNoEstaNoCargaNada()
        {
            object antes = Bd.Valor("SELECT COUNT(*) FROM FicheroBNP");

            // A missing file records no load.
            new GestionGuardarBD().LeerArchivo("NO_EXISTE.txt");

            Assert.Equal(antes, Bd.Valor("SELECT COUNT(*) FROM FicheroBNP"));
        }
    }
}

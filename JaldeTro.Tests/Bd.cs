using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JaldeTro.Tests
{
    /// <summary>Consultas directas a la base de pruebas (a través del sustituto de SQL Server) y ficheros BNP de prueba.</summary>
    static class Bd
    {
        /// <summary>
        /// This is the same folder that GestionFicheroFTP downloads into and reads from.
        /// </summary>
        public const string CarpetaDatos = "C:/FicherosBNP/ARCHIVOS_DE_DATOS/";

        public static DataTable Consulta(string sql)
        {
            // This uses the connection string named in the test config, so the queries hit the
            // same database as the code under test.
            using (var c = new SqlConnection(ConfigurationManager.ConnectionStrings["sellaliaEntitiesService"].ConnectionString))
            {
                c.Open();
                var tabla = new DataTable();
                // Load reads every row from the reader. Statements that return no rows, such as
                // DELETE, give an empty table.
                tabla.Load(new SqlCommand(sql, c).ExecuteReader());
                return tabla;
            }
        }

        public static object Valor(string sql)
        {
            // An empty result throws here, because row 0 does not exist.
            return Consulta(sql).Rows[0][0];
        }

        /// <summary>Carga el fichero BNP de prueba y da de alta la titularidad 9001 de sus dos titulares de la cuenta C001.</summary>
        public static void CargarCartera()
        {
            // The file must be in the data folder before LeerArchivo runs.
            PonerFichero("FICHERO_ESTADOS_POSICION_04122026.txt");
            new GestionGuardarBD().LeerArchivo("FICHERO_ESTADOS_POSICION_04122026.txt");
            // Account C001 ties this titularidad to the account loaded from the file.
            GestionAltaParticipantes.setDatosParticipante(new excel_codigos_titularidad
            {
                CODIGO_CLIENTE = 9001, codigo_cuenta_x = "C001",
                C1NOMBRE = "ANA", C1APELLIDOS = "GARCIA LOPEZ", C1DNINIF = "12345678Z",
                C2NOMBRE = "LUIS", C2APELLIDOS = "PEREZ MARTIN", C2DNINIF = "87654321X"
            });
        }

        /// <summary>Deja el fichero de datos/ en la carpeta de datos del cargador, con el contenido cambiado si se pide.</summary>
        public static void PonerFichero(string nombre, string buscar = null, string poner = null)
        {
            Directory.CreateDirectory(CarpetaDatos);
            // The source is always the same data file, whatever the target name. Every occurrence
            // of buscar is replaced.
            string texto = File.ReadAllText("datos/FICHERO_ESTADOS_POSICION_04122026.txt");
            File.WriteAllText(CarpetaDatos + nombre, buscar == null ? texto : texto.Replace(buscar, poner));
        }
    }
}

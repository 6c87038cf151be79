// Aplica db/sellalia.sql a través del sustituto de SQL Server con el SqlClient de Mono,
// esperando a que el sustituto conteste. Uso: csharp -r:System.Data stubs/esquema.csx
using System.Data.SqlClient;
using System.IO;
using System.Threading;

var c = new SqlConnection("Data Source=127.0.0.1,14330;Initial Catalog=sellalia;User ID=sellalia;Password=sellalia;Pooling=false");
for (int intento = 1; c.State != System.Data.ConnectionState.Open; intento++)
{
    try { c.Open(); }
    catch (SqlException) { if (intento == 60) throw; Thread.Sleep(1000); }
}
try { new SqlCommand(File.ReadAllText("db/sellalia.sql"), c).ExecuteNonQuery(); }
catch (SqlException e) { System.Console.Error.WriteLine(e.Message); System.Environment.Exit(1); }

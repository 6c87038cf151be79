/*
 * Runs SQL against the database named by the "sellaliaEntitiesService" connection string, for the
 * FicheroBNP, historico and registro tipo 1/3/4 queries. Nearly every method opens its own
 * connection, runs the caller's SQL text (raw, or with named parameters it binds), returns true or
 * a DataTable, and closes the connection in finally. The two transactional overloads instead reuse
 * the connection of a transaction started by EmpezarTransaccion, which the caller must commit and
 * close. GetLastRegister and GetLastCharge share the static parameter lists with genericQuery,
 * which binds them pairwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;


namespace JaldeTro
{
   public class ConsultasDB
    {


        //Apuntar a la tabla FicheroBNP
        public static DataTable GetLastRegister()
        {
            // Yields at most one row, the highest Id whose Estado is 0; when no row has Estado 0
            // the DataTable is empty, not null.
            string sqlQuery = "SELECT TOP 1 Id,Nombre_Fichero, Estado FROM FicheroBNP " +
                             "WHERE Estado = 0 ORDER BY Id Desc;";
            // Both shared lists are cleared so that genericQuery sends no parameters left over
            // from an earlier call; it binds nothing when either list is empty.
            parameters.Clear();
            parametersValue.Clear();
            return genericQuery(sqlQuery, parameters, parametersValue);
        }

        //Apuntar a la tabla FicheroBNP
        public static DataTable GetLastCharge()
        {
            // Unlike GetLastRegister there is no Estado filter, so this is the newest row in any
            // state, with its start and end dates.
            string sqlQuery = "SELECT TOP 1 Id,Nombre_Fichero, Estado, Fecha_Fin, Fecha_Inicio FROM FicheroBNP ORDER BY Id Desc;";
            parameters.Clear();
            parametersValue.Clear();
            return genericQuery(sqlQuery, parameters, parametersValue);
        }
        /// <summary>
        /// The query text is sent as given, with no parameters bound; the result is true whenever
        /// no exception is raised, and any exception is rethrown.
        /// </summary>
        public static bool DeleteTableQuery(string query)
        {
            using (SqlConnection conn = new SqlConnection())
            {
                try
                {
                    conn.ConnectionString = connectionBBDD;
                    conn.Open();

                    // ExecuteScalar runs the whole statement; its return value (first column of
                    // the first row, or null for a DELETE) is discarded.
                    using (SqlCommand command = new SqlCommand(query, conn))
                        command.ExecuteScalar();

                    return true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    conn.Close();
                }
            }

        }
        public static bool InsertTableQuery(string query)
        {
            using (SqlConnection conn = new SqlConnection())
            {
                try
                {
                    conn.ConnectionString = connectionBBDD;
                    conn.Open();

                    using (SqlCommand command = new SqlCommand(query, conn))
                    {
                        // CommandTimeout is in seconds: 24000 s is 6 h 40 min, where the 30 s
                        // default would abort a long insert.
                        command.CommandTimeout = 24000;
                        command.ExecuteScalar();
                    }


                    return true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    conn.Close();
                }
            }
        }
        //Transacción en una conexión propia: quien la usa la confirma y cierra su conexión
        public static SqlTransaction EmpezarTransaccion()
        {
            // The connection is not in a using block because it must outlive this method. After
            // Commit or Rollback the transaction's Connection property returns null, so the caller
            // has to keep that connection reference beforehand in order to close it.
            SqlConnection conn = new SqlConnection(connectionBBDD);
            conn.Open();
            return conn.BeginTransaction();
        }
        /// <summary>
        /// Runs on the transaction's own connection and neither commits nor rolls back; exceptions
        /// propagate as is, so the caller decides whether to roll back.
        /// </summary>
        public static bool DeleteTableQuery(string query, SqlTransaction transaccion)
        {
            // The transaction must be passed to the command: while a local transaction is pending
            // on the connection, a command without it throws InvalidOperationException.
            using (SqlCommand command = new SqlCommand(query, transaccion.Connection, transaccion))
                command.ExecuteScalar();

            return true;
        }
        /// <summary>
        /// Same as the transactional delete, with the 24000-second timeout used by the
        /// non-transactional insert.
        /// </summary>
        public static bool InsertTableQuery(string query, SqlTransaction transaccion)
        {
            using (SqlCommand command = new SqlCommand(query, transaccion.Connection, transaccion))
            {
                command.CommandTimeout = 24000;
                command.ExecuteScalar();
            }
            return true;
        }
        public static bool UpdateTableQuery(string query)
        {
            using (SqlConnection conn = new SqlConnection(dbConectionString))
            {
                try
                {
                    // The dbConectionString given to the constructor is replaced here before Open,
                    // so this method reaches the same database as the others.
                    conn.ConnectionString = connectionBBDD;
                    conn.Open();

                    using (SqlCommand command = new SqlCommand(query, conn))
                        command.ExecuteScalar();
                    return true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    conn.Close();
                }
            }
        }
        public static bool InsertFicheroBNP(string query, string nombreArchivo)
        {
            using (SqlConnection conn = new SqlConnection())
            {
                try
                {
                    conn.ConnectionString = connectionBBDD;
                    conn.Open();

                    using (SqlCommand command = new SqlCommand(query, conn))
                    {
                        command.Parameters.AddWithValue("@nombreArchivo", nombreArchivo);
                        command.ExecuteNonQuery();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.ToString(), ex);
                }
                finally
                {
                    conn.Close();
                }
            }
        }
        public static bool UpdateFicheroBNP(string query, DateTime fechaFin, int idRegistro)
        {
            using (SqlConnection conn = new SqlConnection())
            {
                try
                {
                    conn.ConnectionString = connectionBBDD;
                    conn.Open();

                    using (SqlCommand command = new SqlCommand(query, conn))
                    {
                        command.Parameters.AddWithValue("@fecha_Fin", fechaFin);
                        command.Parameters.AddWithValue("@id", idRegistro);
                        // ExecuteReader still executes the statement; the reader is never read and
                        // is closed along with the connection in finally.
                        command.ExecuteReader();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.ToString(), ex);
                }
                finally
                {
                    conn.Close();
                }
            }
        }
        public static bool RollBackFicheroBNP(string query, int idRegistro)
        {
            using (SqlConnection conn = new SqlConnection())
            {
                try
                {
                    conn.ConnectionString = connectionBBDD;
                    conn.Open();

                    using (SqlCommand command = new SqlCommand(query, conn))
                    {
               
                        command.Parameters.AddWithValue("@id", idRegistro);
                        command.ExecuteReader();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.ToString(), ex);
                }
                finally
                {
                    conn.Close();
                }
            }
        }
        /// <summary>
        /// Returns how many historico rows have exactly that fecha_saldos, or 0 when none match.
        /// </summary>
        internal static int GetCountWeb_Regs_Tipo_4(string fechaSaldo)
        {
            using (SqlConnection conn = new SqlConnection())
            {
                try
                {
                    DataTable dt = new DataTable();
                    conn.ConnectionString = connectionBBDD;
                    conn.Open();
                    int cuantos = 0;

                    using (SqlCommand command = new SqlCommand("select count(id_registro) as cuantos from sellalia_web_regs_tipo_4_historico where fecha_saldos = @fechaSaldo", conn))
                    {
                        // The '/' in the format stands for the current culture's date separator
                        // (null provider), so the text must have a two-digit day, a two-digit
                        // month and a four-digit year. Any other shape throws FormatException
                        // before the query runs, and that exception is rethrown.
                        command.Parameters.AddWithValue("@fechaSaldo", DateTime.ParseExact(fechaSaldo, "dd/MM/yyyy", null));
                        dt.Load(command.ExecuteReader());
                        foreach (DataRow rw in dt.Rows)
                        {
                            // COUNT returns a single row; if its value does not parse, TryParse
                            // leaves cuantos at 0.
                            int.TryParse(rw["cuantos"].ToString(), out cuantos);
                        }
                    }
                    return cuantos;
                }
                catch (Exception ex)
                {

                    throw ex;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        //UTILIDADES
        private static string connectionBBDD = System.Configuration.ConfigurationManager.ConnectionStrings["sellaliaEntitiesService"].ConnectionString;
        /// <summary>
        /// Static and shared by every caller; entries are paired by index with parametersValue, and
        /// the only code here that empties them is GetLastRegister and GetLastCharge.
        /// </summary>
        private static List<string> parameters = new List<string>();
        private static List<string> parametersValue = new List<string>();
        /// <summary>
        /// Read only in UpdateTableQuery's constructor call, where connectionBBDD overrides it.
        /// </summary>
        private static string dbConectionString;
        private static string genusSqlServerName;
        private static string genusDatabaseName;

        /// <summary>
        /// Binds parameters[i] to parametersValue[i] as string values and returns every row the
        /// query produces in a new DataTable.
        /// </summary>
        internal static DataTable genericQuery(string sqlQuery, List<string> parameters, List<string> parametersValue)
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection())
            {
                try
                {
                    conn.ConnectionString = connectionBBDD;
                    conn.Open();
                    using (SqlCommand command = new SqlCommand(sqlQuery, conn))
                    {
                        // Binding is skipped unless both lists have entries. The loop runs to
                        // parameters.Count, so parametersValue needs at least as many items or the
                        // list indexer throws ArgumentOutOfRangeException, which ends up wrapped
                        // below.
                        if (parameters.Count > 0 && parametersValue.Count > 0)
                        {
                            for (var i = 0; i < parameters.Count; i++)
                                command.Parameters.AddWithValue(parameters[i], parametersValue[i]);
                        }
                        // DataTable.Load reads the reader to the end and closes it, so the table
                        // is complete before the connection closes.
                        dt.Load(command.ExecuteReader());
                        return dt;
                    }

                }
                catch (Exception ex)
                {
                    // The full SQL text and the error message are logged before the wrapped
                    // exception is thrown.
                    AuditoriaLog.LogSeguimiento("Se encontro un error en la siguiente query => " + sqlQuery + " Error: " + ex.Message);
                    throw new Exception(ex.ToString(), ex);

                }

                finally
                {
                    conn.Close();
                }
            }
        }
        public static bool ProcesaRegistroTipo_1_Query(string sqlQuery,
                                                             DateTime fechaInicial,
                                                             DateTime fechaFinal,
                                                             DateTime horaEmision)
        {
            
            using (SqlConnection conn = new SqlConnection())
            {
                try
                {
                    conn.ConnectionString = connectionBBDD;
                    conn.Open();

                    using (SqlCommand command = new SqlCommand(sqlQuery, conn))
                    {


                        command.Parameters.AddWithValue("@fechaInicial", fechaInicial);
                        command.Parameters.AddWithValue("@fechaFinal", fechaFinal);
                        command.Parameters.AddWithValue("@horaEmision", horaEmision);

                        command.ExecuteReader();
                        return true;
                    }
                }

                catch (Exception ex)
                {
                    AuditoriaLog.LogSeguimiento("Se encontro un error en la siguiente query => " + sqlQuery + " Error: " + ex.Message);
                    throw new Exception(ex.ToString(), ex);

                }

                finally
                {
                    conn.Close();
                }

            }
        }

        /// <summary>
        /// Apart from the fund code and the two dates, every value, amounts included, is bound as a
        /// string, so any numeric conversion happens on the SQL Server side.
        /// </summary>
        public static bool ProcesaRegistroTipo_3_Query(string sqlQuery,
                                                            string titCodigo,
                                                            int codigoFondo,
                                                            string codigoCuenta,
                                                            DateTime fechaOperacion,
                                                            DateTime fechaValor,
                                                            string tipoOperacion,
                                                            string participaciones,
                                                            string vl,
                                                            string efectivo,
                                                            string liquido,
                                                            string comision,
                                                            string plusBruta,
                                                            string plusFiscal,
                                                            string retencion)
        {
            
            using (SqlConnection conn = new SqlConnection())
            {
                try
                {
                    conn.ConnectionString = connectionBBDD;
                    conn.Open();

                    using (SqlCommand command = new SqlCommand(sqlQuery, conn))
                    {
                        command.Parameters.AddWithValue("@titCodigo", titCodigo);
                        command.Parameters.AddWithValue("@codigoFondo", codigoFondo);
                        command.Parameters.AddWithValue("@codigoCuenta", codigoCuenta);
                        command.Parameters.AddWithValue("@fechaOperacion", fechaOperacion);
                        command.Parameters.AddWithValue("@fechaValor", fechaValor);
                        command.Parameters.AddWithValue("@tipoOperacion", tipoOperacion);
                        command.Parameters.AddWithValue("@participaciones", participaciones);
                        command.Parameters.AddWithValue("@vl", vl);
                        command.Parameters.AddWithValue("@efectivo", efectivo);
                        command.Parameters.AddWithValue("@liquido", liquido);
                        command.Parameters.AddWithValue("@comision", comision);
                        // The parameter names are @plusvaliaBruta and @plusvaliaFiscal, not the
                        // argument names, and the query must match them.
                        command.Parameters.AddWithValue("@plusvaliaBruta", plusBruta);
                        command.Parameters.AddWithValue("@plusvaliaFiscal", plusFiscal);
                        command.Parameters.AddWithValue("@retencion", retencion);

                        command.ExecuteReader();
                        return true;
                    }
                }

                catch (Exception ex)
                {
                    throw new Exception(ex.ToString(), ex);

                }

                finally
                {
                    conn.Close();
                }

            }
        }
        /// <summary>
        /// Binds eleven parameters for one row; as in tipo 3, the amounts arrive as strings and
        /// only the fund code is an int.
        /// </summary>
        public static bool ProcesaRegistroTipo_4_sellalia_web_regs_tipo_4_historico_temp(string sqlQuery, DateTime fecha_saldos,
                                                                                         string codigo_titular, int codigo_fondo,
                                                                                         string codigo_cuenta, string saldo_actual,
                                                                                         string valor_liquidativo, string total_valoracion,
                                                                                         string percent_patrimonio, string pyg_no_realizadas,
                                                                                         string rtbdad_bruta_inversion, string tae_media_inversion)
        {
            using (SqlConnection conn = new SqlConnection())
            {
                try
                {
                    conn.ConnectionString = connectionBBDD;
                    conn.Open();


                    using (SqlCommand command = new SqlCommand(sqlQuery, conn))
                    {
                        command.Parameters.AddWithValue("@fecha_saldos", fecha_saldos);
                        command.Parameters.AddWithValue("@codigo_titular", codigo_titular);
                        command.Parameters.AddWithValue("@codigo_fondo", codigo_fondo);
                        command.Parameters.AddWithValue("@codigo_cuenta", codigo_cuenta);
                        command.Parameters.AddWithValue("@saldo_actual", saldo_actual);
                        command.Parameters.AddWithValue("@valor_liquidativo", valor_liquidativo);
                        command.Parameters.AddWithValue("@total_valoracion", total_valoracion);
                        command.Parameters.AddWithValue("@percent_patrimonio", percent_patrimonio);
                        command.Parameters.AddWithValue("@pyg_no_realizadas", pyg_no_realizadas);
                        command.Parameters.AddWithValue("@rtbdad_bruta_inversion", rtbdad_bruta_inversion);
                        command.Parameters.AddWithValue("@tae_media_inversion", tae_media_inversion);
                        // A CommandTimeout of 0 means no limit: the call waits until the server
                        // finishes.
                        command.CommandTimeout = 0;

                        // Unlike tipo 1, failures here are not written to AuditoriaLog before
                        // being rethrown.
                        command.ExecuteReader();
                        return true;
                    }
                }

                catch (Exception ex)
                {
                    throw new Exception(ex.ToString(), ex);

                }

                finally
                {
                    conn.Close();
                }

            }
        }
    }
}

/*
 * Loads a semicolon-delimited text file of fund data into SQL Server through staging tables, then
 * replaces the live tables with the staged rows. LeerArchivo records the load in FicheroBNP with
 * state 0 and truncates the staging tables. It then sends every line to ProcesaLinea, which
 * dispatches on the first field to one of five record processors, and finally copies staging into
 * the live tables in one transaction, sets state 1 and stores the type 1 dates in the emission
 * table. The record processors share static fields, so line order matters: a type 1 line must come
 * before any type 4 line, and each type 5 line takes the NIF of the latest type 2 line. Any
 * processor failure calls RollBack, which sets state 2, and rethrows, which ends the whole load.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Net.Mail;

using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace JaldeTro
{
    /// <summary>
    /// Holds no connection or transaction of its own; all SQL runs through ConsultasDB, and the
    /// parsing state it carries between lines is static, so it is shared by every instance.
    /// </summary>
    public class GestionGuardarBD
    {
        /// <summary>
        /// NIF of the most recent type 2 line; ProcesaRegistroTipo_5 uses it as the key of each
        /// address row, so an address line belongs to the holder line just above it.
        /// </summary>
        static string GLOB_ultimoNif = "";
        /// <summary>
        /// Starts true; ProcesaRegistroTipo_1 clears it when balance rows for the file's start date
        /// already exist, and then neither the history staging insert nor the history copy runs.
        /// </summary>
        static bool GLOB_boolImportaSaldos = true;
        /// <summary>
        /// Start date of the file (dd/MM/yyyy text), taken from the type 1 line and parsed by every
        /// type 4 history insert; while it is still empty that parse throws.
        /// </summary>
        static string GLOB_fechaSaldos = "";

        /// <summary>
        /// When true, the record processors parse and log but skip every insert, and type 1 also
        /// skips the date bookkeeping and the existing-balance check.
        /// </summary>
        bool bmodoInocuo;
        /// <summary>
        /// When true, the processors also write their record counts and the SQL they build to the
        /// audit log.
        /// </summary>
        bool bDebug;
        /// <summary>
        /// Maps every '¥' in the text to 'Ñ'; the name fields of type 2 and the address fields of
        /// type 5 pass through it.
        /// </summary>
        private string QuitaSimbolosRaros(string cadena)
        {
            cadena = cadena.Replace('¥', 'Ñ');
            return cadena;
        }

        /// <summary>
        /// Doubles single quotes for SQL literals, turns tabs into spaces and trims, so "\tA'B "
        /// becomes "A''B". Only the attention-of field of type 5 uses it.
        /// </summary>
        private string PreparaCadena(string vTexto)
        {
            vTexto = vTexto.Replace("'", "''");
            vTexto = vTexto.Replace("\t", " ");
            //Para que lo pillé cuando se hace el INSERT
            vTexto = vTexto.Trim();

            return vTexto;
        }

        /// <summary>
        /// Treats null as "", then doubles single quotes and maps '¥' to 'Ñ'. Unlike PreparaCadena
        /// it neither trims nor removes tabs.
        /// </summary>
        private string PreparaCadena2(string vTexto)
        {
            string tmpStr = vTexto == null ? "" : vTexto;

            tmpStr = tmpStr.Replace("'", "''");
            tmpStr = QuitaSimbolosRaros(tmpStr);
            return tmpStr;
        }

        private void MostrarErrorInfo()
        {
        }

        /// <summary>
        /// Convierte un número del fichero (miles con '.' y decimales con ',') al formato de SQL
        /// </summary>
        /// <param name="numero">Número tal como viene en el fichero</param>
        private string NormalizarParaSQL(string numero)
        {
            // Strips the thousands dots and then turns the decimal comma into a dot, so " 1.234,56
            // " gives "1234.56" and "-12,5" gives "-12.5". The order matters: swapping the two
            // replaces would delete the decimal point.
            string tmpStr = numero.Trim();
            tmpStr = tmpStr.Replace(".", "");
            tmpStr = tmpStr.Replace(",", ".");
            // A blank field becomes "0", so the value can still sit in a comma-separated SQL
            // VALUES list without leaving an empty slot.
            if (tmpStr == "")
            {
                tmpStr = "0";
            }
            return tmpStr;
        }

        private static string ubicacion_ELVOVEL04 = @"../../ARCHIVOS_DE_DATOS";
        private string ubicacion_OFICINA = @".";
        private string ubicacion = ubicacion_ELVOVEL04;

        bool buffer = true;

        // *****************************************
        // Datos a extraer del archivo
        // *****************************************s
        static string fechaInicial = "";
        static string fechaFinal = ""; // Fecha de inicio y de fin que aparecera en el apartado "Mis Movimientos" de la web
        static string horaEmision = "";    // ** No nos sirve como fecha de nuestros datos, es de BNP


        // *****************************************
        // *****************************************

        public GestionGuardarBD()
        {
        }

        /// <summary>
        /// Metodo lee el archivo y extrae datos para Tabla SqlServer
        /// </summary>
        /// <param name="nombreArchivo">Nombre del txt</param>
        public void LeerArchivo(string nombreArchivo)
        {
            try
            {
                // The folder is fixed; the caller passes only the file name.
                string tmpFichero = @"C:/FicherosBNP/ARCHIVOS_DE_DATOS/" + nombreArchivo;

                // A missing file and an empty file are both logged and reported, and neither one
                // touches the database.
                if (System.IO.File.Exists(tmpFichero))
                {
                    //Chequeo de que el fichero tenga bytes
                    if (System.IO.File.ReadAllText(tmpFichero, System.Text.Encoding.Default).Length == 0)
                    {
                        // An empty file returns before the FicheroBNP row is written, so no load
                        // record is created.
                        AuditoriaLog.LogSeguimiento("- El archivo tiene 0 bytes, abortando proceso de importación...");
                        string texto = "- El archivo " + nombreArchivo + " tiene 0 bytes.Proceso finalizado sin importar datos.";
                        EnviarCorreo(texto);
                    }
                    else
                    {
                        // Opens the load record with state 0 and the server's current time; later
                        // steps find it again through GetLastRegister and set it to 1 or 2.
                        ConsultasDB.InsertFicheroBNP(
                            "INSERT INTO FicheroBNP (Nombre_Fichero, Estado, Fecha_Inicio) VALUES (@nombreArchivo,0,GetDate())",
                            nombreArchivo);
                        // The file is read a second time, now as lines, with the same
                        // system-default encoding as the emptiness check.
                        string[] tmpLinea = System.IO.File.ReadAllLines(tmpFichero, System.Text.Encoding.Default);
                        AuditoriaLog.LogSeguimiento("Iniciamos proceso de carga -> " + System.DateTime.Now + ")");
                        EnviarCorreoInicio("Ha comenzado el proceso de actualización de datos. " + DateTime.Today);

                        // Staging must hold only this file's rows, because CopiadoFinalTablas
                        // copies whole tables into the live ones.
                        LimpiarTablasTemporales();

                        // Each line is handled in turn. The first exception from ProcesaLinea
                        // leaves this loop and jumps to the outer catch, so lines after the
                        // failing one are not processed and nothing is copied to the live tables.
                        foreach (string entradaLinea in tmpLinea)
                        {
                            ProcesaLinea(entradaLinea);
                        }

                        // Reached only after every line has parsed; the flag was set by the type 1
                        // line of this run or kept from an earlier run in the same process.
                        if (GLOB_boolImportaSaldos == false)
                        {
                            AuditoriaLog.LogSeguimiento("- Hemos SALTADO la importación histórica de registros 4 porque ya se hizo anteriormente...");
                        }
                        AuditoriaLog.LogSeguimiento("Proceso finalizado (" + DateTime.Now + ")");

                        //Actualizamos Estado y Fecha_Fin en FicheroBNP (estado = 1 es correcto)
                        DataTable dt = ConsultasDB.GetLastRegister();

                        //Debería sólo devolver 1 registro de la tabla
                        foreach (DataRow row in dt.Rows)
                        {
                            //id lo utilizaremos para referencia a la hora de actualizar
                            string id = row["Id"].ToString();
                            object nombreArch = row["Nombre_Fichero"];

                            // Marks the load as finished (state 1) before the copy runs. If
                            // CopiadoFinalTablas then throws, the outer catch only logs and
                            // reports the error and does not change this state.
                            ConsultasDB.UpdateFicheroBNP(
                                    "UPDATE FicheroBNP set Estado = 1, Fecha_Fin = @fecha_fin WHERE Id = @id",
                                    DateTime.Now, int.Parse(id));
                            // Runs once for each row GetLastRegister returns, each time clearing
                            // and refilling the live tables from the same staging data.
                            CopiadoFinalTablas();
                            AuditoriaLog.LogSeguimiento("Estado del fichero " + nombreArch + " actualizado en base de datos. (" + DateTime.Now + ")");
                        }

                        //Una vez copiados los datos, actualizamos la tabla WEB_EMISION con los registros correspondientes del registro tipo 1.
                        string queryExecuted = "insert into sellalia_web_emision (fecha_inicial, fecha_final, hora_emision_archivo)"
                                + " VALUES (@fechaInicial, @fechaFinal, @horaEmision)";

                        // With a null provider the '/' in this pattern is the current culture's
                        // date separator, so the parse below depends on the machine culture;
                        // LeerArchivoDemo fixes es-ES instead.
                        string format = "dd/MM/yyyy";

                        // The dates come from the static fields filled by the type 1 line. If the
                        // file had none, they keep their values from an earlier run in the
                        // process; if no run set them, ParseExact throws and the outer catch logs
                        // the empty values. DateTime.Parse of an hh:mm:ss string gives today's
                        // date at that time.
                        ConsultasDB.ProcesaRegistroTipo_1_Query
                            (queryExecuted,
                            DateTime.ParseExact(fechaInicial, format, null),
                            DateTime.ParseExact(fechaFinal, format, null),
                            DateTime.Parse(horaEmision));
                    }
                }
                else
                {
                    AuditoriaLog.LogSeguimiento("* No se encuentra el archivo: " + nombreArchivo);
                    string texto = "No se encontró el archivo " + nombreArchivo + ". No se importaron datos.";
                    EnviarCorreo(texto);
                }
            }
            catch (Exception ex)
            {
                // Catches failures from reading, from any record (already logged and marked state
                // 2 by RollBack) and from the final copy or emission insert, and logs the type 1
                // values so it is clear which emission row was not written.
                string texto = "Carga final abortada, ocurrio un error extrayendo del fichero txt (" + DateTime.Now + ")";
                EnviarCorreo(texto);
                AuditoriaLog.LogSeguimiento("Web Emision no actualizado => Fecha Inicial: " + fechaInicial
                    + " Fecha Final: " + fechaFinal + " Hora Emision: "
                    + horaEmision);
                AuditoriaLog.LogSeguimiento("Carga final abortada, ocurrio un error extrayendo del fichero txt (" + DateTime.Now + ") -> " + ex.Message);
            }
        }

        /// <summary>
        /// Metodo lee el archivo y extrae datos para Tabla SqlServer
        /// </summary>
        /// <param name="nombreArchivo">Nombre del txt</param>
        public void LeerArchivoDemo(string nombreArchivo)
        {
            try
            {
                // Same flow as LeerArchivo but reads from another folder, does not truncate the
                // staging tables and does not copy to the live tables.
                string tmpFichero = @"D:/web/ARCHIVOS_DE_DATOS/" + nombreArchivo;

                // Missing and empty files are handled as in LeerArchivo: they are logged and
                // reported, and the database is untouched.
                if (System.IO.File.Exists(tmpFichero))
                {
                    //Chequeo de que el fichero tenga bytes
                    if ((System.IO.File.ReadAllText(tmpFichero, System.Text.Encoding.Default).Length) == 0)
                    {
                        AuditoriaLog.LogSeguimiento("- El archivo tiene 0 bytes, abortando proceso de importación...");
                        string texto = "- El archivo " + nombreArchivo + " tiene 0 bytes.Proceso finalizado sin importar datos.";
                        EnviarCorreo(texto);
                    }
                    else
                    {
                        // As in LeerArchivo, the load record starts at state 0 and is closed with
                        // state 1 below, or with state 2 through RollBack.
                        ConsultasDB.InsertFicheroBNP(
                            "INSERT INTO FicheroBNP (Nombre_Fichero, Estado, Fecha_Inicio) VALUES (@nombreArchivo,0,GetDate())",
                            nombreArchivo);
                        string[] tmpLinea = System.IO.File.ReadAllLines(tmpFichero, System.Text.Encoding.Default);
                        AuditoriaLog.LogSeguimiento("Iniciamos proceso de carga -> " + System.DateTime.Now + ")");
                        EnviarCorreoInicio("Ha comenzado el proceso de actualización de datos. " + DateTime.Today);

                        // Staging is not cleared first, so these inserts add to whatever rows the
                        // staging tables already hold.
                        foreach (string entradaLinea in tmpLinea)
                        {
                            ProcesaLinea(entradaLinea);
                        }

                        if (GLOB_boolImportaSaldos == false)
                        {
                            AuditoriaLog.LogSeguimiento("- Hemos SALTADO la importación histórica de registros 4 porque ya se hizo anteriormente...");
                        }
                        AuditoriaLog.LogSeguimiento("Proceso finalizado (" + DateTime.Now + ")");

                        //Actualizamos Estado y Fecha_Fin en FicheroBNP (estado = 1 es correcto)
                        DataTable dt = ConsultasDB.GetLastRegister();

                        //Debería sólo devolver 1 registro de la tabla
                        foreach (DataRow row in dt.Rows)
                        {
                            //id lo utilizaremos para referencia a la hora de actualizar
                            string id = row["Id"].ToString();
                            object nombreArch = row["Nombre_Fichero"];

                            ConsultasDB.UpdateFicheroBNP(
                                    "UPDATE FicheroBNP set Estado = 1, Fecha_Fin = @fecha_fin WHERE Id = @id",
                                    DateTime.Now, int.Parse(id));
                            //No copiamos los datos en local, de momento..
                            AuditoriaLog.LogSeguimiento("Estado del fichero " + nombreArch + " actualizado en base de datos. (" + DateTime.Now + ")");
                        }

                        //Una vez copiados los datos, actualizamos la tabla WEB_EMISION con los registros correspondientes del registro tipo 1.
                        string queryExecuted = "insert into sellalia_web_emision (fecha_inicial, fecha_final, hora_emision_archivo)"
                                + " VALUES (@fechaInicial, @fechaFinal, @horaEmision)";

                        // Parsing with es-ES makes the '/' separator literal whatever the
                        // machine's culture, so dd/MM/yyyy input parses the same way everywhere.
                        CultureInfo culture = new CultureInfo("es-ES");
                        string format = "dd/MM/yyyy";

                        // Stores the emission period even though nothing was copied to the live
                        // tables in this path.
                        ConsultasDB.ProcesaRegistroTipo_1_Query
                            (queryExecuted,
                            DateTime.ParseExact(fechaInicial, format, culture),
                            DateTime.ParseExact(fechaFinal, format, culture),
                            DateTime.Parse(horaEmision));
                    }
                }
                else
                {
                    AuditoriaLog.LogSeguimiento("* No se encuentra el archivo: " + nombreArchivo);
                    string texto = "No se encontró el archivo " + nombreArchivo + ". No se importaron datos.";
                    EnviarCorreo(texto);
                }
            }
            catch (Exception ex)
            {
                string texto = "Carga final abortada, ocurrio un error extrayendo del fichero txt (" + DateTime.Now + ")";
                EnviarCorreo(texto);
                AuditoriaLog.LogSeguimiento(
                    "Web Emision no actualizado => Fecha Inicial: " + fechaInicial +
                    "Fecha Final: " + fechaFinal + "Hora Emision: " + horaEmision);
                AuditoriaLog.LogSeguimiento("Carga final abortada, ocurrio un error extrayendo del fichero txt (" + DateTime.Now + ") -> " + ex.Message);
            }
        }

        private void EnviarCorreo(string texto)
        {
            try
            {
                MailMessage email = new MailMessage();
                SmtpClient smtp = new SmtpClient("smtp.gmail.com");
                email.From = new MailAddress("avisos@gestora.example");
                email.To.Add("avisos@gestora.example");
                email.CC.Add("desarrollo@proveedor.example");

                email.Subject = "Aviso carga fichero BNP";
                email.Body = texto;
                smtp.Port = 587;
                smtp.Credentials = new NetworkCredential("username", "password");
                smtp.EnableSsl = true;
            }
            catch (Exception ex) { }
        }

        private void EnviarCorreoInicio(string texto)
        {
            try
            {
                MailMessage email = new MailMessage();
                SmtpClient smtp = new SmtpClient("smtp.gmail.com");
                email.From = new MailAddress("avisos@gestora.example");
                email.To.Add("avisos@gestora.example");

                email.Subject = "Aviso carga fichero BNP";
                email.Body = texto;
                smtp.Port = 587;
                smtp.Credentials = new NetworkCredential("username", "password");
                smtp.EnableSsl = true;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Clasifica los indicadores de cada registro
        /// </summary>
        /// <param name="linea">Línea de info del .txt leía anteriormente</param>
        private void ProcesaLinea(String linea)
        {
            try
            {

                // The line is trimmed once, and the processors receive the trimmed text and split
                // it themselves.
                string tmpTrim = linea.Trim();
                string[] tmpSplit = tmpTrim.Split(';');

                if (bDebug)
                    AuditoriaLog.LogSeguimiento("Registro Tipo \"" + tmpSplit[0] + "\" - Nº de elementos: " + tmpSplit.Length);

                // Dispatch is an exact text match on the first field. A blank line splits into one
                // empty field and goes to the last branch, where it is only logged.
                if (tmpSplit[0] == "2")
                {
                    ProcesaRegistroTipo_2(tmpTrim);
                }
                else if (tmpSplit[0] == "3")
                {
                    ProcesaRegistroTipo_3(tmpTrim);
                }
                else if (tmpSplit[0] == "4")
                {
                    ProcesaRegistroTipo_4(tmpTrim);
                }
                else if (tmpSplit[0] == "1")
                {
                    ProcesaRegistroTipo_1(tmpTrim);
                }
                else if (tmpSplit[0] == "5")
                {
                    ProcesaRegistroTipo_5(tmpTrim);
                }
                else
                {
                    // Lines of an unknown type are skipped after logging and do not stop the load.
                    AuditoriaLog.LogSeguimiento("** NO es registro: 1,2,3,4 ni 5 =>" + tmpTrim);
                }
            }
            catch (Exception ex)
            {
                AuditoriaLog.LogSeguimiento("Ocurrio un error al procesar Linea: " + linea.Trim() + " Error -> " + ex.Message);
                // Rethrows so that LeerArchivo stops reading; the processor has already logged the
                // error and called RollBack, so every failure is logged twice.
                throw ex;
            }
        }


        /// <summary>
        /// Procesa los elementos del Tipo de Registro 1.
        /// </summary>
        /// <param name="linea">Linea del registro 1</param>
        private void ProcesaRegistroTipo_1(String linea)
        {
            try
            {
                string[] tmpSplit;
                // Field 1 is the start date, field 2 the end date and field 3 the emission
                // timestamp.
                tmpSplit = linea.Split(';');

                // Obtenemos directamente de la lectura del fichero las fechas y hora
                // y nos quedamos con los 10 primeros caracteres de las fechas y los ultimos 8 de la hora
                fechaInicial = tmpSplit[1].Substring(0, 10); // se le ha quitado la hora
                fechaFinal   = tmpSplit[2].Substring(0, 10); // se le ha quitado la hora
                // Keeps only the last 8 characters (hh:mm:ss). A field shorter than 8 characters,
                // or date fields shorter than 10, make Substring throw and trigger RollBack.
                horaEmision = tmpSplit[3].Substring(tmpSplit[3].Length - 8, 8);

                // In no-write mode the start date is not copied into GLOB_fechaSaldos, so later
                // type 4 lines see whatever value it already had.
                if (!bmodoInocuo)
                {
                    // Para saber cual es la fecha de los saldos en tipo_4.
                    GLOB_fechaSaldos = fechaInicial;

                    AuditoriaLog.LogSeguimiento("Fecha Inicial: " + fechaInicial);
                    AuditoriaLog.LogSeguimiento("Fecha Final: " + fechaFinal);
                    AuditoriaLog.LogSeguimiento("Hora Emision: " + horaEmision);

                    // Comprobamos si existen registros 4 en la fecha indicada.
                    if (ConsultasDB.GetCountWeb_Regs_Tipo_4(fechaInicial) > 0)
                    {
                        // Any existing type 4 row for the start date turns off history import for
                        // the rest of this file and for the final copy.
                        GLOB_boolImportaSaldos = false;
                    }
                }

            }
            catch (Exception ex)
            {
                AuditoriaLog.LogSeguimiento("Ocurrio un error en: 'ProcesaRegistroTipo_1', Linea: " + linea + " Error: " + ex.Message);
                // Marks the load as failed before rethrowing, so the state is already 2 when
                // LeerArchivo's catch runs.
                RollBack();
                throw ex;
            }
        }

        /// <summary>
        /// Procesa la parte correspondiente a codigos que inician con '2'.
        /// Dependiendo de la cantidad de veces que aparece el primer titular (con el mismo- codigoFondo),
        /// volcara unos datos u otros en caso de que sea cotitular
        /// </summary>
        /// <param name="linea">Linea del registro 2</param>
        private void ProcesaRegistroTipo_2(String linea)
        {
            try
            {
                String[] tmpSplit;
                
                tmpSplit = linea.Split(';');
                // Field 1 must be an integer. It is placed unquoted in the SQL text, so a
                // non-numeric value makes this parse throw before any insert.
                int codigoFondo = int.Parse(tmpSplit[1]);
                string nombreFondo = tmpSplit[2].Replace("'", "''");
                String codigoCuenta = tmpSplit[3];
                String codigoTitular = tmpSplit[4].Replace("'", "''");
                String nif = tmpSplit[5].Replace("'", "''").Trim();
                String nombre = QuitaSimbolosRaros(tmpSplit[6].Replace("'", "''").Trim());
                String apellidos = QuitaSimbolosRaros(tmpSplit[7].Replace("'", "''").Trim());
                String tipoTitularidad = tmpSplit[8].Replace("'", "''").Trim();
                // Field 22 is read directly, so any type 2 line with fewer than 23 fields throws
                // here and triggers RollBack.
                String codigoComerc = tmpSplit[22].Replace("'", "''").Trim();

                // Saved before any insert so that the following type 5 address lines use this
                // holder's NIF, even when the line lists several holders.
                GLOB_ultimoNif = nif;

                int numCampos = tmpSplit.Length;
                // Adds one trailing null slot to the array; the counting loop still stops at the
                // original length, so the new slot is never read there.
                Array.Resize<string>(ref tmpSplit, numCampos + 1);
                // Counts the non-blank fields at indexes 5, 9, 13, 17, 21 and so on (every fourth
                // field from the first NIF). For example, non-blank 5, 9 and 21 with blank 13 and
                // 17 gives 3.
                int numCotitulares = 0;
                int i2 = 0;
                string tmpStrGuardar = "";


                /*
                 tmpSplit[5] => NIF1
                 tmpSplit[6] => NOMBRE1
                 tmpSplit[7] => APELLIDOS1

                [8,9,10,11]  => total 4 => NIF2, NOMBRE2, APELLIDOS2, TIPO_INTERVENCION  ...

                 * */
                for (int i = 5; i < numCampos; i++)
                {

                    // totaliza los cotitulares
                    if (i2 % 4 == 0 && tmpSplit[i].Trim()!="")
                    {
                        numCotitulares++;
                    }
                    i2++;
                }

                if (bDebug)
                    AuditoriaLog.LogSeguimiento("Nº de titulares: " + numCotitulares + "<br/>");

                // With a count of 0 or 1 the line is stored as a single holder taken from fields 5
                // to 7; otherwise each listed holder is stored.
                if (numCotitulares > 1)
                {
                    // Runs count minus 1 times. With the example count of 3, i is 0 and 1, which
                    // stores the holders at fields 5 to 7 and 9 to 11.
                    for (int i = 0; i < numCotitulares - 1; i++)
                    {
                        int i4 = i * 4;

                        string nif2 = tmpSplit[5 + i4];
                        string nombre2 = tmpSplit[6 + i4].Replace('¥','Ñ');
                        string apellidos2 = tmpSplit[7 + i4].Replace('¥', 'Ñ');

                        // Variable que nos guardara si es o no 1eros titular en 1 para SI y 0 para NO
                        int intEsPrimerTitular;
                        // Only the first group (i == 0, fields 5 to 7) is flagged as first holder.
                        // Every group gets a row in cabecera_temp, but only the first gets a row
                        // in 1ertitular_cuentas_temp.
                        if (i == 0)
                        {
                            intEsPrimerTitular = 1;
                        }
                        else
                        {
                            intEsPrimerTitular = 0;
                        }

                        tmpStrGuardar = "insert into sellalia_web_cabecera_temp (codigo_titular, nif, nombre, apellidos, codigo_fondo, nombre_fondo, es_primer_titular, codigo_comercializador) ";
                        tmpStrGuardar += " VALUES ('" + codigoTitular + "', @nif, @nombre, @apellidos," + codigoFondo + ",'" + nombreFondo + "', " + intEsPrimerTitular + ", '" + codigoComerc + "')";

                        if (bDebug)
                        {
                            AuditoriaLog.LogSeguimiento("Query ejecutada => " + tmpStrGuardar);
                        }

                       

                        // The holder fields are passed as query parameters; the fund, account and
                        // distributor values are concatenated into the SQL text after their quotes
                        // were doubled.
                        if (!bmodoInocuo)
                            
                            ConsultasDB.genericQuery(tmpStrGuardar, new List<string> { "@nif", "@nombre", "@apellidos" }, new List<string> { nif2, nombre2, apellidos2 });

                        if (nif2 == "00000000T")
                        {
                            AuditoriaLog.LogSeguimiento("Localizado el nif 00000000T");
                        }

                        // Links the account and fund to the first holder's NIF. Further co-holders
                        // appear only in cabecera_temp, with es_primer_titular = 0.
                        if (intEsPrimerTitular == 1)
                        {
                            // Insertamos el valor del titular principal para relaciones.
                            tmpStrGuardar = "insert into sellalia_web_1ertitular_cuentas_temp (nif, codigo_cuenta, codigo_fondo, codigo_titular) ";
                            tmpStrGuardar += " VALUES (@nif, '" + codigoCuenta + "', " + codigoFondo + ", '" + codigoTitular + "')";
                            if (!bmodoInocuo)
                                ConsultasDB.genericQuery(tmpStrGuardar, new List<string> { "@nif" }, new List<string> { nif2 });

                            if (nif2 == "00000000T")
                            {
                                AuditoriaLog.LogSeguimiento("Query Ejecutada => " + tmpStrGuardar);
                            }
                        }
                    }
                }
                else
                {
                    // Guarda los datos correspondientes en la tabla: 'sellalia_web_cabecera'
                    tmpStrGuardar = "insert into sellalia_web_cabecera_temp (codigo_titular, nif, nombre, apellidos, codigo_fondo, nombre_fondo, es_primer_titular, codigo_comercializador)";
                    // In this single-holder path every value goes into the SQL text as a literal,
                    // relying on the quote doubling done above, and es_primer_titular is fixed at
                    // 1.
                    tmpStrGuardar += " VALUES ('" + codigoTitular + "','" + nif + "','" + nombre + "','" + apellidos + "'," + codigoFondo + ",'" + nombreFondo + "', 1, '" + codigoComerc + "')";

                    if (!bmodoInocuo)
                        ConsultasDB.InsertTableQuery(tmpStrGuardar);

                    tmpStrGuardar = "insert into sellalia_web_1ertitular_cuentas_temp (nif, codigo_cuenta, codigo_fondo, codigo_titular) ";
                    tmpStrGuardar += " VALUES ('" + nif + "', '" + codigoCuenta + "', " + codigoFondo + ", '" + codigoTitular + "')";
                    // Writes the same account-to-holder link as the multi-holder path, keyed on
                    // the trimmed NIF from field 5.
                    if (!bmodoInocuo)
                        ConsultasDB.InsertTableQuery(tmpStrGuardar);
                }

                if (bDebug)
                {
                    if (numCotitulares > 1)
                    {
                        AuditoriaLog.LogSeguimiento("numCotitulares > 1 => " + linea);
                    }

                    AuditoriaLog.LogSeguimiento("Insertamos lo siguiente:");
                    AuditoriaLog.LogSeguimiento("Titular: " + nombre + " " + apellidos + " - NIF/CIF: " + nif + " - Código titular: " + codigoTitular);
                    AuditoriaLog.LogSeguimiento("Fondo: " + nombreFondo + "(" + codigoFondo + ")" + "<br/><br/>");
                }
            }
            catch (Exception ex)
            {
                AuditoriaLog.LogSeguimiento("Ocurrio un error en: 'ProcesaRegistroTipo_2', Linea: " + linea + " Error: " + ex.Message);
                // Any parse or insert error marks the load as failed, and the rethrow stops the
                // file at this line.
                RollBack();
                throw ex;
            }
        }

        /// <summary>
        /// Procesa la parte correspondiente al registro 3
        /// En ella se producen altas, bajas, traspasos entre...
        /// </summary>
        /// <param name="linea">linea donde se encuentra la info del registro 3</param>
        private void ProcesaRegistroTipo_3(String linea)
        {
            try
            {
                String[] tmpSplit;
                tmpSplit = linea.Split(';');

                // Fund code, account and holder code identify the movement; fields 4 and 5 must be
                // dd/MM/yyyy, or the parse passed to the insert below throws.
                int codFondo = Int32.Parse(tmpSplit[1]);
                string codCuenta = tmpSplit[2].Replace("'", "''").Trim();
                string codTitular = tmpSplit[3].Replace("'", "''").Trim();
                string fechaOperacionStr = tmpSplit[4].Replace("'", "''");
                string fechaValorStr = tmpSplit[5].Replace("'", "''");
                // The operation type is lower-cased before it is stored, so the same type in
                // different letter cases is saved identically.
                string tipoOperacion = tmpSplit[6].Replace("'", "''").ToLower();
                
                // The eight amount fields are turned from file format to dot-decimal text, for
                // example "1.000,50" to "1000.50", and blanks become "0".
                string participaciones = NormalizarParaSQL(tmpSplit[7].Replace("'", "''"));
                string vl = NormalizarParaSQL(tmpSplit[8].Replace("'", "''"));
                string efectivo = NormalizarParaSQL(tmpSplit[9].Replace("'", "''"));
                string liquido = NormalizarParaSQL(tmpSplit[10].Replace("'", "''"));
                string comision = NormalizarParaSQL(tmpSplit[11].Replace("'", "''"));
                string plusvaliaBruta = NormalizarParaSQL(tmpSplit[12].Replace("'", "''"));
                string plusvaliaFiscal = NormalizarParaSQL(tmpSplit[13].Replace("'", "''"));
                string retencion = NormalizarParaSQL(tmpSplit[14].Replace("'", "''"));

                // Se insertan los elementos del registro 3 en la BD

                string tmpStrGuardar =
                    "insert into sellalia_web_regs_tipo_3_temp (codigo_titular, codigo_fondo, codigo_cuenta, fecha_operacion, fecha_valor, tipo_operacion, participaciones, valor_liquidativo, efectivo, liquido, comision, plusvalia_bruta, plusvalia_fiscal, retencion) ";
                // This literal version of the insert is built only for the debug log; the
                // statement actually run is the parameterized one below.
                string tmpStrTraza = tmpStrGuardar + " VALUES ('" + codTitular + "'," + codFondo + ",'" + codCuenta + "','" + fechaOperacionStr + "','" + fechaValorStr + "','" + tipoOperacion + "'," + participaciones + "," + vl + "," + efectivo + "," + liquido + "," + comision + "," + plusvaliaBruta + "," + plusvaliaFiscal + "," + retencion + ")";

                // The parameter names match the arguments passed in order to
                // ProcesaRegistroTipo_3_Query.
                tmpStrGuardar += " VALUES (@titCodigo, @codigoFondo, @codigoCuenta, @fechaOperacion, @fechaValor, @tipoOperacion, @participaciones, @vl, @efectivo, @liquido, @comision, @plusvaliaBruta, @plusvaliaFiscal, @retencion)";
                

                if (bDebug)
                {
                    AuditoriaLog.LogSeguimiento("Query ejecutada =>" + tmpStrTraza);
                }

                if (!bmodoInocuo)
                {
                    // The dates are parsed here with a null provider, so the '/' separator follows
                    // the current culture; the amounts are passed as the normalized strings.
                    ConsultasDB.ProcesaRegistroTipo_3_Query(tmpStrGuardar, codTitular, codFondo, codCuenta,
                        DateTime.ParseExact(fechaOperacionStr, "dd/MM/yyyy", null),
                        DateTime.ParseExact(fechaValorStr, "dd/MM/yyyy", null), tipoOperacion,
                        participaciones , vl, efectivo, liquido, comision, plusvaliaBruta, plusvaliaFiscal, retencion);
                }

            }
            catch (Exception ex)
            {
                AuditoriaLog.LogSeguimiento("Ocurrio un error en: 'ProcesaRegistroTipo_3', Linea: " + linea + "Error: " + ex.Message);
                // Marks the load as failed and rethrows, so movement rows staged so far stay in
                // the staging tables and are not copied.
                RollBack();
                throw ex;
            }
        }

        /// <summary>
        /// Procesa registro 4 y lo guarda en Base de datos en su tabla respectiva
        /// </summary>
        /// <param name="linea">Contiene la linea donde se encuentra la parte de la informacion que describe el registro 4</param>
        private void ProcesaRegistroTipo_4(String linea)
        {
            try
            {
                String[] tmpSplit;
                tmpSplit = linea.Split(';');

                // Fields 1 to 3 identify the position; fields 4 to 10 are the balance figures,
                // each normalized to dot-decimal.
                int codFondo = Int32.Parse(tmpSplit[1]);
                string codCuenta = tmpSplit[2].Replace("'","''");
                string codTitular = tmpSplit[3].Replace("'", "''");
                // Normalizing is needed because these values go unquoted into the VALUES list: a
                // raw "1.234,56" would be read as two values, not one.
                string saldoActual = NormalizarParaSQL(tmpSplit[4].Replace("'", "''"));
                string valorLiquidativo = NormalizarParaSQL(tmpSplit[5].Replace("'", "''"));
                string totalValor = NormalizarParaSQL(tmpSplit[6].Replace("'", "''"));
                string porcPatrimonio = NormalizarParaSQL(tmpSplit[7].Replace("'", "''"));
                string pygNR = NormalizarParaSQL(tmpSplit[8].Replace("'", "''"));
                string rentabilidadBInv = NormalizarParaSQL(tmpSplit[9].Replace("'", "''"));
                string taeInv = NormalizarParaSQL(tmpSplit[10].Replace("'", "''"));

                // Se insertan los elementos del registro 4 en la BD
                
                string tmpStrGuardar =
                "insert into sellalia_web_regs_tipo_4_temp (codigo_titular, codigo_fondo, codigo_cuenta, saldo_actual, valor_liquidativo, total_valoracion, percent_patrimonio, pyg_no_realizadas, rtbdad_bruta_inversion, tae_media_inversion) ";
                // The current-balance row is always staged, whether or not history import is on.
                tmpStrGuardar += " VALUES ('" + codTitular + "'," + codFondo + ",'" + codCuenta + "'," + saldoActual + "," + valorLiquidativo + "," + totalValor + "," + porcPatrimonio + "," + pygNR + "," + rentabilidadBInv + "," + taeInv + ")";
                if (!bmodoInocuo) ConsultasDB.InsertTableQuery(tmpStrGuardar);

                // The history row is staged only while GLOB_boolImportaSaldos is true, that is,
                // when no balances for this start date were found.
                if (GLOB_boolImportaSaldos == true)
                {
                    // Insertamos en la tabla histórico.
                    tmpStrGuardar =
                        "insert into sellalia_web_regs_tipo_4_historico_temp (fecha_saldos, codigo_titular, codigo_fondo, codigo_cuenta, saldo_actual, valor_liquidativo, total_valoracion, percent_patrimonio, pyg_no_realizadas, rtbdad_bruta_inversion, tae_media_inversion) ";
                    tmpStrGuardar += " VALUES (@fecha_saldos, @codigo_titular, @codigo_fondo, @codigo_cuenta, @saldo_actual, @valor_liquidativo, @total_valoracion, @percent_patrimonio, @pyg_no_realizadas, @rtbdad_bruta_inversion, @tae_media_inversion)";
                

                    if (!bmodoInocuo)
                    {
                        // The balance date is the type 1 start date. If no type 1 line came first
                        // in this process, GLOB_fechaSaldos is still empty and the parse throws.
                        ConsultasDB.ProcesaRegistroTipo_4_sellalia_web_regs_tipo_4_historico_temp(tmpStrGuardar, DateTime.ParseExact(GLOB_fechaSaldos, "dd/MM/yyyy", null), codTitular, codFondo, codCuenta, saldoActual, valorLiquidativo, totalValor, porcPatrimonio, pygNR, rentabilidadBInv, taeInv);
                    }
                }
            }
            catch (Exception ex)
            {
                AuditoriaLog.LogSeguimiento("Ocurrio un error en: 'ProcesaRegistroTipo_4', Linea: " + linea +" Error: "+ ex.Message);
                RollBack();
                throw ex;
            }
        }

        /// <summary>
        /// Procesa registro 5 y lo guarda en base de datos
        /// </summary>
        /// <param name="linea">linea donde se obtiene los datos del Registro 5</param>
        private void ProcesaRegistroTipo_5(String linea)
        {
            try
            {
                //Reemplazar el ' por '': esto es que permite introducir el ' en una cadena

                String[] tmpSplit;
                tmpSplit = linea.Split(';');

                // Fields 1 to 11 are the address. Any missing field throws
                // IndexOutOfRangeException, which goes to the catch below.
                string siglasDomicilio = PreparaCadena2(tmpSplit[1]);
                string domicilio = PreparaCadena2(tmpSplit[2]);
                string numCasa = PreparaCadena2(tmpSplit[3]);
                string pisoLetra = PreparaCadena2(tmpSplit[4]);
                string codigoProv = PreparaCadena2(tmpSplit[5]);
                string cp = PreparaCadena2(tmpSplit[6]);
                string poblacion = PreparaCadena2(tmpSplit[7]);
                string nacion = PreparaCadena2(tmpSplit[8]);
                // Only this field goes through PreparaCadena, so it alone is trimmed and cleaned
                // of tabs, and its '¥' is not mapped to 'Ñ'.
                string atencionDe = PreparaCadena(tmpSplit[9]);
                string provExtranjera = PreparaCadena2(tmpSplit[10]);
                string cpExtranjero = PreparaCadena2(tmpSplit[11]);

                // Se insertan los elementos del registro 5 en la BD

                string tmpStrGuardar =
                    "insert into sellalia_web_regs_tipo_5_temp (nif, siglas_domicilio, domicilio, num_casa, piso_letra, codigo_provincia, cp, poblacion, nacion, atencion_de, prov_extranjera, cp_extranjero) ";
                // The address is keyed by the NIF of the last type 2 line. An address line before
                // any holder line gets an empty NIF, or a NIF left from an earlier run in the
                // process.
                tmpStrGuardar += " VALUES ('" + GLOB_ultimoNif + "', '" + siglasDomicilio + "', '" + domicilio + "', '" + numCasa + "', '" + pisoLetra + "', '" + codigoProv + "', '" + cp + "', '" + poblacion + "', '" + nacion + "', '" + atencionDe + "', '" + provExtranjera + "', '" + cpExtranjero + "')";

                if (bDebug)
                {
                    AuditoriaLog.LogSeguimiento("Query Ejecutada => " + tmpStrGuardar);
                }

                if (!bmodoInocuo)
                {
                    ConsultasDB.InsertTableQuery(tmpStrGuardar);
                }

                MostrarErrorInfo();
            }
            catch (Exception ex)
            {
                AuditoriaLog.LogSeguimiento("Ocurrio un error en: 'ProcesaRegistroTipo_5', Linea: " + linea + " Error: "+ ex.Message);
                RollBack();
                throw ex;
            }
        }


        /// <summary>
        /// Limpia Tablas del modelo de datos temporales.
        /// </summary>
        private void LimpiarTablasTemporales()
        {
            // TRUNCATE empties each table in full, and all six statements go to the database as
            // one batch.
            AuditoriaLog.LogSeguimiento("Iniciamos limpieza de tablas temporales");
            string tmpQuery1 = "TRUNCATE TABLE sellalia_web_1ertitular_cuentas_temp;";
            string tmpQuery2 = "TRUNCATE TABLE sellalia_web_cabecera_temp;";
            string tmpQuery3 = "TRUNCATE TABLE sellalia_web_regs_tipo_3_temp;";
            string tmpQuery4 = "TRUNCATE TABLE sellalia_web_regs_tipo_4_historico_temp;";
            string tmpQuery5 = "TRUNCATE TABLE sellalia_web_regs_tipo_4_temp;";
            string tmpQuery6 = "TRUNCATE TABLE sellalia_web_regs_tipo_5_temp;";

            // Clears every staging table, including the history one, so a history row from an
            // earlier file cannot be copied again.
            string tmpQuery = tmpQuery1 + tmpQuery2 + tmpQuery3 + tmpQuery4 + tmpQuery5 + tmpQuery6;

            // No transaction is passed, so this clearing does not depend on the later copy
            // succeeding.
            ConsultasDB.DeleteTableQuery(tmpQuery);
        }

        /// <summary>
        /// Una vez finalizado la lectura del fichero entero, se copiaran de las tablas temporales,
        /// los datos ya procesados en sus respectivas tablas reales.
        /// </summary>
        private void CopiadoFinalTablas()
        {
            // Vaciado y copiado en una sola transacción: si falla una copia, las tablas reales quedan como estaban
            SqlTransaction transaccion = ConsultasDB.EmpezarTransaccion();
            // The transaction owns its connection, and both usings dispose them. If an exception
            // is raised before Commit, disposing the open transaction rolls back the deletes and
            // inserts together.
            using (SqlConnection conn = transaccion.Connection)
            using (transaccion)
            {
                // The delete runs inside the same transaction as the inserts that follow, so
                // readers never see the live tables empty once the work is committed.
                LimpiarTablasReales(transaccion);

                string tmpQuery6 = "INSERT INTO [dbo].[sellalia_web_1ertitular_cuentas] ([timestamp] ,[nif] ,[codigo_cuenta] ,[codigo_fondo] ,[codigo_titular]) " +
                    " SELECT [timestamp] ,[nif] ,[codigo_cuenta] ,[codigo_fondo] ,[codigo_titular] FROM [dbo].[sellalia_web_1ertitular_cuentas_temp];";

                string tmpQuery1 = "INSERT INTO [dbo].[sellalia_web_cabecera] ([timestamp] ,[codigo_titular] ,[nif] ,[nombre] ,[apellidos] ,[codigo_fondo] ,[nombre_fondo] ,[es_primer_titular] ,[codigo_comercializador]) " +
                    "SELECT [timestamp] ,[codigo_titular] ,[nif] ,[nombre] ,[apellidos] ,[codigo_fondo] ,[nombre_fondo]  ,[es_primer_titular] ,[codigo_comercializador] FROM [dbo].[sellalia_web_cabecera_temp];";

                string tmpQuery2 = "INSERT INTO [dbo].[sellalia_web_regs_tipo_3] ([timestamp] ,[codigo_titular] ,[codigo_fondo] ,[codigo_cuenta] ,[fecha_operacion],[fecha_valor] ,[tipo_operacion] ,[participaciones] ,[valor_liquidativo] ,[efectivo] ,[liquido] ,[comision] ,[plusvalia_bruta] ,[plusvalia_fiscal] ,[retencion]) " +
                    "SELECT [timestamp] ,[codigo_titular] ,[codigo_fondo] ,[codigo_cuenta] ,[fecha_operacion] ,[fecha_valor] ,[tipo_operacion] ,[participaciones] ,[valor_liquidativo] ,[efectivo] ,[liquido] ,[comision] ,[plusvalia_bruta] ,[plusvalia_fiscal] ,[retencion] " +
                    "FROM [dbo].[sellalia_web_regs_tipo_3_temp];";

                string tmpQuery3 = "INSERT INTO [dbo].[sellalia_web_regs_tipo_4] ([timestamp] ,[codigo_titular] ,[codigo_fondo] ,[codigo_cuenta] ,[saldo_actual] ,[valor_liquidativo] ,[total_valoracion] ,[percent_patrimonio] ,[pyg_no_realizadas] ,[rtbdad_bruta_inversion] ,[tae_media_inversion]) " +
                    "SELECT [timestamp] ,[codigo_titular] ,[codigo_fondo] ,[codigo_cuenta] ,[saldo_actual] ,[valor_liquidativo] ,[total_valoracion] ,[percent_patrimonio] ,[pyg_no_realizadas] ,[rtbdad_bruta_inversion] ,[tae_media_inversion] " +
                    "FROM [sellalia_web_regs_tipo_4_temp];";

                string tmpQuery4 = "INSERT INTO [dbo].[sellalia_web_regs_tipo_5] ([timestamp] ,[nif] ,[siglas_domicilio] ,[domicilio] ,[num_casa] ,[piso_letra] ,[codigo_provincia] ,[cp] ,[poblacion] ,[nacion] ,[atencion_de] ,[prov_extranjera] ,[cp_extranjero]) " +
                    "SELECT [timestamp] ,[nif] ,[siglas_domicilio] ,[domicilio] ,[num_casa] ,[piso_letra] ,[codigo_provincia] ,[cp] ,[poblacion] ,[nacion] ,[atencion_de] ,[prov_extranjera] ,[cp_extranjero] " +
                    "FROM [dbo].[sellalia_web_regs_tipo_5_temp];";

                string tmpQuery5 = "INSERT INTO [dbo].[sellalia_web_regs_tipo_4_historico] ([timestamp] ,[fecha_saldos] ,[codigo_titular] ,[codigo_fondo] ,[codigo_cuenta] ,[saldo_actual] ,[valor_liquidativo] ,[total_valoracion] ,[percent_patrimonio] ,[pyg_no_realizadas] ,[rtbdad_bruta_inversion] ,[tae_media_inversion]) " +
                    "SELECT [timestamp] ,[fecha_saldos] ,[codigo_titular] ,[codigo_fondo] ,[codigo_cuenta] ,[saldo_actual] ,[valor_liquidativo] ,[total_valoracion] ,[percent_patrimonio] ,[pyg_no_realizadas] ,[rtbdad_bruta_inversion] ,[tae_media_inversion] " +
                    "FROM [sellalia_web_regs_tipo_4_historico_temp];";

                AuditoriaLog.LogSeguimiento("Iniciamos volcado de datos temporales a las tablas reales");
                // The five base tables are refilled in this order from their staging copies; the
                // timestamp column is copied too.
                ConsultasDB.InsertTableQuery(tmpQuery6, transaccion);
                ConsultasDB.InsertTableQuery(tmpQuery1, transaccion);
                ConsultasDB.InsertTableQuery(tmpQuery2, transaccion);
                ConsultasDB.InsertTableQuery(tmpQuery3, transaccion);
                ConsultasDB.InsertTableQuery(tmpQuery4, transaccion);

                // The history table is not cleared by LimpiarTablasReales, so each import adds
                // rows to it, and the same flag that controlled the staging insert also controls
                // this copy.
                if (GLOB_boolImportaSaldos == true) // Solo se ejecuta la importación histórica cuando sea necesario
                {
                    AuditoriaLog.LogSeguimiento("copiamos datos en el historico");
                    ConsultasDB.InsertTableQuery(tmpQuery5, transaccion);
                    AuditoriaLog.LogSeguimiento("Copiado correcto, fin del proceso de carga");
                }
                // Nothing is visible outside the transaction until this Commit.
                transaccion.Commit();
            }
        }

        /// <summary>
        /// Vacía las tablas reales antes de copiar en ellas los datos de las tablas temporales.
        /// </summary>
        private void LimpiarTablasReales(SqlTransaction transaccion)
        {
            // Every row of the five live tables is deleted, and the history table is left alone so
            // that earlier balances remain.
            string tmpQuery1 = "DELETE FROM sellalia_web_1ertitular_cuentas;";
            string tmpQuery2 = "DELETE FROM sellalia_web_cabecera;";
            string tmpQuery3 = "DELETE FROM sellalia_web_regs_tipo_3;";
            string tmpQuery4 = "DELETE FROM sellalia_web_regs_tipo_4;";
            string tmpQuery5 = "DELETE FROM sellalia_web_regs_tipo_5;";

            // The five deletes run as a single batch inside the caller's transaction.
            string tmpQuery = tmpQuery1 + tmpQuery2 + tmpQuery3 + tmpQuery4 + tmpQuery5;

            AuditoriaLog.LogSeguimiento("Iniciamos limpieza de tablas reales");
            ConsultasDB.DeleteTableQuery(tmpQuery, transaccion);
        }

        /// <summary>
        /// Elimina datos insertados en la base de datos en caso de error.
        /// </summary>
        private void RollBack()
        {
            // Removes emission rows whose final date equals today's server date, whatever run
            // wrote them.
            ConsultasDB.DeleteTableQuery("DELETE FROM [dbo].[sellalia_web_emision] where fecha_final = CAST(GETDATE() AS DATE)");


            //Actualizamos Estado y Fecha_Fin en FicheroBNP (estado = 2 es que ocurrio un error)
            DataTable dt = ConsultasDB.GetLastRegister();

            //Debería sólo devolver 1 resultado
            foreach (DataRow row in dt.Rows)
            {
                //id lo utilizaremos para referencia a la hora de actualizar
                string id = row["Id"].ToString();
                // Sets state 2 on each load record returned by GetLastRegister and leaves
                // Fecha_Fin empty, which tells a failed run apart from the state 1 of a finished
                // one.
                ConsultasDB.RollBackFicheroBNP(
                        "UPDATE FicheroBNP set Estado = 2 WHERE Id = @id", int.Parse(id));
            }
            
        }

    }
}

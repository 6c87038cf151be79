/*
 * Fetches dated data files from an FTP server and prepares them for loading. ListadoFicheros lists
 * the names on the server, keeps those containing FICHERO and orders them newest first by the
 * eight-digit date after the last underscore. CrearNombreFichero builds the name expected for a
 * given day in that same ddMMyyyy form. ProcesoCompleto runs the load in a fixed order: Download
 * copies the file into a fixed local folder, ExtractToZip unpacks its .txt entries into that same
 * folder, and GestionGuardarBD.LeerArchivo is given the .txt name. The server address comes from
 * the ServidorFTP app setting and is shared by every request in the class.
 */
using System;
using JaldeTro;
using JaldeTro.Models;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.IO.Compression;
using System.Net;
using Microsoft.Win32;
namespace JaldeTro
{
    public class GestionFicheroFTP
    {
        /// <summary>
        /// Read once when the class is first used; each request URL is this value, a "/" and a file
        /// name.
        /// </summary>
        private static string servidorFTP = System.Configuration.ConfigurationManager.AppSettings["ServidorFTP"];

        /// <summary>
        ///     COGER LISTADO DE LOS FICHEROS SUBIDOS EN EL FTP
        /// </summary>
        public List<FicheroDeCargaDBModel> ListadoFicheros()
        {
            var listado = new List<FicheroDeCargaDBModel>();
            var nuevofichero = new FicheroDeCargaDBModel();
            try
            {
                var requestDir = (FtpWebRequest)WebRequest.Create(servidorFTP);

                requestDir.Credentials = new NetworkCredential("FTP_USER", "FTP_PASSWORD");
                requestDir.UseBinary = true;
                requestDir.UsePassive = true;
                requestDir.KeepAlive = false;
                requestDir.Timeout = 600000;
                // ListDirectory returns bare entry names, one per line, with no sizes or dates, so
                // the date has to come from the name itself.
                requestDir.Method = WebRequestMethods.Ftp.ListDirectory;
                var response = (FtpWebResponse)requestDir.GetResponse();
                var responseStream = response.GetResponseStream();
                var reader = new StreamReader(responseStream);
                String directories = "";
                try
                {
                    // Names are joined with '|' and split again below; the trailing '|' leaves a
                    // final empty entry, which the FICHERO filter drops.
                    while (reader.Peek() != -1)
                    {
                        directories = directories + reader.ReadLine() + "|";
                    }
                }
                catch (Exception e)
                {
                    // A read failure is stored as an entry whose name and Url hold the exception
                    // text, so the caller gets the error as a list item instead of an exception.
                    nuevofichero = new FicheroDeCargaDBModel();
                    nuevofichero.NombreFichero = e.ToString();
                    nuevofichero.Fecha = DateTime.Now;
                    nuevofichero.Url = e.ToString();
                    listado.Add(nuevofichero);
                    Console.WriteLine(e.ToString());
                }
                reader.Close();
                responseStream.Close();
                response.Close();
                try
                {
                    var listaEntradas = directories.Split('|').ToList();
                    var listafichero = new List<FicheroDeCargaDBModel>();
                    foreach (var directory in listaEntradas)
                    {
                        var ficherousar = new FicheroDeCargaDBModel();
                        if (directory.Contains("FICHERO"))
                        {
                            ficherousar.NombreFichero = directory;
                            // The eight characters after the last underscore are read as ddMMyyyy,
                            // so "FICHERO_ESTADOS_POSICION_ddMMyyyy.zip" yields those eight
                            // digits. A name with fewer than eight characters after its last
                            // underscore makes Substring throw; the catch below then drops every
                            // entry built so far.
                            ficherousar.Fecha = convertirFechaString(directory.Substring(directory.LastIndexOf('_') + 1, 8));
                            listafichero.Add(ficherousar);
                        }
                    }
                    // Only the ten most recent files by parsed date are returned.
                    return listafichero.OrderByDescending(x => x.Fecha).Take(10).ToList();
                }
                catch (Exception ex)
                {
                    nuevofichero = new FicheroDeCargaDBModel();
                    nuevofichero.NombreFichero = ex.ToString();
                    nuevofichero.Fecha = DateTime.Now;
                    nuevofichero.Url = ex.ToString();
                    listado.Add(nuevofichero);
                }
            }
            catch (Exception ex)
            {
                // Connection or login failures end up here and come back as a one-item list
                // holding the error text.
                nuevofichero = new FicheroDeCargaDBModel();
                nuevofichero.NombreFichero = ex.ToString();
                nuevofichero.Fecha = DateTime.Now;
                nuevofichero.Url = ex.ToString();
                listado.Add(nuevofichero);
            }
            return listado;
        }

        /// <summary>
        ///     COMPRUEBA QUE EL ARCHIVO EXISTE EN EL FTP
        /// </summary>
        public bool CheckIfFileExistsOnServer(string fileName)
        {
            var request = (FtpWebRequest)WebRequest.Create(servidorFTP + "/" + fileName);
            request.Credentials = new NetworkCredential("FTP_USER", "FTP_PASSWORD");
            // GetDateTimestamp asks only for the file's modification time, so the file's existence
            // is checked without downloading it.
            request.Method = WebRequestMethods.Ftp.GetDateTimestamp;

            try
            {
                var response = (FtpWebResponse)request.GetResponse();
                response.Close();
                AuditoriaLog.LogSeguimiento("Fichero FTP encontrado" + DateTime.Now);
                return true;
            }
            catch (WebException ex)
            {
                // ex.Response is null when no FTP reply arrived, for example on a connection
                // failure; ?. then gives null, the comparison fails and control falls through to
                // the final false. Exceptions other than WebException are not caught here.
                if (((FtpWebResponse)ex.Response)?.StatusCode ==
                    FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    AuditoriaLog.LogSeguimiento("No se encontro el fichero FTP" + DateTime.Now);
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        ///     DESCARGAR EL FICHERO DESEADO
        /// </summary>
        public bool Download(string fileName)
        {
            try
            {
                var rutaDestino = "C:/FicherosBNP/ARCHIVOS_DE_DATOS"; //local file 
                AuditoriaLog.LogSeguimiento("Intentando obtener fichero con nombre: " + fileName);
                var uri = new Uri(servidorFTP + "/" + fileName);
                // The name is appended to the configured address, so a setting or name that yields
                // a URI other than ftp is rejected before any request is made.
                if (uri.Scheme != Uri.UriSchemeFtp)
                {
                    return false;
                }
                var reqFtp = (FtpWebRequest)WebRequest.Create(new Uri(servidorFTP + "/" + fileName));
                AuditoriaLog.LogSeguimiento("Creamos peticion");
                reqFtp.Credentials = new NetworkCredential("FTP_USER", "FTP_PASSWORD");
                reqFtp.KeepAlive = false;
                reqFtp.Method = WebRequestMethods.Ftp.DownloadFile;
                reqFtp.UseBinary = true;
                reqFtp.Proxy = null;
                reqFtp.UsePassive = true;
                AuditoriaLog.LogSeguimiento("Lanzamos peticion de fichero");
                var response = (FtpWebResponse)reqFtp.GetResponse();
                AuditoriaLog.LogSeguimiento("Estado de la respuesta: " + response.StatusCode + " - " +
                               response.StatusDescription);
                var responseStream = response.GetResponseStream();
                AuditoriaLog.LogSeguimiento("Escribimos fichero en ruta: " + rutaDestino + "/" + fileName);
                // FileMode.Create overwrites any local file of the same name.
                var writeStream = new FileStream(rutaDestino + "/" + fileName, FileMode.Create);
                try
                {
                    // Copies in 2048-byte chunks until Read returns 0 at the end of the stream.
                    var len = 2048;
                    var buffer = new byte[len];
                    var readBytes = responseStream.Read(buffer, 0, len);
                    while (readBytes > 0)
                    {
                        writeStream.Write(buffer, 0, readBytes);
                        readBytes = responseStream.Read(buffer, 0, len);
                    }
                }
                finally
                {
                    // Both streams are closed even if the copy throws. Only WebException becomes
                    // false, so local file errors reach the caller.
                    writeStream.Close();
                    response.Close();
                }
                return true;
            }
            catch (WebException ex)
            {
                AuditoriaLog.LogSeguimiento("No se pudo descargar desde el servidor " + ex.Message + " - " + DateTime.Now);
                return false;
            }
        }

        /// <summary>
        ///     EXTRAER EL CONTENIDO DE LOS ARCHIVOS ZIP
        /// </summary>
        public void ExtractToZip(string filename)
        {
            // With false, checkRuta only strips a trailing backslash. This constant has none, so
            // both paths are the folder unchanged.
            string rutaFichero = checkRuta("C:/FicherosBNP/ARCHIVOS_DE_DATOS", false);
            string rutaDestino = checkRuta("C:/FicherosBNP/ARCHIVOS_DE_DATOS", false);
            var rutaZIP = "/" + filename;

            using (var archive = System.IO.Compression.ZipFile.OpenRead(rutaFichero + rutaZIP))
            {
                foreach (System.IO.Compression.ZipArchiveEntry entry in archive.Entries)
                {
                    // Only .txt entries are extracted, matched without regard to case, and the
                    // true argument overwrites existing files.
                    if (entry.FullName.EndsWith(".txt", StringComparison.OrdinalIgnoreCase))
                    {
                        entry.ExtractToFile(Path.Combine(rutaDestino, entry.FullName), true);
                    }
                }
                EtiquetaEstado("Fichero " + filename + " extraído." + horaminuto());
            }
        }

        /// <summary>
        ///     AJUSTAR LA BARRA FINAL DE LA RUTA
        /// </summary>
        private string checkRuta(string cadenas, Boolean anadirbarra)
        {
            int tamano;
            string ultimocaracter;
            string strRetorno;
            // ALGORITMO
            tamano = cadenas.Length;
            // Only a backslash counts; a trailing forward slash is left alone. "C:\datos\" with
            // false gives "C:\datos", and "C:\datos" with true gives "C:\datos\". An empty string
            // makes Substring(-1, 1) throw.
            ultimocaracter = cadenas.Substring(tamano - 1, 1);
            if (anadirbarra == true)
            {
                if (String.Compare(ultimocaracter, @"\", false) == 0)
                {
                    strRetorno = cadenas;
                }
                else
                {
                    strRetorno = cadenas + @"\";
                }
            }
            else
            {
                if (String.Compare(ultimocaracter, @"\", false) != 0)
                {
                    strRetorno = cadenas;
                }
                else
                {
                    strRetorno = cadenas.Substring(0, cadenas.Length - 1);
                }
            }
            return strRetorno;
        }
        ///<summary>
        /// COGER LOS DIAS NORMALES
        ///</summary>
        public string CrearNombreFichero(string extension, string nombre_dia, DateTime
        fecha_actual)
        {
            // The comparisons are case-sensitive, so only exact upper-case English day names
            // match. Any other value leaves dia_generacion at the default DateTime, and the name
            // is built from that default.
            var condicionDays = String.Compare(nombre_dia, "MONDAY", false) == 0;
            DateTime dia_generacion = new DateTime();
            if (condicionDays)
            {
                // Monday steps back three days and Sunday two, both reaching the previous Friday.
                // Tuesday through Saturday step back one day.
                dia_generacion = fecha_actual.AddDays(-3);
            }
            else if (String.Compare(nombre_dia, "TUESDAY", false) == 0 ||
            String.Compare(nombre_dia, "WEDNESDAY", false) == 0 ||
            String.Compare(nombre_dia, "THURSDAY", false) == 0 ||
            String.Compare(nombre_dia, "FRIDAY", false) == 0 || String.Compare(nombre_dia,
            "SATURDAY", false) == 0)
            {
                dia_generacion = fecha_actual.AddDays(-1);
            }
            else if (String.Compare(nombre_dia, "SUNDAY", false) == 0)
            {
                dia_generacion = fecha_actual.AddDays(-2);
            }
            // ToString() follows the current culture. The substrings assume the day sits at 0-1,
            // the month at 3-4 and the year at 6-9, as in dd/MM/yyyy, which gives the ddMMyyyy
            // that ListadoFicheros reads after the last underscore.
            string strdiacorrecto = dia_generacion.ToString();
            return "FICHERO_ESTADOS_POSICION_" + strdiacorrecto.Substring(0, 2)
             + strdiacorrecto.Substring(3, 2) + strdiacorrecto.Substring(6, 4) + extension;
        }

        /// <summary>
        ///     PINTAR ETIQUETAS
        /// </summary>
        private void EtiquetaEstado(String contenido)
        {
            AuditoriaLog.LogSeguimiento(contenido);
        }

        private string horaminuto()
        {
            // The hour is not padded but the minute is, so 9 hours and 5 minutes gives "9:05".
            return DateTime.Now.Hour.ToString() + ":" + anadircero(DateTime.Now.Minute.ToString());
        }

        private string anadircero(string digito)
        {

            string digitoretorno;
            digitoretorno = digito;
            if ((digito.Length) == 1)
            {
                digitoretorno = "0" + digito;
            }
            return digitoretorno;
        }

        private void notificarCambio(string path, string tipo)
        {

        }

        /// <summary>
        ///     COMPROBAR SI EXISTE EL ARCHIVO EN NUESTRO SERVIDOR
        /// </summary>
        public bool FicheroExisteEnNuestroServidor(String nombreArchivo)
        {
            // Checks the local download folder, not the FTP server.
            if (File.Exists("C:/FicherosBNP/ARCHIVOS_DE_DATOS/" + nombreArchivo))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///     CONVIERTE LA FECHA DE STRING A DATETIME
        /// </summary>
        private DateTime convertirFechaString(String fecha)
        {
            // Expects at least eight characters in ddMMyyyy order. They are rebuilt as dd/MM/yyyy
            // and parsed with the current culture, so a culture that reads the month first would
            // swap day and month or throw for days above 12.
            var dia = fecha.Substring(0, 2);
            var mes = fecha.Substring(2, 2);
            var anio = fecha.Substring(4, 4);
            var fechaFormateada = dia + "/" + mes + "/" + anio;
            return DateTime.Parse(fechaFormateada);
        }


        /// <summary>
        ///     PROCESO COMPLETO 
        ///     1. DESCARGA
        ///     2. EXTRACCION
        ///     2.1 LECTURA DEL ARCHIVO
        /// </summary>
        public void ProcesoCompleto(string nombreFichero)
        {
            var gestionbd = new GestionGuardarBD();
            // Stops if the download fails. Exceptions from extraction or reading are not caught
            // and reach the caller.
            if (!Download(nombreFichero))
            {
                return;
            }
            ExtractToZip(nombreFichero);
            // The text name is everything before the first dot plus ".txt", so "NAME.zip" becomes
            // "NAME.txt". The archive must therefore hold a .txt entry with that base name at its
            // top level. A name with no dot makes IndexOf return -1, and Substring then throws.
            var nombreFicheroTXT = nombreFichero.Substring(0, nombreFichero.IndexOf(".")) + ".txt";
            gestionbd.LeerArchivo(nombreFicheroTXT);
        }
    }
}

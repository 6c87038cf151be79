/*
 * Appends text lines to one log file per day in a fixed folder, and reads a chosen day's file back
 * as a single string joined with "<br />". The writer and the reader both build the file name by
 * passing a date string through DateConverter and turning its slashes into dashes. They reach the
 * same file only if DateTime.Parse reads the short date string back as the same day.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.Compression;

namespace JaldeTro
{
    public class AuditoriaLog
    {

        public static bool LogSeguimiento(string texto)
        {
            try
            {
                StringBuilder log = new StringBuilder();
                log.Append(texto);
                log.Append("\r\n");

                // The folder is created on the first write, and AppendAllText creates the day's
                // file if it is not there yet.
                if (!Directory.Exists("c:/logSellalia"))
                {
                    Directory.CreateDirectory("c:/logSellalia");
                }

                System.IO.File.AppendAllText("c:/logSellalia/" + DateConverter(DateTime.Today.ToShortDateString()).Replace("/", "-") + " LogSellalia.log", log.ToString());
                log.Clear();
                return true;
            }
            catch (Exception)
            {
                // Any failure, such as a missing drive or denied access, reaches the caller only
                // as false.
                return false;
            }
        }

        public static string RecuperarLogDelDia(string fecha)
        {
            try
            {
                DateTime _fecha_dia = DateTime.Parse(fecha);
                string path = "c:/logSellalia/" + DateConverter(_fecha_dia.ToShortDateString()).Replace("/", "-") + " LogSellalia.log";

                if (System.IO.File.Exists(path))
                {
                    string result = "";

                    // An existing but empty file gives the same "No results" as a missing one.
                    if (System.IO.File.ReadAllText(path, Encoding.UTF8).Length > 0)
                    {
                        foreach (var linea in System.IO.File.ReadAllLines(path, Encoding.UTF8))
                        {
                            result += linea + "<br />";
                        }

                        return result;
                    }
                    else
                    {
                        return "No results";
                    }
                }
                else
                {
                    return "No results";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        public static string DateConverter(string date)
        {
            DateTime _fecha_dia = DateTime.Parse(date);
            // The parts are not zero-padded, so day 5 of month 3 gives "5/3/" plus the year, which
            // becomes "5-3-" plus the year in the file name.
            string result = _fecha_dia.Day + "/" + _fecha_dia.Month + "/" + _fecha_dia.Year;
            return result;
        }

    }
}

/*
 * Reads the dated value rows of each of the four fund tables for charting, optionally limited to a
 * date range. The four methods share one pattern: load the whole table, then narrow it in memory
 * by an inclusive lower and upper date, each parsed as a Spanish-format date in local time. An
 * empty, null or literal "null" bound is ignored, and any parse or database error yields an empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace JaldeTro
{
    public class GestionGraficas
    {

        /// <summary>
        /// Both bounds default to empty, so calling with no arguments returns the whole table.
        /// </summary>
        public static List<sellalia_graficas_valores_d> GetGraficaCartesi_X(string fechaIni="", string fechaFin="")
        {
            try
            {
                sellaliaEntities m = new sellaliaEntities();
                CultureInfo provider = new CultureInfo("es-ES", true);
                // ToList pulls every row before filtering, so the date filters run in memory as
                // LINQ to Objects, not in the database query.
                List<sellalia_graficas_valores_d> v1 =m.sellalia_graficas_valores_d.ToList();
                // The literal string "null" is treated like a missing bound; both comparisons are
                // inclusive, so a row dated exactly on fechaIni or fechaFin is kept.
                if (!string.IsNullOrEmpty(fechaIni) && !fechaIni.Equals("null"))
                {
                    DateTime dtfechaIni = DateTime.Parse(fechaIni, provider, DateTimeStyles.AssumeLocal);
                    v1 = v1.Where(c=>c.fecha>=dtfechaIni ).ToList();
                }
                if (!string.IsNullOrEmpty(fechaFin) && !fechaFin.Equals("null"))
                {
                    DateTime dtfechaFin = DateTime.Parse(fechaFin, provider, DateTimeStyles.AssumeLocal);
                    v1 = v1.Where(c => c.fecha <= dtfechaFin).ToList();
                }




               
                return v1;
            }
            catch (Exception)
            {

                // A bound that fails to parse discards the whole result and returns an empty list,
                // not an unfiltered one.
                return new List<sellalia_graficas_valores_d>();
            }
        }

        /// <summary>
        /// Same loading and filtering as GetGraficaCartesi_X, applied to the
        /// sellalia_graficas_valores_u table.
        /// </summary>
        public static List<sellalia_graficas_valores_u> GetGraficaCartesi_Y(string fechaIni="", string fechaFin="")
        {
            try
            {
                sellaliaEntities m = new sellaliaEntities();
                CultureInfo provider = new CultureInfo("es-ES", true);
                List<sellalia_graficas_valores_u> v1 = m.sellalia_graficas_valores_u.ToList();
                if (!string.IsNullOrEmpty(fechaIni) && !fechaIni.Equals("null"))
                {
                    DateTime dtfechaIni = DateTime.Parse(fechaIni, provider, DateTimeStyles.AssumeLocal);
                    v1 = v1.Where(c => c.fecha >= dtfechaIni).ToList();
                }
                if (!string.IsNullOrEmpty(fechaFin) && !fechaFin.Equals("null"))
                {
                    DateTime dtfechaFin = DateTime.Parse(fechaFin, provider, DateTimeStyles.AssumeLocal);
                    v1 = v1.Where(c => c.fecha <= dtfechaFin).ToList();
                }
                return v1;
            }
            catch (Exception)
            {

                return new List<sellalia_graficas_valores_u>();
            }
        }



        /// <summary>
        /// Same filtering over sellalia_valores_pareturn; unlike the two methods above, both bounds
        /// must be passed, though null or "null" still disables a bound.
        /// </summary>
        public static List<sellalia_valores_pareturn> GetGraficaCartesi_equity(string fechaIni,string fechaFin)
        {
            try
            {
                sellaliaEntities cn = new sellaliaEntities(); 
                CultureInfo provider = new CultureInfo("es-ES", true);
                List<sellalia_valores_pareturn> v1 = cn.sellalia_valores_pareturn.ToList();
                if (!string.IsNullOrEmpty(fechaIni) && !fechaIni.Equals("null"))
                {
                    DateTime dtfechaIni = DateTime.Parse(fechaIni, provider, DateTimeStyles.AssumeLocal);
                    v1 = v1.Where(c => c.fecha >= dtfechaIni).ToList();
                }
                if (!string.IsNullOrEmpty(fechaFin) && !fechaFin.Equals("null"))
                {
                    DateTime dtfechaFin = DateTime.Parse(fechaFin, provider, DateTimeStyles.AssumeLocal);
                    v1 = v1.Where(c => c.fecha <= dtfechaFin).ToList();
                }
                return v1;
            }
            catch (Exception )
            {

                return new List<sellalia_valores_pareturn>();
            }
        }

        /// <summary>
        /// Same filtering over sellalia_valores_income, also with both bounds required as
        /// arguments.
        /// </summary>
        public static List<sellalia_valores_income> GetGraficaCartesi_income(string fechaIni, string fechaFin)
        {
            try
            {
                sellaliaEntities cn = new sellaliaEntities();
                CultureInfo provider = new CultureInfo("es-ES", true);
                List<sellalia_valores_income> v1 = cn.sellalia_valores_income.ToList();
                if (!string.IsNullOrEmpty(fechaIni) && !fechaIni.Equals("null"))
                {
                    DateTime dtfechaIni = DateTime.Parse(fechaIni, provider, DateTimeStyles.AssumeLocal);
                    v1 = v1.Where(c => c.fecha >= dtfechaIni).ToList();
                }
                if (!string.IsNullOrEmpty(fechaFin) && !fechaFin.Equals("null"))
                {
                    DateTime dtfechaFin = DateTime.Parse(fechaFin, provider, DateTimeStyles.AssumeLocal);
                    v1 = v1.Where(c => c.fecha <= dtfechaFin).ToList();
                }
                return v1;
            }
            catch (Exception)
            {

                return new List<sellalia_valores_income>();
            }
        }
    }
}

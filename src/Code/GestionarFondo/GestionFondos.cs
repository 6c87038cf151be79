/*
 * Stores, deletes and reads dated values for four funds, each kept in its own table, picked by
 * matching the fund name string against four fixed literals. Writes open a fresh sellaliaEntities
 * context per call and save at once, so no state is shared between calls. guardarValor inserts or
 * updates by date, eliminarValor deletes by date and calcularPorcentajeFondo turns a value into a
 * percentage or point change against a fixed base per fund. verValor and ViewValores read from the
 * View_valoresSellalia view instead of the four tables. Every method catches exceptions and turns
 * them into a fallback return value rather than rethrowing.
 */
using JaldeTro.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace JaldeTro
{
    public class GestionFondos
    {
        /// <summary>
        /// Upserts one row keyed by model.fecha into the table chosen by model.fondo: an existing
        /// row with that exact date is overwritten, otherwise a new row is added. Valor,
        /// ValorLiquidativo and a fresh time_stamp are written either way.
        /// </summary>
        public static int? guardarValor(ValoresModels model)
        {
            try
            {
                sellaliaEntities cn = new sellaliaEntities();
                // A fondo matching none of the four cases falls to default, so nothing is written
                // and the method still returns null.
                switch (model.fondo)
                {
                    case "SellaliaX":
                        // The match is exact DateTime equality, so a fecha with a different time
                        // part creates a second row for the same day; if several rows match, only
                        // the first returned is updated.
                        var v1 = cn.sellalia_graficas_valores_d.Where(c => c.fecha == model.fecha).FirstOrDefault();

                        if (v1 != null)
                        {
                            v1.fecha = model.fecha;
                            v1.valor = model.Valor;
                            // time_stamp records the server's local clock at save time, not the
                            // value's own date.
                            v1.time_stamp = DateTime.Now;
                            v1.valor_liquidativo = model.ValorLiquidativo;
                            cn.SaveChanges();
                        }
                        else
                        {
                            sellalia_graficas_valores_d c = new sellalia_graficas_valores_d();
                            c.fecha = model.fecha;
                            c.valor = model.Valor;
                            c.time_stamp = DateTime.Now;
                            c.valor_liquidativo = model.ValorLiquidativo;
                            cn.sellalia_graficas_valores_d.Add(c);
                            cn.SaveChanges();
                        }

                        break;
                    case "SellaliaY":
                        var v2 = cn.sellalia_graficas_valores_u.Where(c => c.fecha == model.fecha).FirstOrDefault();

                        if (v2 != null)
                        {
                            v2.fecha = model.fecha;
                            v2.valor = model.Valor;
                            v2.time_stamp = DateTime.Now;
                            v2.valor_liquidativo = model.ValorLiquidativo;
                            cn.SaveChanges();
                        }
                        else
                        {
                            sellalia_graficas_valores_u c = new sellalia_graficas_valores_u();
                            c.fecha = model.fecha;
                            c.valor = model.Valor;
                            c.time_stamp = DateTime.Now;
                            c.valor_liquidativo = model.ValorLiquidativo;
                            cn.sellalia_graficas_valores_u.Add(c);
                            cn.SaveChanges();
                        }
                        break;
                    case "PareturnSellaliaEquity":
                        var v3 = cn.sellalia_valores_pareturn.Where(c => c.fecha == model.fecha).FirstOrDefault();
                        if (v3 != null)
                        {
                            
                            v3.fecha = model.fecha;
                            v3.valor = model.Valor;
                            v3.time_stamp = DateTime.Now;
                            v3.valor_liquidativo = model.ValorLiquidativo;
                            cn.SaveChanges();
                        }
                        else
                        {
                            sellalia_valores_pareturn c = new sellalia_valores_pareturn();
                            c.fecha = model.fecha;
                            c.valor = model.Valor;
                            c.time_stamp = DateTime.Now;
                            c.valor_liquidativo = model.ValorLiquidativo;
                            cn.sellalia_valores_pareturn.Add(c);
                            cn.SaveChanges();
                        }
                        break;
                    case "PareturnSellaliaIncome":
                        var v4 = cn.sellalia_valores_income.Where(c => c.fecha == model.fecha).FirstOrDefault();
                        if (v4 != null)
                        {
                            v4.fecha = model.fecha;
                            v4.valor = model.Valor;
                            v4.time_stamp = DateTime.Now;
                            v4.valor_liquidativo = model.ValorLiquidativo;
                            cn.SaveChanges();
                        }
                        else
                        {
                            sellalia_valores_income c = new sellalia_valores_income();
                            c.fecha = model.fecha;
                            c.valor = model.Valor;
                            c.time_stamp = DateTime.Now;
                            c.valor_liquidativo = model.ValorLiquidativo;
                            cn.sellalia_valores_income.Add(c);
                            cn.SaveChanges();
                        }
                        break;
                    default:
                        break;
                }

                // Null is returned both after a successful save and from the catch block, so the
                // result carries no success information.
                return null;
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        /// <summary>
        /// Deletes the row with the given date from the fund's table and returns "ok", or the
        /// exception message if anything throws.
        /// </summary>
        public static string eliminarValor(string fecha, string fondo)
        {
            try
            {
                // A null fecha is replaced by a fixed fallback string; parsing uses the thread's
                // current culture, unlike verValor and the chart readers, which parse with es-ES.
                DateTime F = DateTime.Parse(fecha ?? "01/01/1901");
                string ok = "ok";
                sellaliaEntities cn = new sellaliaEntities();
                switch (fondo)
                {
                    case "SellaliaX":
                        var v1 = cn.sellalia_graficas_valores_d.Where(c => c.fecha == F).FirstOrDefault();
                        // When no row has that date, FirstOrDefault gives null and Remove throws,
                        // so the caller receives the exception message instead of "ok"; the same
                        // holds for the other three cases.
                        cn.sellalia_graficas_valores_d.Remove(v1);
                        cn.SaveChanges();
                        break;
                    case "SellaliaY":
                        var v2 = cn.sellalia_graficas_valores_u.Where(c => c.fecha == F).FirstOrDefault();
                        cn.sellalia_graficas_valores_u.Remove(v2);
                        cn.SaveChanges();
                        break;
                    case "PareturnSellaliaEquity":
                        var v3 = cn.sellalia_valores_pareturn.Where(c => c.fecha == F).FirstOrDefault();
                        cn.sellalia_valores_pareturn.Remove(v3);
                        cn.SaveChanges();
                        break;
                    case "PareturnSellaliaIncome":
                        var v4 = cn.sellalia_valores_income.Where(c => c.fecha == F).FirstOrDefault();
                        cn.sellalia_valores_income.Remove(v4);
                        cn.SaveChanges();
                        break;
                    default:
                        break;
                }

                // "ok" is also returned for an unknown fondo, where nothing was deleted.
                return ok;
            }
            catch (Exception ex)
            {

                return ex.Message;
            }
        }

        /// <summary>
        /// Converts a value string into a change relative to a fixed per-fund base, rounded to two
        /// decimals and returned as a dot-separated string.
        /// </summary>
        public static String calcularPorcentajeFondo(string valor, string fondo)
        {
            try
            {
                // A null valor is treated as "0"; parsing follows the current culture, so the
                // accepted decimal separator depends on it.
                double v = double.Parse(valor ?? "0");
                double x = 0;
                
                    
                switch (fondo)
                {

                    case "SellaliaX":
                        // Percentage change against the base: for v = 1100.7885, (100 / 1000.7885)
                        // * 100 ≈ 9.9921, rounded to 9.99.
                        x = Math.Round( ((v - 1000.7885)/1000.7885)*100,2);
                        break;
                    case "SellaliaY":
                        x = Math.Round(((v - 1000.8936) / 1000.8936) * 100, 2);
                        break;
                    case "PareturnSellaliaEquity":
                        // These two funds use a plain difference from 100, not a ratio: v =
                        // 103.456 gives 3.456, rounded to 3.46.
                        x = Math.Round( (v-100),2); 
                        break;
                    case "PareturnSellaliaIncome":
                        x = Math.Round((v - 100), 2);
                        break;
                    // An unknown fondo leaves x at 0, so the result is "0".
                    default:
                        break;
                
                }

                // Under a culture with a comma decimal separator ToString gives "9,99"; the
                // Replace makes it "9.99" regardless of culture.
                return x.ToString().Replace(",",".");
            }
            catch
            {

                // A valor that fails to parse yields null rather than "0".
                return null;
            }

        }

        /// <summary>
        /// Looks up the combined view row for one date, parsed as a Spanish-format date (day before
        /// month) and treated as local time.
        /// </summary>
        public static View_valoresSellalia verValor(string fecha)
        {
            try
            {
                CultureInfo provider = new CultureInfo("es-ES", true);
                DateTime dt2 = DateTime.Parse(fecha, provider, DateTimeStyles.AssumeLocal);
                // FirstOrDefault returns null when no row has that exact date.
                View_valoresSellalia v1 = new sellaliaEntities().View_valoresSellalia.Where(c => c.fecha == dt2).FirstOrDefault();
                return v1;
            }
            catch (Exception)
            {

                // On a parse or database error an empty instance is returned instead of null, so
                // callers see two different "not found" shapes.
                return new View_valoresSellalia();
            }
           
        }

        /// <summary>
        /// Returns every row of the view, newest date first.
        /// </summary>
        public static List<View_valoresSellalia> ViewValores()
        {
            try
            {
                List<View_valoresSellalia> v1 =new sellaliaEntities()
                           .View_valoresSellalia
                           .OrderByDescending(x => x.fecha)
                           .ToList();
                return v1;

            }
            catch (Exception )
            {

                // Any failure yields an empty list rather than null.
                return new List<View_valoresSellalia>();
            }
        }


    }
}

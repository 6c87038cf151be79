using System;
using System.Linq;

namespace JaldeTro
{
    /// <summary>
    /// Values for the home page banner. Every method except year returns "0.0" when data is missing
    /// or a query fails.
    /// </summary>
    public class GestionBannerModel
    {
        /// <summary>
        /// Percentage change from the last value on or before 31 December of last year to the
        /// newest value. For example, 100 then 105.456 gives 5.456, shown as "5.46". If no row is
        /// dated this year, both lookups return the same row and the result is "0". A zero base
        /// does not throw with doubles, so it yields infinity or NaN text instead of "0.0".
        /// </summary>
        public static string RentabilidadX()
        {
            try {
                sellaliaEntities sellaliaEntities = new sellaliaEntities();
                //Obtenemos la ultima fecha
                sellalia_graficas_valores_d ultimaFecha = sellaliaEntities.sellalia_graficas_valores_d.OrderByDescending(c => c.fecha).FirstOrDefault();

                //Obtenemos la fecha del año pasado
                DateTime today = DateTime.Now;
                int anyo = today.Year - 1;
                DateTime fechaFinal = new DateTime(anyo, 12, 31);

                // FirstOrDefault yields null when the table is empty or has no row up to that
                // date. The later .Value access then throws, and the method returns "0.0".
                sellalia_graficas_valores_d lastYearFecha = sellaliaEntities.sellalia_graficas_valores_d.Where(c => c.fecha <= fechaFinal).OrderByDescending(c => c.fecha).FirstOrDefault();

                //Calculamos el porcentaje de rentabilidad del año pasado a este año
                double resta = (ultimaFecha.valor_liquidativo.Value - lastYearFecha.valor_liquidativo.Value) / lastYearFecha.valor_liquidativo.Value * 100;


                //Devolvemos el resultado
                return resta.ToString("0.##");
            } catch (Exception ex) { return "0.0"; }
        }

        /// <summary>
        /// Same calculation as RentabilidadX, over sellalia_graficas_valores_u.
        /// </summary>
        public static string RentabilidadY()
        {
            try {
                sellaliaEntities sellaliaEntities = new sellaliaEntities();
                //Obtenemos la ultima fecha
                sellalia_graficas_valores_u ultimaFecha = sellaliaEntities.sellalia_graficas_valores_u.OrderByDescending(c => c.fecha).FirstOrDefault();

                //Obtenemos la fecha del año pasado
                DateTime today = DateTime.Now;
                int anyo = today.Year - 1;
                DateTime fechaFinal = new DateTime(anyo, 12, 31);

                sellalia_graficas_valores_u lastYearFecha = sellaliaEntities.sellalia_graficas_valores_u.Where(c => c.fecha <= fechaFinal).OrderByDescending(c => c.fecha).FirstOrDefault();

                //Calculamos el porcentaje de rentabilidad del año pasado a este año
                double resta = (ultimaFecha.valor_liquidativo.Value - lastYearFecha.valor_liquidativo.Value) / lastYearFecha.valor_liquidativo.Value * 100;


                //Devolvemos el resultado
                return resta.ToString("0.##");
            } catch (Exception ex) { return "0.0"; }
        }


        /// <summary>
        /// Same calculation as RentabilidadX, over sellalia_valores_pareturn.
        /// </summary>
        public static string RentabilidadEquity()
        {
            try {
                sellaliaEntities sellaliaEntities = new sellaliaEntities();
                //Obtenemos la ultima fecha
                sellalia_valores_pareturn ultimaFecha = sellaliaEntities.sellalia_valores_pareturn.OrderByDescending(c => c.fecha).FirstOrDefault();

                //Obtenemos la fecha del año pasado
                DateTime today = DateTime.Now;
                int anyo = today.Year - 1;
                DateTime fechaFinal = new DateTime(anyo, 12, 31);

                sellalia_valores_pareturn lastYearFecha = sellaliaEntities.sellalia_valores_pareturn.Where(c => c.fecha <= fechaFinal).OrderByDescending(c => c.fecha).FirstOrDefault();

                //Calculamos el porcentaje de rentabilidad del año pasado a este año
                double resta = (ultimaFecha.valor_liquidativo.Value - lastYearFecha.valor_liquidativo.Value) / lastYearFecha.valor_liquidativo.Value * 100;


                //Devolvemos el resultado
                return resta.ToString("0.##");
            } catch (Exception ex) { return "0.0"; }
        }

        /// <summary>
        /// Same calculation as RentabilidadX, over sellalia_valores_income.
        /// </summary>
        public static string RentabilidadIncome()
        {
            try
            {
                sellaliaEntities sellaliaEntities = new sellaliaEntities();
                //Obtenemos la ultima fecha
                sellalia_valores_income ultimaFecha = sellaliaEntities.sellalia_valores_income.OrderByDescending(c => c.fecha).FirstOrDefault();

                //Obtenemos la fecha del año pasado
                DateTime today = DateTime.Now;
                int anyo = today.Year - 1;
                DateTime fechaFinal = new DateTime(anyo, 12, 31);

                sellalia_valores_income lastYearFecha = sellaliaEntities.sellalia_valores_income.Where(c => c.fecha <= fechaFinal).OrderByDescending(c => c.fecha).FirstOrDefault();

                //Calculamos el porcentaje de rentabilidad del año pasado a este año
                double resta = (ultimaFecha.valor_liquidativo.Value - lastYearFecha.valor_liquidativo.Value) / lastYearFecha.valor_liquidativo.Value * 100;


                //Devolvemos el resultado
                return resta.ToString("0.##");
            }
            catch (Exception ex) { return "0.0"; }
        }

        /// <summary>
        /// "0.##" rounds to two decimals and drops trailing zeros, so 12.30 gives "12.3". The
        /// current culture's decimal separator is used.
        /// </summary>
        public static string liquidativoX()
        {
            try
            {
                sellaliaEntities sellaliaEntities = new sellaliaEntities();
                //Obtenemos la ultima fecha
                sellalia_graficas_valores_d ultimaFecha = sellaliaEntities.sellalia_graficas_valores_d.OrderByDescending(c => c.fecha).FirstOrDefault();

                //Obtenemos el valor liquidativo
                double valoliquidativo = ultimaFecha.valor_liquidativo.Value;

                //Devolvemos el resultado
                return valoliquidativo.ToString("0.##");
            }
            catch (Exception ex) { return "0.0"; }
        }

        public static string liquidativoY()
        {
            try {
                sellaliaEntities sellaliaEntities = new sellaliaEntities();
                //Obtenemos la ultima fecha
                sellalia_graficas_valores_u ultimaFecha = sellaliaEntities.sellalia_graficas_valores_u.OrderByDescending(c => c.fecha).FirstOrDefault();

                //Obtenemos el valor liquidativo
                double valoliquidativo = ultimaFecha.valor_liquidativo.Value;


                //Devolvemos el resultado
                return valoliquidativo.ToString("0.##");
            } catch (Exception ex) { return "0.0"; }
        }


        public static string liquidativoEquity()
        {
            try {
                sellaliaEntities sellaliaEntities = new sellaliaEntities();
                //Obtenemos la ultima fecha
                sellalia_valores_pareturn ultimaFecha = sellaliaEntities.sellalia_valores_pareturn.OrderByDescending(c => c.fecha).FirstOrDefault();

                //Obtenemos el valor liquidativo
                double valoliquidativo = ultimaFecha.valor_liquidativo.Value;


                //Devolvemos el resultado
                return valoliquidativo.ToString("0.##");
            } catch (Exception ex) { return "0.0"; }
        }

        public static string liquidativoIncome()
        {
            try {
                sellaliaEntities sellaliaEntities = new sellaliaEntities();
                //Obtenemos la ultima fecha
                sellalia_valores_income ultimaFecha = sellaliaEntities.sellalia_valores_income.OrderByDescending(c => c.fecha).FirstOrDefault();

                //Obtenemos el valor liquidativo
                double valoliquidativo = ultimaFecha.valor_liquidativo.Value;


                //Devolvemos el resultado
                return valoliquidativo.ToString("0.##");
            } catch (Exception ex) {
                return "0.0";
            }
        }

        public static string year()
        {
            //Obtenemos el año actual
            DateTime today = DateTime.Now;
            int anyo = today.Year;
            //Devolvemos el resultado
            string result = anyo.ToString();
            return result;
        }

        /// <summary>
        /// Date of the newest sellalia_graficas_valores_u row, as day, Spanish month name and year,
        /// with no leading zero on the day. On failure it returns "0.0", like the numeric values.
        /// </summary>
        public static string fecha()
        {
            try {
                sellaliaEntities sellaliaEntities = new sellaliaEntities();
                //Obtenemos la ultima fecha
                sellalia_graficas_valores_u ultimaFecha = sellaliaEntities.sellalia_graficas_valores_u.OrderByDescending(c => c.fecha).FirstOrDefault();
                //Pasamos la fecha a datetime para poder extraer el dia el mes y el año
                DateTime fechamod = ultimaFecha.fecha.Value;

                //Extraemos por separado cada campo
                string dia = fechamod.Day.ToString();
                // Month.ToString() gives "1" to "12" with no leading zero, which is the form mes
                // expects.
                string mesmod = mes(fechamod.Month.ToString());
                string year = fechamod.Year.ToString();

                //Formamos el string que ira en la pagina principal y lo devolvemos
                string result = dia + " " + mesmod + " " + year;
                return result;
            } catch (Exception ex) {
                return "0.0";
            }
        }

        /// <summary>
        /// Maps "1" to "12" to Spanish month names. Anything else, such as "01", comes back
        /// unchanged.
        /// </summary>
        public static string mes(string m)
        {
            //Cambiamos los datos del mes a su equivalente en letras en vez de numeros
            if (m == "1") { m = "Enero"; }
            else if (m == "2") { m = "Febrero"; }
            else if (m == "3") { m = "Marzo"; }
            else if (m == "4") { m = "Abril"; }
            else if (m == "5") { m = "Mayo"; }
            else if (m == "6") { m = "Junio"; }
            else if (m == "7") { m = "Julio"; }
            else if (m == "8") { m = "Agosto"; }
            else if (m == "9") { m = "Septiembre"; }
            else if (m == "10") { m = "Octubre"; }
            else if (m == "11") { m = "Noviembre"; }
            else if (m == "12") { m = "Diciembre"; }

            return m;
        }
    }
}

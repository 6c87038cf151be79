/*
 * Static lookups for a client's portfolio. Each method opens a new sellaliaEntities context, runs
 * a single query and turns any exception into null, false or "0.0", so a query failure looks like
 * an empty or missing result. The lookups go from a NIF to title-group rows, from client codes to
 * title rows, and from account codes to type 3 or type 4 records. Four methods filter the same
 * title table by different account-code columns.
 */
using JaldeTro.Models;
using JaldeTro;
using System;
using System.Net.Mail;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Linq;
namespace JaldeTro
{
    public class GestionMiCartera
    {
        /// <summary>
        /// Comprobar si existen o no grupos de titularidad
        /// </summary>
        /// <param name="nif"></param>
        /// <returns></returns>
        
        public static bool CheckGruposTitularidad(string nif)
        {
            try
            {
                sellaliaEntities entities = new sellaliaEntities();
                // Distinct does not change whether any row exists, so this is true when at least
                // one group row matches the NIF. A query error also returns false, the same as no
                // groups.
                var grupos = entities.sellalia_web_rel_nif_grupos.Where(s => s.nif == nif).Select(s => s.codigo_cliente).ToList().Distinct();
                if (grupos.Count() > 0)
                    return true;
                else return false;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Coger los grupos de titularidad
        /// </summary>
        /// <param name="nif"></param>
        /// <returns></returns>
        public static List<sellalia_web_rel_nif_grupos> getGruposTitularidad(string nif)
        {
            try
            {
                sellaliaEntities entities = new sellaliaEntities();
                return entities.sellalia_web_rel_nif_grupos.Where(s => s.nif == nif).ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Cogemos los datos de las cuentas de los clientes
        /// </summary>
        /// <param name="idGruposTitularidad"></param>
        /// <returns></returns>
        public static List<excel_codigos_titularidad> getCuentasClientes(List<long?> idGruposTitularidad)
        {
            try
            {
                sellaliaEntities entities = new sellaliaEntities();
                // Keeps title rows whose CODIGO_CLIENTE appears in the list; an empty list matches
                // nothing, and a null list throws, which returns null.
                var cuentas = entities.excel_codigos_titularidad.Where(c => idGruposTitularidad.Contains(c.CODIGO_CLIENTE)).ToList();
                return cuentas;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Coger los datos de las cuentas de los clientes que nos halla pasado
        /// </summary>
        /// <param name="codigosCuenta"></param>
        /// <returns></returns>
        public static List<sellalia_web_regs_tipo_4> getDatosCuentas(List<string> codigosCuenta)
        {
            try
            {
                sellaliaEntities entities = new sellaliaEntities();
                // Rows are matched by codigo_cuenta against the given codes; the type 3 lookup
                // below works the same way on its own table.
                var cuentas = entities.sellalia_web_regs_tipo_4.Where(c => codigosCuenta.Contains(c.codigo_cuenta)).ToList();
                return cuentas;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Coger los datos de las cuentas de los clientes que nos halla pasado
        /// </summary>
        /// <param name="codigosCuenta"></param>
        /// <returns></returns>
        public static List<sellalia_web_regs_tipo_3> getDatosCuentasTipo3(List<string> codigosCuenta)
        {
            try
            {
                sellaliaEntities entities = new sellaliaEntities();
                var cuentas = entities.sellalia_web_regs_tipo_3.Where(c => codigosCuenta.Contains(c.codigo_cuenta)).ToList();
                return cuentas;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static string fecha()
        {
            try
            {
                sellaliaEntities entities = new sellaliaEntities();
                // Takes fecha_inicial from the emission row with the highest id_registro, not from
                // the latest date.
                var fechita = entities.sellalia_web_emision.OrderByDescending(c=> c.id_registro).Select(c=>c.fecha_inicial).FirstOrDefault();
                // With no rows, or a null date, .Value throws and the catch returns "0.0".
                DateTime fecha = fechita.Value;
                // The "0#" format pads to two digits, so day 5 gives "05" and the result reads
                // dd/MM/yyyy.
                String dia = fecha.Day.ToString("0#");
                String mes = fecha.Month.ToString("0#");
                String año = fecha.Year.ToString();
                return dia + "/" + mes + "/" + año;
            }
            catch (Exception)
            {
                return "0.0";
            }
        }

        public static List<excel_codigos_titularidad> NombresX(string cuenta)
        {
            try
            {
                sellaliaEntities entities = new sellaliaEntities();
                var NombreX = entities.excel_codigos_titularidad.Where(c => c.codigo_cuenta_x == cuenta).ToList();
                return NombreX;
            }
            catch (Exception)
            {
                return null;
            }

        }
        public static List<excel_codigos_titularidad> NombresY(string cuenta)
        {
            try
            {
                sellaliaEntities entities = new sellaliaEntities();
                var NombreY = entities.excel_codigos_titularidad.Where(c => c.codigo_cuenta_y == cuenta).ToList();
                return NombreY;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public static List<excel_codigos_titularidad> NombresEquity(string cuenta)
        {
            try
            {
                sellaliaEntities entities = new sellaliaEntities();
                // The Equity lookup filters on the codigo_cuenta_bruselas column.
                var NombreBruselas = entities.excel_codigos_titularidad.Where(c => c.codigo_cuenta_bruselas == cuenta).ToList();
                return NombreBruselas;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static List<excel_codigos_titularidad> NombresIncome(string cuenta)
        {
            try
            {
                sellaliaEntities entities = new sellaliaEntities();
                var NombreIncome = entities.excel_codigos_titularidad.Where(c => c.codigo_cuenta_income == cuenta).ToList();
                return NombreIncome;
            }
            catch (Exception)
            {
                return null;
            }
        }

    }
}

/*
 * Static user lookups and one password update over the sellalia tables. Each call opens its own
 * sellaliaEntities context and turns any exception into null or false, so callers cannot tell "not
 * found" apart from "failed".
 */
using System.Linq;
using System.Security.Cryptography;
using System;


namespace JaldeTro
{
    public class GestionUsuariosMiCartera
    {
        public static sellalia_web_config GetClaveMaestra()
        {
            try
            {
                sellaliaEntities ce = new sellaliaEntities();

                // This returns the first sellalia_web_config row whose clave is the fixed
                // master-key name, or null if there is no such row.
                var model = ce.sellalia_web_config
                        .Where(x => x.clave.Equals("clave_maestra_clientes"))
                        .FirstOrDefault();

                return model;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public static sellalia_web_claves GetUsuarioMicartera(string usuario, string clave)
        {
            try
            {
                sellaliaEntities ce = new sellaliaEntities();

                // Both filters must match, so a wrong clave and an unknown nif both return null.
                var result = ce.sellalia_web_claves
                                                   .Where(x => x.clave.Equals(clave))
                                                   .Where(x => x.nif.Equals(usuario))
                                                   .FirstOrDefault();

                return result;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public static string GetNombreUsuarioMicartera(string usuario)
        {
            try
            {
                sellaliaEntities ce = new sellaliaEntities();

                var result = ce.sellalia_web_cabecera
                                                   .Where(x => x.nif.Equals(usuario))
                                                   .FirstOrDefault();

                // If no header row has this nif, result is null. This line then throws, and the
                // catch returns null.
                return result.nombre;
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        public static bool cambiaPassword(string usuario, string clave)
        {
            try
            {
                sellaliaEntities ce = new sellaliaEntities();

                // Only the first row for this nif is loaded, so only that row's clave is
                // rewritten.
                var model = ce.sellalia_web_claves
                                               .Where(x => x.nif.Equals(usuario))
                                               .FirstOrDefault();

                // If no row matches, model is null. The exception lands in the catch, and the
                // method returns false.
                model.clave = clave;
                ce.SaveChanges();

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

        }
    }
}

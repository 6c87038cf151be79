/*
 * Reads and updates the single sellalia_web_volatilidad row, with each call using its own context.
 */
using System.Linq;
using System.Security.Cryptography;
using System;

namespace JaldeTro
{
    public class GestionVolatilidad
    {
        public static sellalia_web_volatilidad GetVolatilidad()
        {
            try
            {
                sellaliaEntities ce = new sellaliaEntities();
                
                // An empty table yields null here, while a failed query returns a blank instance.
                var result = ce.sellalia_web_volatilidad.FirstOrDefault();

                return result;
            }
            catch (Exception ex)
            {
                return new sellalia_web_volatilidad();
            }
        }

        public static bool UpdateVolatilidad(sellalia_web_volatilidad model)
        {
            try
            {
                sellaliaEntities ce = new sellaliaEntities();

                // First throws on an empty table, which makes the method return false. SaveChanges
                // persists whatever CopyValuesModels changes on this tracked row.
                Utilidades.CopyValuesModels(ce.sellalia_web_volatilidad.First(), model);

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

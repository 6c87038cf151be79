/*
 * Reads and updates the single row of the profitability table. A read error returns a new empty
 * object, while an empty table gives null from FirstOrDefault. An update returns false on any
 * failure.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Mail;
using JaldeTro.Models;

namespace JaldeTro
{
    public class GestionRentabilidad
    {
        public static sellalia_web_rentabilidad GetRentabilidad()
        {
            try
            {
                var entities = new sellaliaEntities();
                var objetosrentabilidad = entities.sellalia_web_rentabilidad.FirstOrDefault();
                return objetosrentabilidad;
            }
            catch (Exception)
            {
                return new sellalia_web_rentabilidad();
            }
        }

        public static bool UpdateRentabilidad(sellalia_web_rentabilidad model)
        {
            try
            {
                var entities = new sellaliaEntities();
                // First throws on an empty table, so an update never inserts. The tracked row and
                // the incoming model go to Utilidades.CopyValuesModels, and SaveChanges then
                // stores the tracked row.
                var real = entities.sellalia_web_rentabilidad.First();
                Utilidades.CopyValuesModels(real, model);
                entities.SaveChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

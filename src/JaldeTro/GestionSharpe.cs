/*
 * Reads and updates the single row of the Sharpe table, in the same way as GestionRentabilidad. A
 * read error returns an empty object, an empty table gives null, and a failed update gives false.
 */
using JaldeTro.Models;
using System;
using System.Linq;
using System.Linq.Expressions;
namespace JaldeTro
{
    public class GestionSharpe
    {
        public static sellalia_web_sharpe GetSharpe()
        {
            try
            {
                var entities = new sellaliaEntities();
                var objetossharpe = entities.sellalia_web_sharpe.FirstOrDefault();
                return objetossharpe;
            }
            catch (Exception)
            {
                return new sellalia_web_sharpe();
            }
        }

        public static bool UpdateSharpe(sellalia_web_sharpe model)
        {
            try
            {
                var entities = new sellaliaEntities();
                // First throws when the table is empty, so the update fails instead of inserting.
                // The change is saved through the tracked row.
                var real = entities.sellalia_web_sharpe.First();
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

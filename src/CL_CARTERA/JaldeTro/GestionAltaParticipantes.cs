/*
 * Reads and saves a client's titularidad row, matched by CODIGO_CLIENTE, through a new Entity
 * Framework context on each call. After a save, every non-empty holder NIF (C1 to C6) is added to
 * sellalia_web_grupos_titularidad unless that client already has it. Exceptions are swallowed: the
 * public methods return a blank model, and each group insert failure only skips that NIF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace JaldeTro
{
    public class GestionAltaParticipantes
    {
        //Obtenemos el usuario por su CODIGO_CLIENTE
        public static JaldeTro.excel_codigos_titularidad verDatosParticipante(long CODIGO_CLIENTE)
        {
            try
            {
                // FirstOrDefault yields null when no row matches, while an exception yields a
                // blank instance, so callers need to handle both.
                return new sellaliaEntities().excel_codigos_titularidad.Where(c => c.CODIGO_CLIENTE == CODIGO_CLIENTE).FirstOrDefault();
            }
            catch (Exception ex)
            {
                return new JaldeTro.excel_codigos_titularidad();
            }
        }

        /// <summary>Modificamos o creamos un nuevo registro de excel_codigos_titularidad.</summary>
        public static JaldeTro.excel_codigos_titularidad setDatosParticipante(JaldeTro.excel_codigos_titularidad model)
        {
            try
            {
                sellaliaEntities sellaliaEntities = new sellaliaEntities();

                // The existing row is fetched through this same context so that SaveChanges sees
                // the changes made to it.
                JaldeTro.excel_codigos_titularidad exist = sellaliaEntities.excel_codigos_titularidad.Where(c => c.CODIGO_CLIENTE == model.CODIGO_CLIENTE).FirstOrDefault();
                if (exist != null)
                {
                    Utilidades.CopyValuesModels<JaldeTro.excel_codigos_titularidad>(exist, model);
                }
                else
                {
                    //Si no existe definimos nueva instancia y copiamos.
                    JaldeTro.excel_codigos_titularidad newExcel = new JaldeTro.excel_codigos_titularidad();
                    Utilidades.CopyValuesModels<JaldeTro.excel_codigos_titularidad>(newExcel, model);
                    // Added only after the values are copied, so the new row is inserted with the
                    // model's data.
                    sellaliaEntities.excel_codigos_titularidad.Add(newExcel);
                }
                sellaliaEntities.SaveChanges();
                // Grupos de titularidad
                guardarGruposTitularidad(new List<string>() { model.C1DNINIF, model.C2DNINIF, model.C3DNINIF, model.C4DNINIF, model.C5DNINIF, model.C6DNINIF },model.CODIGO_CLIENTE);
                // Returns the incoming model, not the tracked entity, so values the database sets
                // on save are not reflected in it.
                return model;
            }
            catch (Exception ex)
            {
                return new JaldeTro.excel_codigos_titularidad();
            }
        }
        private static void guardarGruposTitularidad(List<string> DNINIF, long? CODIGO_CLIENTE)
        {
            JaldeTro.sellaliaEntities sellaliaEntities = new JaldeTro.sellaliaEntities();

            foreach (string dni in DNINIF)
            {
                // Each NIF has its own try, so a failure on one does not stop the rest.
                try
                {
                    // Null or empty slots are skipped. Because each insert is saved right away, a
                    // NIF repeated in the list (for example C1 and C3 equal) is found by the check
                    // on its second pass and added once.
                    if (!string.IsNullOrEmpty(dni))
                    {
                        // Primero comprobamos que no se haya añadido previamente este DNI para este titular
                        if (sellaliaEntities.sellalia_web_grupos_titularidad.Where(x => x.codigo_cliente == CODIGO_CLIENTE && x.nif.Equals(dni)).FirstOrDefault() == null)
                        {
                            sellalia_web_grupos_titularidad grupo = new sellalia_web_grupos_titularidad();
                            grupo.codigo_cliente = CODIGO_CLIENTE;
                            grupo.nif = dni;
                            grupo.timestamp = DateTime.Now;
                            sellaliaEntities.sellalia_web_grupos_titularidad.Add(grupo);
                            sellaliaEntities.SaveChanges();
                        }

               
                    }
                }
                catch (Exception e)
                {
                    // Contexto nuevo: el grupo que falló no debe volver a guardarse con los siguientes DNI
                    sellaliaEntities = new JaldeTro.sellaliaEntities();
                }
            }

        }
    }
}

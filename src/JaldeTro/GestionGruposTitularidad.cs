/*
 * Reads and writes records through a fresh entity context created in each method. It searches user
 * rows, fetches the newest cabecera and claves record for a nif, and builds dropdown items that
 * describe groups keyed by codigo_cliente. A group's item is built by collecting the nifs that
 * grupos_titularidad lists for its code, then looking up those nifs in cabecera. The permission
 * pair works on rel_nif_grupos: the getter lists the codes linked to a nif, and the setter
 * replaces that whole set. Every method catches exceptions and signals failure through its return
 * value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.Entity;

namespace JaldeTro
{
    public class GestionGruposTitularidad
    {
        public static List<View_listaGestionUsuarios> ViewValores(String nif,String apellidos)
        {
            try
            {
                sellaliaEntities entities = new sellaliaEntities();
                // The query stays composable, so each optional filter narrows it before one
                // database call at the final ToList; on any exception the caller gets an empty
                // list.
                var lista = from c in entities.View_listaGestionUsuarios select c;

                if (!String.IsNullOrEmpty(nif))
                {
                    lista = lista.Where(c => c.nif.Contains(nif));
                }

                if (!String.IsNullOrEmpty(apellidos))
                {
                    // Both sides are lowercased and the input is trimmed, so " Garcia " matches
                    // "GARCIA LOPEZ". The nif filter above uses its input untrimmed.
                    lista = lista.Where(c => c.apellidos.ToLower().Contains(apellidos.ToLower().Trim()));
                }

                return lista.OrderBy(x => x.apellidos).ThenBy(x => x.nombre).ToList();
            }

            catch (Exception ex)
            {
                return new List<View_listaGestionUsuarios>();
            }
        }

        public static sellalia_web_cabecera ViewValorsellalia_web_cabecera(String nif)
        {
            try
            {
                sellaliaEntities entities = new sellaliaEntities();
                // Takes the row with the highest id_registro as the current one. No match returns
                // null, while an exception returns a new empty object, so callers can tell the two
                // cases apart.
                var cabecera = entities.sellalia_web_cabecera.Where(c => c.nif.Equals(nif)).OrderByDescending(c => c.id_registro).FirstOrDefault();

                return cabecera;
            }

            catch (Exception ex)
            {
                return new sellalia_web_cabecera();
            }
        }

        public static string ViewPass(String nif)
        {
            try
            {
                sellaliaEntities entities = new sellaliaEntities();
                // Same newest-by-id_registro rule as the cabecera lookup, projected to the clave
                // value; null covers both no row and failure.
                var clave = entities.sellalia_web_claves.Where(c => c.nif.Equals(nif)).OrderByDescending(c => c.id_registro).Select(c => c.clave).FirstOrDefault();

                return clave;
            }

            catch (Exception ex)
            {
                return null;
            }
        }
        public static List<SelectListItem> getGruposTitularidadCajaBusqueda(String txtapellidos, String txtdni)
        {
            try
            {
                // Both search boxes empty returns null rather than an empty list, so null here
                // means no search was made or an error occurred.
                if (!String.IsNullOrEmpty(txtapellidos) || !String.IsNullOrEmpty(txtdni))
                {
                    var grupo = new SelectListItem();
                    var itemClientesLista = new List<SelectListItem>();

                    var entities = new sellaliaEntities();
                    // The whole view is loaded into memory, so the filters below run as in-memory
                    // LINQ with ordinal string comparison.
                    var ListaGruposTitularidad = entities.View_GruporTitularidad.ToList();

                    if (!String.IsNullOrEmpty(txtapellidos))
                    {
                        ListaGruposTitularidad = ListaGruposTitularidad.Where(c => c.apellidos.ToLower().Contains(txtapellidos.ToLower().Trim())).ToList();                        
                    }

                    if (!String.IsNullOrEmpty(txtdni))
                    {
                        // Unlike the apellidos match, the nif must equal the input exactly, with
                        // no trimming or case folding.
                        ListaGruposTitularidad = ListaGruposTitularidad.Where(x => x.nif.Equals(txtdni)).ToList();
                    }    

                    foreach(var a in ListaGruposTitularidad.OrderBy(x=>x.codigo_cliente)){

                        grupo = new SelectListItem();
                        // Two database queries per group: first the distinct nifs recorded for
                        // this code, then the cabecera rows for those nifs, sent as a
                        // set-membership condition.
                        var listaNifGrupo = entities.sellalia_web_grupos_titularidad.Where(x => x.codigo_cliente == a.codigo_cliente).Select(x => x.nif).Distinct().ToList();
                        var clientes = entities.sellalia_web_cabecera.Where(c => listaNifGrupo.Contains(c.nif));

                        // Distinct on nombre, nif and apellidos collapses repeated cabecera rows
                        // for one person. It still yields one entry per distinct name spelling
                        // stored for a nif.
                        var clientesNombres = clientes.Select(c => new { c.nombre, c.nif, c.apellidos }).Distinct();

                        String clientesCotitulares = " ";
                        foreach (var c in clientesNombres)
                        {
                            clientesCotitulares=clientesCotitulares+"["+c.nif + " - " + c.nombre + " " + c.apellidos + "] </br> ";
                        }

                        grupo.Value = a.codigo_cliente.ToString();
                        // For code 12 with members X and Y, Text becomes "Código: 12 -
                        // Cotitulares: </br> [X - name surname] </br> [Y - name surname] </br> ",
                        // which includes the leading space from the initial value.
                        grupo.Text = "Código: " + a.codigo_cliente + " - Cotitulares: </br>" + clientesCotitulares;
                        itemClientesLista.Add(grupo);
                    }

                    return itemClientesLista;                
                }

                return null;
            }

            catch (Exception ex)
            {

                return null;
            }
        }

        public static List<SelectListItem> getGruposTitularidadCajaGruposConcedePermiso(String txtdni)
        {
            try
            {
                // An empty nif returns null, the same value returned on failure.
                if (!String.IsNullOrEmpty(txtdni))
                {
                    var grupo = new SelectListItem();
                    var itemClientesLista = new List<SelectListItem>();

                    var entities = new sellaliaEntities();

                    // Distinct runs on the pair of code and id_relacion, so a code linked twice
                    // under different id_relacion values produces two items.
                    var ListaGrupo = entities.sellalia_web_rel_nif_grupos.Where(x => x.nif.Equals(txtdni)).Select(x=> new { x.codigo_cliente, x.id_relacion }).Distinct().ToList();

                    foreach(var grupos in ListaGrupo.OrderBy(x => x.codigo_cliente)){

                        grupo = new SelectListItem();
                        var listaNifGrupo = entities.sellalia_web_grupos_titularidad.Where(x => x.codigo_cliente == grupos.codigo_cliente).Select(x => x.nif).Distinct().ToList();
                        var clientes = entities.sellalia_web_cabecera.Where(c => listaNifGrupo.Contains(c.nif));

                        var clientesNombre = clientes.Select(c => new { c.nombre, c.nif, c.apellidos }).Distinct();


                        String clientesCotitulares = " ";
                        foreach (var c in clientesNombre)
                        {
                            clientesCotitulares = clientesCotitulares + "[" + c.nif + " - " + c.nombre + " " + c.apellidos + "] </br> ";
                        }

                        grupo.Value = grupos.codigo_cliente.ToString();
                        grupo.Text = "Código: " + grupos.codigo_cliente + " - Cotitulares: </br>" + clientesCotitulares;
                        itemClientesLista.Add(grupo);
                    }

                    return itemClientesLista;
                }

                return null;
            }

            catch (Exception ex)
            {

                return null;
            }
        }

        /// <summary>
        /// Replaces the nif's full set of group links with the codes in cod, all within one
        /// transaction. An empty cod leaves the nif with no links and still returns true.
        /// </summary>
        public static bool setGruposTitularidadCajaGruposConcedePermiso(String nif,String [] cod)
        {
            try
            {
                if (!String.IsNullOrEmpty(nif))
                {
                    var entities = new sellaliaEntities();

                    using (var transaction = entities.Database.BeginTransaction())
                    {
                        try
                        {
                            // Eliminamos todos los datos
                            var elementos = entities.sellalia_web_rel_nif_grupos.Where(x => x.nif.Equals(nif));
                            entities.sellalia_web_rel_nif_grupos.RemoveRange(elementos);

                            // The delete is saved first but stays uncommitted inside the
                            // transaction, so a later failure rolls back the removal together with
                            // the inserts.
                            entities.SaveChanges();

                            foreach (var c in cod)
                            {
                                // Empty entries are skipped: {"12", "", "7"} inserts links for 12
                                // and 7 only.
                                if (!String.IsNullOrEmpty(c))
                                {
                                    // A non-numeric code makes long.Parse throw, which rolls back
                                    // everything and returns false. A null cod fails the same way
                                    // in the foreach.
                                    var codigo_cliente = long.Parse(c);

                                    var relacion = new sellalia_web_rel_nif_grupos();
                                    relacion.timestamp = DateTime.Now;
                                    relacion.nif = nif;
                                    relacion.codigo_cliente = codigo_cliente;

                                    entities.sellalia_web_rel_nif_grupos.Add(relacion);
                                    entities.SaveChanges();
                                }
                            }
                            // Nothing is durable until this commit, even though SaveChanges ran
                            // after each insert.
                            transaction.Commit();
                        }

                        catch (Exception e)
                        {
                            transaction.Rollback();
                            return false;
                        }
                    }

                    return true;
                }

                return false;
            }

            catch (Exception e)
            {
                return false;
            }
        }

        public static bool GuardarClave(String nif, String clave)
        {
            try
            {
                var entities = new sellaliaEntities();
                // Only the newest row by id_registro is updated when one exists, and older rows
                // for the nif are left as they are. A new row is added only when the nif has none.
                var claveCaja = entities.sellalia_web_claves.Where(c => c.nif.Equals(nif)).OrderByDescending(c => c.id_registro).FirstOrDefault();
                if (claveCaja == null)
                {
                    var nuevaClave = new sellalia_web_claves();
                    nuevaClave.clave = clave;
                    nuevaClave.nif = nif;
                    nuevaClave.timestamp = DateTime.Now;

                    entities.sellalia_web_claves.Add(nuevaClave);
                }
                else
                {
                    claveCaja.clave = clave;
                    claveCaja.nif = nif;
                    claveCaja.timestamp = DateTime.Now;
                }

                // One SaveChanges writes either the insert or the update; true means it completed
                // without an exception.
                entities.SaveChanges();

                return true;
            }

            catch (Exception e)
            {
                return false;
            }

        }
        
    }
}

/*
 * Checks an admin login against a user name and password stored as rows of sellalia_web_config,
 * looked up under the keys usuario_cms_clientes and clave_cms_clientes. It returns null when
 * either value is missing, when they do not match, or on any exception, for example a null Usuario
 * or Contrasenia in the model.
 */
using JaldeTro.Models;
using System;
using System.Linq;
using System.Linq.Expressions;
namespace JaldeTro
{
    public class GestionUsuariosAdmninistracion
    {
        public static int? EntrarEnWeb(AdminUsuarioModels model)
        {
            String contraseniaSinEncriptar;
            String usuario;
            try
            {
                contraseniaSinEncriptar = "";
                usuario = "";

                var entities = new sellaliaEntities();
                var lstdatos = entities.sellalia_web_config;
                usuario = lstdatos.Where(x => x.clave.Equals("usuario_cms_clientes")).Select(x => x.valor).FirstOrDefault() ?? "";
                contraseniaSinEncriptar = lstdatos.Where(x => x.clave.Equals("clave_cms_clientes")).Select(x => x.valor).FirstOrDefault() ?? "";

                if (string.IsNullOrEmpty(usuario) || string.IsNullOrEmpty(contraseniaSinEncriptar))
                {
                    return null;
                }

                // Both comparisons are ordinal and case-sensitive.
                if (model.Usuario.Equals(usuario) && model.Contrasenia.Equals(contraseniaSinEncriptar))
                {
                    // The id returned is the id_registro of the config row holding the password,
                    // not an id stored in the model.
                    var idPersona = lstdatos.Where(x => x.clave.Equals("clave_cms_clientes")).Select(x=> x.id_registro).FirstOrDefault();
                    return idPersona;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {

                return null;
            }
        }
    }
}

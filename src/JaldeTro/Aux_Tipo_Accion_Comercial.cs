/*
 * A plain data record with no logic: an integer identifier, a timestamp and two strings.
 */
namespace JaldeTro
{
    using System;
    
    public class cl_aux_tipo_accion_comercial
    {
        public int id_tipo_accion { get; set; }
        public System.DateTime time_stamp { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
    }
}

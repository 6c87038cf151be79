/*
 * A plain data record with no logic: a byte identifier, a timestamp and three strings.
 */
namespace JaldeTro
{
    using System;
    
    public class cl_aux_estados_accion
    {
        public byte id_estado { get; set; }
        public System.DateTime time_stamp { get; set; }
        public string codigo { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
    }
}

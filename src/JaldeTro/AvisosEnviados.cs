/*
 * A plain data record with a timestamp and four integer identifiers. Only id_cliente may be null.
 */
namespace JaldeTro
{
    using System;
    
    public class cl_avisos_enviados
    {
        public int id_aviso { get; set; }
        public System.DateTime time_stamp { get; set; }
        public int id_accion { get; set; }
        public int id_comercial { get; set; }
        public Nullable<int> id_cliente { get; set; }
    }
}

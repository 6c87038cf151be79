/*
 * Row that links a client's NIF to a family member's NIF, with a timestamp.
 */
namespace JaldeTro
{
    using System;
    
    public class cl_rel_cliente_familiar
    {
        public int id_relacion { get; set; }
        public System.DateTime time_stamp { get; set; }
        public string nif_cliente { get; set; }
        public string nif_cl_familiar { get; set; }
    }
}

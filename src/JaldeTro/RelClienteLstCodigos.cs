/*
 * Row that links a client id to a string field of title codes, with a timestamp.
 */
namespace JaldeTro
{
    using System;
    
    public class cl_rel_cliente_lstcodigos
    {
        public int id_registro { get; set; }
        public System.DateTime time_stamp { get; set; }
        public Nullable<int> id_cliente { get; set; }
        public string lst_codigos_titularidad { get; set; }
    }
}

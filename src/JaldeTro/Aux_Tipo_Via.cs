/*
 * A plain data record: an integer identifier, a timestamp and one code string.
 */
namespace JaldeTro
{
    using System;
    
    public class cl_aux_tipo_via
    {
        public int id_tipo_via { get; set; }
        public System.DateTime time_stamp { get; set; }
        public string codigo { get; set; }
    }
}

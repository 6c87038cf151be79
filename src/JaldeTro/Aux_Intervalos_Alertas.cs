/*
 * A plain data record with no logic. Every member is a settable property.
 */
namespace JaldeTro
{
    using System;
    
    public class cl_aux_intervalos_alertas
    {
        public int id_intervalo { get; set; }
        public System.DateTime time_stamp { get; set; }
        public string nombre { get; set; }
        /// <summary>
        /// Null here means that no day count is set.
        /// </summary>
        public Nullable<int> num_dias { get; set; }
        public string descripcion { get; set; }
    }
}

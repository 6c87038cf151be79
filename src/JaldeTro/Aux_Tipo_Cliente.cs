/*
 * A plain data record with no logic, holding text fields and an optional numeric range.
 */
namespace JaldeTro
{
    using System;
    
    public class cl_aux_tipo_cliente
    {
        public int id_tipo_cliente { get; set; }
        public System.DateTime time_stamp { get; set; }
        public string nombre { get; set; }
        public string codigo_tipo_cliente { get; set; }
        public string descripcion { get; set; }
        /// <summary>
        /// Either bound may be null, and nothing here checks their order.
        /// </summary>
        public Nullable<double> valor_min { get; set; }
        public Nullable<double> valor_max { get; set; }
    }
}

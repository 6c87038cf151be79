/*
 * A plain data record with no logic.
 */
namespace JaldeTro
{
    using System;
    
    public class cl_comerciales
    {
        public int id_comercial { get; set; }
        public System.DateTime time_stamp { get; set; }
        public string nombre { get; set; }
        public string codigo { get; set; }
        public string email_alertas { get; set; }
        /// <summary>
        /// A nullable byte: it holds null or any value from 0 to 255, not only 0 and 1.
        /// </summary>
        public Nullable<byte> esta_activo { get; set; }
    }
}

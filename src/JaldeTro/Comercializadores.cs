/*
 * A plain data record whose identifier, codigo_comercializador, is a string rather than a number.
 */
namespace JaldeTro
{
    using System;
    
    public class cl_comercializadores
    {
        public string codigo_comercializador { get; set; }
        public System.DateTime time_stamp { get; set; }
        public string nombre { get; set; }
        public Nullable<byte> esta_activo { get; set; }
    }
}

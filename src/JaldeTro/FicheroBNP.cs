/*
 * A plain data record with no logic. Its Id is a long, unlike the other records' identifiers.
 */
namespace JaldeTro
{
    using System;
    
    public class FicheroBNP
    {
        public long Id { get; set; }
        public string Nombre_Fichero { get; set; }
        public int Estado { get; set; }
        /// <summary>
        /// Both dates are nullable, and nothing here checks that Fecha_Fin follows Fecha_Inicio.
        /// </summary>
        public Nullable<System.DateTime> Fecha_Inicio { get; set; }
        public Nullable<System.DateTime> Fecha_Fin { get; set; }
    }
}

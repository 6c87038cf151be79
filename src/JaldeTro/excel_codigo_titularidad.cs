/*
 * Title row for a client. It holds four account-code columns, which GestionMiCartera's NombresX,
 * NombresY, NombresEquity and NombresIncome each filter on, and the name, surnames and NIF of up
 * to six holders.
 */
namespace JaldeTro
{
    using System;
    
    public class excel_codigos_titularidad
    {
        /// <summary>
        /// Nullable, matched by getCuentasClientes against a List&lt;long?&gt;.
        /// </summary>
        public Nullable<long> CODIGO_CLIENTE { get; set; }
        public string codigo_cuenta_y { get; set; }
        public string codigo_cuenta_x { get; set; }
        public string codigo_cuenta_bruselas { get; set; }
        public string codigo_cuenta_income { get; set; }
        public string C1NOMBRE { get; set; }
        public string C1APELLIDOS { get; set; }
        public string C1DNINIF { get; set; }
        public string C2NOMBRE { get; set; }
        public string C2APELLIDOS { get; set; }
        public string C2DNINIF { get; set; }
        public string C3NOMBRE { get; set; }
        public string C3APELLIDOS { get; set; }
        public string C3DNINIF { get; set; }
        public string C4NOMBRE { get; set; }
        public string C4APELLIDOS { get; set; }
        public string C4DNINIF { get; set; }
        public string C5NOMBRE { get; set; }
        public string C5APELLIDOS { get; set; }
        public string C5DNINIF { get; set; }
        public string C6NOMBRE { get; set; }
        public string C6APELLIDOS { get; set; }
        public string C6DNINIF { get; set; }
        public int id_registro { get; set; }
    }
}

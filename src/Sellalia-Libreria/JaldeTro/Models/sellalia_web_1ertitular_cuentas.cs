/*
 * Links a nif to codigo_cuenta, an optional integer codigo_fondo and codigo_titular under a 64-bit
 * record key. Every column except the key may be null.
 */
namespace JaldeTro
{
    using System;
    
    public partial class sellalia_web_1ertitular_cuentas
    {
        public long id_registro { get; set; }
        public Nullable<System.DateTime> timestamp { get; set; }
        public string nif { get; set; }
        public string codigo_cuenta { get; set; }
        public Nullable<int> codigo_fondo { get; set; }
        public string codigo_titular { get; set; }
    }
}

/*
 * Maps one row pairing a codigo_provincia string with a provincia string, under an integer key
 * with an optional timestamp.
 */
namespace JaldeTro
{
    using System;
    
    public partial class sellalia_aux_provincias
    {
        public int id_provincia { get; set; }
        public Nullable<System.DateTime> timestamp { get; set; }
        public string codigo_provincia { get; set; }
        public string provincia { get; set; }
    }
}

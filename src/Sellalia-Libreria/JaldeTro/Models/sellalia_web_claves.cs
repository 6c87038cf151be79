/*
 * Stores a clave string against a nif, with two optional integer columns.
 */
namespace JaldeTro
{
    using System;
    
    public partial class sellalia_web_claves
    {
        public int id_registro { get; set; }
        public Nullable<System.DateTime> timestamp { get; set; }
        public string nif { get; set; }
        public string clave { get; set; }
        /// <summary>
        /// cambiada is an int rather than a bool, so readers compare it against the values writers
        /// use, and null is possible.
        /// </summary>
        public Nullable<int> cambiada { get; set; }
        public Nullable<int> tipo_clave { get; set; }
    }
}

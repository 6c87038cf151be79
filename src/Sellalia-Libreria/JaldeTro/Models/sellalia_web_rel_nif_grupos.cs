/*
 * Relates a nif string to an optional 64-bit codigo_cliente under its own relation id.
 */
namespace JaldeTro
{
    using System;
    
    public partial class sellalia_web_rel_nif_grupos
    {
        public long id_relacion { get; set; }
        public Nullable<System.DateTime> timestamp { get; set; }
        public string nif { get; set; }
        public Nullable<long> codigo_cliente { get; set; }
    }
}

/*
 * Holds configuration as string key-value pairs, so callers parse any numeric or date value
 * themselves.
 */
namespace JaldeTro
{
    using System;
    
    public partial class sellalia_web_config
    {
        public int id_registro { get; set; }
        public Nullable<System.DateTime> timestamp { get; set; }
        public string clave { get; set; }
        public string valor { get; set; }
    }
}

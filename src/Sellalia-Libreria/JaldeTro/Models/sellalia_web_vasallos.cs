/*
 * Pairs a nif_maestro string with a nif_vasallo string under an integer id, one link per row.
 */
namespace JaldeTro
{
    using System;
    
    public partial class sellalia_web_vasallos
    {
        public int id_registro { get; set; }
        public Nullable<System.DateTime> timestamp { get; set; }
        public string nif_maestro { get; set; }
        public string nif_vasallo { get; set; }
    }
}

/*
 * Holds one header row per codigo_titular: nif, nombre and apellidos, codigo_fondo with
 * nombre_fondo, and codigo_comercializador, under a 64-bit key.
 */
namespace JaldeTro
{
    using System;
    
    public partial class sellalia_web_cabecera
    {
        public long id_registro { get; set; }
        public Nullable<System.DateTime> timestamp { get; set; }
        public string codigo_titular { get; set; }
        public string nif { get; set; }
        public string nombre { get; set; }
        public string apellidos { get; set; }
        public Nullable<int> codigo_fondo { get; set; }
        public string nombre_fondo { get; set; }
        /// <summary>
        /// es_primer_titular is a nullable bool, so readers must treat null as a third state that
        /// is distinct from false.
        /// </summary>
        public Nullable<bool> es_primer_titular { get; set; }
        public string codigo_comercializador { get; set; }
    }
}

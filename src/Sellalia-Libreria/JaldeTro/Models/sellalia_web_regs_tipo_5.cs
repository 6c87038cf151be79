/*
 * Holds the address parts for one nif as separate optional strings, with prov_extranjera and
 * cp_extranjero alongside codigo_provincia and cp.
 */
namespace JaldeTro
{
    using System;
    
    public partial class sellalia_web_regs_tipo_5
    {
        public long id_registro { get; set; }
        public Nullable<System.DateTime> timestamp { get; set; }
        public string nif { get; set; }
        public string siglas_domicilio { get; set; }
        public string domicilio { get; set; }
        public string num_casa { get; set; }
        public string piso_letra { get; set; }
        public string codigo_provincia { get; set; }
        /// <summary>
        /// cp and cp_extranjero are strings, so leading zeros survive; converting them to numbers
        /// would lose them, turning "08001" into 8001.
        /// </summary>
        public string cp { get; set; }
        public string poblacion { get; set; }
        public string nacion { get; set; }
        public string atencion_de { get; set; }
        public string prov_extranjera { get; set; }
        public string cp_extranjero { get; set; }
    }
}

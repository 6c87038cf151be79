/*
 * Container handing a view a date and an ID as plain strings, plus lists of group relations,
 * client rows, name rows, and type 3 and type 4 records.
 */
using System.Collections.Generic;

namespace JaldeTro.Models
{
    public class MiCarteraModels
    {
        public string fecha { get; set; }
        public string ID { get; set; }
        public List<sellalia_web_rel_nif_grupos> gruposTitularidad { get; set; }
        /// <summary>
        /// getDatosClientes and getNombres share one element type, so only the property tells the
        /// two lists apart.
        /// </summary>
        public List<excel_codigos_titularidad> getDatosClientes { get; set; }
        public List<excel_codigos_titularidad> getNombres { get; set; }
        public List<sellalia_web_regs_tipo_4> getDatosCuenta { get; set; }
        public List<sellalia_web_regs_tipo_3> getDatosCuentaTipo3 { get; set; }
    }

}

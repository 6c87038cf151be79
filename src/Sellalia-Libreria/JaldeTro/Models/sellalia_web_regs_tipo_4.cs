/*
 * Holds one position row per codigo_titular, codigo_fondo and codigo_cuenta, with eight optional
 * double figures.
 */
namespace JaldeTro
{
    using System;
    
    public partial class sellalia_web_regs_tipo_4
    {
        public long id_registro { get; set; }
        public Nullable<System.DateTime> timestamp { get; set; }
        public string codigo_titular { get; set; }
        public Nullable<int> codigo_fondo { get; set; }
        public string codigo_cuenta { get; set; }
        public Nullable<double> saldo_actual { get; set; }
        public Nullable<double> valor_liquidativo { get; set; }
        public Nullable<double> total_valoracion { get; set; }
        /// <summary>
        /// percent_patrimonio is a plain double and nothing here fixes its scale, so whether 25
        /// means 25% or 0.25 depends on what the writer stores.
        /// </summary>
        public Nullable<double> percent_patrimonio { get; set; }
        public Nullable<double> pyg_no_realizadas { get; set; }
        public Nullable<double> rtbdad_bruta_inversion { get; set; }
        public Nullable<double> tae_media_inversion { get; set; }
    }
}

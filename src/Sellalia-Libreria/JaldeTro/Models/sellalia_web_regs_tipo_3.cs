/*
 * Holds one operation row per codigo_titular, codigo_fondo and codigo_cuenta. Each row has two
 * optional dates, a tipo_operacion string and nine optional doubles.
 */
namespace JaldeTro
{
    using System;
    
    public partial class sellalia_web_regs_tipo_3
    {
        public long id_registro { get; set; }
        public Nullable<System.DateTime> timestamp { get; set; }
        public string codigo_titular { get; set; }
        public Nullable<int> codigo_fondo { get; set; }
        public string codigo_cuenta { get; set; }
        public Nullable<System.DateTime> fecha_operacion { get; set; }
        public Nullable<System.DateTime> fecha_valor { get; set; }
        public string tipo_operacion { get; set; }
        /// <summary>
        /// Each numeric column is nullable on its own, so a row may carry participaciones without
        /// efectivo. In C#, arithmetic on double? yields null when either operand is null, so a sum
        /// across rows or columns silently becomes null unless nulls are coalesced first.
        /// </summary>
        public Nullable<double> participaciones { get; set; }
        public Nullable<double> valor_liquidativo { get; set; }
        public Nullable<double> efectivo { get; set; }
        public Nullable<double> liquido { get; set; }
        public Nullable<double> comision { get; set; }
        public Nullable<double> plusvalia_bruta { get; set; }
        public Nullable<double> plusvalia_fiscal { get; set; }
        public Nullable<double> retencion { get; set; }
    }
}

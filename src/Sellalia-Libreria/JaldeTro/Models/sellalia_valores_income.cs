/*
 * Holds one dated row with two optional doubles, valor and valor_liquidativo, plus a separate
 * optional time_stamp, under an integer id.
 */
namespace JaldeTro
{
    using System;
    
    public partial class sellalia_valores_income
    {
        public int id { get; set; }
        public Nullable<System.DateTime> fecha { get; set; }
        public Nullable<double> valor { get; set; }
        public Nullable<double> valor_liquidativo { get; set; }
        public Nullable<System.DateTime> time_stamp { get; set; }
    }
}

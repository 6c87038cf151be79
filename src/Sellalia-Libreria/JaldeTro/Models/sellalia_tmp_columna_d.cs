/*
 * Holds one id-keyed row with an optional double valor and an optional fecha.
 */
namespace JaldeTro
{
    using System;
    
    public partial class sellalia_tmp_columna_d
    {
        public int id { get; set; }
        public Nullable<double> valor { get; set; }
        public Nullable<System.DateTime> fecha { get; set; }
    }
}

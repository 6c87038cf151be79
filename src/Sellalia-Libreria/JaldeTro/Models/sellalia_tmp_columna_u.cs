/*
 * Holds one id-keyed row carrying only an optional double valor and no date.
 */
namespace JaldeTro
{
    using System;
    
    public partial class sellalia_tmp_columna_u
    {
        public int id { get; set; }
        public Nullable<double> valor { get; set; }
    }
}

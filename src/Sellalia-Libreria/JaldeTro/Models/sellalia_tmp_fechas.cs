/*
 * Holds one id-keyed row carrying only an optional fecha.
 */
namespace JaldeTro
{
    using System;
    
    public partial class sellalia_tmp_fechas
    {
        public int id { get; set; }
        public Nullable<System.DateTime> fecha { get; set; }
    }
}

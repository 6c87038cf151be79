/*
 * Records fecha_inicial, fecha_final and hora_emision_archivo, all optional, so consumers must
 * handle a missing bound.
 */
namespace JaldeTro
{
    using System;
    
    public partial class sellalia_web_emision
    {
        public long id_registro { get; set; }
        public Nullable<System.DateTime> timestamp { get; set; }
        public Nullable<System.DateTime> fecha_inicial { get; set; }
        public Nullable<System.DateTime> fecha_final { get; set; }
        public Nullable<System.DateTime> hora_emision_archivo { get; set; }
    }
}

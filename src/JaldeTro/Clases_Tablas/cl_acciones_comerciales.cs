/*
 * Plain data holder for one record: an integer key, a required timestamp, and optional references,
 * date, notes and status code, all freely settable with no validation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace JaldeTro
{
    public class cl_acciones_comerciales
    {
        public int id_accion_comercial { get; set; }
        /// <summary>
        /// Not nullable, so an unset instance holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime time_stamp { get; set; }
        public Nullable<int> id_tipo_accion { get; set; }
        public Nullable<DateTime> fecha_accion { get; set; }
        public Nullable<int> id_cliente { get; set; }
        public Nullable<int> id_comercial { get; set; }
        public string observaciones { get; set; }
        public string codigo_estado_accion { get; set; }
        public Nullable<int> XX_codigo_titular { get; set; }
    }
}

/*
 * Holds one row of rentabilidad figures for four series prefixed cx, cy, cincome and cequity. Each
 * series has a valor and a fecha, figures for the 180d, 365d, desde_inicio and 5anios windows, and
 * a parallel rfe variant for each window. The typing is not uniform across series. Only cx and cy
 * store valor as double and fecha as DateTime; the cincome and cequity counterparts, and every
 * window figure, are strings. Any numeric or date comparison across series therefore needs parsing
 * first.
 */
namespace JaldeTro
{
    using System;
    
    public partial class sellalia_web_rentabilidad
    {
        public int id_registro { get; set; }
        public Nullable<System.DateTime> timestamp { get; set; }
        /// <summary>
        /// These four typed columns are the only nullable numbers and dates in the row. A null here
        /// means no value was stored, not zero.
        /// </summary>
        public Nullable<double> cx_rentabilidad_valor { get; set; }
        public Nullable<System.DateTime> cx_rentabilidad_fecha { get; set; }
        public Nullable<double> cy_rentabilidad_valor { get; set; }
        public Nullable<System.DateTime> cy_rentabilidad_fecha { get; set; }
        /// <summary>
        /// The window figures are stored as text, so ordering them as strings gives lexical
        /// results, with "10" before "9". Arithmetic needs an explicit parse that respects whatever
        /// decimal separator or symbols the writer used. Nothing in this class converts them.
        /// </summary>
        public string cx_rentabilidad_180d { get; set; }
        public string cx_rentabilidad_365d { get; set; }
        public string cx_rentabilidad_desde_inicio { get; set; }
        public string cy_rentabilidad_180d { get; set; }
        public string cy_rentabilidad_365d { get; set; }
        public string cy_rentabilidad_desde_inicio { get; set; }
        public string cx_rentabilidad_rfe_180d { get; set; }
        public string cx_rentabilidad_rfe_365d { get; set; }
        public string cx_rentabilidad_rfe_desde_inicio { get; set; }
        public string cy_rentabilidad_rfe_180d { get; set; }
        public string cy_rentabilidad_rfe_365d { get; set; }
        public string cy_rentabilidad_rfe_desde_inicio { get; set; }
        public string cx_rentabilidad_5anios { get; set; }
        public string cy_rentabilidad_5anios { get; set; }
        public string cx_rentabilidad_rfe_5anios { get; set; }
        public string cy_rentabilidad_rfe_5anios { get; set; }
        /// <summary>
        /// Unlike cx_rentabilidad_fecha, this date is a string. DateTime.Parse throws on a null or
        /// empty value, so callers should use TryParse or check the value first.
        /// </summary>
        public string cincome_rentabilidad_valor { get; set; }
        public string cincome_rentabilidad_fecha { get; set; }
        public string cequity_rentabilidad_valor { get; set; }
        public string cequity_rentabilidad_fecha { get; set; }
        public string cequity_rentabilidad_180d { get; set; }
        public string cequity_rentabilidad_365d { get; set; }
        public string cequity_rentabilidad_desde_inicio { get; set; }
        public string cincome_rentabilidad_180d { get; set; }
        public string cincome_rentabilidad_365d { get; set; }
        public string cincome_rentabilidad_desde_inicio { get; set; }
        public string cequity_rentabilidad_rfe_180d { get; set; }
        public string cequity_rentabilidad_rfe_365d { get; set; }
        public string cequity_rentabilidad_rfe_desde_inicio { get; set; }
        public string cequity_rentabilidad_5anios { get; set; }
        public string cequity_rentabilidad_rfe_5anios { get; set; }
        public string cincome_rentabilidad_rfe_180d { get; set; }
        public string cincome_rentabilidad_rfe_365d { get; set; }
        public string cincome_rentabilidad_rfe_desde_inicio { get; set; }
        public string cincome_rentabilidad_5anios { get; set; }
        public string cincome_rentabilidad_rfe_5anios { get; set; }
    }
}

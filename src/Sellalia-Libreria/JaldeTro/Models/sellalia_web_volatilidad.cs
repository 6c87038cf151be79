/*
 * Holds one row of volatilidad figures for series prefixed cx, cy, cincome and cequity, with every
 * figure stored as a string and one nullable DateTime fecha_calculo per series. The series do not
 * share one set of columns. cx and cy carry vol figures for historica, 30d, 90d, 180d, 365d and
 * 5anios, plus rfe and rel variants and a group of vrisk figures. cincome and cequity carry only
 * historica, 180d, 365d and 5anios, with their rfe variants. Code looping over all four series
 * must therefore check which columns exist for each one.
 */
namespace JaldeTro
{
    using System;
    
    public partial class sellalia_web_volatilidad
    {
        public int id_registro { get; set; }
        public Nullable<System.DateTime> timestamp { get; set; }
        /// <summary>
        /// Figures are text, so any numeric use needs a parse that matches the stored format, and a
        /// null or empty value has to be treated as missing rather than as zero.
        /// </summary>
        public string cx_vol_historica { get; set; }
        public string cx_vol_30d { get; set; }
        public string cx_vol_90d { get; set; }
        public string cx_vol_180d { get; set; }
        public string cx_vrisk_var { get; set; }
        public string cx_vrisk_mensual { get; set; }
        public string cx_vrisk_anualizado { get; set; }
        /// <summary>
        /// Each series has its own calculation date, so cx and cy figures in the same row may come
        /// from different dates. Compare cx_fecha_calculo with cy_fecha_calculo before treating
        /// them as one snapshot.
        /// </summary>
        public Nullable<System.DateTime> cx_fecha_calculo { get; set; }
        public string cy_vol_historica { get; set; }
        public string cy_vol_30d { get; set; }
        public string cy_vol_90d { get; set; }
        public string cy_vol_180d { get; set; }
        public string cy_vrisk_var { get; set; }
        public string cy_vrisk_mensual { get; set; }
        public string cy_vrisk_anualizado { get; set; }
        public Nullable<System.DateTime> cy_fecha_calculo { get; set; }
        /// <summary>
        /// The 30d window exists only without qualifiers. The rfe and rel groups that start here
        /// cover historica, 90d, 180d and 365d but have no 30d column.
        /// </summary>
        public string cx_vol_365d { get; set; }
        public string cx_vol_rfe_historica { get; set; }
        public string cx_vol_rfe_90d { get; set; }
        public string cx_vol_rfe_180d { get; set; }
        public string cx_vol_rfe_365d { get; set; }
        public string cy_vol_365d { get; set; }
        public string cy_vol_rfe_historica { get; set; }
        public string cy_vol_rfe_90d { get; set; }
        public string cy_vol_rfe_180d { get; set; }
        public string cy_vol_rfe_365d { get; set; }
        public string cx_vol_rel_historica { get; set; }
        public string cx_vol_rel_90d { get; set; }
        public string cx_vol_rel_180d { get; set; }
        public string cx_vol_rel_365d { get; set; }
        public string cy_vol_rel_historica { get; set; }
        public string cy_vol_rel_90d { get; set; }
        public string cy_vol_rel_180d { get; set; }
        public string cy_vol_rel_365d { get; set; }
        /// <summary>
        /// The vrisk group for cx and cy is var, mensual, anualizado, desde_inicio and
        /// rfe_desde_inicio. cincome and cequity have no vrisk columns.
        /// </summary>
        public string cx_vrisk_desde_inicio { get; set; }
        public string cy_vrisk_desde_inicio { get; set; }
        public string cx_vrisk_rfe_desde_inicio { get; set; }
        public string cy_vrisk_rfe_desde_inicio { get; set; }
        public string cx_vol_5anios { get; set; }
        public string cy_vol_5anios { get; set; }
        public string cx_vol_rel_5anios { get; set; }
        public string cy_vol_rel_5anios { get; set; }
        public string cx_vol_rfe_5anios { get; set; }
        public string cy_vol_rfe_5anios { get; set; }
        /// <summary>
        /// cincome and cequity have no 30d, 90d or rel columns, so a lookup built from cx column
        /// names has no match for those windows.
        /// </summary>
        public string cincome_vol_5anios { get; set; }
        public string cincome_vol_historica { get; set; }
        public string cincome_vol_180d { get; set; }
        public string cincome_vol_365d { get; set; }
        public string cequity_vol_5anios { get; set; }
        public string cequity_vol_historica { get; set; }
        public string cequity_vol_180d { get; set; }
        public string cequity_vol_365d { get; set; }
        public string cincome_vol_rfe_5anios { get; set; }
        public string cincome_vol_rfe_180d { get; set; }
        public string cincome_vol_rfe_365d { get; set; }
        public string cincome_vol_rfe_historica { get; set; }
        public string cequity_vol_rfe_5anios { get; set; }
        public string cequity_vol_rfe_180d { get; set; }
        public string cequity_vol_rfe_365d { get; set; }
        public string cequity_vol_rfe_historica { get; set; }
        /// <summary>
        /// Unlike the string fecha columns in the rentabilidad and sharpe rows, these two
        /// calculation dates are typed, so they can be compared directly, with null for a series
        /// never calculated.
        /// </summary>
        public Nullable<System.DateTime> cincome_fecha_calculo { get; set; }
        public Nullable<System.DateTime> cequity_fecha_calculo { get; set; }
    }
}

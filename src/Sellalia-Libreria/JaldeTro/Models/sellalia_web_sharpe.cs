/*
 * Holds one row of sharpe figures with the same layout as the rentabilidad row: four series
 * prefixed cx, cy, cincome and cequity, each with a valor, a fecha, 180d, 365d, desde_inicio and
 * 5anios figures, and rfe variants of each window. Only the cx and cy valor and fecha columns are
 * typed double and DateTime; all other columns are strings.
 */
namespace JaldeTro
{
    using System;
    
    public partial class sellalia_web_sharpe
    {
        public int id_registro { get; set; }
        public Nullable<System.DateTime> timestamp { get; set; }
        /// <summary>
        /// A null valor or fecha means nothing was stored. Code that formats these for display has
        /// to handle null explicitly, because Nullable.Value throws when no value is present.
        /// </summary>
        public Nullable<double> cx_sharpe_valor { get; set; }
        public Nullable<System.DateTime> cx_sharpe_fecha { get; set; }
        public Nullable<double> cy_sharpe_valor { get; set; }
        public Nullable<System.DateTime> cy_sharpe_fecha { get; set; }
        /// <summary>
        /// Window figures are text, so sorting or comparing them as numbers requires parsing, and
        /// the parse must match the format the writer used.
        /// </summary>
        public string cx_sharpe_180d { get; set; }
        public string cx_sharpe_365d { get; set; }
        public string cx_sharpe_desde_inicio { get; set; }
        public string cy_sharpe_180d { get; set; }
        public string cy_sharpe_365d { get; set; }
        public string cy_sharpe_desde_inicio { get; set; }
        public string cx_sharpe_rfe_180d { get; set; }
        public string cx_sharpe_rfe_365d { get; set; }
        public string cx_sharpe_rfe_desde_inicio { get; set; }
        public string cy_sharpe_rfe_180d { get; set; }
        public string cy_sharpe_rfe_365d { get; set; }
        public string cy_sharpe_rfe_desde_inicio { get; set; }
        public string cx_sharpe_5anios { get; set; }
        public string cy_sharpe_5anios { get; set; }
        public string cx_sharpe_rfe_5anios { get; set; }
        public string cy_sharpe_rfe_5anios { get; set; }
        /// <summary>
        /// cincome_sharpe_valor and cincome_sharpe_fecha are strings, unlike their cx and cy
        /// counterparts. Code shared across all four series must branch on type or convert
        /// everything to one form first.
        /// </summary>
        public string cincome_sharpe_valor { get; set; }
        public string cincome_sharpe_fecha { get; set; }
        public string cequity_sharpe_valor { get; set; }
        public string cequity_sharpe_fecha { get; set; }
        public string cincome_sharpe_180d { get; set; }
        public string cincome_sharpe_365d { get; set; }
        public string cincome_sharpe_desde_inicio { get; set; }
        public string cequity_sharpe_180d { get; set; }
        public string cequity_sharpe_365d { get; set; }
        public string cequity_sharpe_desde_inicio { get; set; }
        public string cincome_sharpe_rfe_180d { get; set; }
        public string cincome_sharpe_rfe_365d { get; set; }
        public string cincome_sharpe_rfe_desde_inicio { get; set; }
        public string cequity_sharpe_rfe_180d { get; set; }
        public string cequity_sharpe_rfe_365d { get; set; }
        public string cequity_sharpe_rfe_desde_inicio { get; set; }
        public string cincome_sharpe_5anios { get; set; }
        public string cequity_sharpe_5anios { get; set; }
        public string cincome_sharpe_rfe_5anios { get; set; }
        public string cequity_sharpe_rfe_5anios { get; set; }
    }
}

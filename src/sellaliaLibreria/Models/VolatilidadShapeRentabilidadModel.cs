/*
 * Data contract bundling one volatility, one Sharpe and one return record, serialized as
 * Volatilidad, Sharpe and Rentabilidad.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace JaldeTro.Models
{
    /// <summary>
    /// The properties add no logic over their backing fields, and each stays null until assigned.
    /// </summary>
    [DataContract]
    public class VolatilidadShapeRentabilidadModel
    {
        private sellalia_web_volatilidad _volatilidad;
        private sellalia_web_sharpe _sharpe;
        private sellalia_web_rentabilidad _rentabilidad;

        [DataMember(Name = "Volatilidad")]
        public sellalia_web_volatilidad Volatilidad
        {
            get { return _volatilidad; }
            set { _volatilidad = value; }
        }

        [DataMember(Name = "Sharpe")]
        public sellalia_web_sharpe Sharpe
        {
            get { return _sharpe; }
            set { _sharpe = value; }
        }

        [DataMember(Name = "Rentabilidad")]
        public sellalia_web_rentabilidad Rentabilidad
        {
            get { return _rentabilidad; }
            set { _rentabilidad = value; }
        }

    }
}

/*
 * Data contract for one dated fund value, where each public property passes straight through to
 * its private field and is serialized under its own name.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace JaldeTro.Models
{
    [DataContract]
    public class ValoresModels
    {
        private double _ValorLiquidativo;
        private DateTime _fecha;
        private string _fondo;
        private double _Valor;

        /// <summary>
        /// Not nullable, so an unset value is 0 rather than missing.
        /// </summary>
        [DataMember(Name = "ValorLiquidativo")]
        public double ValorLiquidativo
        {
            get { return _ValorLiquidativo; }
            set { _ValorLiquidativo = value; }
        }

        [DataMember(Name = "fecha")]
        [DisplayFormat(DataFormatString = "{0:dd/MM/yyyy}", ApplyFormatInEditMode = true)]
        public DateTime fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember(Name = "Valor")]
        public double Valor
        {
            get { return _Valor; }
            set { _Valor = value; }
        }

        [DataMember(Name = "fondo")]
        public string fondo
        {
            get { return _fondo; }
            set { _fondo = value; }
        }
    }
}

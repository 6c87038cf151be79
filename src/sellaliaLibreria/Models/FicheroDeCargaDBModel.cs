/*
 * File name, URL and date record; an unset Fecha stays DateTime.MinValue.
 */
using System;

namespace JaldeTro.Models
{
    public class FicheroDeCargaDBModel
    {
        public string NombreFichero { get; set; }
        public string Url { get; set; }
        public DateTime Fecha { get; set; }
    }
}

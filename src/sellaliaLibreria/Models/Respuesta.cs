/*
 * An error code and message pair, serialized through DataContract members.
 */
using System.Runtime.Serialization;

namespace JaldeTro.Models
{
    [DataContract]
    public class Respuesta
    {
        /// <summary>
        /// Both backing fields start as empty strings, so unassigned members serialize as "" and
        /// not as null.
        /// </summary>
        private string _codigoError = "";
        private string _mensaje = "";

        [DataMember]
        public string codigo_error
        {
            get 
            {
                return _codigoError;
            }
            set
            {
                _codigoError = value;
            }
        }

        [DataMember]
        public string mensaje
        {
            get
            {
                return _mensaje;
            }
            set
            {
                _mensaje = value;
            }
        }
    }
}

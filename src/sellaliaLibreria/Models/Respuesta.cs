using System.Runtime.Serialization;

namespace JaldeTro.Models
{
    [DataContract]
    public class Respuesta
    {
        private string _boolValue = "";
        private string _mensaje = "";

        [DataMember]
        public string codigo_error
        {
            get 
            {
                return _boolValue;
            }
            set
            {
                _boolValue = value;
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

/*
 * Plain row pairing a relation id and optional client code with a NIF, name and surname.
 */
namespace JaldeTro
{
    public class View_GruporTitularidad
    {
        public long id_relacion { get; set; }
        public long? codigo_cliente { get; set; }
        public string nif { get; set; }
        public string nombre { get; set; }
        public string apellidos { get; set; }
    }
}

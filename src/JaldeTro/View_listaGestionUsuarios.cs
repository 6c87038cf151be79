/*
 * Plain row carrying only a NIF, name and surname.
 */
namespace JaldeTro
{
    public class View_listaGestionUsuarios
    {
        public string nif {get;set;}
        public string nombre {get;set;}
        public string apellidos {get;set;}
    }
}

/*
 * Holds the user name and password posted by an admin login form; both are required, and the
 * password renders as a masked field.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace JaldeTro.Models
{
    public class AdminUsuarioModels
    {
        [Required]
        [Display(Name = "Usuario")]
        public string Usuario { get; set; }

        [Required]
        [DataType(DataType.Password)]
        [Display(Name = "Contraseña")]
        public string Contrasenia { get; set; }
    }
}

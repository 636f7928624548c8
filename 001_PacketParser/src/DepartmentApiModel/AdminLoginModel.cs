/*
 * Carries a login or user-creation request: data-annotation validation requires Username and
 * Password, while the admin credential pair is optional and only typed as text and password.
 */
using System.ComponentModel.DataAnnotations;

namespace PacketParser.DepartmentApiModel
{
    //**create usuer && login
    public class AdminLoginModel
    {
        [Required, DataType(DataType.Text)]
        public string Username { get; set; }
        [Required, DataType(DataType.Password)]
        public string Password { get; set; }
        [DataType(DataType.Text)]
        public string AdminUsername { get; set; }
        [DataType(DataType.Password)]
        public string AdminPassword { get; set; }

    }
}

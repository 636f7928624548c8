/*
 * Login form model whose annotations require both fields and mark the password for masked input.
 */
using System.ComponentModel.DataAnnotations;

namespace PacketParser
{
    public class SimpleLoginModel
    {
        [Required]
        [DataType(DataType.Text)]
        public string Username { get; set; }


        [Required]
        [DataType(DataType.Password)]
        public string Password { get; set; }
    }
}

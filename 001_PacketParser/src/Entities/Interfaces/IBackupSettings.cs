/*
 * Backup options: an int id, credentials, and startup, zip and remember-me flags. Password is a
 * plain string here, not hashed bytes as on ICashier.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface IBackupSettings
    {
        int Id { get; set; }
        string Username { get; set; }
        string Password { get; set; }
        bool Startup { get; set; }
        bool Zip { get; set; }
        bool RememberMe { get; set; }
    }
}

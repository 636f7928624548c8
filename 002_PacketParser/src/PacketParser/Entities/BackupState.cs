/*
 * Backup progress states, numbered implicitly from None at 0 to Error at 4.
 */
namespace PacketParser.Entities
{
    public enum BackupState
    {
        None = 0,
        FileCreated ,
        FilePushforUpload ,
        Sent ,
        Error 
    }
}

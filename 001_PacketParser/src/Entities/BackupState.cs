/*
 * Backup progress states, numbered implicitly from 0, so reordering the members changes their
 * values.
 */
namespace PacketParser.Entities;

public enum BackupState
{
    None,
    FileCreated,
    FilePushforUpload,
    Sent,
    Error
}

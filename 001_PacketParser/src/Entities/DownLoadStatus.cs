/*
 * Short-backed status codes numbered 0 to 6 with no gaps; Complate is 0 and therefore the default.
 */
namespace PacketParser.Entities
{
    public enum DownLoadStatus : short
    {
        Complate = 0,
        NotFound = 1,
        Damaged = 2,
        CopyError = 3,
        CancelDownLoad = 4,
        ErrorOnOpration = 5,
        FileExsistOnLocal = 6,
    }
}

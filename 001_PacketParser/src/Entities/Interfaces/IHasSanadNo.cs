/*
 * Settable int SanadNo, which IBaseKhazaneReport also declares directly.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface IHasSanadNo
    {
        int SanadNo { get; set; }
    }
}

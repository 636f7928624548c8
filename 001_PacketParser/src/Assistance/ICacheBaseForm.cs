/*
 * A contract for a disposable form tied to a connection string, a context Guid, an EnSystem value
 * and a settable data-valid flag.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Assistance
{
    public interface ICacheBaseForm : INpDisposable
    {
        string ConnectionString { get; }
        string ContextGuid { get; }
        bool DataIsValid { get; set; }
        EnSystem system { get; }
    }
}

/*
 * A factory contract for client settings, connection failure, activation and demo forms. Each
 * method takes a context Guid and returns another ILkUiFactory, which is itself a cache-bound
 * disposable form.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
#pragma warning disable 1587

namespace PacketParser.Assistance
{
    public interface ILkUiFactory : ICacheBaseForm
    {
        ILkUiFactory NewFrmLkClientSetting(string contextGuid, Package package,string message="");
        ILkUiFactory NewFrmNotConnect(string contextGuid, string ip, short Port, string errorText);
        ILkUiFactory NewFrmActivation(string contextGuid, Package package);
        ILkUiFactory NewFrmDemo(string contextGuid, Package package);

    }
}

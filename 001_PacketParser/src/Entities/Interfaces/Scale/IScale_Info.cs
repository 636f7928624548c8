/*
 * Scale settings: connection (IP, short port, ConnectionType, timer interval), identity (name,
 * model, serial, shop name, end message), several Accounting flags, MNGLock, SellJamandeh, Deleted
 * and a short FactorNumber.
 */
using System;

namespace PacketParser.Entities.Interfaces.Scale
{
    public interface IScale_Info : IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IHasDescription
    {
        Guid ScaleGuid { get; set; }
        short PortNumber { get; set; }
        /// <summary>
        /// TimerInterval is an int with no unit stated in this contract.
        /// </summary>
        int TimerInterval { get; set; }
        string Name { get; set; }
        bool Deleted { get; set; }
        bool SellJamandeh { get; set; }
        string IP { get; set; }
        string EndMessage { get; set; }
        string ShopName { get; set; }
        bool AccountingMemory { get; set; }
        bool AccountingDate { get; set; }
        bool AccountingDivision { get; set; }
        bool AccountingID { get; set; }
        bool AccountingBaudRate { get; set; }
        bool AccountingIP { get; set; }
        bool MNGLock { get; set; }
        short FactorNumber { get; set; }
        short ConnectionType { get; set; }
        string Model { get; set; }
        string Serial { get; set; }
    }
}

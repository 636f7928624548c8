/*
 * Declares a configured scale: connection type and address settings, Acc access flags,
 * identifiers, shop and display text, a timer interval, and separate send and receive ports.
 * OnItemChanges lets listeners react when an item changes. ToMicroScaleInfo produces the
 * MicroScaleInfo form that IScaleConnectionManager uses as its key.
 */
using PacketParser.Entities;
using PacketParser.TaxService;
using System;

namespace PacketParser.Scale.Entities.Interfaces;

public interface IScaleInfo
{
    bool AccBaudRate { get; set; }
    bool AccDate { get; set; }
    bool AccDivision { get; set; }
    bool AccID { get; set; }
    bool AccIP { get; set; }
    bool AccMemory { get; set; }
    ConnectionType ConnetcionType { get; set; }
    bool DeleteFlag { get; set; }
    string Description { get; set; }
    string EndMessage { get; set; }
    short FactorNo { get; set; }
    /// <summary>
    /// Id is an int and ScaleId is a short, and they are separate members, so don't use one in
    /// place of the other.
    /// </summary>
    int Id { get; set; }
    short IpPortSerialSpeed { get; set; }
    string IpSerialPortName { get; set; }
    bool IsChecked { get; set; }
    bool MngLock { get; set; }
    string Model { get; set; }
    string Name { get; set; }
    short ScaleId { get; set; }
    bool SellJamandeh { get; set; }
    string Serial { get; set; }
    string ShopName { get; set; }
    int TimerInterval { get; set; }

    /// <summary>
    /// آی پی مبدا
    /// </summary>
    string PcIp { get; set; }

    /// <summary>
    /// پورت ارسال
    /// </summary>
    int TxPort { get; set; }

    /// <summary>
    /// پورت دریافت
    /// </summary>
    int RxPort { get; set; }

    /// <summary>
    /// وقتی آیتم موجودی تغییر داده است
    /// </summary>
    event Action OnItemChanges;

    MicroScaleInfo ToMicroScaleInfo();
}

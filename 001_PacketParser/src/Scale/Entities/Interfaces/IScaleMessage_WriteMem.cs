/*
 * The int-keyed counterpart of IScale_Message_WriteMemory. Here NextTry is a DateTime rather than
 * a short, MemNo takes the place of MemoryNumber, and Parsang is added.
 */
using System;
using PacketParser.BusinessLayer;

namespace PacketParser.Scale.Entities.Interfaces;
public interface IScaleMessage_WriteMem
{
    string Barcode { get; set; }
    string Code { get; set; }
    DateTime DateM { get; set; }
    /// <summary>
    /// DateSh has only a getter here, unlike DateM, so callers can't set it through this interface.
    /// </summary>
    string DateSh { get; }
    DateTime ExpireDate { get; set; }
    int Id { get; set; }
    short MaxTryCount { get; set; }
    int MemNo { get; set; }
    string Name { get; set; }
    DateTime NextTry { get; set; }
    string Parameter1 { get; set; }
    string Parameter2 { get; set; }
    string Parameter3 { get; set; }
    string Parameter4 { get; set; }
    double Parsang { get; set; }
    int ScaleId { get; set; }
    short St { get; set; }
    short TryCount { get; set; }
    decimal UnitPrice { get; set; }
    bool Vazni { get; set; }
}

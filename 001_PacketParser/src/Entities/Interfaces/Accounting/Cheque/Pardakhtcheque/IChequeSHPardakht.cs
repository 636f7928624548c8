/*
 * Same shape as IChequeSHBargasht: IHasGuid plus SanadSt, SanadNo, DateM and a user Guid.
 */
using System;
namespace Entities.Interfaces.Accounting.Cheque.Pardakhtcheque
{


    public interface IChequeSHPardakht: PacketParser.Entities.IHasGuid
    {
        short SanadSt { get; set; }
        int SanadNo { get; set; }

        DateTime DateM { get; set; }
        Guid UserGuid { get; set; }
    }
}

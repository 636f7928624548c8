/*
 * Contract for a cheque record in the Pardakhtcheque group that adds SanadSt, SanadNo, DateM and a
 * user Guid to IHasGuid.
 */
using System;

namespace Entities.Interfaces.Accounting.Cheque.Pardakhtcheque
{

    public interface IChequeSHBargasht: PacketParser.Entities.IHasGuid
    {
        short SanadSt { get; set; }

        int SanadNo { get; set; }

        DateTime DateM { get; set; }

        Guid UserGuid { get; set; }
    }


}

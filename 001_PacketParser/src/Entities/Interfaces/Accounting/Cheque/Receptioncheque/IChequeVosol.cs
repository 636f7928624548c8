/*
 * Contract for a Receptioncheque record holding GuidCheque, SanadNO, SanadSt, DateM, DateSabt,
 * Modified and a user Guid. It declares its own Guid property besides IHasGuid.
 */
using System;
using System.Linq.Expressions;

namespace Entities.Interfaces.Accounting.Cheque.Receptioncheque
{
    public interface IChequeVosol : PacketParser.Entities.IHasGuid
    {
        DateTime DateM { get; set; }

        Guid UserGuid { get; set; }

        int SanadNO { get; set; }

        short SanadSt { get; set; }


        Guid Guid { get; set; }

        DateTime DateSabt { get; set; }

        DateTime Modified { get; set; }

        Guid GuidCheque { get; set; }
    }
}

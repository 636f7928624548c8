/*
 * Contract for a Receptioncheque record that keeps BeforeSt next to SanadSt, along with SanadNO,
 * DateM, DateSabt, Modified, GuidCheque and a user Guid. It declares its own Guid property.
 */
using System;
using System.Linq.Expressions;

namespace Entities.Interfaces.Accounting.Cheque.Receptioncheque
{
    public interface IChequeMBargasht : PacketParser.Entities.IHasGuid
    {

        DateTime DateM { get; set; }

        Guid UserGuid { get; set; }

        int SanadNO { get; set; }

        short BeforeSt { get; set; }

        short SanadSt { get; set; }

        Guid Guid { get; set; }

        DateTime DateSabt { get; set; }

        DateTime Modified { get; set; }

        Guid GuidCheque { get; set; }
    }
}

/*
 * Contract for a Receptioncheque record linking GuidCheque to GuidBank. It carries SanadNO,
 * SanadSt, DateM, DateSabt, Modified, the Avale2re_Transfer flag and a user Guid, and declares its
 * own Guid property besides IHasGuid.
 */
using System;
using System.Linq.Expressions;

namespace Entities.Interfaces.Accounting.Cheque.Receptioncheque
{
    public interface IBankCheque : PacketParser.Entities.IHasGuid
    {
        Guid GuidBank { get; set; }

        DateTime DateM { get; set; }

        Guid UserGuid { get; set; }

        int SanadNO { get; set; }

        short SanadSt { get; set; }

        Guid Guid { get; set; }

        DateTime DateSabt { get; set; }

        bool Avale2re_Transfer { get; set; }

        DateTime Modified { get; set; }

        Guid GuidCheque { get; set; }

    }
}

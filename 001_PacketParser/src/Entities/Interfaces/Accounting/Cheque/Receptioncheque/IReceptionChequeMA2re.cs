/*
 * Contract for a Receptioncheque record tied to a TafsilGuid, a MoeinGuid and a user, with
 * ReceptionDate, Modified and the Is_Enteghali flag. It declares its own Guid property.
 */
using System;
using System.Linq.Expressions;

namespace Entities.Interfaces.Accounting.Cheque.Receptioncheque
{
    public interface IReceptionChequeMA2re : PacketParser.Entities.IHasGuid
    {
        Guid Guid { get; set; }

        DateTime Modified { get; set; }

        Guid TafsilGuid { get; set; }

        Guid MoeinGuid { get; set; }

        Guid UserGuid { get; set; }

        DateTime ReceptionDate { get; set; }
        bool Is_Enteghali { get; set; }
    }
}

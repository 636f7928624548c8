/*
 * Contract tying a Pardakhtcheque record to a TafsilGuid, a MoeinGuid and a user, together with
 * PardakhtDate and the Is_Enteghali flag.
 */
using System;

namespace Entities.Interfaces.Accounting.Cheque.Pardakhtcheque
{




    public interface IPardakhtChequeSHA2re: PacketParser.Entities.IHasGuid
    {
        Guid TafsilGuid { get; set; }

        Guid MoeinGuid { get; set; }

        Guid UserGuid { get; set; }

        DateTime PardakhtDate { get; set; }

        bool Is_Enteghali { get; set; }
    }
}

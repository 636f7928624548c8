/*
 * Contract for a Receptioncheque record linking GuidCheque to GuidSandogh. It carries an Id2
 * number, SanadNO, SanadSt, DateM, DateSabt, Modified and a user Guid, and declares its own Guid
 * property.
 */
using System;
using System.Linq.Expressions;

namespace Entities.Interfaces.Accounting.Cheque.Receptioncheque
{
    public interface ISandoghCheque: PacketParser.Entities.IHasGuid
    {
        Guid GuidCheque { get; set; }

        int Id2 { get; set; }
        Guid GuidSandogh { get; set; }

        DateTime DateM { get; set; }
        Guid UserGuid { get; set; }
        int SanadNO { get; set; }
        short SanadSt { get; set; }
        Guid Guid { get; set; }
        DateTime Modified { get; set; }
        DateTime DateSabt { get; set; }
    }
}

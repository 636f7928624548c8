/*
 * Contract for a Pardakhtcheque record that adds only DateM and a user Guid to IHasGuid.
 */
using System;
using System.Linq.Expressions;

namespace Entities.Interfaces.Accounting.Cheque.Pardakhtcheque
{
    public interface IChequeSHEbtal: PacketParser.Entities.IHasGuid
    {

        DateTime DateM { get; set; }

        Guid UserGuid { get; set; }

    }
}

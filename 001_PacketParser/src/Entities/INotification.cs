/*
 * Notification contract whose Id is a Guid separate from the one in the shared identity
 * interfaces. AppId and UserId are nullable, so either may be left empty. DateSh has no setter, so
 * the implementer supplies it.
 */
using System;

namespace PacketParser.Entities {
    public interface INotification : Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid {

        short Action { get; set; }

        int? AppId { get; set; }

        DateTime DateM { get; set; }

        string DateSh { get; }

        short DepId { get; set; }

        Guid Id { get; set; }

        string Message { get; set; }

        string Param1 { get; set; }

        string Param2 { get; set; }

        string Title { get; set; }

        short? UserId { get; set; }
    }
}

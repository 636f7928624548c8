/*
 * Description record placed in a DescSection and addressed from one end to another. Each end is a
 * TicketTargetEnum kind paired with a string value.
 */
namespace PacketParser.Entities {
    public interface IDesc : Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid {

        DescSection Section { get; set; }

        string Description { get; set; }

        TicketTargetEnum SourceType { get; set; }

        string Source { get; set; }

        TicketTargetEnum DestinationType { get; set; }

        string Destination { get; set; }
    }
}

/*
 * Declares a message record tied to a CustomerGuid, with recipient name, family, gender, mobile
 * and email, the message text, and SmsId and SmsSt. DateSh has only a getter beside the settable
 * DateM.
 */
namespace PacketParser.Entities
{
    using Interfaces;
    using System;
    public interface ISend2Friend : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Guid CustomerGuid { get; set; }
        DateTime DateM { get; set; }
        string DateSh { get; }

        string Email { get; set; }
        string Family { get; set; }
        short Gender { get; set; }
        string Ip { get; set; }
        string Message { get; set; } 
        string Mob { get; set; } 
        string Name { get; set; } 
        long SmsId { get; set; } 
        short SmsSt { get; set; } 
        int Type { get; set; }
    }
}

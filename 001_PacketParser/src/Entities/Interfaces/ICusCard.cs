/*
 * A card record linked to a customer by CusGuid, with name, number, pass, start and expiry dates
 * and a description, plus the shared Guid, modified and status members.
 */
using System;
using PacketParser.Entities.Interfaces;

namespace Entities.Interfaces
{
    public interface ICusCard :IHasGuid, IHasModified, IHasStatus , IHasJustGuid
    {
        Guid CusGuid { get; set; }
        string CardName { get; set; }
        string CardNo { get; set; }
        string Pass { get; set; }
        DateTime DateStart { get; set; }
        DateTime DateExpire { get; set; }
        string Description { get; set; }
    }

}

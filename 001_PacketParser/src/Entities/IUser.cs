/*
 * Declares a user record with contact details, registration, last-login and expiry dates (the Sh
 * string forms are get-only), panel and password fields, SMS line and type, default depot and
 * customer group, and a UserAccGuid link.
 */
namespace PacketParser.Entities
{
    using Interfaces;
    using System;
    public interface IUser : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        /// <summary>
        /// AndroidIme is a long here, while IReception stores its AndroidIme as a string, so values
        /// moving between them need conversion.
        /// </summary>
        long AndroidIme { get; set; }
        DateTime DateRegister { get; set; }
        DateTime LastLogin { get; set; }
        string DateRegisterSh { get; }
        Guid DefDepotGuid { get; set; }
        short DepId { get; set; }
        string Description { get; set; }
        DateTime ExpireDate { get; set; }
        string ExpireDateSh { get; }
        string Mail { get; set; }
        string Mob { get; set; }
        string Name { get; set; }
        string PanelDomain { get; set; }
        string PanelPass { get; set; }
        string PanelUName { get; set; }
        string Pass { get; set; }
        string PC_Serial { get; set; }
        string Server_Parameters { get; set; }
        string SMSLine { get; set; }
        SMSSendType SmsType { get; set; }
        ENSource Type { get; set; }
        Guid UserAccGuid { get; set; }
        string UserFullName { get; set; }
        bool IsTest { get; set; }
        Guid DefaultCusGroup { get; set; }
    }
}

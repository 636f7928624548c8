/*
 * Property contract for a contact record: mostly free-text strings, plus two dates, a bool, a
 * TypeContact kind and an Ip string, on top of the four base interfaces.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public interface IContactUs : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {

        string Address { get; set; }

        string CodeMeli { get; set; }

        /// <summary>
        /// DateBirth is nullable, while DateM, a plain DateTime, always holds a value.
        /// </summary>
        DateTime? DateBirth { get; set; }

        DateTime DateM { get; set; }

        string Description { get; set; }

        string Email { get; set; }

        string Family { get; set; }

        string Fax { get; set; }

        /// <summary>
        /// Jensiat is a bool, so it holds exactly two states and has no value for unknown.
        /// </summary>
        bool Jensiat { get; set; }

        string Message { get; set; }

        string Mob { get; set; }

        string Mob2 { get; set; }

        string NahveAshnaee { get; set; }

        string Name { get; set; }

        string Ostan { get; set; }

        string SabegheKari { get; set; }

        string Senf { get; set; }

        string Shahrestan { get; set; }

        string Shoghl { get; set; }

        string Subject { get; set; }

        string Tahsilat { get; set; }

        string Tel { get; set; }

        string Tel2 { get; set; }

        TypeContact Type { get; set; }

        string WebSite { get; set; }

        string Zip { get; set; }

        /// <summary>
        /// Ip is a plain string; the interface enforces no address format.
        /// </summary>
        string Ip { get; set; }


    }
}

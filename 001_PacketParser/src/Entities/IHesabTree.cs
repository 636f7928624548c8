/*
 * Account tree node contract that carries the Kol, Moein and Tafsil levels at once. Each level has
 * a Guid and a code string, and Kol and Moein also have a name. HType and Mahiat classify the
 * node, TafsilLevel is a short, and ParentGuid and ParentName point to its parent.
 */
using System;

namespace PacketParser.Entities {
    public interface IHesabTree : Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid {

        decimal Account { get; set; }

        string CodeKol { get; set; }

        string CodeMoein { get; set; }

        string CodeTafsil { get; set; }

        Guid GroupGuid { get; set; }

        Guid KolGuid { get; set; }

        string KolName { get; set; }

        HesabType HType { get; set; }

        ENMahiat Mahiat { get; set; }

        Guid MoeinGuid { get; set; }

        string MoeinName { get; set; }

        string Name { get; set; }

        string ParentName { get; set; }

        Guid TafsilGuid { get; set; }

        short TafsilLevel { get; set; }

        bool Tedadi { get; set; }

        bool Special { get; set; }

        Guid VisitorGuid { get; set; }

        /// <summary>
        /// Non-nullable, so every node carries a parent value, unlike the nullable ParentGuid on
        /// IPrdGroup.
        /// </summary>
        Guid ParentGuid { get; set; }

        string Description { get; set; }

        DateTime DateM { get; set; }

        bool Peygiri { get; set; }

        bool System { get; set; }
    }
}

/*
 * Declares only get-and-set properties, on top of whatever IHasGuid requires. They cover an ID2
 * number, an HGuid and HType pair, due and entry dates, three price figures, payment fields such
 * as PardakhtType and Checked, user and code names, and a group of Reception-prefixed values. No
 * methods or behavior are declared.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Aghsat
{
    public interface IAghsatM : IHasGuid
    {
        Int32 ID2
        {
            get;
            set;
        }

        Guid HGuid
        {
            get;
            set;
        }

        HesabType HType
        {
            get;
            set;
        }

        String Description
        {
            get;
            set;
        }

        /// <summary>
        /// DateSarresid and DateM each have a string twin, DateSarresidSH and DateSH, but the
        /// interface itself does not tie each pair together.
        /// </summary>
        DateTime DateSarresid
        {
            get;
            set;
        }

        String DateSarresidSH
        {
            get;
            set;
        }

        DateTime DateM
        {
            get;
            set;
        }

        String DateSH
        {
            get;
            set;
        }

        Guid UGuid
        {
            get;
            set;
        }

        /// <summary>
        /// ReceptionGuid goes with the Reception-prefixed properties at the end, which carry their
        /// own sum, description, ID2, SanadNO and paired dates.
        /// </summary>
        Guid ReceptionGuid
        {
            get;
            set;
        }

        Decimal Price
        {
            get;
            set;
        }

        /// <summary>
        /// Price, PriceSum and PriceMande are three separate decimals, and no relation between them
        /// is enforced here.
        /// </summary>
        Decimal PriceSum
        {
            get;
            set;
        }

        Decimal PriceMande
        {
            get;
            set;
        }

        Guid GuidGroup
        {
            get;
            set;
        }

        Int32 Count
        {
            get;
            set;
        }

        String Mounth
        {
            get;
            set;
        }

        Int16 PardakhtType
        {
            get;
            set;
        }

        Boolean Checked
        {
            get;
            set;
        }

        String UserName
        {
            get;
            set;
        }

        String Code
        {
            get;
            set;
        }

        String FullCode
        {
            get;
            set;
        }

        String FullName
        {
            get;
            set;
        }

        Decimal ReceptionSum
        {
            get;
            set;
        }

        String ReceptionDescription
        {
            get;
            set;
        }

        Int32 ReceptionID2
        {
            get;
            set;
        }

        String ReceptionSanadNO
        {
            get;
            set;
        }

        DateTime ReceptionDateM
        {
            get;
            set;
        }

        String ReceptionDateSH
        {
            get;
            set;
        }

    }
}

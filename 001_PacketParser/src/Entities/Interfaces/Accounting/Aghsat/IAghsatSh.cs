/*
 * Declares a smaller record than IAghsatM, with DateTime dates only and no string twins, and a
 * PardakhtGuid in place of the Reception fields.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Aghsat
{
    public interface IAghsatSh : IHasGuid
    {
        /// <summary>
        /// Guid is declared here directly alongside IHasGuid, whereas IAghsatM does not declare it.
        /// </summary>
        Guid Guid
        {
            get;
            set;
        }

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

        DateTime DateSarresid
        {
            get;
            set;
        }

        DateTime DateM
        {
            get;
            set;
        }

        Guid UGuid
        {
            get;
            set;
        }

        Guid PardakhtGuid
        {
            get;
            set;
        }

        Decimal Price
        {
            get;
            set;
        }

    }
}

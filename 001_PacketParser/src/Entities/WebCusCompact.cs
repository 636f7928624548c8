/*
 * Holds a compact customer record for exchange through the ICusCompact interface. It carries
 * group, visitor and title ids alongside their Guid counterparts, name parts, two codes, an
 * account balance, role flags, picture strings, a phone number and a server-side status. All
 * members are plain auto-properties except FullName, which is computed from the name parts.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces;
using System;
namespace PacketParser.Entities
{
    public class WebCusCompact : ICusCompact
    {
        public short IdGroup { get; set; }

        public int VisitorId { get; set; }

        public short Title { get; set; }

        public string Name { get; set; }

        public string Family { get; set; }

        public bool Status { get; set; }

        public long Code { get; set; }

        public long LongCode { get; set; }

        public decimal Account { get; set; }

        public bool Special { get; set; }

        public string PicFace { get; set; }

        public string PicSign { get; set; }

        public int TafsilId { get; set; }

        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public Guid GroupGuid { get; set; }

        public Guid VisitorGuid { get; set; }

        public Guid TitleGuid { get; set; }

        public bool IsBazaryab { get; set; }

        public bool IsSupervisor { get; set; }

        public bool IsEtebari { get; set; }

        public string Tell1 { get; set; }
        /// <summary>
        /// The getter joins Name and Family with one space, so Name "A" and Family "B" give "A B",
        /// and a null Family gives "A ". The empty setter lets serializers assign the property, but
        /// any value written to it is discarded.
        /// </summary>
        public string FullName
        {
            get => Name + " " + Family;
            set { }
        }

        public ServerStatusForClient ServerStatus { get; set; }

        public Guid TafsilGroupGuid { get; set; }
    }
}

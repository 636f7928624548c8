/*
 * Declares an empty serializable SanadDetMetaData with no members.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.Entities.MetaData
{
    public class SanadDetMetaData : Serializable<SanadDetMetaData>
    {
 
    }
}

/*
 * Declares an empty serializable AnbarGardaniMetaData type with no members.
 */
using System;

namespace PacketParser.Entities.MetaData
{
    public class AnbarGardaniMetaData : Serializable<AnbarGardaniMetaData>
    {
    }

}

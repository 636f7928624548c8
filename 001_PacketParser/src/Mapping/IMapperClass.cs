/*
 * Declares mapping from a source T into either a new U or a supplied U.
 */
using AutoMapper;

namespace PacketParser.Mapping
{
    public interface IMapperClass
    {
        U CreateMap<T, U>(T source) where U : class, new();

        U CreateMap<T, U>(T source, U desctination) where U : class, new();
    }

}

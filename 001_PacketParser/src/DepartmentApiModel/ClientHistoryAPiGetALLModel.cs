/*
 * Request shape holding credentials plus optional filters: a Top count, a hash id and a start
 * time, each of which is nullable and left null when unset.
 */
using System;

namespace PacketParser.DepartmentApiModel
{
    public class ClientHistoryAPiGetALLModel
    {
        public string UserName
        { get; set; }

        public string Password
        { get; set; }

        public int? Top
        { get; set; }

        public long? HashId
        { get; set; }

        public DateTime? StarTime { get; set; }
    }
}

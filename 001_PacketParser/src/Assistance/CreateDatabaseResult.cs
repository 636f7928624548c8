/*
 * Holds the outcome of creating a database: save info (non-null by default), connection string and
 * status.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace PacketParser.Assistance
{
    public class CreateDatabaseResult
    {
        public ReturnedSaveFuncInfo ReturnedSaveFuncInfo { get; set; } = new ReturnedSaveFuncInfo();
        public string ConnectionString { get; set; }
        public EnCreateDataBase Status { get; set; }
    }
}

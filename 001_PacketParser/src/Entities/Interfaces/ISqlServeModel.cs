namespace PacketParser.Entities.Interfaces { public interface ISqlServeModel { string TableName(); } }

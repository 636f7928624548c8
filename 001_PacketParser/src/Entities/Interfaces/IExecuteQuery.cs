namespace PacketParser.Entities.Interfaces { public interface IExecuteQuery { string Query { get; set; } } }

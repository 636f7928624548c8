/*
 * Describes a SQL Server table by get-only id, name, schema and creation date. GetAllAsync takes
 * any number of table names through params and returns a task yielding a list of the same
 * interface.
 */
namespace PacketParser.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface ISqlServerTableInformation
    {
        long TableId { get; }
        string TableName { get; }
        string SchemaName { get; }
        DateTime CreateDate { get; }
        Task<List<ISqlServerTableInformation>> GetAllAsync(params string[] tableNames);
    }
}

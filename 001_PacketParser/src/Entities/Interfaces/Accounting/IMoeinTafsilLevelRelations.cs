using System; using System.Collections.Generic;

namespace PacketParser.Entities.Interfaces.Accounting { public interface IMoeinTafsilLevelRelations { Guid Guid { get; set; } Guid MoeinGuid { get; set; } Guid TafsilLevelGuid { get; set; } } }

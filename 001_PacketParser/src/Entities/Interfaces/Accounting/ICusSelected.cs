using System; using System.Collections.Generic; using PacketParser.Entities.Interfaces.Accounting;

namespace PacketParser.Entities.Interfaces.Accounting { public interface ICusSelected : IHasGuid { string Code { get; set; } string Title { get; set; } short? Type { get; set; } Guid UGuid { get; set; } string Description { get; set; } } }

using System; using System.Collections.Generic;

namespace PacketParser.Entities.Interfaces.Accounting { public interface IProductType : IHasGuid { Guid Guid { get; set; } Guid PRDGuid { get; set; } Guid DPTGuid { get; set; } float RemQT { get; set; } decimal AVGPrice { get; set; } decimal RemTotalPrice { get; set; } string Title { get; set; } string Description { get; set; } bool ST { get; set; } } }

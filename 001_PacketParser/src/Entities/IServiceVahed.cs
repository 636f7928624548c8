using System; using System.Collections.Generic;

namespace PacketParser.Entities { public interface IServiceVahed : IHasGuid { string Description { get; set; } string Name { get; set; } bool Status { get; set; } } }

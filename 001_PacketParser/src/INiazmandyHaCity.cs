using System; namespace PacketParser.Entities.Interfaces.Advertise { public interface INiazmandyHaCity : IHasGuid { string CityName { get; set; } } }

using System; namespace PacketParser.Entities.Interfaces.Advertise { public interface INiazCities : IHasGuid { string CityName { get; set; } } }

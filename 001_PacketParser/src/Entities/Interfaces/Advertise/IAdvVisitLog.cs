using System;

namespace PacketParser.Entities.Interfaces.Advertise { public interface IAdvVisitLog : IHasGuid { Guid AdvGuid { get; set; } DateTime DateM { get; set; } int VisitCount { get; set; } string AdvStatus { get; set; } short StatusCode { get; set; } AdvertiseType Type { get; set; } } }

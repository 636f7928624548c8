/*
 * Login extras contract pairing device identifiers and a DbGuid with WebUserInformation.
 * AndroidIme and LkSerial are longs here, while IOrder and IPardakht hold them as strings, so
 * values moving between them need conversion.
 */
using System;

namespace PacketParser.Entities {
    public interface ILoginExtention {

        long AndroidIme { get; set; }

        string CpuSerial { get; set; }

        Guid DbGuid { get; set; }

        string HardSerial { get; set; }

        ENSource Source { get; set; }

        long LkSerial { get; set; }

        WebUserInformation UserInfo { get; set; }
    }
}

/*
 * Compact customer contract: the shared identity, modified and status interfaces, plus a FullName
 * and a list of WebTafsilNumbers entries.
 */
using System.Collections.Generic;

namespace PacketParser.Entities {
    public interface ICusMicro : Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid {

        string FullName { get; set; }

        List<WebTafsilNumbers> Numbers { get; set; }
    }
}

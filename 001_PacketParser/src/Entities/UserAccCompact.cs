/*
 * Holds a compact user account: its Guid, user name and name, password data as an obsolete
 * HashedPass string and as SafePassword bytes, and the attached WebCashier list.
 */
namespace PacketParser.Entities
{
    using System;
    using System.Collections.Generic;

    public class UserAccCompact
    {
        public Guid Guid { get; set; }
        public string UserName { get; set; }
        public string Name { get; set; }

        [Obsolete("This property is obsolete. Use HashedPass instead.", false)]
        public string HashedPass { get; set; }
        public byte[] SafePassword { get; set; }
        public List<WebCashier> Cashiers { get; set; }
    }
}

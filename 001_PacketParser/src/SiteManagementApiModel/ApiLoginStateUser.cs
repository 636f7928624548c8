/*
 * Data holder for a user's login state: user and department identifiers, the login result, a
 * registration time and a source.
 */
using System;

namespace PacketParser.SiteManagementApiModel
{
    public class ApiLoginStateUser
    {
        public int UserID { get; set; }
        public short DepID { get; set; }
        public int User_Department_ID { get; set; }
        public Entities.EnLoginResult LoginResult { get; set; }
        public DateTime RegisterDate { get; set; }
        public Entities.ENSource Source { get; set; }
    }

}

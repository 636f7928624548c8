/*
 * Plain record of a department user's name, password, department id, login result and registration
 * date, with no behavior.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.DepartmentApiModel
{

    public class ApiLoginStateDep
    {
        public string UserName { get; set; }
        public string UserPass { get; set; }
        public short DepID { get; set; }
        public EnLoginResult LoginResult { get; set; }
        public DateTime RegisterDate { get; set; }
    }
}

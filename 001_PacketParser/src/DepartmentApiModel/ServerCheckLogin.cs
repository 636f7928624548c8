/*
 * Carries a department user name, password and token together, with no behaviour.
 */
namespace PacketParser.DepartmentApiModel
{
    public class ServerCheckLogin
    {
        public string DepartmentUserName { get; set; }
        public string DepartmentPassword { get; set; }
        public string RestToken { get; set; }
    }
}

/*
 * Names the four caller forms as short values 1 to 4; zero matches no member.
 */
namespace PacketParser.Entities
{
    public enum EnCheckPrintCallerForm : short
    {
        FrmCheck = 1, FrmVagozar = 2, FrmVariz = 3, FrmBardasht = 4
    }
}

/*
 * Contact request categories as short values from None at 0 through 6, each assigned explicitly.
 */
namespace PacketParser.Entities
{
    public enum TypeContact : short
    {
        None = 0,
        CallUS = 1,
        Namayande = 2,
        FreeDownLoad = 3,
        Hesabdar = 4,
        Estekhdam = 5,
        Shekayat = 6
    }
}

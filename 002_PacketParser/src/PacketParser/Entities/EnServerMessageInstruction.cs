/*
 * Instruction codes run 0–7: none = 0 is the default, ping is 1 and pongExists is 2.
 */
namespace PacketParser.Entities
{
    public  enum EnServerMessageInstruction
    {
        none=0,
        ping=1,
        pongExists=2,
        pongNotExists=3,
        publicKey=4,
        symmetricKey=5,
        setting=6,
        IsSecured=7,
    }
}

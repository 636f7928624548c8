/*
 * Instructions backed by int, numbered implicitly 0 to 7: none, ping, two pong replies, publicKey,
 * symmetricKey, setting and IsSecured.
 */
namespace PacketParser.Entities
{
    public enum EnServerMessageInstruction : int
    {
        none ,
        ping ,
        pongExists ,
        pongNotExists ,
        publicKey ,
        symmetricKey ,
        setting ,
        IsSecured ,

     }
}

/*
 * Exposes a single GetUsername call that returns a string.
 */
namespace PacketParser.Entities
{
    public interface IWindowsPlatform
    {
        string GetUsername();
    }
}

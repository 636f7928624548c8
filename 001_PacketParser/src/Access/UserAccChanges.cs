/*
 * A short-backed enum with two values: None stored as 1 and Product as 2.
 */
namespace PacketParser.Access
{
    internal enum UserAccChanges : short
    {
        None = 1,
        Product = 2
    }
}

/*
 * Plain record of a department user, with its ENSource origin.
 */
namespace PacketParser.Entities
{
    public class DepUserView
    {
        public int Id { get; set; }
        public short DepId { get; set; }
        public string Name { get; set; }
        public ENSource Source { get; set; }
    }
}

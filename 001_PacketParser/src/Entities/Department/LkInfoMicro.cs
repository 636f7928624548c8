/*
 * Pairs a license serial with a name, as data only.
 */
namespace PacketParser.Entities.Department
{
	public class LkInfoMicro
	{
		public long LkSerial { get; set; }
		public string Name { get; set; }

	}
}

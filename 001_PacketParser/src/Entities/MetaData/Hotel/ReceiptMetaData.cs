/*
 * Empty class with no members, so its instances carry no data.
 */
namespace PacketParser.Entities.MetaData.Hotel
{
	public class ReceiptMetaData
	{
	}
}

/*
 * Generic class constructed from an API URL string; it has no other members.
 */
namespace PacketParser
{
    public class WebApiManager<T>
    {
        public WebApiManager(string apiUrl)
        {

        }
    }
}

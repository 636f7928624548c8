/*
 * Holds the user web-service base URL, built from HttpHelpers.ApiUrl plus "Webservice/User/".
 */
namespace PacketParser.Entities.Department
{
    public class WebuserClient
    {
        public static string Url = HttpHelpers.ApiUrl + "Webservice/User/";
    }
}

/*
 * Builds short links and looks up stored ones. The constructor sets Guid, DepId and Source;
 * GenerateUrl then splits a URL into OrginalUrl (scheme and host) and Path, which LongUrl joins
 * back, and sets ShortUrl to the host plus a hex code from a random number mixed with the Guid's
 * hash. GetAsync is static and independent: it asks the LinkGenerator API's Get endpoint, sending
 * the short URL as a header.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Entities
{
    public class WebLinkGenerator : Serializable<WebLinkGenerator>
    {


        /// <summary>
        /// Read once from HttpHelpers.ApiUrl when the type initializes; later changes to ApiUrl are
        /// not picked up.
        /// </summary>
        static string apiUrl = $"{HttpHelpers.ApiUrl}api/LinkGenerator/";


        public Guid Guid { get; set; }
        public string OrginalUrl { get; set; }
        public string Path { get; set; }
        public string LongUrl => OrginalUrl + Path;
        public string ShortUrl { get; set; }
        public ENSource Source { get; set; }
        public short DepId { get; set; }
        public WebLinkGenerator(Guid guid, short depId, ENSource source)
        {
            this.Guid = guid;
            this.DepId = depId;
            this.Source = source;
        }
        public void GenerateUrl(string longurl = "https://portal.example/AdminLogin")
        {
            try
            {
                if (Guid == Guid.Empty)
                {
                    Guid = Guid.NewGuid();
                }
                var urlSplit = longurl.Split('/');
                var http = urlSplit[0];
                var domain = urlSplit[2];
                OrginalUrl = http + "//" + domain;
                Path = null;
                for (int i = 3; i < urlSplit.Length; i++)
                {
                    Path += "/" + urlSplit[i];
                }
                int urlCode = unchecked(new Random().Next(10000000, 99999999) + Guid.GetHashCode());


                // int.GetHashCode returns the value itself, so this prints urlCode as eight hex
                // digits, 255 becoming 0x000000FF, and ShortUrl changes on every call.
                ShortUrl = OrginalUrl + "/" + string.Format("0x{0:X8}", urlCode.GetHashCode());

            }
            catch (Exception e)
            {
                Serilog.Log.Error(e, "");
                throw;
            }

        }

        /// <summary>
        /// Errors come back inside the returned wrapper rather than being thrown.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebLinkGenerator>> GetAsync(string shortUrl, CancellationToken token = default)
        {
            ReturnedSaveFuncInfoWithValue<WebLinkGenerator> result = new ReturnedSaveFuncInfoWithValue<WebLinkGenerator>();
            try
            {
                var paramzs = new Dictionary<string, string>() { { nameof(ShortUrl), shortUrl } };

                var value = await HttpHelpers.GetFromApi<WebLinkGenerator>(apiUrl + "Get", token: token, 3, headers: paramzs);

                result.AddReturnedValue(value, ReturnedState.Log);
                if (result.HasError)
                {
                    return result;
                }

                result.value = value.value?.Data;
            }
            catch (Exception e)
            {
                Serilog.Log.Error(e, "");
                result.AddReturnedValue(e);
            }
            return result;
        }
    }
}

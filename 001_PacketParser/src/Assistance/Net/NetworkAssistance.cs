/*
 * Gives static helpers for the network side of the program: finding the active gateway, checking
 * internet reach by pinging several hosts at once, looking up this machine's public and LAN IPv4
 * addresses, and fetching page text. It also keeps a JSON file of gateway entries, each one a
 * NetworkAssistance instance with a GateWayAddress, and picks the next gateway to use.
 * GetNextGateWayAsync compares the current gateway from FindGateWay with the list from
 * GetAllAsync, which falls back to GetDefaultGateWays and writes that file when it is missing.
 * Most methods catch their own exceptions, log them, and return null, false or an empty value.
 */
using Newtonsoft.Json;
using PacketParser.Entities;
using Serilog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace PacketParser.Assistance.Net
{
    public class NetworkAssistance : Entities.Serializable<NetworkAssistance> 
    {
        #region Properties ...
        /// <summary>
        /// One gateway address per entry; this is the only instance data written to and read from
        /// the gateway JSON file.
        /// </summary>
        public string GateWayAddress { get; set; }

        /// <summary>
        /// When set, the internet check pings this address instead of its fixed list (e.g. 127.0.0.1 in a test run).
        /// </summary>
        public static string PingAddressOverride { get; set; }

        #endregion Properties ...

        #region Method ...

        /// <summary>
        /// GateWay داخل سیستم NetworkInterface متد جستجوی همه ها
        /// </summary>
        /// <returns></returns>
        public static string FindGateWay()
        {
            try
            {
                // Takes the first non-null gateway over all interfaces that are up and not
                // loopback, in the order the OS lists them, and returns null when none has one.
                return NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .SelectMany(n => n.GetIPProperties()?.GatewayAddresses)
                    .Select(g => g?.Address)
                    .FirstOrDefault(a => a != null)?.ToString();
            }
            catch (Exception ex)
            {
                ex.StartLog();
                return null;
            }
        }

        /// <summary>
        /// pingاستفاده از برد برای بررسی اینترنت اکسس
        /// </summary>
        /// <param name="nameOrAddress"></param>
        /// <returns></returns>
        private static async Task<bool> PingHost(string nameOrAddress)
        {
            bool pingable = false;
            Ping pinger = null;

            try
            {
                pinger = new Ping();
                // When the override is set it replaces every target, so each call in the internet
                // check pings that same address.
                pingable = pinger.Send(PingAddressOverride ?? nameOrAddress)?.Status == IPStatus.Success;
            }
            catch (PingException)
            {
                // Discard PingExceptions and return false;
                pingable = false;
            }
            catch (Exception ex)
            {
                // Other failures are logged and the result stays false, so an error counts the
                // same as a failed ping.
                Log.Error(ex, "");
            }
            finally
            {
                pinger?.Dispose();
            }

            return pingable;
        }

        /// <summary>
        /// بررسی اینترنت اکسس
        /// </summary>
        /// <returns></returns>
        public static async Task<bool> CheckIntenetAccessAsync()
        {
            try
            {
                var lst = new List<Task<bool>>();
                lst.Add(PingHost("203.0.113.1"));
                lst.Add(PingHost("203.0.113.15"));
                lst.Add(PingHost("203.0.113.136"));
                lst.Add(PingHost("8.8.8.8"));
                lst.Add(PingHost("4.2.2.4"));
                lst.Add(PingHost("1.1.1.1"));
                lst.Add(PingHost("1.1.1.1"));

                // Handles the ping tasks in the order they finish and removes each one, so the
                // loop ends after all of them; the first success returns true at once.
                while(lst.Any())
                {
                    var finishedFirst = await Task.WhenAny(lst);
                    lst.Remove(finishedFirst);
                    if (await finishedFirst)
                        return true;
                }
            }
            catch(Exception ex)
            {
                ex.StartLog();
            }
            
            // Reached only when every ping failed or an exception was logged.
            return false;
        }

        /// <summary>
        /// full متد استخراج آی پی سرور
        /// </summary>
        /// <returns></returns>
        public static string GetLocalIpAddress()
        {
            string retVal = "";
            try
            {
                // Asks the first lookup service and calls the second only if the first gives null
                // or an empty string; both give null on failure, so the result can be null.
                retVal = GetLocalIpAddressFromIfConfig();
                if(string.IsNullOrEmpty(retVal))
                    retVal = GetLocalIpAddressFromCheckIp();
            }
            catch(Exception ex)
            {
                ex.StartLog();
            }
            return retVal;
        }

        /// <summary>
        /// سرور local متد استخراج آی پی
        /// </summary>
        /// <returns></returns>
        public static string GetNetworkIpAddress()
        {
            try
            {
                // Returns the first IPv4 address in the host's DNS entry; IPv6 entries are
                // skipped.
                foreach (var ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return ip.ToString();
                    }
                }
                // Thrown inside the try on purpose, so the case with no IPv4 address is logged and
                // ends in null like any other failure.
                throw new Exception("No network adapters with an IPv4 address in the system!");
            }
            catch(Exception ex)
            {
                ex.StartLog();
                return null;
            }
        }

        /// <summary>
        /// متد دریافت کد اچ تی ام ال برای بسترهای کانتنت سرور
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GetHtmlCode(string url)
        {
            string retVal = "";
            using (var jm = new JaegerMonitor("GetHtmlCode"))
            {
                try
                {
                    var myRequest = (HttpWebRequest)WebRequest.Create(url);
                    using (var response = (HttpWebResponse)myRequest.GetResponse())
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        Stream receiveStream = response.GetResponseStream();
                        StreamReader readStream = null;

                        if (receiveStream != null)
                        {
                            // Decodes with the charset the response declares and uses the reader's
                            // default only when it declares none.
                            readStream = string.IsNullOrWhiteSpace(response.CharacterSet)
                                ? new StreamReader(receiveStream)
                                : new StreamReader(receiveStream, System.Text.Encoding.GetEncoding(response.CharacterSet));
                        }

                        // The result stays "" when the status is not OK or an exception is logged,
                        // and it becomes null only when there is no response stream.
                        retVal = readStream?.ReadToEnd();

                        response.Close();
                        readStream?.Close();
                    }
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
                return retVal;
            }
        }

        /// <summary>
        /// متد دریافت گیت وی های موجود از متن
        /// </summary>
        /// <param name="gateWayPath"></param>
        /// <returns></returns>
        public static async Task<List<NetworkAssistance>> GetAllAsync(string gateWayPath)
        {
            var lst = new List<NetworkAssistance>();
            try
            {
                if (File.Exists(gateWayPath))
                {
                    // If the JSON fails to parse, the exception is caught below and the method
                    // returns the empty list made above, not the defaults.
                    lst = File.ReadAllText(gateWayPath).FromJson<List<NetworkAssistance>>();
                    // A file that parses to null or to an empty list is treated like a missing
                    // file, and the built-in defaults are used.
                    if (!(lst != null && lst.Any()))
                        lst = GetDefaultGateWays(gateWayPath);
                }
                else
                {
                    lst = GetDefaultGateWays(gateWayPath);
                }
                
            }
            catch(Exception ex)
            {
                ex.StartLog();
            }
            return lst;
        }

        private static List<NetworkAssistance> GetDefaultGateWays(string gateWayPath)
        {
            var lst = new List<NetworkAssistance>();
            try
            {
                lst = new List<NetworkAssistance>
                {
                    new NetworkAssistance
                    {
                        GateWayAddress = "192.168.1.5"
                    },
                    new NetworkAssistance
                    {
                        GateWayAddress = "192.168.1.2"
                    },
                    new NetworkAssistance
                    {
                        GateWayAddress = "192.168.1.4"
                    }
                };

                // Writes the defaults only when the file is missing or its text is empty, so a
                // file with other contents is never overwritten.
                if (!File.Exists(gateWayPath) || string.IsNullOrEmpty(File.ReadAllText(gateWayPath)))
                    File.WriteAllText(gateWayPath, lst.ToStringJson(false));
            }
            catch(Exception ex)
            {
                ex.StartLog();
            }
            return lst;
        }

        /// <summary>
        /// متد اتخاب گیت وی بعدی، در صورتی که فقط دو گیت وی داشته باشیم بدیهی است که گیت وی بعدی بهترین است، در صورتی که تعداد گیت وی ها از دو تا بیشتر شد بصورت روندم اونا را انتخاب کن
        /// </summary>
        /// <param name="gateWayPath"></param>
        /// <returns></returns>
        public static async Task<NetworkAssistance> GetNextGateWayAsync(string gateWayPath)
        {
            NetworkAssistance ret = null;
            try
            {
                var gateWayNow = FindGateWay();

                var lst = await GetAllAsync(gateWayPath);

                // With two entries [A, B]: if the current gateway is A the result is B, and for B
                // or any other value it is A, so the two take turns.
                if(lst.Count() == 2)
                {
                    ret = gateWayNow == lst?.FirstOrDefault()?.GateWayAddress ? lst[1] : lst[0];
                }
                else if(lst.Count() > 2)
                {
                    // Next(0, n) gives an index from 0 to n-1, so any entry can be picked,
                    // including the gateway in use now.
                    var index = new Random().Next(0, lst.Count());
                    ret = lst[index];
                }
                else
                {
                    // This covers one entry or none; an empty list makes lst[0] throw, which is
                    // caught and logged, so the method returns null.
                    ret = lst[0];
                }
            }
            catch(Exception ex)
            {
                ex.StartLog();
            }
            
            return ret;
        }


        private static string GetLocalIpAddressFromIfConfig()
        {
            try
            {
                var url = "http://ifconfig.me";
                var request = (HttpWebRequest)WebRequest.Create(url);
                // Sets a command-line user agent, so the service replies with the bare address
                // text and not a page.
                request.UserAgent = "curl";
                request.Method = "GET";

                string publicIPAddress;

                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                    {
                        publicIPAddress = stream.ReadToEnd();
                    }
                }

                // Removes the trailing newline from the plain-text reply so only the address is
                // left.
                return publicIPAddress.Replace("\n", "");
            }
            catch(Exception ex)
            {
                // Failures are sent as a message through the bot helper and not to the log, and
                // null lets the caller try the next service.
                WebTelegramMessage.GetNp_Advertise_bot().Sent2web("#GetLocalIpAddress//#Exception//" + ex.Message);
                return null;
            }
        }

        private static string GetLocalIpAddressFromCheckIp()
        {
            try
            {
                string externalIP = "";
                using (WebResponse response = WebRequest.Create("http://checkip.dyndns.org/").GetResponse())
                {
                    using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                    {
                        externalIP = stream.ReadToEnd();
                    }
                }
                int StartRange = externalIP.IndexOf("Address: ") + 9;
                int EndRange = externalIP.LastIndexOf("</body>");
                externalIP = externalIP.Substring(StartRange, EndRange - StartRange);

                return externalIP;
            }
            catch (Exception ex)
            {
                WebTelegramMessage.GetNp_Advertise_bot().Sent2web("#GetLocalIpAddress//#Exception//" + ex.Message);
                return null;
            }
        }
        #endregion Method ...
    }
}

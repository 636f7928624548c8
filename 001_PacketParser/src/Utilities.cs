/*
 * The library's shared helpers, called both as Utilities.X(...) and as extension methods: raising the
 * entities' async events, cutting a list of entities into packets, reading an enum member's
 * [PersianName], tolerant number parsing, versions, debug text, hashes and file download.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Entities.Attendance;

namespace PacketParser
{
    public static class Utilities
    {
        /// <summary>
        /// At most this many entities go into one part of a packet.
        /// </summary>
        public static int MaxItemsPerPart { get; set; } = 100;

        /// <summary>
        /// Runs every handler of the event and waits for all of them; a cancelled token stops before the call.
        /// With a timeout, handlers still running after that many seconds are logged and left to finish alone.
        /// </summary>
        public static async Task RaiseEvent<TArgs>(this Func<object, TArgs, Task> handler, object sender, TArgs args, CancellationToken cancellationToken = default,
            int timeOutSecond = 0, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "")
        {
            if (handler == null)
                return;
            cancellationToken.ThrowIfCancellationRequested();
            var all = Task.WhenAll(handler.GetInvocationList().Cast<Func<object, TArgs, Task>>().Select(h => h(sender, args) ?? Task.CompletedTask));
            if (timeOutSecond > 0 && await Task.WhenAny(all, Task.Delay(timeOutSecond * 1000)) != all)
            {
                WebErrorLog.ErrorLogInstance.Warning(new TimeoutException($"event handlers of {typeof(TArgs).Name} took over {timeOutSecond}s"), memberName);
                return;
            }
            await all;
        }

        public static Task RaiseEventOnNewThread<TArgs>(this Func<object, TArgs, Task> handler, object sender, TArgs args)
            => Task.Run(() => handler.RaiseEvent(sender, args));

        /// <summary>
        /// Cuts the items into parts of at most MaxItemsPerPart each; the parts share one reference id
        /// (relatedPacketId when given) and carry their index and count, so the receiver can tell when all came.
        /// The flags after debugDescription are the callers' own notes; the packet has no field for them.
        /// </summary>
        public static List<Packet> GeneratePackets<T>(this IEnumerable<T> items, PacketType type, short action,
            string[] subPacketActions = null, bool isSync = false, Guid? TranNo = null, int partitionId = 0,
            bool compressResult = false, string debugDescription = "", bool deliveryRequest = true,
            bool allPacketOneGuid = true, bool isNotLast = false, bool isLast = true, bool isTemp = false,
            bool isDeleteReq = false, bool setClientId = false, bool loging = false, bool needFlush = false,
            bool emitMachineSpecification = true, bool emitUserHostSpecification = true, bool transmissionManaged = false,
            bool crcCalculation = false, bool isProtected = false, bool isStorable = false, bool isSaveJusGuid = false,
            bool addSync = false, bool status = false, string partitionKey = "", bool isCalc = false)
        {
            var list = items?.ToList() ?? new List<T>();
            var referenceId = TranNo ?? Guid.NewGuid();
            var totalParts = (short)Math.Max(1, (list.Count + MaxItemsPerPart - 1) / MaxItemsPerPart);
            var packets = new List<Packet>();
            for (short part = 0; part < totalParts; part++)
            {
                var content = Json.ToBytesJson(list.Skip(part * MaxItemsPerPart).Take(MaxItemsPerPart).ToList());
                packets.Add(new Packet(type, action, content, subPacketActions, part, totalParts,
                    allPacketOneGuid || part == 0 ? referenceId : Guid.NewGuid(), isSync, partitionId, debugDescription ?? "")
                { DeliveryRequested = deliveryRequest });
            }
            return packets;
        }

        public static Packet GeneratePacket<T>(this T item, PacketType type, short action)
            => new[] { item }.GeneratePackets(type, action).First();

        /// <summary>
        /// The [PersianName] text of an enum member, else its name.
        /// </summary>
        public static string GetDisplay(this Enum value)
        {
            if (value == null)
                return "";
            var field = value.GetType().GetField(value.ToString());
            return field?.GetCustomAttribute<PersianName>()?.Text ?? value.ToString();
        }

        public static string GetRemoteFileAttribute(this Enum value)
        {
            var field = value?.GetType().GetField(value.ToString());
            return field?.GetCustomAttribute<RemoteFilePath>()?.Text ?? value?.ToString() ?? "";
        }

        /// <summary>
        /// The [AttHelpURL] of the named property of the item's type.
        /// </summary>
        public static AttHelpURL GetExtentionHelpURLAttr<T>(T item, string propertyName)
            => typeof(T).GetProperty(propertyName)?.GetCustomAttribute<AttHelpURL>() ?? new AttHelpURL("");

        /// <summary>
        /// The first maxCount lines, and how many more there were.
        /// </summary>
        public static string GenerateDebugDescription(this IEnumerable<string> lines, int maxCount = 10)
        {
            var list = lines?.ToList() ?? new List<string>();
            var text = string.Join("\r\n", list.Take(maxCount));
            return list.Count > maxCount ? text + $"\r\n... (+{list.Count - maxCount})" : text;
        }

        public static long ParseToLong(this string value, long defaultValue = 0)
            => long.TryParse(value?.Trim(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var r) ? r : defaultValue;

        public static short ParseToShort(this string value, short defaultValue = 0)
            => short.TryParse(value?.Trim(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var r) ? r : defaultValue;

        public static int ParseToInt(this string value, int defaultValue = 0)
            => int.TryParse(value?.Trim(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var r) ? r : defaultValue;

        public static double ParseToDouble(this string value, double defaultValue = 0, int digits = 15)
            => double.TryParse(value?.Trim(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var r) ? Math.Round(r, digits) : defaultValue;

        public static decimal ParseToDecimal(this string value, decimal defaultValue = 0, int digits = 28)
            => decimal.TryParse(value?.Trim(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var r) ? Math.Round(r, digits) : defaultValue;

        public static DateTime ParseToDate(this string value)
            => DateTime.TryParse(value?.Trim(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var r) ? r : DateTime.MinValue;

        /// <summary>
        /// "major.minor.build.revision" as major*10^7 + minor*10^5 + build*10^3 + revision. A version that
        /// is not of that form gives 0, or throws when throwException is set.
        /// </summary>
        public static long VersionStringToLong(this string version, bool throwException = true)
        {
            try
            {
                var parts = (version ?? "").Trim().Split('.').Select(p => long.Parse(p)).ToList();
                while (parts.Count < 4)
                    parts.Add(0);
                return parts[0] * 10000000 + parts[1] * 100000 + parts[2] * 1000 + parts[3];
            }
            catch (Exception) when (!throwException)
            {
                return 0;
            }
        }

        public static Task<string> GetTranslateAsync(string message)
            => LanguageAndCalendar.Instance.GetValueAsync(message);

        public static string ReturnResponseError(HttpResponseMessage response)
        {
            if (response == null)
                return "response is null";
            var body = response.Content?.ReadAsStringAsync().GetAwaiter().GetResult();
            return $"{(int)response.StatusCode} {response.ReasonPhrase}" + (string.IsNullOrEmpty(body) ? "" : "//" + body);
        }

        /// <summary>
        /// Whether the address answers; with checkSsl only over https with a valid certificate.
        /// </summary>
        public static async Task<bool> CheckWebAddressExsistAsync(string url, bool checkSsl)
        {
            try
            {
                if (checkSsl && !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                    url = "https://" + url.Replace("http://", "");
                else if (!url.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                    url = "http://" + url;
                using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
                using var response = await client.GetAsync(url);
                return true;
            }
            catch (HttpRequestException)
            {
                return false;
            }
            catch (TaskCanceledException)
            {
                return false;
            }
        }

        /// <summary>
        /// The check digit of an EAN-13 code from its first twelve digits.
        /// </summary>
        public static int Checksum_EAN13Barcode(string code)
        {
            var sum = 0;
            for (var i = 0; i < 12; i++)
                sum += (code[i] - '0') * (i % 2 == 0 ? 1 : 3);
            return (10 - sum % 10) % 10;
        }

        public static string CalcSafeHashBase64(string text, string salt)
        {
            using var sha = SHA256.Create();
            return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes((salt ?? "") + (text ?? ""))));
        }

        public static string KeepCharacters(this string text, string characters)
            => text == null ? null : new string(text.Where(characters.Contains).ToArray());

        public static string ToBase64(this string text)
            => Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? ""));

        /// <summary>
        /// The CRC-32 of a file's bytes, as the file servers give it.
        /// </summary>
        public static long FileCrc32(string path)
        {
            uint crc = 0xFFFFFFFF;
            foreach (var b in File.ReadAllBytes(path))
            {
                crc ^= b;
                for (var k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }

        /// <summary>
        /// Downloads the file unless a copy with the same CRC is already there; a CRC that does not match is
        /// refused and the partial file removed.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<DownLoadStatus>> DownnLoadFile(Uri uri, string localPath, CancellationToken token, long crc, bool deleteOnSourceWhenOk = false)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<DownLoadStatus>();
            try
            {
                if (File.Exists(localPath) && (crc == 0 || FileCrc32(localPath) == crc))
                {
                    ret.value = DownLoadStatus.FileExsistOnLocal;
                    return ret;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(localPath));
                var temp = localPath + ".download";
                using (var client = new HttpClient())
                using (var response = await client.GetAsync(uri, token))
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        ret.value = DownLoadStatus.NotFound;
                        return ret.AddError(EnSystem.WebService, "not found: " + uri);
                    }
                    response.EnsureSuccessStatusCode();
                    File.WriteAllBytes(temp, await response.Content.ReadAsByteArrayAsync());
                }
                if (crc != 0 && FileCrc32(temp) != crc)
                {
                    File.Delete(temp);
                    ret.value = DownLoadStatus.Damaged;
                    return ret.AddError(EnSystem.ClientSystem, "Crc Not match//" + uri);
                }
                if (File.Exists(localPath))
                    File.Delete(localPath);
                File.Move(temp, localPath);
                ret.value = DownLoadStatus.Complate;
            }
            catch (OperationCanceledException)
            {
                ret.value = DownLoadStatus.CancelDownLoad;
                ret.AddErrorTokenIsCancelled();
            }
            catch (Exception ex)
            {
                ret.value = DownLoadStatus.ErrorOnOpration;
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        /// <summary>
        /// Logs an exception that a screen caught.
        /// </summary>
        public static void ToPerfCatch(this Exception exception, string description = "", [System.Runtime.CompilerServices.CallerMemberName] string memberName = "",
            [System.Runtime.CompilerServices.CallerFilePath] string sourceFilePath = "", [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0)
            => WebErrorLog.ErrorLogInstance.StartLog(exception, description, memberName, sourceFilePath, sourceLineNumber);

        public static BindingList<T> ToSortableBindingList<T>(this IEnumerable<T> items)
            => new BindingList<T>(items?.ToList() ?? new List<T>());
    }
}

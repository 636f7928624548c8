/*
 * Compresses and decompresses whole byte arrays in gzip format through in-memory streams. Both
 * methods return null for null input, but they fail differently: Decompress hands back its input
 * unchanged, while Compress logs the exception and returns null.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using PacketParser.Entities;

namespace PacketParser
{
    public class GZip
    {
        public static async Task<byte[]> Decompress(byte[] data)
        {
            try
            {
                if (data == null)
                {
                    return null;
                }

                // Any exception inside this block falls to the catch that returns the original
                // array. An example is bytes without a gzip header, so data that was never
                // compressed passes through as is.
                using (MemoryStream compressedStream = new MemoryStream(data))
                {
                    using (GZipStream zipStream = new GZipStream(compressedStream, CompressionMode.Decompress))
                    {
                        using (MemoryStream resultStream = new MemoryStream())
                        {
                            zipStream.CopyTo(resultStream);
                            return resultStream.ToArray();
                        }
                    }
                }
            }
            catch
            {
                return data;
            }
        }

        public static async Task<byte[]> Compress(byte[] data)
        {
            try
            {
                if (data == null)
                {
                    return null;
                }

                using (MemoryStream compressedStream = new MemoryStream())
                {
                    using (GZipStream zipStream = new GZipStream(compressedStream, CompressionMode.Compress))
                    {
                        await zipStream.WriteAsync(data, 0, data.Length);
                    }

                    // The gzip stream was disposed just above, before ToArray, so its final block
                    // and footer are already written into compressedStream; reading earlier would
                    // give a truncated archive.
                    return compressedStream.ToArray();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
    }
}

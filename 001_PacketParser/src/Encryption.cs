/*
 * String extension methods that encrypt and decrypt with TripleDES in ECB mode with PKCS7 padding.
 * The key is the MD5 hash of a passphrase, and the cipher text is carried as Base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using PacketParser.Entities;

namespace PacketParser;


public static class Encryption
{
    /// <summary>
    /// Returns an empty string if any step fails; the exception is logged.
    /// </summary>
    public static string EncryptData(this string message, string pass = "CHANGE_ME_PASSPHRASE")
    {
        try
        {
            byte[] resultArray;
            var utf8EncodeType = new UTF8Encoding();
            using var hashProvider = new MD5CryptoServiceProvider();
            // MD5 gives 16 bytes, which TripleDES takes directly as a two-part key.
            var tdesKey = hashProvider.ComputeHash(utf8EncodeType.GetBytes(pass));
            using var tdesAlgo = new TripleDESCryptoServiceProvider()
                { Key = tdesKey, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 };
            var dataToEncrypt = utf8EncodeType.GetBytes(message);
            try
            {
                using var encryptor = tdesAlgo.CreateEncryptor();
                resultArray = encryptor.TransformFinalBlock(dataToEncrypt, 0, dataToEncrypt.Length);
            }
            finally
            {
                tdesAlgo.Clear();
                hashProvider.Clear();
            }

            return Convert.ToBase64String(resultArray);
        }
        catch (Exception ex)
        {
            WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            return "";
        }
    }

    private static string _oldPass = "CHANGE_ME_PASSPHRASE";

    /// <summary>
    /// Null or empty input returns an empty string. Bad Base64 or a wrong key causes a throw, which
    /// is handled in the catch.
    /// </summary>
    public static string DecryptString(this string message, string pass = "CHANGE_ME_PASSPHRASE")
    {
        // Records the last step reached, so the logged message shows where it failed.
        int line = 0;
        try
        {
            line = 1;
            if (string.IsNullOrEmpty(message))
                return "";
            line = 2;
            var utf8EncodeType = new UTF8Encoding();
            line = 3;
            using var hashProvider = new MD5CryptoServiceProvider();
            line = 4;
            var tdesKey = hashProvider.ComputeHash(utf8EncodeType.GetBytes(pass));
            line = 5;
            using var tdesAlgo = new TripleDESCryptoServiceProvider()
                { Key = tdesKey, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 };
            line = 6;
            var dataToDecrypt = Convert.FromBase64String(message);
            line = 7;
            byte[] results;
            line = 8;
            try
            {
                line = 9;
                using var decryptor = tdesAlgo.CreateDecryptor();
                line = 10;
                results = decryptor.TransformFinalBlock(dataToDecrypt, 0, dataToDecrypt.Length);
                line = 11;
            }
            finally
            {
                line = 12;
                tdesAlgo.Clear();
                line = 13;
                hashProvider.Clear();
                line = 14;
            }

            line = 15;
            return utf8EncodeType.GetString(results);
        }
        catch (Exception ex)
        {
            // If the current passphrase fails, the call is retried once with _oldPass; that
            // passphrase differs from this one, so there is no further recursion. Any other
            // failure is logged and the input comes back unchanged, so callers cannot tell it
            // apart from plain text.
            if (pass == "CHANGE_ME_CURRENT_PASSPHRASE")
            {
                return message.DecryptString(_oldPass);
            }
            else
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"NewLog//Line:{line}//message:{message ?? "Null!!!!"}");
                return message;
            }
        }
    }
}

/*
 * Checks two library helpers by round trip: GZip must shrink two hundred copies of a short phrase
 * and restore the exact bytes, and string encryption must restore the text only when decrypting
 * with the same pass.
 */
using System.Text;
using PacketParser;
using Xunit;

namespace Tests
{
    public class LibraryBasicsTests
    {
        [Fact]
        public async Task GZipRoundTripsAndShrinksRepeatedText()
        {
            var input = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("packet-parser ", 200)));
            var packed = await GZip.Compress(input);
            Assert.True(packed.Length < input.Length);
            Assert.Equal(input, await GZip.Decompress(packed));
        }

        [Fact]
        public void EncryptionRoundTripsOnlyWithTheSamePass()
        {
            var secret = "سلام 123".EncryptData("pass-one");
            Assert.NotEqual("سلام 123", secret);
            Assert.Equal("سلام 123", secret.DecryptString("pass-one"));
            Assert.NotEqual("سلام 123", secret.DecryptString("pass-two"));
        }
    }
}

/*
 * Checks that RC4 encryption of a known plaintext under a known key gives fixed bytes, and that
 * decrypting them with the same instance restores the text.
 */
using System.Text;
using Xunit;

namespace Stego_App.Tests
{
    public class RC4EncryptorTests
    {
        [Fact]
        public void EncryptMatchesPublishedVectorAndDecryptReversesIt()
        {
            var cipher = new RC4Encryptor(Encoding.ASCII.GetBytes("Key"));

            var encrypted = cipher.Encrypt(Encoding.ASCII.GetBytes("Plaintext"));

            Assert.Equal(new byte[] { 0xBB, 0xF3, 0x16, 0xE8, 0xD9, 0x40, 0xAF, 0x0A, 0xD3 }, encrypted);
            Assert.Equal("Plaintext", Encoding.ASCII.GetString(cipher.Decrypt(encrypted)));
        }
    }
}

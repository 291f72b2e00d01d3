/*
 * Checks the decryption form end to end: each case writes a cover-plus-payload file and a Base64
 * key file into a fresh temp folder, fills the form's path boxes, runs the decrypt handler, then
 * checks the output file and result label.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace Stego_App.Tests
{
    public class DecryptionFormTests
    {
        private const string RC4Key = "Secret";

        /// <summary>
        /// Expected bytes are the hidden bytes with the named operation and key applied, e.g. 0x41
        /// XOR 7 = 0x46, and 0x81 shifted left by 1 is 0x102, of which the byte keeps 0x02.
        /// </summary>
        [Theory]
        [InlineData("XOR", "7", new byte[] { 0x41, 0x42 }, new byte[] { 0x46, 0x45 })]
        [InlineData("OR", "1", new byte[] { 0x40, 0x42 }, new byte[] { 0x41, 0x43 })]
        [InlineData("Left Shift", "1", new byte[] { 0x21, 0x81 }, new byte[] { 0x42, 0x02 })]
        [InlineData("Right Shift", "1", new byte[] { 0x82, 0x03 }, new byte[] { 0x41, 0x01 })]
        [InlineData("RC4", "5", new byte[] { 0x48, 0x69, 0x21 }, new byte[] { 0x48, 0x69, 0x21 })]
        public void DecryptWritesTheHiddenMessage(string method, string key, byte[] hidden, byte[] expected)
        {
            // RC4 rows store ciphertext, so the expected result is the original plaintext.
            if (method == "RC4")
            {
                hidden = new RC4Encryptor(Encoding.Unicode.GetBytes(RC4Key)).Encrypt(hidden);
            }
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            var stegoFile = Path.Combine(folder, "cover.bin");
            var keyFile = Path.Combine(folder, "key.giro");
            var cover = new byte[] { 0x01, 0x02, 0x03 };
            var stego = new byte[cover.Length + hidden.Length];
            cover.CopyTo(stego, 0);
            hidden.CopyTo(stego, cover.Length);
            File.WriteAllBytes(stegoFile, stego);
            // Five newline-separated lines: method, payload start (the cover length, 3), payload
            // length, numeric key and RC4 passphrase.
            var keyLines = string.Join("\n", method, cover.Length, hidden.Length, key, RC4Key);
            File.WriteAllText(keyFile, Convert.ToBase64String(Encoding.UTF8.GetBytes(keyLines)));

            using (var form = new DecryptionForm())
            {
                form.Controls["tbKeyFile"].Text = keyFile;
                form.Controls["tbStego"].Text = stegoFile;

                // Invoked directly instead of through a click; output lands at the stego path plus
                // "_decrypted".
                form.btnDecrypt_Click(form, EventArgs.Empty);

                Assert.Equal(expected, File.ReadAllBytes(stegoFile + "_decrypted"));
                Assert.Equal("Result: Complete!", form.Controls["lblResult"].Text);
            }
            Directory.Delete(folder, true);
        }
    }
}

/*
 * Implements the RC4 stream cipher: the constructor scrambles a 256-byte permutation from the key,
 * and Process XORs data with keystream bytes drawn from it. Because sbox, i and j persist,
 * successive Process calls continue one stream.
 */
namespace Stego_App
{
    public class RC4U
    {
        public readonly byte[] Key;

        private byte[] sbox = new byte[256];

        /// <summary>
        /// Stream indices carried across Process calls, so splitting data over several calls gives
        /// the same output as one call.
        /// </summary>
        private int i = 0;

        private int j = 0;

        /// <summary>
        /// Creates a new instance of Arcfour.
        /// </summary>
        /// <param name="key">Cipher key.</param>
        public RC4U(byte[] key)
        {
            Key = key;

            // A zero-length key makes k % keyLen divide by zero.
            int keyLen = key.Length;

            for (int k = 0; k < 256; ++k)
            {
                sbox[k] = (byte)k;
            }

            int a = 0;
            for (int k = 0; k < 256; ++k)
            {
                // The key is reused cyclically: with a 5-byte key, k = 7 reads key[2].
                a = (a + sbox[k] + key[k % keyLen]) % 256;
                Swap(ref sbox[k], ref sbox[a]);
            }
        }

        /// <summary>
        /// Method used for encryption and decryption.
        /// </summary>
        /// <param name="value">The data to encrypt or decrypt.</param>
        /// <returns>Encrypted / decrypted data.</returns>
        public byte[] Process(byte[] value)
        {
            int valueLen = value.Length;
            byte[] result = new byte[valueLen];

            for (int k = 0; k < valueLen; ++k)
            {
                i = (i + 1) % 256;
                j = (j + sbox[i]) % 256;

                Swap(ref sbox[i], ref sbox[j]);

                byte keyByte = sbox[(sbox[i] + sbox[j]) % 256];

                result[k] = (byte)(keyByte ^ value[k]);
            }

            return result;
        }

        private void Swap<T>(ref T a, ref T b)
        {
            var t = a;
                a = b;
                b = t;
        }
    }
}

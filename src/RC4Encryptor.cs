/*
 * Wraps two RC4U instances built from the same key, so encryption and decryption each keep their
 * own keystream position.
 */
namespace Stego_App
{
    public class RC4Encryptor
    {
        private RC4U rc4In;
        private RC4U rc4Out;

        public RC4Encryptor(byte[] key)
        {
            rc4In = new RC4U(key);
            rc4Out = new RC4U(key);
        }

        public byte[] Encrypt(byte[] buffer)
        {
            return rc4Out.Process(buffer);
        }

        public byte[] Decrypt(byte[] buffer)
        {
            return rc4In.Process(buffer);
        }
    }
}

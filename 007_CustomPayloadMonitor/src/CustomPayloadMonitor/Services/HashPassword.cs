/*
 * Encrypts a string with AES into the public encrypted array and decrypts that array back into the
 * public decrypted string, using the instance's key and IV. The constructor builds one encryptor
 * and one decryptor, which every later call reuses. encrypte overwrites encrypted, and decrypte
 * reads whatever encrypted holds, so it must be set first.
 */
using System.Linq;
using System.Security.Cryptography;
using System.IO;
using System.Security;

namespace CustomPayloadMonitor.Services
{
    public class HashPassword
    {
        private byte[] IV = new byte[] {
          0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
          0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        public static RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
        private Aes aes { get; }
        private ICryptoTransform aes_encryptor;
        private ICryptoTransform aes_decryptor;

        private byte[] key = new byte[] {
          0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
          0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        public byte[]
          encrypted;
        public string decrypted;

        public HashPassword()
        {
            aes = Aes.Create();

            // Key and IV are set before the transforms are created, since each transform captures
            // them when it is built.
            aes.Key = key;
            aes.IV = IV;

            aes_encryptor = aes.CreateEncryptor();
            aes_decryptor = aes.CreateDecryptor();

        }


        public void encrypte(string data)
        {
            using (var MemStream = new MemoryStream())
            {
                using (var crypto_stream = new CryptoStream(MemStream, aes_encryptor, CryptoStreamMode.Write))
                using (var writer = new StreamWriter(crypto_stream))
                {
                    writer.Write(data);
                }
                // Read after the inner using block ends, because disposing the crypto stream
                // writes the final padded block.
                encrypted = MemStream.ToArray();
            }
        }
        public void decrypte()
        {
            using (var MemStream = new MemoryStream(encrypted))
                using (var crypto_stream = new CryptoStream(MemStream, aes_decryptor, CryptoStreamMode.Read))
                using (var reader = new StreamReader(crypto_stream))
                    decrypted = reader.ReadToEnd();
        }
    }
}

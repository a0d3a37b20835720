/*
 * Turns a string into AES ciphertext bytes and turns such bytes back into the string. Both
 * directions set the same _key and _initializationVector on a fresh Aes instance, so output from
 * Encrypt is what Decrypt expects. Text is written and read through StreamWriter and StreamReader
 * with their default UTF-8 encoding.
 */
using CustomPayloadMonitor.Internal.Services.Interfaces;
using System.Security.Cryptography;

namespace CustomPayloadMonitor.Internal.Services;

internal sealed class HashPasswordService : IHashPasswordService
{
    public byte[] Encrypt(string data)
    {
        using var aes = Aes.Create();

        aes.Key = _key;
        aes.IV  = _initializationVector;

        using var encryptor = aes.CreateEncryptor(aes.Key, aes.IV);
        using var ms        = new MemoryStream();

        using var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);
        // The writer is disposed in its own block, which also closes the CryptoStream and writes
        // the final padded block before ms.ToArray reads the buffer; without this, the last block
        // would be missing.
        using (var sw = new StreamWriter(cs))
        {
            sw.Write(data);
        }

        return ms.ToArray();
    }

    public string Decrypt(byte[] encrypted)
    {
        using var aes = Aes.Create();

        aes.Key = _key;
        aes.IV  = _initializationVector;

        using var decryptor = aes.CreateDecryptor(aes.Key, aes.IV);
        using var ms        = new MemoryStream(encrypted);

        using var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read);
        using var sr = new StreamReader(cs);

        return sr.ReadToEnd();
    }

    private readonly byte[] _initializationVector = [0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00];
    private readonly byte[] _key                  = [0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00];
}

/*
 * Two-way contract where Encrypt turns a string into bytes and Decrypt turns them back.
 */
namespace CustomPayloadMonitor.Internal.Services.Interfaces;
internal interface IHashPasswordService
{
    byte[] Encrypt(string data);
    string Decrypt(byte[] encrypted);
}

/*
 * Protocol version numbers for this code: major 1, minor 14.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding
{
    public class ProtocolVersionMetadata
    {
        public static int PROTOCOL_VERSION_MAJOR = 1;
        public static int PROTOCOL_VERSION_MINOR = 14;
    }
}

/*
 * Protobuf-net reply with no fields of its own; any fields found when reading are kept in the
 * extension object.
 */
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"DeactivateLicenseResponse")]
    public class DeactivateLicenseResponse : IExtensible
	{
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
    }
}

/*
 * Protobuf-net request carrying only a required client id at tag 1, always written even when zero,
 * with unread fields preserved through the extension object.
 */
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"GetAdsbBulbStatusRequest")]
    public class GetAdsbBulbStatusRequest : IExtensible
	{
		private IExtension extensionObject;
		private int _clientId;
		[ProtoMember(1, IsRequired = true, Name = @"clientId", DataFormat = DataFormat.TwosComplement)]
		public int ClientId
		{
			get { return _clientId; }
			set { _clientId = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

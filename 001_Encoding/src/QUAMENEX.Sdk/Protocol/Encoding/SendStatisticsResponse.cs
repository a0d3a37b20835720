/*
 * Protobuf-net reply with one required bool at tag 1, written even when false, and an extension
 * object that keeps any unknown fields read from the wire.
 */
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"SendStatisticsResponse")]
    public class SendStatisticsResponse : IExtensible
	{
		private bool _accepted;
		[ProtoMember(1, IsRequired = true, Name = @"accepted", DataFormat = DataFormat.Default)]
		public bool Accepted
		{
			get { return _accepted; }
			set { _accepted = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

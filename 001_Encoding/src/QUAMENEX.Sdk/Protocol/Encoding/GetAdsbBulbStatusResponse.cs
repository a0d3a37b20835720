/*
 * Protobuf-net reply with one required bool at tag 1; being required, false is still written
 * rather than left out, so readers see it explicitly.
 */
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"GetAdsbBulbStatusResponse")]
    public class GetAdsbBulbStatusResponse : IExtensible
	{
		private bool _on;
		[ProtoMember(1, IsRequired = true, Name = @"on", DataFormat = DataFormat.Default)]
		public bool On
		{
			get { return _on; }
			set { _on = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Protobuf-net request with one required Version at tag 1, encoded as a nested message; unknown
 * fields read from the wire are held in the extension object.
 */
using System;
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"GetChangelogRequest")]
    public class GetChangelogRequest : IExtensible
	{
		private IExtension extensionObject;
		private Version _version;
		[ProtoMember(1, IsRequired = true, Name = @"version", DataFormat = DataFormat.Default)]
		public Version Version
		{
			get { return _version; }
			set { _version = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

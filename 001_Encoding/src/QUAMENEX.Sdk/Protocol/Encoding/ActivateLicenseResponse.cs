/*
 * Protobuf-net reply holding one optional License at tag 1; a null License is not written, so a
 * reader that finds no tag 1 leaves the property null.
 */
using ProtoBuf;
using System.ComponentModel;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"ActivateLicenseResponse")]
    public class ActivateLicenseResponse : IExtensible
	{
		private License _license;
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired = false, Name = @"license", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public License License
		{
			get { return _license; }
			set { _license = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

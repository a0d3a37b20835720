/*
 * Protobuf-net reply whose only field, tag 1, is an optional VersionsInfoDto; a null NewVersions
 * is not written, and reading a message without tag 1 leaves it null.
 */
using ProtoBuf;
using System.ComponentModel;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"CheckForUpdatesResponse")]
    public class CheckForUpdatesResponse : IExtensible
	{
		private VersionsInfoDto _newVersions;
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired = false, Name = @"newVersions", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public VersionsInfoDto NewVersions
		{
			get { return _newVersions; }
			set { _newVersions = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

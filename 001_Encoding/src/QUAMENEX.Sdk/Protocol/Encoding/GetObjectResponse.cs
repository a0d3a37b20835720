/*
 * Protobuf-net reply carrying the requested object's type name and a DomainObjectWrapper, both
 * required at tags 1 and 2; fields this class does not know are kept in the extension object and
 * written back out.
 */
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"GetObjectResponse")]
    public class GetObjectResponse : IExtensible
	{
		private IExtension extensionObject;
		private string _objectType;
		[ProtoMember(1, IsRequired = true, Name = @"objectType", DataFormat = DataFormat.Default)]
		public string ObjectType
		{
			get { return _objectType; }
			set { _objectType = value; }
		}
		private DomainObjectWrapper _object;
		[ProtoMember(2, IsRequired = true, Name = @"object", DataFormat = DataFormat.Default)]
		public DomainObjectWrapper Object
		{
			get { return _object; }
			set { _object = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

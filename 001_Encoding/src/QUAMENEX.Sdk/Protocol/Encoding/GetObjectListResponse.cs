/*
 * Protobuf-net reply with a required object type name at tag 1 and a repeated DomainObjectWrapper
 * list at tag 2; the list has no setter, so reading appends into the existing instance, and an
 * empty list puts nothing on the wire.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"GetObjectListResponse")]
    public class GetObjectListResponse : IExtensible
	{
		private IExtension extensionObject;
		private string _objectType;
		[ProtoMember(1, IsRequired = true, Name = @"objectType", DataFormat = DataFormat.Default)]
		public string ObjectType
		{
			get { return _objectType; }
			set { _objectType = value; }
		}
		private readonly List<DomainObjectWrapper> _objects = new List<DomainObjectWrapper>();
		[ProtoMember(2, Name = @"objects", DataFormat = DataFormat.Default)]
		public List<DomainObjectWrapper> Objects
		{
			get { return _objects; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

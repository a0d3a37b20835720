/*
 * Protobuf-net reply that returns the route as one required bytes field at tag 1; the array is
 * passed through as is, and this type does not define its layout.
 */
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"GetNativeRouteResponse")]
    public class GetNativeRouteResponse : IExtensible
	{
		private byte[] _nativeRoute;
		[ProtoMember(1, IsRequired = true, Name = @"nativeRoute", DataFormat = DataFormat.Default)]
		public byte[] NativeRoute
		{
			get { return _nativeRoute; }
			set { _nativeRoute = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

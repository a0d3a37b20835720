/*
 * Protobuf-net request that sends the client id, a ProcessedRoute and a VehicleProfile as required
 * fields at tags 1 to 3, with the two objects encoded as nested messages.
 */
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"GetNativeRouteRequest")]
    public class GetNativeRouteRequest : IExtensible
	{
		private IExtension extensionObject;
		private int _clientId;
		/// <summary>
		/// TwosComplement writes the id as a plain varint, in which a negative value takes ten
		/// bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"clientId", DataFormat = DataFormat.TwosComplement)]
		public int ClientId
		{
			get { return _clientId; }
			set { _clientId = value; }
		}
		private ProcessedRoute _processedRoute;
		[ProtoMember(2, IsRequired = true, Name = @"processedRoute", DataFormat = DataFormat.Default)]
		public ProcessedRoute ProcessedRoute
		{
			get { return _processedRoute; }
			set { _processedRoute = value; }
		}
		private VehicleProfile _vehicleProfile;
		[ProtoMember(3, IsRequired = true, Name = @"vehicleProfile", DataFormat = DataFormat.Default)]
		public VehicleProfile VehicleProfile
		{
			get { return _vehicleProfile; }
			set { _vehicleProfile = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

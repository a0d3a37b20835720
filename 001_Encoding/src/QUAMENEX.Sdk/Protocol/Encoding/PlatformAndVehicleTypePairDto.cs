/*
 * Pairs a Platform with a VehicleType as a two-field protobuf-net message. AlgorithmsDto,
 * FailsafeActionsDto and PlatformParametersDto use it as their required key field.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace QUAMENEX.Sdk.Protocol.Encoding
{

    [global::ProtoBuf.ProtoContract(Name = @"PlatformAndVehicleTypePairDto")]
    public class PlatformAndVehicleTypePairDto : global::ProtoBuf.IExtensible
    {
        private Platform _platform;
        /// <summary>
        /// Both fields are required, so every pair on the wire carries both parts, even when they
        /// hold default values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Platform Platform
        {
            get { return _platform; }
            set { _platform = value; }
        }

        private VehicleType _vehicleType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"vehicleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public VehicleType VehicleType
        {
            get { return _vehicleType; }
            set { _vehicleType = value; }
        }
        /// <summary>
        /// Keeps unknown fields, so a pair read from a sender with extra fields is written back
        /// with them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

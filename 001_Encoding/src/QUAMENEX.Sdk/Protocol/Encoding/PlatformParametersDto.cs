/*
 * Attaches one PlatformParameters value to a platform and vehicle type pair, both as required
 * fields of a protobuf-net message that keeps unknown fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace QUAMENEX.Sdk.Protocol.Encoding
{

    [global::ProtoBuf.ProtoContract(Name = @"PlatformParametersDto")]
    public class PlatformParametersDto : global::ProtoBuf.IExtensible
    {
        private PlatformAndVehicleTypePairDto _platformAndVehicleType;
        /// <summary>
        /// Required key, written on every serialization. It says which platform and vehicle type
        /// the parameters in field 2 apply to.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"platformAndVehicleType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PlatformAndVehicleTypePairDto PlatformAndVehicleType
        {
            get { return _platformAndVehicleType; }
            set { _platformAndVehicleType = value; }
        }

        private PlatformParameters _parameters;
        /// <summary>
        /// Also required. It is the whole payload of this record and is replaced as a unit by the
        /// setter.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PlatformParameters Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

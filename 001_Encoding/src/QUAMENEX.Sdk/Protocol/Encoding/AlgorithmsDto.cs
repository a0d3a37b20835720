/*
 * Links one platform and vehicle type pair to a list of AlgorithmAndActionCodeDto entries.
 * AlgorithmsMappingDto carries a list of these records, so the nesting runs mapping, then platform
 * pair, then algorithm, then action codes.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace QUAMENEX.Sdk.Protocol.Encoding
{

    [global::ProtoBuf.ProtoContract(Name = @"AlgorithmsDto")]
    public class AlgorithmsDto : global::ProtoBuf.IExtensible
    {
        private PlatformAndVehicleTypePairDto _platformAndVehicleType;
        /// <summary>
        /// This is a required nested message field, written on every serialization. It holds the
        /// key that the list in field 2 belongs to.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"platformAndVehicleType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PlatformAndVehicleTypePairDto PlatformAndVehicleType
        {
            get { return _platformAndVehicleType; }
            set { _platformAndVehicleType = value; }
        }

        private readonly global::System.Collections.Generic.List<AlgorithmAndActionCodeDto> _algorithmAndActionCodes = new global::System.Collections.Generic.List<AlgorithmAndActionCodeDto>();
        /// <summary>
        /// Repeated field 2. On read, each length-prefixed submessage is appended to this list in
        /// wire order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"algorithmAndActionCodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AlgorithmAndActionCodeDto> AlgorithmAndActionCodes
        {
            get { return _algorithmAndActionCodes; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

/*
 * Links a platform and vehicle type pair to a list of FailsafeReasonActionsDto entries, each
 * giving the actions for one failsafe reason. FailsafeActionsMappingDto holds a list of these
 * records.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace QUAMENEX.Sdk.Protocol.Encoding
{

    [global::ProtoBuf.ProtoContract(Name = @"FailsafeActionsDto")]
    public class FailsafeActionsDto : global::ProtoBuf.IExtensible
    {
        private PlatformAndVehicleTypePairDto _platformAndVehicleType;
        /// <summary>
        /// Required key field, always written. It identifies the platform and vehicle type that the
        /// reason-action list in field 2 applies to.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"platformAndVehicleType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PlatformAndVehicleTypePairDto PlatformAndVehicleType
        {
            get { return _platformAndVehicleType; }
            set { _platformAndVehicleType = value; }
        }

        private readonly global::System.Collections.Generic.List<FailsafeReasonActionsDto> _failsafeReasonActions = new global::System.Collections.Generic.List<FailsafeReasonActionsDto>();
        /// <summary>
        /// Repeated nested messages, appended to this list on read. An empty list writes no field 2
        /// at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"failsafeReasonActions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FailsafeReasonActionsDto> FailsafeReasonActions
        {
            get { return _failsafeReasonActions; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

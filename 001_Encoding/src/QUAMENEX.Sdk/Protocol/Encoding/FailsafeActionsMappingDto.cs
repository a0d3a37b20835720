/*
 * Top-level container for a repeated list of FailsafeActionsDto records, each keyed by a platform
 * and vehicle type pair, with unknown protobuf fields kept.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace QUAMENEX.Sdk.Protocol.Encoding
{

    [global::ProtoBuf.ProtoContract(Name = @"FailsafeActionsMappingDto")]
    public class FailsafeActionsMappingDto : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The list has only a getter, so callers fill it with Add rather than assigning a new
        /// list. Protobuf-net does the same when reading.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FailsafeActionsDto> _failsafeActions = new global::System.Collections.Generic.List<FailsafeActionsDto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"failsafeActions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FailsafeActionsDto> FailsafeActions
        {
            get { return _failsafeActions; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

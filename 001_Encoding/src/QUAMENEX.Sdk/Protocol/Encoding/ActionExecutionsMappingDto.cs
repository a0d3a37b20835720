/*
 * Holds a repeated list of AlgorithmActionExecutionDto messages as field 1 of a protobuf-net
 * contract. Fields it does not recognise are kept, so they survive a read-then-write round trip.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace QUAMENEX.Sdk.Protocol.Encoding
{

    [global::ProtoBuf.ProtoContract(Name = @"ActionExecutionsMappingDto")]
    public class ActionExecutionsMappingDto : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The list is read-only, so protobuf-net fills it by adding items during deserialization.
        /// An empty list writes nothing and reads back as empty, never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AlgorithmActionExecutionDto> _algorithmActionExecutions = new global::System.Collections.Generic.List<AlgorithmActionExecutionDto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"algorithmActionExecutions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AlgorithmActionExecutionDto> AlgorithmActionExecutions
        {
            get { return _algorithmActionExecutions; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

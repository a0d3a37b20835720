/*
 * Top-level container holding a repeated list of AlgorithmsDto records, each keyed by a platform
 * and vehicle type pair. Unknown protobuf fields are kept for round trips.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace QUAMENEX.Sdk.Protocol.Encoding
{

    [global::ProtoBuf.ProtoContract(Name = @"AlgorithmsMappingDto")]
    public class AlgorithmsMappingDto : global::ProtoBuf.IExtensible
    {

        private readonly global::System.Collections.Generic.List<AlgorithmsDto> _algorithms = new global::System.Collections.Generic.List<AlgorithmsDto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"algorithms", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AlgorithmsDto> Algorithms
        {
            get { return _algorithms; }
        }

        /// <summary>
        /// Store for unrecognised fields, created lazily. GetExtensionObject allocates it only when
        /// called with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

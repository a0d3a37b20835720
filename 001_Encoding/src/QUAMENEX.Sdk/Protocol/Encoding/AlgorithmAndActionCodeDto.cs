/*
 * Pairs one TraverseAlgorithm with the list of ActionCode values that go with it, as a two-field
 * protobuf-net message that also keeps unknown fields for round trips.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace QUAMENEX.Sdk.Protocol.Encoding
{

    [global::ProtoBuf.ProtoContract(Name = @"AlgorithmAndActionCodeDto")]
    public class AlgorithmAndActionCodeDto : global::ProtoBuf.IExtensible
    {
        private TraverseAlgorithm _algorithm;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it holds the default value, so
        /// every serialized record carries it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"algorithm", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TraverseAlgorithm Algorithm
        {
            get { return _algorithm; }
            set { _algorithm = value; }
        }

        private readonly global::System.Collections.Generic.List<ActionCode> _actionCodes = new global::System.Collections.Generic.List<ActionCode>();
        /// <summary>
        /// Each ActionCode is written as its own field-2 entry, not packed, because IsPacked is not
        /// set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"actionCodes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ActionCode> ActionCodes
        {
            get { return _actionCodes; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

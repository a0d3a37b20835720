/*
 * Maps one PayloadType to the list of PayloadParameterType values that go with it, as a two-field
 * protobuf-net message that keeps unknown fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace QUAMENEX.Sdk.Protocol.Encoding
{

    [global::ProtoBuf.ProtoContract(Name = @"PayloadParametersMappingDto")]
    public class PayloadParametersMappingDto : global::ProtoBuf.IExtensible
    {
        private PayloadType _payloadType;
        /// <summary>
        /// Required, so the payload type is written even when it holds its type's default value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"payloadType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public PayloadType PayloadType
        {
            get { return _payloadType; }
            set { _payloadType = value; }
        }

        private readonly global::System.Collections.Generic.List<PayloadParameterType> _parameterTypes = new global::System.Collections.Generic.List<PayloadParameterType>();
        /// <summary>
        /// Repeated and unpacked: each value is its own field-2 entry in list order, and an empty
        /// list sends none.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"parameterTypes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<PayloadParameterType> ParameterTypes
        {
            get { return _parameterTypes; }
        }
        /// <summary>
        /// Null until an unknown field has to be kept.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

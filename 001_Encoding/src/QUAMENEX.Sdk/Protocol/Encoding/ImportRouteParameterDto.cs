/*
 * Carries one named parameter for an algorithm class as three required string fields: the class,
 * the parameter name and its value. Unknown fields are kept for round trips.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace QUAMENEX.Sdk.Protocol.Encoding
{

    [global::ProtoBuf.ProtoContract(Name = @"ImportRouteParameterDto")]
    public class ImportRouteParameterDto : global::ProtoBuf.IExtensible
    {
        private string _algorithmClass;
        /// <summary>
        /// All three strings are IsRequired, so protobuf-net writes each one even when it is an
        /// empty string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"algorithmClass", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AlgorithmClass
        {
            get { return _algorithmClass; }
            set { _algorithmClass = value; }
        }

        private string _parameterName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"parameterName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ParameterName
        {
            get { return _parameterName; }
            set { _parameterName = value; }
        }

        private string _parameterValue;
        /// <summary>
        /// The value is kept as text whatever kind of value it stands for. Nothing in this class
        /// parses or range-checks it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"parameterValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ParameterValue
        {
            get { return _parameterValue; }
            set { _parameterValue = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

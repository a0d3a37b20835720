/*
 * Wraps a repeated list of FacadeScanPatternDto entries as field 1 of a protobuf-net message.
 * Fields it does not recognise are kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace QUAMENEX.Sdk.Protocol.Encoding
{

    [global::ProtoBuf.ProtoContract(Name = @"FacadeScanPatternsMappingDto")]
    public class FacadeScanPatternsMappingDto : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// List order is kept on the wire. Duplicates are neither detected nor removed.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FacadeScanPatternDto> _facadeScanPatterns = new global::System.Collections.Generic.List<FacadeScanPatternDto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"facadeScanPatterns", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FacadeScanPatternDto> FacadeScanPatterns
        {
            get { return _facadeScanPatterns; }
        }

        /// <summary>
        /// Stays null until protobuf-net needs to store an unknown field.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

/*
 * Wraps a single repeated list of AltitudeTypeDto entries as field 1 of a protobuf-net message,
 * keeping any fields it does not know.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace QUAMENEX.Sdk.Protocol.Encoding
{

    [global::ProtoBuf.ProtoContract(Name = @"AltitudeTypesMappingDto")]
    public class AltitudeTypesMappingDto : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Never null, because the list is created with the instance. A message with no field-1
        /// entries leaves it empty, and serializing an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AltitudeTypeDto> _altitudeTypes = new global::System.Collections.Generic.List<AltitudeTypeDto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"altitudeTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AltitudeTypeDto> AltitudeTypes
        {
            get { return _altitudeTypes; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

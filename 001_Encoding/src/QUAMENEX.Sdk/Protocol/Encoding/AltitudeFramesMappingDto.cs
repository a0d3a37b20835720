/*
 * Carries two independent repeated lists in one protobuf-net message that keeps unknown fields:
 * altitude frames per platform in field 1 and per algorithm in field 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace QUAMENEX.Sdk.Protocol.Encoding
{

    [global::ProtoBuf.ProtoContract(Name = @"AltitudeFramesMappingDto")]
    public class AltitudeFramesMappingDto : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The list has only a getter and deserialization appends into it. Reading into an instance
        /// that already has items therefore adds to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PlatformAltitudeFramesDto> _platformAltitudeFrames = new global::System.Collections.Generic.List<PlatformAltitudeFramesDto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"platformAltitudeFrames", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlatformAltitudeFramesDto> PlatformAltitudeFrames
        {
            get { return _platformAltitudeFrames; }
        }

        /// <summary>
        /// Field 2 is read and written independently of field 1. Either list may be empty, and an
        /// empty list puts no bytes on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AlgorithmAltitudeFramesDto> _algorithmAltitudeFrames = new global::System.Collections.Generic.List<AlgorithmAltitudeFramesDto>();
        [global::ProtoBuf.ProtoMember(2, Name = @"algorithmAltitudeFrames", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AlgorithmAltitudeFramesDto> AlgorithmAltitudeFrames
        {
            get { return _algorithmAltitudeFrames; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

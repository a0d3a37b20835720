/*
 * Wraps a repeated list of ProfileCameraDto entries as field 1 of a protobuf-net message, keeping
 * unknown fields across a read and write.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace QUAMENEX.Sdk.Protocol.Encoding
{

    [global::ProtoBuf.ProtoContract(Name = @"CamerasMappingDto")]
    public class CamerasMappingDto : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Each ProfileCameraDto is written as a separate length-prefixed field-1 entry, in list
        /// order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProfileCameraDto> _profileCameras = new global::System.Collections.Generic.List<ProfileCameraDto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"profileCameras", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProfileCameraDto> ProfileCameras
        {
            get { return _profileCameras; }
        }

        /// <summary>
        /// Holds unknown fields seen on read so that they are written back out unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

/*
 * Defines the protobuf-net message linking a Platform to a PayloadProfile, with its own id,
 * version and tag. It is the element type of Platform.PayloadProfiles. Both references are nested
 * messages that default to null and are then omitted. Scalar fields follow the nullable-backing
 * and Specified-flag scheme used across these contracts.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding
{
    using global::System;
    using global::System.ComponentModel;
    using global::ProtoBuf;
    using global::System.Xml.Serialization;
    using global::System.Collections.Generic;
    using global::System.Xml.Schema;
    using global::ProtoBuf.Meta;
    using global::System.Linq;

    [ProtoBuf.ProtoContractAttribute(Name=@"PlatformPayloadProfile")]
    public class PlatformPayloadProfile : IExtensible, IIdentifiable
    {
        public PlatformPayloadProfile()
        {
            // Gives each link a distinct GUID tag from construction, so TagSpecified is true until
            // it is cleared or replaced by decoded data.
            Tag = System.Guid.NewGuid().ToString();
        }

        private int? _id;
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        [XmlIgnore]
        public bool IdSpecified
        {
            get { return _id != null; }
            // Turning the flag on for a missing id stores 0; turning it off drops any stored id;
            // repeating the current state changes nothing.
            set { if (value == (_id == null)) _id = value ? Id : (int?)null; }
        }
        private bool ShouldSerializeId() { return IdSpecified; }
        private void ResetId() { IdSpecified = false; }

        private int? _version;
        [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"version", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Version
        {
            get { return _version ?? default(int); }
            set { _version = value; }
        }
        [XmlIgnore]
        public bool VersionSpecified
        {
            get { return _version != null; }
            set { if (value == (_version == null)) _version = value ? Version : (int?)null; }
        }
        private bool ShouldSerializeVersion() { return VersionSpecified; }
        private void ResetVersion() { VersionSpecified = false; }

        private Platform _platform;
        /// <summary>
        /// Both references serialize as full nested messages rather than ids, so a profile link
        /// carries a complete copy of the platform's fields when sent.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"platform", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Platform Platform
        {
            get { return _platform; }
            set { _platform = value; }
        }

        private PayloadProfile _payloadProfile;
        [ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"payloadProfile", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public PayloadProfile PayloadProfile
        {
            get { return _payloadProfile; }
            set { _payloadProfile = value; }
        }

        private string _tag;
        [ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"tag", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Tag
        {
            get { return _tag ?? ""; }
            set { _tag = value; }
        }
        [XmlIgnore]
        public bool TagSpecified
        {
            get { return _tag != null; }
            set { if (value == (_tag == null)) _tag = value ? Tag : (string)null; }
        }
        private bool ShouldSerializeTag() { return TagSpecified; }
        private void ResetTag() { TagSpecified = false; }

        private IExtension extensionObject;
        /// <summary>
        /// Keeps unrecognised wire fields for round-tripping, creating the store only on request.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

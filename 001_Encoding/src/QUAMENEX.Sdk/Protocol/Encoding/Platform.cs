/*
 * Defines the protobuf-net message for a platform: identity, descriptive strings, a tag and two
 * child lists of actions and payload profiles. Each scalar sits in a nullable backing field, so an
 * absent field stays distinct from one set to its default. Getters fall back to 0 or "", the
 * Specified flags report and toggle presence, and the ShouldSerialize/Reset pairs let the
 * serializer skip absent fields. Fields read from the wire that the contract does not declare are
 * kept through IExtensible.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding
{
    using global::System;
    using global::System.Collections.Generic;
    using global::ProtoBuf;
    using global::System.Xml.Serialization;
    using global::System.ComponentModel;
    using global::System.Xml.Schema;
    using global::ProtoBuf.Meta;
    using global::System.Linq;

    [ProtoBuf.ProtoContractAttribute(Name=@"Platform")]
    public class Platform : IExtensible, IIdentifiable, INamed
    {
        /// <summary>
        /// Every new instance starts with a fresh GUID string as Tag, including one the serializer
        /// builds before reading fields. Data that carries field 10 overwrites it; data without it
        /// keeps the generated value.
        /// </summary>
        public Platform()
        {
            Tag = System.Guid.NewGuid().ToString();
        }

        private int? _id;
        /// <summary>
        /// Field numbers are each member's identity on the wire, so renumbering one makes data
        /// already encoded decode into the wrong member or into the extension store.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            // Reads 0 when the id was never set, so check IdSpecified to tell a missing id from a
            // real 0.
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        [XmlIgnore]
        public bool IdSpecified
        {
            get { return _id != null; }
            // Acts only when the flag changes. On an unset id, true stores the current default 0
            // and marks it present; false clears a present id to null; true while 7 is stored
            // leaves 7 untouched.
            set { if (value == (_id == null)) _id = value ? Id : (int?)null; }
        }
        /// <summary>
        /// Serializers that follow the ShouldSerialize/Reset naming pattern call this pair to omit
        /// the field when it is absent and to clear it back to absent.
        /// </summary>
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

        private string _code;
        [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"code", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Code
        {
            // Returns "" for a missing code, so an empty code and an absent one read the same
            // here; only CodeSpecified tells them apart.
            get { return _code ?? ""; }
            set { _code = value; }
        }
        [XmlIgnore]
        public bool CodeSpecified
        {
            get { return _code != null; }
            set { if (value == (_code == null)) _code = value ? Code : (string)null; }
        }
        private bool ShouldSerializeCode() { return CodeSpecified; }
        private void ResetCode() { CodeSpecified = false; }

        private string _name;
        [ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _name ?? ""; }
            set { _name = value; }
        }
        [XmlIgnore]
        public bool NameSpecified
        {
            get { return _name != null; }
            set { if (value == (_name == null)) _name = value ? Name : (string)null; }
        }
        private bool ShouldSerializeName() { return NameSpecified; }
        private void ResetName() { NameSpecified = false; }

        private string _alias;
        [ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"alias", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Alias
        {
            get { return _alias ?? ""; }
            set { _alias = value; }
        }
        [XmlIgnore]
        public bool AliasSpecified
        {
            get { return _alias != null; }
            set { if (value == (_alias == null)) _alias = value ? Alias : (string)null; }
        }
        private bool ShouldSerializeAlias() { return AliasSpecified; }
        private void ResetAlias() { AliasSpecified = false; }

        /// <summary>
        /// Created up front and exposed without a setter, so Actions is never null. Decoding fills
        /// this existing list, and callers add or remove entries rather than replacing it.
        /// </summary>
        private readonly List<PlatformAction> _actions = new List<PlatformAction>();
        [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"actions", DataFormat = DataFormat.Default)]
        public List<PlatformAction> Actions
        {
            get { return _actions; }
        }

        private readonly List<PlatformPayloadProfile> _payloadProfiles = new List<PlatformPayloadProfile>();
        [global::ProtoBuf.ProtoMemberAttribute(9, Name=@"payloadProfiles", DataFormat = DataFormat.Default)]
        public List<PlatformPayloadProfile> PayloadProfiles
        {
            get { return _payloadProfiles; }
        }

        private string _tag;
        [ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"tag", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Tag
        {
            get { return _tag ?? ""; }
            set { _tag = value; }
        }
        [XmlIgnore]
        public bool TagSpecified
        {
            get { return _tag != null; }
            // Because the constructor always assigns a GUID, TagSpecified starts true; setting it
            // false is how the tag is left out of the output.
            set { if (value == (_tag == null)) _tag = value ? Tag : (string)null; }
        }
        private bool ShouldSerializeTag() { return TagSpecified; }
        private void ResetTag() { TagSpecified = false; }

        private string _autopilotType;
        [ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"autopilotType", DataFormat = ProtoBuf.DataFormat.Default)]
        public string AutopilotType
        {
            get { return _autopilotType ?? ""; }
            set { _autopilotType = value; }
        }
        [XmlIgnore]
        public bool AutopilotTypeSpecified
        {
            get { return _autopilotType != null; }
            set { if (value == (_autopilotType == null)) _autopilotType = value ? AutopilotType : (string)null; }
        }
        private bool ShouldSerializeAutopilotType() { return AutopilotTypeSpecified; }
        private void ResetAutopilotType() { AutopilotTypeSpecified = false; }

        private IExtension extensionObject;
        /// <summary>
        /// Holds wire fields this contract does not declare so they are written back on
        /// re-serialization. The store is created lazily, only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

/*
 * Defines message contracts for protocol version handling and error details. ProtocolVersion has
 * optional major and minor numbers. UnsupportedProtocolVersionDetail carries a server's protocol
 * version. ErrorDetailWrapper has one optional field per error detail kind. Every field here is
 * optional, so a reader checks for null members or Specified flags before using values. Each
 * message keeps unknown fields in its extension object.
 */
using ProtoBuf;
using System.Text;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"UnsupportedProtocolVersionDetail")]
    public class UnsupportedProtocolVersionDetail : IExtensible
    {
        /// <summary>
        /// Null by default. With DefaultValue(null), protobuf-net writes the nested version only
        /// once one is assigned, and a message without it reads back with ServerVersion still null.
        /// </summary>
        private ProtocolVersion _serverVersion = default(ProtocolVersion);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"serverVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtocolVersion ServerVersion
        {
            get { return _serverVersion; }
            set { _serverVersion = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

    [ProtoContract(Name = @"ErrorDetailWrapper")]
    public class ErrorDetailWrapper : IExtensible
    {
        /// <summary>
        /// Each detail kind has its own field number and stays null unless that detail was sent;
        /// nothing here prevents both from being set at once.
        /// </summary>
        private InvalidTakeOffAltitudeDetail _invalidTakeOffAltitudeDetail = default(InvalidTakeOffAltitudeDetail);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"invalidTakeOffAltitudeDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public InvalidTakeOffAltitudeDetail InvalidTakeOffAltitudeDetail
        {
            get { return _invalidTakeOffAltitudeDetail; }
            set { _invalidTakeOffAltitudeDetail = value; }
        }


        private UnsupportedProtocolVersionDetail _unsupportedProtocolVersionDetail = default(UnsupportedProtocolVersionDetail);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"unsupportedProtocolVersionDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UnsupportedProtocolVersionDetail UnsupportedProtocolVersionDetail
        {
            get { return _unsupportedProtocolVersionDetail; }
            set { _unsupportedProtocolVersionDetail = value; }
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        
    }

    [ProtoContract(Name = @"ProtocolVersion")]
    public class ProtocolVersion : IExtensible
    {
        /// <summary>
        /// Null means major is absent, and Major then reads as 0. A version 0.x and a version with
        /// no major differ only in MajorSpecified.
        /// </summary>
        private int? _major;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"major", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        /// <summary>
        /// Major version (breaking changes)
        /// </summary>
        public int Major
        {
            get { return _major ?? default(int); }
            set { _major = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the value for "major" has been explicitly set.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool MajorSpecified
        {
            get { return _major != null; }
            // Flips presence only when asked for the opposite state: true stores 0 and false drops
            // the number. Example: new ProtocolVersion { Major = 1 } has MajorSpecified true,
            // Minor 0 and MinorSpecified false, so only field 1 is written.
            set { if (value == (_major == null)) _major = value ? this.Major : (int?)null; }
        }
        private bool ShouldSerializeMajor() => MajorSpecified;
        private void ResetMajor() => MajorSpecified = false;

        private int? _minor;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"minor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        /// <summary>
        /// Minor version (compatible changes)
        /// </summary>
        public int Minor
        {
            get { return _minor ?? default(int); }
            set { _minor = value; }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the value for "minor" has been explicitly set.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool MinorSpecified
        {
            get { return _minor != null; }
            // Follows the same rule as MajorSpecified. Minor and major are tracked separately, so
            // a minor can be present without a major.
            set { if (value == (_minor == null)) _minor = value ? this.Minor : (int?)null; }
        }
        private bool ShouldSerializeMinor() => MinorSpecified;
        private void ResetMinor() => MinorSpecified = false;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

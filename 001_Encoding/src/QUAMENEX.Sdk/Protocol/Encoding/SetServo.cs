/*
 * Represents a single servo command as a protobuf message, with identity, servo number and pulse
 * value stored as optional fields. Nullable backing fields record presence. The public properties
 * read them with a zero or empty fallback, and the Specified flags feed the ShouldSerialize and
 * Reset methods that protobuf-net consults. Construction assigns a GUID tag, and undeclared wire
 * fields are kept through the extension object.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding
{
    using ProtoBuf;
    using System;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Encoding class for Protobuf encoding.
    /// Attributes of mutable types (e.g. int, bool, double, string) must be of nullable type (e.g. int?, bool? double?,...).
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"SetServo")]
    public class SetServo : global::ProtoBuf.IExtensible, IIdentifiable
    {
        
        /// <summary>
        /// Absent and 0 look the same through Id. Check IdSpecified before trusting a 0.
        /// </summary>
        private int? _id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        [XmlIgnore]
        public bool IdSpecified
        {
            get { return _id != null; }
            // Changes state only when it differs from the requested one. Turning presence on
            // stores the current fallback 0, and turning it off nulls the field.
            set { if (value == (_id == null)) _id = value ? Id : (int?)null; }
        }
        private bool ShouldSerializeId() { return IdSpecified; }
        private void ResetId() { IdSpecified = false; }
        
        private int? _version;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        
        private int? _servoId;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"servoId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ServoId
        {
            // An unset ServoId reads 0 rather than failing, so a message missing this field still
            // yields a number.
            get { return _servoId ?? default(int); }
            set { _servoId = value; }
        }
        [XmlIgnore]
        public bool ServoIdSpecified
        {
            get { return _servoId != null; }
            set { if (value == (_servoId == null)) _servoId = value ? ServoId : (int?)null; }
        }
        private bool ShouldSerializeServoId() { return ServoIdSpecified; }
        private void ResetServoId() { ServoIdSpecified = false; }
        
        private int? _pwm;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"pwm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Pwm
        {
            // Pwm also reads 0 when absent. Only PwmSpecified shows whether a value actually
            // arrived.
            get { return _pwm ?? default(int); }
            set { _pwm = value; }
        }
        [XmlIgnore]
        public bool PwmSpecified
        {
            get { return _pwm != null; }
            set { if (value == (_pwm == null)) _pwm = value ? Pwm : (int?)null; }
        }
        private bool ShouldSerializePwm() { return PwmSpecified; }
        private void ResetPwm() { PwmSpecified = false; }
        
        private string _tag;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tag
        {
            // Returns an empty string when absent. Setting null turns TagSpecified false so the
            // tag is not written.
            get { return _tag ?? ""; }
            set { _tag = value;}
        }
        [XmlIgnore]
        public bool TagSpecified
        {
            get { return _tag != null; }
            set { if (value == (_tag == null)) _tag = value ? Tag : (string)null; }
        }
        private bool ShouldSerializeTag() { return TagSpecified; }
        private void ResetTag() { TagSpecified = false; }
        
        public SetServo()
        {
            // Gives every new instance a distinct GUID string, so the tag is present unless
            // cleared. Deserialization also runs this constructor, and a tag on the wire
            // overwrites it.
            Tag = Guid.NewGuid().ToString();
        }
        /// <summary>
        /// Filled lazily by the Extensible helper when asked to create it. It holds wire fields
        /// whose numbers this contract does not list, so they survive a read and write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Carries the route-wide settings of one protobuf message: a safe altitude, four failsafe actions
 * of enum type FailsafeAction, and identity fields. Every field is stored nullable so that absence
 * can be told apart from a zero value. The public getter substitutes the type's default when the
 * field is absent, and the Specified flag drives the ShouldSerialize and Reset pair that decides
 * what is written. A fresh GUID tag is set at construction, and unknown wire fields are parked in
 * an extension slot.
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
    [global::ProtoBuf.ProtoContractAttribute(Name=@"RouteAttributes")]
    public class RouteAttributes : global::ProtoBuf.IExtensible, IIdentifiable
    {
        
        private int? _id;
        /// <summary>
        /// ProtoMember numbers 1 to 8 are the wire identity of the fields. They must stay unique
        /// within the class, and renumbering any of them breaks compatibility with data already
        /// written.
        /// </summary>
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
            // Only a change of state does anything. For example, with _id null, setting true
            // copies Id (0) into the field, and setting false when it holds 42 clears it. Setting
            // true when 42 is already present leaves 42 in place.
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
        
        private double? _safeAltitude;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"safeAltitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double SafeAltitude
        {
            // An absent altitude reads 0.0, the same as an altitude explicitly set to 0.0.
            // SafeAltitudeSpecified is the only way to tell them apart.
            get { return _safeAltitude ?? default(double); }
            set { _safeAltitude = value; }
        }
        [XmlIgnore]
        public bool SafeAltitudeSpecified
        {
            get { return _safeAltitude != null; }
            set { if (value == (_safeAltitude == null)) _safeAltitude = value ? SafeAltitude : (double?)null; }
        }
        private bool ShouldSerializeSafeAltitude() { return SafeAltitudeSpecified; }
        private void ResetSafeAltitude() { SafeAltitudeSpecified = false; }
        
        private FailsafeAction? _rcLostAction;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"rcLostAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FailsafeAction RcLostAction
        {
            // When unset, this returns default(FailsafeAction), the enum's zero value, whichever
            // member that is. Presence is recorded only in the nullable field.
            get { return _rcLostAction ?? default(FailsafeAction); }
            set { _rcLostAction = value; }
        }
        [XmlIgnore]
        public bool RcLostActionSpecified
        {
            get { return _rcLostAction != null; }
            // Setting true on an absent action stores that zero-valued member as an explicit,
            // serialized choice.
            set { if (value == (_rcLostAction == null)) _rcLostAction = value ? RcLostAction : (FailsafeAction?)null; }
        }
        private bool ShouldSerializeRcLostAction() { return RcLostActionSpecified; }
        private void ResetRcLostAction() { RcLostActionSpecified = false; }
        
        private FailsafeAction? _gpsLostAction;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"gpsLostAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FailsafeAction GpsLostAction
        {
            get { return _gpsLostAction ?? default(FailsafeAction); }
            set { _gpsLostAction = value; }
        }
        [XmlIgnore]
        public bool GpsLostActionSpecified
        {
            get { return _gpsLostAction != null; }
            set { if (value == (_gpsLostAction == null)) _gpsLostAction = value ? GpsLostAction : (FailsafeAction?)null; }
        }
        private bool ShouldSerializeGpsLostAction() { return GpsLostActionSpecified; }
        private void ResetGpsLostAction() { GpsLostActionSpecified = false; }
        
        private FailsafeAction? _lowBatteryAction;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"lowBatteryAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FailsafeAction LowBatteryAction
        {
            get { return _lowBatteryAction ?? default(FailsafeAction); }
            set { _lowBatteryAction = value; }
        }
        [XmlIgnore]
        public bool LowBatteryActionSpecified
        {
            get { return _lowBatteryAction != null; }
            set { if (value == (_lowBatteryAction == null)) _lowBatteryAction = value ? LowBatteryAction : (FailsafeAction?)null; }
        }
        private bool ShouldSerializeLowBatteryAction() { return LowBatteryActionSpecified; }
        private void ResetLowBatteryAction() { LowBatteryActionSpecified = false; }
        
        /// <summary>
        /// The four action fields follow one pattern and differ only in wire numbers 4 to 7, so
        /// adding another one needs a number not yet used here.
        /// </summary>
        private FailsafeAction? _datalinkLostAction;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"datalinkLostAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FailsafeAction DatalinkLostAction
        {
            get { return _datalinkLostAction ?? default(FailsafeAction); }
            set { _datalinkLostAction = value; }
        }
        [XmlIgnore]
        public bool DatalinkLostActionSpecified
        {
            get { return _datalinkLostAction != null; }
            set { if (value == (_datalinkLostAction == null)) _datalinkLostAction = value ? DatalinkLostAction : (FailsafeAction?)null; }
        }
        private bool ShouldSerializeDatalinkLostAction() { return DatalinkLostActionSpecified; }
        private void ResetDatalinkLostAction() { DatalinkLostActionSpecified = false; }
        
        private string _tag;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tag
        {
            // Getter never yields null. Assigning null instead clears TagSpecified and removes the
            // tag from output.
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
        
        public RouteAttributes()
        {
            // Each new route settings object gets a unique GUID string as its tag, so TagSpecified
            // is true from the start. protobuf-net also runs this constructor on deserialize, and
            // a wire tag, when present, replaces the GUID.
            Tag = Guid.NewGuid().ToString();
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit implementation, so it is reachable only through an IExtensible reference.
        /// Passing the field by ref lets the helper assign it on first use when createIfMissing is
        /// true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
    }
}

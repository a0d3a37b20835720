/*
 * Defines five protobuf-net message contracts that share one layout: a nullable backing field per
 * member, a public property that reads as the type's default when unset, and a
 * Specified/ShouldSerialize/Reset trio that lets protobuf-net skip members never assigned. Every
 * class carries an Id at field 1 and a Version at field 2. Every class also carries a Tag string
 * that its constructor fills with a new GUID, so each freshly built message is distinct before any
 * caller touches it. Fields in incoming data that match no member are kept in a per-instance
 * extension object, so they survive a decode and re-encode. Beyond this presence tracking the
 * classes hold no logic: callers assign properties and serialize, and on the receiving side they
 * check the Specified flags to tell an absent field from an explicit zero.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding
{
    /// <summary>
    /// Message whose Interval, ScheduledTime, WaitForOperator and WaitForInstant are each
    /// independently optional; nothing in the class relates them, so any combination, including
    /// none, can be sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Wait")]
    public class Wait : ProtoBuf.IExtensible, IIdentifiable
    {
        /// <summary>
        /// Null means never set or cleared; this null, not the value 0, decides whether field 1 is
        /// written.
        /// </summary>
        private int? _id;

        private int? _version;

        private double? _interval;

        private long? _scheduledTime;

        private bool? _waitForOperator;

        private bool? _waitForInstant;

        private string _tag;

        /// <summary>
        /// Runs for every new instance, so TagSpecified is true from the start and a tag is sent
        /// unless the caller clears it.
        /// </summary>
        public Wait()
        {
            // The contract does not set SkipConstructor, so protobuf-net runs this before reading;
            // a decoded message without a tag field therefore keeps this locally generated GUID
            // instead of reading as empty.
            this.Tag = System.Guid.NewGuid().ToString();
        }
        /// <summary>
        /// The number 1 is the field's identity on the wire; renumbering it stops existing encoded
        /// data from decoding into Id. TwosComplement writes a plain varint, so a negative id costs
        /// ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            // Reads 0 when unset, so this getter cannot tell an absent id from an explicit 0;
            // IdSpecified can.
            get { return _id ?? default(int); }
            // Any assignment marks the field present, including 0, so Id = 0 is still serialized.
            set { _id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool IdSpecified
        {
            get { return _id != null; }
            // Acts only when the requested state differs from the current one. Setting true on an
            // unset field stores this.Id, which is 0 at that moment, so the field becomes present
            // with value 0. Setting false on a set field returns it to null. Setting true while it
            // already holds 5 leaves 5 as it is. The (int?)null cast gives both branches of the
            // conditional one type.
            set { if (value == (_id == null)) _id = value ? this.Id : (int?)null; }
        }
        /// <summary>
        /// protobuf-net locates ShouldSerializeId by name, so private access is enough; returning
        /// false makes it omit field 1 entirely.
        /// </summary>
        private bool ShouldSerializeId()
        {
            return IdSpecified;
        }
        /// <summary>
        /// Reset hook matched by name; it clears presence rather than writing 0, so the member goes
        /// back to the absent state that reads as 0.
        /// </summary>
        private void ResetId()
        {
            IdSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Version
        {
            get { return _version ?? default(int); }
            set { _version = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool VersionSpecified
        {
            get { return _version != null; }
            set { if (value == (_version == null)) _version = value ? this.Version : (int?)null; }
        }
        private bool ShouldSerializeVersion()
        {
            return VersionSpecified;
        }
        private void ResetVersion()
        {
            VersionSpecified = false;
        }

        /// <summary>
        /// Field 3. A stored 0.0 is still sent, because presence comes from the nullable and not
        /// from comparing against zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Interval
        {
            get { return _interval ?? default(double); }
            set { _interval = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool IntervalSpecified
        {
            get { return _interval != null; }
            // Same toggle rule as IdSpecified: true on an unset interval makes it present as 0.0,
            // and false discards any stored value.
            set { if (value == (_interval == null)) _interval = value ? this.Interval : (double?)null; }
        }
        private bool ShouldSerializeInterval()
        {
            return IntervalSpecified;
        }
        private void ResetInterval()
        {
            IntervalSpecified = false;
        }

        /// <summary>
        /// ScheduledTime carries field number 7 although it is declared fourth. The wire identifies
        /// it by 7, not by its place in the class, so reordering declarations does not change what
        /// decoders see.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"scheduledTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ScheduledTime
        {
            // An unset scheduled time reads as 0L; only ScheduledTimeSpecified separates it from a
            // real zero.
            get { return _scheduledTime ?? default(long); }
            set { _scheduledTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool ScheduledTimeSpecified
        {
            get { return _scheduledTime != null; }
            set { if (value == (_scheduledTime == null)) _scheduledTime = value ? this.ScheduledTime : (long?)null; }
        }
        private bool ShouldSerializeScheduledTime()
        {
            return ScheduledTimeSpecified;
        }
        private void ResetScheduledTime()
        {
            ScheduledTimeSpecified = false;
        }

        /// <summary>
        /// Field 4. An explicitly assigned false is sent, while an unset flag is omitted; both read
        /// back as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"waitForOperator", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool WaitForOperator
        {
            get { return _waitForOperator ?? default(bool); }
            set { _waitForOperator = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool WaitForOperatorSpecified
        {
            get { return _waitForOperator != null; }
            // Turning this on for an unset flag stores false, which is the value the getter
            // already reported.
            set { if (value == (_waitForOperator == null)) _waitForOperator = value ? this.WaitForOperator : (bool?)null; }
        }
        private bool ShouldSerializeWaitForOperator()
        {
            return WaitForOperatorSpecified;
        }
        private void ResetWaitForOperator()
        {
            WaitForOperatorSpecified = false;
        }

        /// <summary>
        /// Field 6, independent of WaitForOperator; the class sets no precedence between the two
        /// flags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"waitForInstant", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool WaitForInstant
        {
            get { return _waitForInstant ?? default(bool); }
            set { _waitForInstant = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool WaitForInstantSpecified
        {
            get { return _waitForInstant != null; }
            set { if (value == (_waitForInstant == null)) _waitForInstant = value ? this.WaitForInstant : (bool?)null; }
        }
        private bool ShouldSerializeWaitForInstant()
        {
            return WaitForInstantSpecified;
        }
        private void ResetWaitForInstant()
        {
            WaitForInstantSpecified = false;
        }

        /// <summary>
        /// Tag is field 5 here, but 6 in HeadingChange, 4 in LidarRecordingControl, 7 in PoiChange
        /// and 5 in SpeedChange; code that handles tags across message types must go through the
        /// property, not a fixed field number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tag
        {
            // Never returns null: a missing tag and an explicitly empty one both read as an empty
            // string, and only TagSpecified separates them.
            get { return _tag ?? ""; }
            // Assigning null makes the tag absent again, so it is not serialized.
            set { _tag = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool TagSpecified
        {
            get { return _tag != null; }
            // Setting true on a null tag stores the empty string that Tag returns, not a new GUID.
            set { if (value == (_tag == null)) _tag = value ? this.Tag : (string)null; }
        }
        private bool ShouldSerializeTag()
        {
            return TagSpecified;
        }
        private void ResetTag()
        {
            TagSpecified = false;
        }
        /// <summary>
        /// Holds fields read from the wire that match no ProtoMember in this class; it stays null
        /// until the library first needs it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation. Passing the field by ref lets protobuf-net create and
        /// store an extension when createIfMissing is true; otherwise it returns whatever is
        /// stored, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message carrying a Heading and two flags naming its reference. Nothing here enforces a
    /// relation between RelativeToNextWaypoint and RelativeToNorth, so both, one or neither may be
    /// set.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"HeadingChange")]
    public class HeadingChange : ProtoBuf.IExtensible, IIdentifiable
    {
        private int? _id;

        private int? _version;

        private double? _heading;

        private bool? _relativeToNextWaypoint;

        private bool? _relativeToNorth;

        private string _tag;

        /// <summary>
        /// Same default as Wait: each instance starts with its own GUID tag unless the caller or
        /// incoming data replaces it.
        /// </summary>
        public HeadingChange()
        {
            this.Tag = System.Guid.NewGuid().ToString();
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool IdSpecified
        {
            get { return _id != null; }
            set { if (value == (_id == null)) _id = value ? this.Id : (int?)null; }
        }
        private bool ShouldSerializeId()
        {
            return IdSpecified;
        }
        private void ResetId()
        {
            IdSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Version
        {
            get { return _version ?? default(int); }
            set { _version = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool VersionSpecified
        {
            get { return _version != null; }
            set { if (value == (_version == null)) _version = value ? this.Version : (int?)null; }
        }
        private bool ShouldSerializeVersion()
        {
            return VersionSpecified;
        }
        private void ResetVersion()
        {
            VersionSpecified = false;
        }

        /// <summary>
        /// Field 3. It reads 0.0 when absent, so a receiver should check HeadingSpecified before
        /// treating 0 as a heading that was actually sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"heading", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Heading
        {
            get { return _heading ?? default(double); }
            set { _heading = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool HeadingSpecified
        {
            get { return _heading != null; }
            // true on an unset heading makes it present as 0.0; false clears it so
            // ShouldSerializeHeading omits field 3.
            set { if (value == (_heading == null)) _heading = value ? this.Heading : (double?)null; }
        }
        private bool ShouldSerializeHeading()
        {
            return HeadingSpecified;
        }
        private void ResetHeading()
        {
            HeadingSpecified = false;
        }

        /// <summary>
        /// Field 4. An unset value and an explicit false both read as false;
        /// RelativeToNextWaypointSpecified tells them apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"relativeToNextWaypoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool RelativeToNextWaypoint
        {
            get { return _relativeToNextWaypoint ?? default(bool); }
            set { _relativeToNextWaypoint = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool RelativeToNextWaypointSpecified
        {
            get { return _relativeToNextWaypoint != null; }
            set { if (value == (_relativeToNextWaypoint == null)) _relativeToNextWaypoint = value ? this.RelativeToNextWaypoint : (bool?)null; }
        }
        private bool ShouldSerializeRelativeToNextWaypoint()
        {
            return RelativeToNextWaypointSpecified;
        }
        private void ResetRelativeToNextWaypoint()
        {
            RelativeToNextWaypointSpecified = false;
        }

        /// <summary>
        /// Field 5, stored separately from field 4, so setting one flag never clears or changes the
        /// other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"relativeToNorth", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool RelativeToNorth
        {
            get { return _relativeToNorth ?? default(bool); }
            set { _relativeToNorth = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool RelativeToNorthSpecified
        {
            get { return _relativeToNorth != null; }
            set { if (value == (_relativeToNorth == null)) _relativeToNorth = value ? this.RelativeToNorth : (bool?)null; }
        }
        private bool ShouldSerializeRelativeToNorth()
        {
            return RelativeToNorthSpecified;
        }
        private void ResetRelativeToNorth()
        {
            RelativeToNorthSpecified = false;
        }

        /// <summary>
        /// In this class Tag is field 6, after the two reference flags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tag
        {
            get { return _tag ?? ""; }
            set { _tag = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool TagSpecified
        {
            get { return _tag != null; }
            set { if (value == (_tag == null)) _tag = value ? this.Tag : (string)null; }
        }
        private bool ShouldSerializeTag()
        {
            return TagSpecified;
        }
        private void ResetTag()
        {
            TagSpecified = false;
        }
        /// <summary>
        /// Unmatched wire fields for HeadingChange are kept here, separately from every other
        /// message instance.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message whose only content beyond the shared Id, Version and Tag is TargetState, a
    /// RecordingState value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"LidarRecordingControl")]
    public class LidarRecordingControl : ProtoBuf.IExtensible, IIdentifiable
    {
        private int? _id;

        private int? _version;

        /// <summary>
        /// A nullable enum, so an unset target state stays distinguishable from the enum's zero
        /// value.
        /// </summary>
        private global::QUAMENEX.Sdk.Protocol.Encoding.RecordingState? _targetState;

        private string _tag;

        public LidarRecordingControl()
        {
            this.Tag = System.Guid.NewGuid().ToString();
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool IdSpecified
        {
            get { return _id != null; }
            set { if (value == (_id == null)) _id = value ? this.Id : (int?)null; }
        }
        private bool ShouldSerializeId()
        {
            return IdSpecified;
        }
        private void ResetId()
        {
            IdSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Version
        {
            get { return _version ?? default(int); }
            set { _version = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool VersionSpecified
        {
            get { return _version != null; }
            set { if (value == (_version == null)) _version = value ? this.Version : (int?)null; }
        }
        private bool ShouldSerializeVersion()
        {
            return VersionSpecified;
        }
        private void ResetVersion()
        {
            VersionSpecified = false;
        }

        /// <summary>
        /// Field 3, sent as the enum's integer value in a varint. When unset, the getter yields
        /// default(RecordingState), which is whatever member has value 0, or a bare 0 if none does.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"targetState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::QUAMENEX.Sdk.Protocol.Encoding.RecordingState TargetState
        {
            get { return _targetState ?? default(global::QUAMENEX.Sdk.Protocol.Encoding.RecordingState); }
            set { _targetState = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool TargetStateSpecified
        {
            get { return _targetState != null; }
            // Same toggle rule: true on an unset field stores default(RecordingState) and marks it
            // present; false drops it to null.
            set { if (value == (_targetState == null)) _targetState = value ? this.TargetState : (global::QUAMENEX.Sdk.Protocol.Encoding.RecordingState?)null; }
        }
        private bool ShouldSerializeTargetState()
        {
            return TargetStateSpecified;
        }
        private void ResetTargetState()
        {
            TargetStateSpecified = false;
        }

        /// <summary>
        /// Tag is field 4 here, right after TargetState.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tag
        {
            get { return _tag ?? ""; }
            set { _tag = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool TagSpecified
        {
            get { return _tag != null; }
            set { if (value == (_tag == null)) _tag = value ? this.Tag : (string)null; }
        }
        private bool ShouldSerializeTag()
        {
            return TagSpecified;
        }
        private void ResetTag()
        {
            TagSpecified = false;
        }
        /// <summary>
        /// Extension storage for fields this class does not declare; it keeps them across a decode
        /// and re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message pairing a PoiMode with a latitude, a longitude and a WGS84 altitude. Each coordinate
    /// is optional on its own, so a receiver may get a mode with no position or with only part of
    /// one.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PoiChange")]
    public class PoiChange : global::ProtoBuf.IExtensible, IIdentifiable
    {
        private int? _id;

        private int? _version;

        /// <summary>
        /// A nullable enum; an unset Mode reads as default(PoiMode) and is not sent.
        /// </summary>
        private global::QUAMENEX.Sdk.Protocol.Encoding.PoiMode? _mode;

        private double? _latitude;

        private double? _longitude;

        private double? _wgs84Altitude;

        private string _tag;

        public PoiChange()
        {
            this.Tag = System.Guid.NewGuid().ToString();
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool IdSpecified
        {
            get { return _id != null; }
            set { if (value == (_id == null)) _id = value ? this.Id : (int?)null; }
        }
        private bool ShouldSerializeId()
        {
            return IdSpecified;
        }
        private void ResetId()
        {
            IdSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Version
        {
            get { return _version ?? default(int); }
            set { _version = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool VersionSpecified
        {
            get { return _version != null; }
            set { if (value == (_version == null)) _version = value ? this.Version : (int?)null; }
        }
        private bool ShouldSerializeVersion()
        {
            return VersionSpecified;
        }
        private void ResetVersion()
        {
            VersionSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::QUAMENEX.Sdk.Protocol.Encoding.PoiMode Mode
        {
            get { return _mode ?? default(global::QUAMENEX.Sdk.Protocol.Encoding.PoiMode); }
            set { _mode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool ModeSpecified
        {
            get { return _mode != null; }
            set { if (value == (_mode == null)) _mode = value ? this.Mode : (global::QUAMENEX.Sdk.Protocol.Encoding.PoiMode?)null; }
        }
        private bool ShouldSerializeMode()
        {
            return ModeSpecified;
        }
        private void ResetMode()
        {
            ModeSpecified = false;
        }

        /// <summary>
        /// Field 4. 0.0 is a valid coordinate, so absence must be checked through LatitudeSpecified
        /// rather than by comparing against zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"latitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Latitude
        {
            get { return _latitude ?? default(double); }
            set { _latitude = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool LatitudeSpecified
        {
            get { return _latitude != null; }
            // Marking latitude present without assigning it stores 0.0, which then serializes as
            // an explicit zero.
            set { if (value == (_latitude == null)) _latitude = value ? this.Latitude : (double?)null; }
        }
        private bool ShouldSerializeLatitude()
        {
            return LatitudeSpecified;
        }
        private void ResetLatitude()
        {
            LatitudeSpecified = false;
        }

        /// <summary>
        /// Field 5, tracked separately from latitude; setting Latitude alone leaves
        /// LongitudeSpecified false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"longitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Longitude
        {
            get { return _longitude ?? default(double); }
            set { _longitude = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool LongitudeSpecified
        {
            get { return _longitude != null; }
            set { if (value == (_longitude == null)) _longitude = value ? this.Longitude : (double?)null; }
        }
        private bool ShouldSerializeLongitude()
        {
            return LongitudeSpecified;
        }
        private void ResetLongitude()
        {
            LongitudeSpecified = false;
        }

        /// <summary>
        /// Field 6. An omitted altitude reads as 0.0, the same as an explicit zero, unless
        /// Wgs84AltitudeSpecified is consulted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"wgs84Altitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Wgs84Altitude
        {
            get { return _wgs84Altitude ?? default(double); }
            set { _wgs84Altitude = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool Wgs84AltitudeSpecified
        {
            get { return _wgs84Altitude != null; }
            set { if (value == (_wgs84Altitude == null)) _wgs84Altitude = value ? this.Wgs84Altitude : (double?)null; }
        }
        private bool ShouldSerializeWgs84Altitude()
        {
            return Wgs84AltitudeSpecified;
        }
        private void ResetWgs84Altitude()
        {
            Wgs84AltitudeSpecified = false;
        }

        /// <summary>
        /// Tag is field 7 in this class, the highest number used here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tag
        {
            get { return _tag ?? ""; }
            set { _tag = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool TagSpecified
        {
            get { return _tag != null; }
            set { if (value == (_tag == null)) _tag = value ? this.Tag : (string)null; }
        }
        private bool ShouldSerializeTag()
        {
            return TagSpecified;
        }
        private void ResetTag()
        {
            TagSpecified = false;
        }
        /// <summary>
        /// Per-instance storage for unknown fields read into a PoiChange.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message with three independently optional doubles: GroundSpeed at field 3, RateOfClimb at
    /// field 4 and Speed at field 6, with Tag at field 5 between them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SpeedChange")]
    public class SpeedChange : global::ProtoBuf.IExtensible, IIdentifiable
    {
        private int? _id;

        private int? _version;

        private double? _groundSpeed;

        private double? _rateOfClimb;

        private string _tag;

        /// <summary>
        /// Declared after _tag and mapped to field 6. A new member must take a number not already
        /// used in this class (1 to 6 are taken).
        /// </summary>
        private double? _speed;

        /// <summary>
        /// As in the other messages, a fresh GUID tag is assigned so TagSpecified starts true.
        /// </summary>
        public SpeedChange()
        {
            this.Tag = System.Guid.NewGuid().ToString();
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool IdSpecified
        {
            get { return _id != null; }
            set { if (value == (_id == null)) _id = value ? this.Id : (int?)null; }
        }
        private bool ShouldSerializeId()
        {
            return IdSpecified;
        }
        private void ResetId()
        {
            IdSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Version
        {
            get { return _version ?? default(int); }
            set { _version = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool VersionSpecified
        {
            get { return _version != null; }
            set { if (value == (_version == null)) _version = value ? this.Version : (int?)null; }
        }
        private bool ShouldSerializeVersion()
        {
            return VersionSpecified;
        }
        private void ResetVersion()
        {
            VersionSpecified = false;
        }

        /// <summary>
        /// Field 3. Reads 0.0 when unset; GroundSpeedSpecified separates that from a real zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"groundSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double GroundSpeed
        {
            get { return _groundSpeed ?? default(double); }
            set { _groundSpeed = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool GroundSpeedSpecified
        {
            get { return _groundSpeed != null; }
            set { if (value == (_groundSpeed == null)) _groundSpeed = value ? this.GroundSpeed : (double?)null; }
        }
        private bool ShouldSerializeGroundSpeed()
        {
            return GroundSpeedSpecified;
        }
        private void ResetGroundSpeed()
        {
            GroundSpeedSpecified = false;
        }

        /// <summary>
        /// Field 4. It can be sent with or without any of the speed fields, because each has its
        /// own presence flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"rateOfClimb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double RateOfClimb
        {
            get { return _rateOfClimb ?? default(double); }
            set { _rateOfClimb = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool RateOfClimbSpecified
        {
            get { return _rateOfClimb != null; }
            set { if (value == (_rateOfClimb == null)) _rateOfClimb = value ? this.RateOfClimb : (double?)null; }
        }
        private bool ShouldSerializeRateOfClimb()
        {
            return RateOfClimbSpecified;
        }
        private void ResetRateOfClimb()
        {
            RateOfClimbSpecified = false;
        }

        /// <summary>
        /// Tag is field 5 here, numbered before Speed even though it is declared earlier.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tag
        {
            get { return _tag ?? ""; }
            set { _tag = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool TagSpecified
        {
            get { return _tag != null; }
            set { if (value == (_tag == null)) _tag = value ? this.Tag : (string)null; }
        }
        private bool ShouldSerializeTag()
        {
            return TagSpecified;
        }
        private void ResetTag()
        {
            TagSpecified = false;
        }

        /// <summary>
        /// Field 6, independent of GroundSpeed; the class does not derive either one from the
        /// other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Speed
        {
            get { return _speed ?? default(double); }
            set { _speed = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public bool SpeedSpecified
        {
            get { return _speed != null; }
            // true on an unset speed stores 0.0 and marks it present; false clears it so field 6
            // is omitted.
            set { if (value == (_speed == null)) _speed = value ? this.Speed : (double?)null; }
        }
        private bool ShouldSerializeSpeed()
        {
            return SpeedSpecified;
        }
        private void ResetSpeed()
        {
            SpeedSpecified = false;
        }
        /// <summary>
        /// Extension storage lets fields unknown to SpeedChange pass through a decode and re-encode
        /// of this instance.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Declares the protobuf-net message contracts for telemetry and vehicle-track calls. There are
 * nine request and response pairs: fetching, deleting, counting and tracing telemetry, finding
 * when a location was passed, and listing, deleting, merging and splitting tracks. Each class only
 * holds data, and its attributes fix the wire tag, name and encoding of every member, so the
 * library drives serialization from those attributes alone. Optional scalars use a nullable
 * backing field, a value property, an XxxSpecified flag and ShouldSerializeXxx/ResetXxx hooks, all
 * keyed to one rule: the field is present exactly when the backing field is non-null. Every class
 * keeps an extension object, so fields it does not declare survive a read followed by a rewrite.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding {
    /// <summary>
    /// Asks for a vehicle's telemetry for a client. The start of the window is required, while its
    /// end and the row limit are optional and are written only when set.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"GetTelemetryRequest")]
    public class GetTelemetryRequest : global::ProtoBuf.IExtensible {
        private int _clientId;
        /// <summary>
        /// Required, so the value is written even when it is 0. TwosComplement encodes it as a
        /// plain varint, so a negative id such as -1 takes ten bytes on the wire instead of one.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ClientId {
            get { return _clientId; }
            set { _clientId = value; }
        }
        private Vehicle _vehicle;
        /// <summary>
        /// A nested message. The reference is stored as given, and nothing here checks it for null
        /// before serialization.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"vehicle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Vehicle Vehicle {
            get { return _vehicle; }
            set { _vehicle = value; }
        }
        private long _fromTime;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"fromTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long FromTime {
            get { return _fromTime; }
            set { _fromTime = value; }
        }
        /// <summary>
        /// Null means the field is absent from the message. A non-null value, even 0, is sent.
        /// </summary>
        private long? _toTime;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"toTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ToTime {
            // An absent end time reads as 0 here, so a reader must check ToTimeSpecified to tell
            // "not sent" from an explicit 0.
            get { return _toTime ?? default(long); }
            // Any assignment, including 0, makes the field present, because it stores a non-null
            // value.
            set { _toTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool ToTimeSpecified {
            get { return _toTime != null; }
            set {
                // Acts only when the requested state differs from the current one. Example: with
                // _toTime null, setting true stores this.ToTime, which is 0, and so marks an
                // explicit 0 as present. With _toTime set to 5, setting false clears it to null.
                // Setting true while 5 is stored, or false while null, changes nothing, so a
                // stored value is never overwritten.
                if (value == (_toTime == null)) _toTime = value ? this.ToTime : default(long?);
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerializeXxx and ResetXxx by name even though they are private.
        /// The first decides whether the field is written, and the second returns it to absent
        /// through the Specified setter.
        /// </summary>
        private bool ShouldSerializeToTime() { return ToTimeSpecified; }
        private void ResetToTime() { ToTimeSpecified = false; }

        /// <summary>
        /// Null means no limit was set by the caller.
        /// </summary>
        private int? _limit;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Limit {
            // An unset limit reads as 7200, yet nothing is written for it. The number seen locally
            // is therefore not the number sent until the property is assigned or LimitSpecified is
            // set true.
            get { return _limit ?? 7200; }
            set { _limit = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool LimitSpecified {
            get { return _limit != null; }
            set {
                // Same rule as the other Specified setters, with a different default. With _limit
                // null, setting LimitSpecified true stores this.Limit, which is 7200, so 7200 is
                // then serialized. Setting it false afterwards clears back to null, and the getter
                // again yields 7200 without sending it.
                if (value == (_limit == null)) _limit = value ? this.Limit : default(int?);
            }
        }
        private bool ShouldSerializeLimit() { return LimitSpecified; }
        private void ResetLimit() { LimitSpecified = false; }

        /// <summary>
        /// Storage for fields that this contract does not declare, filled by protobuf-net while
        /// reading so that a later write can emit them again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to protobuf-net, which creates the extension holder in the field only when
        /// createIfMissing is true. Otherwise it leaves the field as it is.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContractAttribute(Name=@"GetTelemetryResponse")]
    public class GetTelemetryResponse : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Read-only and exposed without a setter, so callers fill it with Add and cannot replace
        /// it. Deserialization adds into this same instance, which always exists, so the getter
        /// never returns null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Telemetry> _telemetry = new global::System.Collections.Generic.List<Telemetry>();
        /// <summary>
        /// Tags do not follow declaration order: the repeated telemetry entries use tag 3, and
        /// NextTelemetryTime uses tag 2. The tag, not the position in the class, identifies a field
        /// on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"telemetry", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Telemetry> Telemetry {
            get { return _telemetry; }
        }

        /// <summary>
        /// Optional. When absent it reads as 0, so check NextTelemetryTimeSpecified before using
        /// the value.
        /// </summary>
        private long? _nextTelemetryTime;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nextTelemetryTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long NextTelemetryTime {
            get { return _nextTelemetryTime ?? default(long); }
            set { _nextTelemetryTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool NextTelemetryTimeSpecified {
            get { return _nextTelemetryTime != null; }
            set {
                // Turning the flag on when nothing was received stores 0 as an explicit value.
                // Turning it off drops whatever was received.
                if (value == (_nextTelemetryTime == null)) _nextTelemetryTime = value ? this.NextTelemetryTime : default(long?);
            }
        }
        private bool ShouldSerializeNextTelemetryTime() { return NextTelemetryTimeSpecified; }
        private void ResetNextTelemetryTime() { NextTelemetryTimeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Targets one vehicle's telemetry for a client. Unlike GetTelemetryRequest, both bounds of the
    /// window are optional, and an unset bound is left out of the message entirely rather than sent
    /// as 0.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"DeleteTelemetryRequest")]
    public class DeleteTelemetryRequest : global::ProtoBuf.IExtensible {
        private int _clientId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ClientId {
            get { return _clientId; }
            set { _clientId = value; }
        }
        private Vehicle _vehicle;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"vehicle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Vehicle Vehicle {
            get { return _vehicle; }
            set { _vehicle = value; }
        }
        /// <summary>
        /// Optional here, whereas GetTelemetryRequest and GetLocationPassingTimeRequest declare
        /// their FromTime as required.
        /// </summary>
        private long? _fromTime;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"fromTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long FromTime {
            get { return _fromTime ?? default(long); }
            set { _fromTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool FromTimeSpecified {
            get { return _fromTime != null; }
            set {
                // With _fromTime null, setting true stores 0 as an explicit start. Setting false
                // on a stored value removes the bound from the message.
                if (value == (_fromTime == null)) _fromTime = value ? this.FromTime : default(long?);
            }
        }
        private bool ShouldSerializeFromTime() { return FromTimeSpecified; }
        private void ResetFromTime() { FromTimeSpecified = false; }

        private long? _toTime;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"toTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ToTime {
            get { return _toTime ?? default(long); }
            set { _toTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool ToTimeSpecified {
            get { return _toTime != null; }
            set {
                if (value == (_toTime == null)) _toTime = value ? this.ToTime : default(long?);
            }
        }
        private bool ShouldSerializeToTime() { return ToTimeSpecified; }
        private void ResetToTime() { ToTimeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no members. An instance serializes to an empty message, apart from any unknown
    /// fields kept in its extension object.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"DeleteTelemetryResponse")]
    public class DeleteTelemetryResponse : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Every member of this request is required, so all five are written even when left at their
    /// default values.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"TraceTelemetryFramesRequest")]
    public class TraceTelemetryFramesRequest : global::ProtoBuf.IExtensible {
        private int _clientId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ClientId {
            get { return _clientId; }
            set { _clientId = value; }
        }
        private Vehicle _vehicle;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"vehicle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Vehicle Vehicle {
            get { return _vehicle; }
            set { _vehicle = value; }
        }
        /// <summary>
        /// A required timestamp written as a signed varint.
        /// </summary>
        private long _originTime;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"originTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long OriginTime {
            get { return _originTime; }
            set { _originTime = value; }
        }
        private double _interval;
        /// <summary>
        /// A required floating-point value.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Interval {
            get { return _interval; }
            set { _interval = value; }
        }
        private int _number;
        /// <summary>
        /// A required count, written as a plain varint. The contract places no range on it, so 0 or
        /// a negative value is serialized as given.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Number {
            get { return _number; }
            set { _number = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContractAttribute(Name=@"TraceTelemetryFramesResponse")]
    public class TraceTelemetryFramesResponse : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Read-only list under tag 2, filled through Add or by deserialization into the existing
        /// instance. An empty list contributes no bytes to the message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommandSetDto> _commandFrames = new global::System.Collections.Generic.List<CommandSetDto>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"commandFrames", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommandSetDto> CommandFrames {
            get { return _commandFrames; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Names a client, a vehicle and an optional time window. It can also ask for an estimate of
    /// the size named by EstimateTLogSize. All three of the last fields are optional, and an unset
    /// one is omitted rather than sent as a default.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"CountTelemetryRequest")]
    public class CountTelemetryRequest : global::ProtoBuf.IExtensible {
        private int _clientId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ClientId {
            get { return _clientId; }
            set { _clientId = value; }
        }
        private Vehicle _vehicle;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"vehicle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Vehicle Vehicle {
            get { return _vehicle; }
            set { _vehicle = value; }
        }
        private long? _fromTime;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"fromTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long FromTime {
            get { return _fromTime ?? default(long); }
            set { _fromTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool FromTimeSpecified {
            get { return _fromTime != null; }
            set {
                // Same toggle rule as elsewhere. Enabling the flag on an unset start stores 0 as
                // an explicit start.
                if (value == (_fromTime == null)) _fromTime = value ? this.FromTime : default(long?);
            }
        }
        private bool ShouldSerializeFromTime() { return FromTimeSpecified; }
        private void ResetFromTime() { FromTimeSpecified = false; }

        private long? _toTime;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"toTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ToTime {
            get { return _toTime ?? default(long); }
            set { _toTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool ToTimeSpecified {
            get { return _toTime != null; }
            set {
                // Enabling on an unset end stores 0 as the explicit end. Disabling clears it.
                if (value == (_toTime == null)) _toTime = value ? this.ToTime : default(long?);
            }
        }
        private bool ShouldSerializeToTime() { return ToTimeSpecified; }
        private void ResetToTime() { ToTimeSpecified = false; }

        /// <summary>
        /// Null means the request says nothing about estimation. Assigning false still sends an
        /// explicit false.
        /// </summary>
        private bool? _estimateTLogSize;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"estimateTLogSize", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool EstimateTLogSize {
            // Reads false when unset, so false here can mean either "sent false" or "not sent";
            // EstimateTLogSizeSpecified tells them apart.
            get { return _estimateTLogSize ?? default(bool); }
            set { _estimateTLogSize = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool EstimateTLogSizeSpecified {
            get { return _estimateTLogSize != null; }
            set {
                // With the field unset, setting true stores false (the getter's default) as an
                // explicit value, not true. To request an estimate, assign EstimateTLogSize = true
                // instead.
                if (value == (_estimateTLogSize == null)) _estimateTLogSize = value ? this.EstimateTLogSize : default(bool?);
            }
        }
        private bool ShouldSerializeEstimateTLogSize() { return EstimateTLogSizeSpecified; }
        private void ResetEstimateTLogSize() { EstimateTLogSizeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContractAttribute(Name=@"CountTelemetryResponse")]
    public class CountTelemetryResponse : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Required, so it is written even when the count is 0.
        /// </summary>
        private long _count;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Count {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Optional. Whether it is present does not depend on Count.
        /// </summary>
        private long? _tLogSize;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"tLogSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long TLogSize {
            // An absent size reads as 0, the same as a reported size of 0, so check
            // TLogSizeSpecified first.
            get { return _tLogSize ?? default(long); }
            set { _tLogSize = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool TLogSizeSpecified {
            get { return _tLogSize != null; }
            set {
                // Enabling on an absent value records 0 as present, and disabling drops any
                // received size.
                if (value == (_tLogSize == null)) _tLogSize = value ? this.TLogSize : default(long?);
            }
        }
        private bool ShouldSerializeTLogSize() { return TLogSizeSpecified; }
        private void ResetTLogSize() { TLogSizeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Identifies a client, a vehicle, a closed time window and a location. All five members are
    /// required, so the window has no optional end here.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"GetLocationPassingTimeRequest")]
    public class GetLocationPassingTimeRequest : global::ProtoBuf.IExtensible {
        private int _clientId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ClientId {
            get { return _clientId; }
            set { _clientId = value; }
        }
        private Vehicle _vehicle;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"vehicle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Vehicle Vehicle {
            get { return _vehicle; }
            set { _vehicle = value; }
        }
        private long _fromTime;
        /// <summary>
        /// Required start of the window, always written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"fromTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long FromTime {
            get { return _fromTime; }
            set { _fromTime = value; }
        }
        private long _toTime;
        /// <summary>
        /// Required end of the window, always written. Nothing here checks that it is not earlier
        /// than FromTime.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"toTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ToTime {
            get { return _toTime; }
            set { _toTime = value; }
        }
        private Wgs84LocationDto _location;
        /// <summary>
        /// Required nested location message, serialized with the default message encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Wgs84LocationDto Location {
            get { return _location; }
            set { _location = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContractAttribute(Name=@"GetLocationPassingTimeResponse")]
    public class GetLocationPassingTimeResponse : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Required single timestamp, written even when 0.
        /// </summary>
        private long _time;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Time {
            get { return _time; }
            set { _time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Asks for tracks of any number of vehicles for a client. Both bounds of the window are
    /// optional, and the limit is required.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"GetVehicleTracksRequest")]
    public class GetVehicleTracksRequest : global::ProtoBuf.IExtensible {
        private int _clientId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ClientId {
            get { return _clientId; }
            set { _clientId = value; }
        }
        /// <summary>
        /// Read-only list filled through Add. Each vehicle is written as a separate tag-2 entry,
        /// and an empty list writes none.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Vehicle> _vehicles = new global::System.Collections.Generic.List<Vehicle>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"vehicles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Vehicle> Vehicles {
            get { return _vehicles; }
        }

        private long? _from;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"from", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long From {
            // An unset start reads as 0. FromSpecified distinguishes it from an explicit 0.
            get { return _from ?? default(long); }
            set { _from = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool FromSpecified {
            get { return _from != null; }
            set {
                // Enabling on an unset start stores 0 as an explicit start. Disabling removes it
                // from the message.
                if (value == (_from == null)) _from = value ? this.From : default(long?);
            }
        }
        private bool ShouldSerializeFrom() { return FromSpecified; }
        private void ResetFrom() { FromSpecified = false; }

        private long? _to;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"to", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long To {
            get { return _to ?? default(long); }
            set { _to = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool ToSpecified {
            get { return _to != null; }
            set {
                // Enabling on an unset end stores 0 as an explicit end. Disabling removes it from
                // the message.
                if (value == (_to == null)) _to = value ? this.To : default(long?);
            }
        }
        private bool ShouldSerializeTo() { return ToSpecified; }
        private void ResetTo() { ToSpecified = false; }

        /// <summary>
        /// A plain required int: it reads 0 until assigned and is always written, so 0 is sent if
        /// the caller never sets it. It has no 7200 fallback like the optional Limit in
        /// GetTelemetryRequest.
        /// </summary>
        private int _limit;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Limit {
            get { return _limit; }
            set { _limit = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContractAttribute(Name=@"GetVehicleTracksResponse")]
    public class GetVehicleTracksResponse : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Read-only list under tag 1, filled by deserialization into this instance. It is empty
        /// rather than null when no tracks arrive.
        /// </summary>
        private readonly global::System.Collections.Generic.List<VehicleTrack> _vehicleTracks = new global::System.Collections.Generic.List<VehicleTrack>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"vehicleTracks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<VehicleTrack> VehicleTracks {
            get { return _vehicleTracks; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries a client id and a whole track message, both required, rather than a separate track
    /// key.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"DeleteVehicleTrackRequest")]
    public class DeleteVehicleTrackRequest : global::ProtoBuf.IExtensible {
        private int _clientId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ClientId {
            get { return _clientId; }
            set { _clientId = value; }
        }
        /// <summary>
        /// The complete track is sent as the nested message.
        /// </summary>
        private VehicleTrack _vehicleTrack;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"vehicleTrack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public VehicleTrack VehicleTrack {
            get { return _vehicleTrack; }
            set { _vehicleTrack = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no members, so an instance serializes to an empty message apart from retained
    /// unknown fields.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"DeleteVehicleTrackResponse")]
    public class DeleteVehicleTrackResponse : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Has the same shape as DeleteVehicleTrackRequest: a required client id and a required track
    /// message.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"MergeVehicleTrackRequest")]
    public class MergeVehicleTrackRequest : global::ProtoBuf.IExtensible {
        private int _clientId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ClientId {
            get { return _clientId; }
            set { _clientId = value; }
        }
        private VehicleTrack _vehicleTrack;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"vehicleTrack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public VehicleTrack VehicleTrack {
            get { return _vehicleTrack; }
            set { _vehicleTrack = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Returns a single required track under tag 2. No member here uses tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"MergeVehicleTrackResponse")]
    public class MergeVehicleTrackResponse : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Required, so a response read from the wire is expected to carry this track.
        /// </summary>
        private VehicleTrack _vehicleTrack;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"vehicleTrack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public VehicleTrack VehicleTrack {
            get { return _vehicleTrack; }
            set { _vehicleTrack = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Names the client and the track to split, plus the required time at which to split it.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"SplitVehicleTrackRequest")]
    public class SplitVehicleTrackRequest : global::ProtoBuf.IExtensible {
        private int _clientId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ClientId {
            get { return _clientId; }
            set { _clientId = value; }
        }
        private VehicleTrack _vehicleTrack;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"vehicleTrack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public VehicleTrack VehicleTrack {
            get { return _vehicleTrack; }
            set { _vehicleTrack = value; }
        }
        /// <summary>
        /// Required timestamp, always written. Nothing here checks that it falls inside the track.
        /// </summary>
        private long _splitTime;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"splitTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long SplitTime {
            get { return _splitTime; }
            set { _splitTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Returns two required tracks under tags 1 and 2, exposed as First and Second.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"SplitVehicleTrackResponse")]
    public class SplitVehicleTrackResponse : global::ProtoBuf.IExtensible {
        /// <summary>
        /// The track under tag 1. Its counterpart Second uses tag 2, so swapping the tags would
        /// swap which track each property receives.
        /// </summary>
        private VehicleTrack _first;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"first", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public VehicleTrack First {
            get { return _first; }
            set { _first = value; }
        }
        private VehicleTrack _second;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"second", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public VehicleTrack Second {
            get { return _second; }
            set { _second = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

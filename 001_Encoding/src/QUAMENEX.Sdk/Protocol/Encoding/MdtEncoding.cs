/*
 * Defines three protobuf-net message contracts: a cone frustum (radii, base position, altitude
 * type, height), a command definition that owns a list of argument definitions, and an argument
 * definition with default, minimum and maximum values. Each scalar member is stored in a nullable
 * backing field so that presence is tracked apart from the value. The public property reads the
 * type default when the field is unset, and XxxSpecified reports or toggles presence. The private
 * ShouldSerializeXxx/ResetXxx pair lets protobuf-net leave absent fields off the wire. Each
 * constructor gives Tag a fresh GUID string, and unknown wire fields are kept in a per-object
 * extension store so they survive a read-then-write round trip.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace QUAMENEX.Sdk.Protocol.Encoding
{

    /// <summary>
    /// The wire identity of each member is its ProtoMember number (1–10 here), not its name or
    /// position, so renumbering or reusing a number makes previously encoded data decode into the
    /// wrong members.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ConeFrustum")]
    public class ConeFrustum : global::ProtoBuf.IExtensible, IIdentifiable
    {
        /// <summary>
        /// The contract does not set SkipConstructor, so protobuf-net runs this constructor before
        /// reading fields. A message without a tag field therefore ends up with this new GUID,
        /// while a message that carries a tag overwrites it.
        /// </summary>
        public ConeFrustum() { Tag = System.Guid.NewGuid().ToString(); }

        /// <summary>
        /// Null means the id is absent. An explicit 0 is non-null, so it is still written.
        /// </summary>
        private int? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            // An unset id reads as 0, so callers can tell absence from a real 0 only through
            // IdSpecified.
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool IdSpecified
        {
            get { return _id != null; }
            set
            {
                // The assignment runs only when the requested state differs from the current one.
                // For example, setting true while _id is null stores Id (which reads 0), making 0
                // explicit. Setting false while _id holds 7 clears it to null. Setting true while
                // it holds 7 changes nothing.
                if (value == (_id == null)) _id = value ? Id : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net calls a method with this name before writing member 1, and a false result
        /// omits the field, so an unset Id is not sent as 0.
        /// </summary>
        private bool ShouldSerializeId() { return IdSpecified; }
        /// <summary>
        /// Clears the field back to null through the Specified setter, which is the same state as a
        /// freshly read message without an id.
        /// </summary>
        private void ResetId() => IdSpecified = false;
        private int? _version;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Version
        {
            get { return _version ?? default(int); }
            set { _version = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool VersionSpecified
        {
            get { return _version != null; }
            set
            {
                if (value == (_version == null)) _version = value ? Version : (int?)null;
            }
        }
        private bool ShouldSerializeVersion() { return VersionSpecified; }
        private void ResetVersion() => VersionSpecified = false;
        private string _tag;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tag
        {
            // A null tag reads as an empty string, so Tag never returns null even though
            // TagSpecified can be false.
            get { return _tag ?? @""; }
            set { _tag = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool TagSpecified
        {
            get { return _tag != null; }
            set
            {
                // Setting TagSpecified true on a null tag stores the empty string, turning an
                // absent tag into an explicitly empty one that will be written.
                if (value == (_tag == null)) _tag = value ? Tag : (string)null;
            }
        }
        private bool ShouldSerializeTag() { return TagSpecified; }
        private void ResetTag() => TagSpecified = false;
        private double? _topRadius;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"topRadius", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double TopRadius
        {
            get { return _topRadius ?? default(double); }
            set { _topRadius = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool TopRadiusSpecified
        {
            get { return _topRadius != null; }
            set
            {
                if (value == (_topRadius == null)) _topRadius = value ? TopRadius : (double?)null;
            }
        }
        private bool ShouldSerializeTopRadius() { return TopRadiusSpecified; }
        private void ResetTopRadius() => TopRadiusSpecified = false;

        private double? _baseRadius;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"baseRadius", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double BaseRadius
        {
            get { return _baseRadius ?? default(double); }
            set { _baseRadius = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool BaseRadiusSpecified
        {
            get { return _baseRadius != null; }
            set
            {
                if (value == (_baseRadius == null)) _baseRadius = value ? BaseRadius : (double?)null;
            }
        }
        private bool ShouldSerializeBaseRadius() { return BaseRadiusSpecified; }
        private void ResetBaseRadius() => BaseRadiusSpecified = false;
        private double? _baseLatitude;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"baseLatitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double BaseLatitude
        {
            get { return _baseLatitude ?? default(double); }
            set { _baseLatitude = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool BaseLatitudeSpecified
        {
            get { return _baseLatitude != null; }
            set
            {
                if (value == (_baseLatitude == null)) _baseLatitude = value ? BaseLatitude : (double?)null;
            }
        }
        private bool ShouldSerializeBaseLatitude() { return BaseLatitudeSpecified; }
        private void ResetBaseLatitude() => BaseLatitudeSpecified = false;
        private double? _baseLongitude;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"baseLongitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double BaseLongitude
        {
            get { return _baseLongitude ?? default(double); }
            set { _baseLongitude = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool BaseLongitudeSpecified
        {
            get { return _baseLongitude != null; }
            set
            {
                if (value == (_baseLongitude == null)) _baseLongitude = value ? BaseLongitude : (double?)null;
            }
        }
        private bool ShouldSerializeBaseLongitude() { return BaseLongitudeSpecified; }
        private void ResetBaseLongitude() => BaseLongitudeSpecified = false;
        /// <summary>
        /// An unset altitude type reads as the enum's zero value. Use AltitudeTypeSpecified to tell
        /// it apart from that value being sent.
        /// </summary>
        private AltitudeType? _altitudeType;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"altitudeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AltitudeType AltitudeType
        {
            get { return _altitudeType ?? default(AltitudeType); }
            set { _altitudeType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool AltitudeTypeSpecified
        {
            get { return _altitudeType != null; }
            set
            {
                // Switching presence on when unset stores the enum's zero value, because the
                // property getter supplies it.
                if (value == (_altitudeType == null)) _altitudeType = value ? AltitudeType : (AltitudeType?)null;
            }
        }
        private bool ShouldSerializeAltitudeType() { return AltitudeTypeSpecified; }
        private void ResetAltitudeType() => AltitudeTypeSpecified = false;
        private double? _baseAltitude;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"baseAltitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double BaseAltitude
        {
            get { return _baseAltitude ?? default(double); }
            set { _baseAltitude = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool BaseAltitudeSpecified
        {
            get { return _baseAltitude != null; }
            set
            {
                if (value == (_baseAltitude == null)) _baseAltitude = value ? BaseAltitude : (double?)null;
            }
        }
        private bool ShouldSerializeBaseAltitude() { return BaseAltitudeSpecified; }
        private void ResetBaseAltitude() => BaseAltitudeSpecified = false;
        /// <summary>
        /// Height follows the same nullable pattern as the other doubles: unset reads 0.0 and is
        /// left off the wire.
        /// </summary>
        private double? _height;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Height
        {
            get { return _height ?? default(double); }
            set { _height = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool HeightSpecified
        {
            get { return _height != null; }
            set
            {
                if (value == (_height == null)) _height = value ? Height : (double?)null;
            }
        }
        private bool ShouldSerializeHeight() { return HeightSpecified; }
        private void ResetHeight() => HeightSpecified = false;

        /// <summary>
        /// Holds fields read from the wire that this contract does not declare. It stays null until
        /// protobuf-net asks for it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to protobuf-net's Extensible helper. That helper allocates the store into
        /// extensionObject on demand when createIfMissing is true, which is how unknown fields get
        /// written back out.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A command is identified on the wire by fields 1–11. Arguments is repeated field 5 and
    /// Vehicle is nested message 9, and neither of them has a Specified flag.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CommandDefinition")]
    public class CommandDefinition : global::ProtoBuf.IExtensible, IIdentifiable, INamed
    {
        /// <summary>
        /// As with ConeFrustum, a deserialized command without a tag keeps the GUID assigned here.
        /// </summary>
        public CommandDefinition() { Tag = System.Guid.NewGuid().ToString(); }
        private int? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool IdSpecified
        {
            get { return _id != null; }
            set
            {
                if (value == (_id == null)) _id = value ? Id : (int?)null;
            }
        }
        private bool ShouldSerializeId() { return IdSpecified; }
        private void ResetId() => IdSpecified = false;
        private int? _version;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Version
        {
            get { return _version ?? default(int); }
            set { _version = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool VersionSpecified
        {
            get { return _version != null; }
            set
            {
                if (value == (_version == null)) _version = value ? Version : (int?)null;
            }
        }
        private bool ShouldSerializeVersion() { return VersionSpecified; }
        private void ResetVersion() => VersionSpecified = false;
        /// <summary>
        /// An unset code reads as an empty string, which is what ToString prints for it.
        /// </summary>
        private string _code;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Code
        {
            get { return _code ?? @""; }
            set { _code = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool CodeSpecified
        {
            get { return _code != null; }
            set
            {
                if (value == (_code == null)) _code = value ? Code : (string)null;
            }
        }
        private bool ShouldSerializeCode() { return CodeSpecified; }
        private void ResetCode() => CodeSpecified = false;
        /// <summary>
        /// An unset name also reads as an empty string, so a command with neither name nor code
        /// formats with empty leading segments.
        /// </summary>
        private string _name;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _name ?? @""; }
            set { _name = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool NameSpecified
        {
            get { return _name != null; }
            set
            {
                if (value == (_name == null)) _name = value ? Name : (string)null;
            }
        }
        private bool ShouldSerializeName() { return NameSpecified; }
        private void ResetName() => NameSpecified = false;
        /// <summary>
        /// The list is created once and has no setter, so it is never null. protobuf-net fills it
        /// by adding items, which means reading into an instance that already holds arguments
        /// appends to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommandArgumentDefinition> _arguments = new global::System.Collections.Generic.List<CommandArgumentDefinition>();
        /// <summary>
        /// No presence flag exists for a repeated field: an empty list simply writes nothing for
        /// field 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"arguments", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommandArgumentDefinition> Arguments { get { return _arguments; } }

        private string _tag;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tag
        {
            get { return _tag ?? @""; }
            set { _tag = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool TagSpecified
        {
            get { return _tag != null; }
            set
            {
                if (value == (_tag == null)) _tag = value ? Tag : (string)null;
            }
        }
        private bool ShouldSerializeTag() { return TagSpecified; }
        private void ResetTag() => TagSpecified = false;
        /// <summary>
        /// An unset subsystem reads as the enum's zero value. SubsystemSpecified is the only way to
        /// know whether one was sent.
        /// </summary>
        private Subsystem? _subsystem;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"subsystem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Subsystem Subsystem
        {
            get { return _subsystem ?? default(Subsystem); }
            set { _subsystem = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool SubsystemSpecified
        {
            get { return _subsystem != null; }
            set
            {
                if (value == (_subsystem == null)) _subsystem = value ? Subsystem : (Subsystem?)null;
            }
        }
        private bool ShouldSerializeSubsystem() { return SubsystemSpecified; }
        private void ResetSubsystem() => SubsystemSpecified = false;
        /// <summary>
        /// SubsystemId is a separate integer from the Subsystem enum. Each has its own presence
        /// flag, and ToString prints both.
        /// </summary>
        private int? _subsystemId;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"subsystemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SubsystemId
        {
            get { return _subsystemId ?? default(int); }
            set { _subsystemId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool SubsystemIdSpecified
        {
            get { return _subsystemId != null; }
            set
            {
                if (value == (_subsystemId == null)) _subsystemId = value ? SubsystemId : (int?)null;
            }
        }
        private bool ShouldSerializeSubsystemId() { return SubsystemIdSpecified; }
        private void ResetSubsystemId() => SubsystemIdSpecified = false;
        /// <summary>
        /// Presence for the vehicle is just null versus non-null. DefaultValue(null) marks null as
        /// the default, so a missing vehicle is not written.
        /// </summary>
        private Vehicle _vehicle;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"vehicle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Vehicle Vehicle
        {
            get { return _vehicle; }
            set { _vehicle = value; }
        }
        /// <summary>
        /// An unset flag reads false, so through Enabled an absent value and an explicit false look
        /// the same. Only EnabledSpecified separates them.
        /// </summary>
        private bool? _enabled;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Enabled
        {
            get { return _enabled ?? default; }
            set { _enabled = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool EnabledSpecified
        {
            get { return _enabled != null; }
            set
            {
                if (value == (_enabled == null)) _enabled = value ? Enabled : (bool?)null;
            }
        }
        private bool ShouldSerializeEnabled() { return EnabledSpecified; }
        private void ResetEnabled() => EnabledSpecified = false;
        /// <summary>
        /// Available has the same rule: absent reads false, and AvailableSpecified tells the two
        /// apart.
        /// </summary>
        private bool? _available;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"available", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Available
        {
            get { return _available ?? default; }
            set { _available = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool AvailableSpecified
        {
            get { return _available != null; }
            set
            {
                if (value == (_available == null)) _available = value ? Available : (bool?)null;
            }
        }
        private bool ShouldSerializeAvailable() { return AvailableSpecified; }
        private void ResetAvailable() => AvailableSpecified = false;

        /// <summary>
        /// Per-command store for undeclared wire fields. It is created lazily through the interface
        /// method below.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// For example, with Name "Arm", Code "A1", SubsystemId 3 and two arguments, this gives
        /// "Arm:A1:" followed by the Subsystem enum text and then ":3(2)". Unset strings print
        /// empty, and unset numbers print as 0.
        /// </summary>
        public override string ToString() => Name + ":" + Code + ":" + Subsystem + ":" + SubsystemId + "(" + Arguments.Count + ")";
    }

    /// <summary>
    /// Field numbers here do not follow declaration order: command is 11, tag is 12, code is 13 and
    /// semantic through maxValue are 14–17, while 3–10 are not used. The numbers alone define the
    /// wire layout.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CommandArgumentDefinition")]
    public class CommandArgumentDefinition : global::ProtoBuf.IExtensible, IIdentifiable
    {
        /// <summary>
        /// The constructor sets a fresh GUID tag, which a deserialized tag field overwrites.
        /// </summary>
        public CommandArgumentDefinition() { Tag = System.Guid.NewGuid().ToString(); }

        private int? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool IdSpecified
        {
            get { return _id != null; }
            set
            {
                if (value == (_id == null)) _id = value ? Id : (int?)null;
            }
        }
        private bool ShouldSerializeId() { return IdSpecified; }
        private void ResetId() => IdSpecified = false;
        private int? _version;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Version
        {
            get { return _version ?? default(int); }
            set { _version = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool VersionSpecified
        {
            get { return _version != null; }
            set
            {
                if (value == (_version == null)) _version = value ? Version : (int?)null;
            }
        }
        private bool ShouldSerializeVersion() { return VersionSpecified; }
        private void ResetVersion() => VersionSpecified = false;
        /// <summary>
        /// When non-null, the command is written as a complete nested CommandDefinition message,
        /// not as a reference by id. Null means the field is absent.
        /// </summary>
        private CommandDefinition _command;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"command", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommandDefinition Command
        {
            get { return _command; }
            set { _command = value; }
        }
        /// <summary>
        /// The code is field 13 and reads as an empty string when unset.
        /// </summary>
        private string _code;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Code
        {
            get { return _code ?? @""; }
            set { _code = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool CodeSpecified
        {
            get { return _code != null; }
            set
            {
                if (value == (_code == null)) _code = value ? Code : (string)null;
            }
        }
        private bool ShouldSerializeCode() { return CodeSpecified; }
        private void ResetCode() => CodeSpecified = false;
        private Semantic? _semantic;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"semantic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Semantic Semantic
        {
            // Unlike the other enum members, an unset semantic reads as Semantic.S_DEFAULT rather
            // than the enum's zero value.
            get { return _semantic ?? Semantic.S_DEFAULT; }
            set { _semantic = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool SemanticSpecified
        {
            get { return _semantic != null; }
            set
            {
                // Because the getter supplies S_DEFAULT, switching presence on for an unset
                // semantic stores S_DEFAULT explicitly, and it will then be written.
                if (value == (_semantic == null)) _semantic = value ? Semantic : (Semantic?)null;
            }
        }
        private bool ShouldSerializeSemantic() { return SemanticSpecified; }
        private void ResetSemantic() => SemanticSpecified = false;
        /// <summary>
        /// The default, minimum and maximum are each nested Value messages whose presence is null
        /// versus non-null. The class itself does not enforce any ordering among the three.
        /// </summary>
        private Value _defaultValue;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"defaultValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Value DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }
        private Value _minValue;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"minValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Value MinValue
        {
            get { return _minValue; }
            set { _minValue = value; }
        }
        private Value _maxValue;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"maxValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Value MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }
        /// <summary>
        /// Tag is wire field 12 even though it is declared last. Its GUID default comes from the
        /// constructor.
        /// </summary>
        private string _tag;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tag
        {
            get { return _tag ?? @""; }
            set { _tag = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool TagSpecified
        {
            get { return _tag != null; }
            set
            {
                // A null tag becomes the empty string when presence is switched on, matching what
                // the getter already returned.
                if (value == (_tag == null)) _tag = value ? Tag : (string)null;
            }
        }
        private bool ShouldSerializeTag() { return TagSpecified; }
        private void ResetTag() => TagSpecified = false;

        /// <summary>
        /// Per-argument store for undeclared wire fields, created on demand through the interface
        /// method below.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006

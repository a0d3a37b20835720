/*
 * Describes what a license allows as one protobuf-net message. It holds a name, numeric limits,
 * on/off feature switches, per-platform limits and switches stored as lists of platform-value
 * pairs, and lists of forbidden algorithm and command codes. Most scalar fields are required and
 * always written. vehicleConnectionsLimit and dssClient are optional: each tracks whether it was
 * set through a nullable backing field with Specified, ShouldSerialize and Reset members. Unknown
 * fields are kept in the extension object, so data from a sender with more fields survives a read
 * and rewrite.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace QUAMENEX.Sdk.Protocol.Encoding
{

    [global::ProtoBuf.ProtoContract(Name = @"LicensePermissionsDto")]
    public class LicensePermissionsDto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required, so it is written even when it is an empty string.
        /// </summary>
        private string _licenseName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"licenseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string LicenseName
        {
            get { return _licenseName; }
            set { _licenseName = value; }
        }

        private int _maxAuthenticatedHciSessions;
        /// <summary>
        /// TwosComplement writes a plain varint. Small non-negative counts take one or two bytes,
        /// while a negative value takes ten bytes because no zigzag encoding is used.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"maxAuthenticatedHciSessions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxAuthenticatedHciSessions
        {
            get { return _maxAuthenticatedHciSessions; }
            set { _maxAuthenticatedHciSessions = value; }
        }

        private bool _multinode;
        /// <summary>
        /// Required bools like this one are written even when false, so a reader gets an explicit
        /// false rather than an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"multinode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Multinode
        {
            get { return _multinode; }
            set { _multinode = value; }
        }

        private bool _kmlImport;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"kmlImport", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool KmlImport
        {
            get { return _kmlImport; }
            set { _kmlImport = value; }
        }

        private bool _demImport;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"demImport", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool DemImport
        {
            get { return _demImport; }
            set { _demImport = value; }
        }

        private bool _groupOperations;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"groupOperations", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool GroupOperations
        {
            get { return _groupOperations; }
            set { _groupOperations = value; }
        }

        private readonly global::System.Collections.Generic.List<PlatformAndDoublePairDto> _maxAglAltitude = new global::System.Collections.Generic.List<PlatformAndDoublePairDto>();
        /// <summary>
        /// Per-platform limits are lists of pairs rather than a map, and nothing here rejects two
        /// entries for the same platform.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"maxAglAltitude", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlatformAndDoublePairDto> MaxAglAltitude
        {
            get { return _maxAglAltitude; }
        }

        private readonly global::System.Collections.Generic.List<PlatformAndDoublePairDto> _maxDistanceToHome = new global::System.Collections.Generic.List<PlatformAndDoublePairDto>();
        [global::ProtoBuf.ProtoMember(8, Name = @"maxDistanceToHome", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlatformAndDoublePairDto> MaxDistanceToHome
        {
            get { return _maxDistanceToHome; }
        }

        /// <summary>
        /// Integer limit per platform, held as PlatformAndIntegerPairDto entries. An empty list
        /// sends no entry for any platform.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PlatformAndIntegerPairDto> _maxBuildings = new global::System.Collections.Generic.List<PlatformAndIntegerPairDto>();
        [global::ProtoBuf.ProtoMember(9, Name = @"maxBuildings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlatformAndIntegerPairDto> MaxBuildings
        {
            get { return _maxBuildings; }
        }

        /// <summary>
        /// Fields 10 to 15 share one shape: a list of platform and boolean pairs, each list being a
        /// separate per-platform switch.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PlatformAndBooleanPairDto> _customNfz = new global::System.Collections.Generic.List<PlatformAndBooleanPairDto>();
        [global::ProtoBuf.ProtoMember(10, Name = @"customNfz", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlatformAndBooleanPairDto> CustomNfz
        {
            get { return _customNfz; }
        }

        private readonly global::System.Collections.Generic.List<PlatformAndBooleanPairDto> _airportNfzDisabling = new global::System.Collections.Generic.List<PlatformAndBooleanPairDto>();
        [global::ProtoBuf.ProtoMember(11, Name = @"airportNfzDisabling", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlatformAndBooleanPairDto> AirportNfzDisabling
        {
            get { return _airportNfzDisabling; }
        }

        private readonly global::System.Collections.Generic.List<PlatformAndBooleanPairDto> _adsbReceiver = new global::System.Collections.Generic.List<PlatformAndBooleanPairDto>();
        [global::ProtoBuf.ProtoMember(12, Name = @"adsbReceiver", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlatformAndBooleanPairDto> AdsbReceiver
        {
            get { return _adsbReceiver; }
        }

        private readonly global::System.Collections.Generic.List<PlatformAndBooleanPairDto> _videoRecording = new global::System.Collections.Generic.List<PlatformAndBooleanPairDto>();
        [global::ProtoBuf.ProtoMember(13, Name = @"videoRecording", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlatformAndBooleanPairDto> VideoRecording
        {
            get { return _videoRecording; }
        }

        private readonly global::System.Collections.Generic.List<PlatformAndBooleanPairDto> _cameraFootprint = new global::System.Collections.Generic.List<PlatformAndBooleanPairDto>();
        [global::ProtoBuf.ProtoMember(14, Name = @"cameraFootprint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlatformAndBooleanPairDto> CameraFootprint
        {
            get { return _cameraFootprint; }
        }

        private readonly global::System.Collections.Generic.List<PlatformAndBooleanPairDto> _adsbTransponder = new global::System.Collections.Generic.List<PlatformAndBooleanPairDto>();
        [global::ProtoBuf.ProtoMember(15, Name = @"adsbTransponder", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlatformAndBooleanPairDto> AdsbTransponder
        {
            get { return _adsbTransponder; }
        }

        private readonly global::System.Collections.Generic.List<string> _forbiddenAlgorithmCodes = new global::System.Collections.Generic.List<string>();
        /// <summary>
        /// Repeated strings, one field-16 entry each. No code is compared in this class, and order
        /// and duplicates are kept as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, Name = @"forbiddenAlgorithmCodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> ForbiddenAlgorithmCodes
        {
            get { return _forbiddenAlgorithmCodes; }
        }

        private int _maxImagesToProcess;
        /// <summary>
        /// Another required TwosComplement int, written as a plain varint even when zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name = @"maxImagesToProcess", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxImagesToProcess
        {
            get { return _maxImagesToProcess; }
            set { _maxImagesToProcess = value; }
        }

        private bool _remoteVsmConnection;
        /// <summary>
        /// Fields 18 to 20 are required bools like the earlier switches and are written even when
        /// false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name = @"remoteVsmConnection", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool RemoteVsmConnection
        {
            get { return _remoteVsmConnection; }
            set { _remoteVsmConnection = value; }
        }

        private bool _quamenexVideoPlayer;
        [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name = @"quamenexVideoPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool QuamenexVideoPlayer
        {
            get { return _quamenexVideoPlayer; }
            set { _quamenexVideoPlayer = value; }
        }

        private bool _kmlExport;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"kmlExport", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool KmlExport
        {
            get { return _kmlExport; }
            set { _kmlExport = value; }
        }

        private int? _vehicleConnectionsLimit;
        /// <summary>
        /// Optional int whose nullable backing field records whether a value was set. The getter
        /// returns 0 when it was not, so the value 0 alone cannot tell unset from an explicit zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"vehicleConnectionsLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int VehicleConnectionsLimit
        {
            get { return _vehicleConnectionsLimit ?? default(int); }
            // Any assignment, including 0, marks the field as specified, so it gets written.
            set { _vehicleConnectionsLimit = value; }
        }
        /// <summary>
        /// XmlIgnore keeps this flag out of XML output as a member of its own. It reports whether
        /// the nullable backing field holds a value.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool VehicleConnectionsLimitSpecified
        {
            get { return _vehicleConnectionsLimit != null; }
            set
            {
                // Acts only when the flag changes. Setting true on an unset field stores the
                // current getter value, which is 0, and setting false clears the field to null.
                // Setting true on a set field, or false on an unset field, does nothing. Example:
                // with the field unset, VehicleConnectionsLimitSpecified = true leaves
                // VehicleConnectionsLimit at 0 and makes field 21 be written as 0.
                if (value == (_vehicleConnectionsLimit == null)) _vehicleConnectionsLimit = value ? VehicleConnectionsLimit : (int?)null;
            }
        }
        /// <summary>
        /// Protobuf-net finds ShouldSerialize and Reset methods by naming convention. Field 21 is
        /// therefore written only when specified, and Reset returns it to unset.
        /// </summary>
        private bool ShouldSerializeVehicleConnectionsLimit() => VehicleConnectionsLimitSpecified;
        private void ResetVehicleConnectionsLimit() => VehicleConnectionsLimitSpecified = false;

        /// <summary>
        /// Same optional pattern as field 21, for a bool. The getter returns false when unset, and
        /// DssClientSpecified tells unset apart from an explicit false.
        /// </summary>
        private bool? _dssClient;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"dssClient", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool DssClient
        {
            get { return _dssClient ?? default(bool); }
            set { _dssClient = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool DssClientSpecified
        {
            get { return _dssClient != null; }
            set
            {
                // Setting DssClientSpecified to true on an unset field stores false explicitly, so
                // field 22 is then written as false.
                if (value == (_dssClient == null)) _dssClient = value ? DssClient : (bool?)null;
            }
        }
        /// <summary>
        /// Lets protobuf-net skip field 22 when unset and clear it on Reset.
        /// </summary>
        private bool ShouldSerializeDssClient() => DssClientSpecified;
        private void ResetDssClient() => DssClientSpecified = false;

        private readonly global::System.Collections.Generic.List<string> _forbiddenCommandCodes = new global::System.Collections.Generic.List<string>();
        /// <summary>
        /// The wire layout is fixed by the tag numbers, not by declaration order, so existing
        /// numbers such as 23 have to stay as they are for old and new readers to agree.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, Name = @"forbiddenCommandCodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> ForbiddenCommandCodes
        {
            get { return _forbiddenCommandCodes; }
        }

        private bool _smartAgl;
        /// <summary>
        /// Required bool, written even when false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = true, Name = @"smartAgl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool SmartAgl
        {
            get { return _smartAgl; }
            set { _smartAgl = value; }
        }
        /// <summary>
        /// Holds fields this class does not declare, such as tags above 24, so they are written
        /// back unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

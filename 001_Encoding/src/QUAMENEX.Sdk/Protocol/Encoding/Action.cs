/*
 * Describes one mission action as a protobuf-net message: optional scalar fields (id, version,
 * origin, tag, estimated time) plus a series of nested action payloads, each under its own field
 * number. Each scalar is kept in a nullable backing field so that "never set" and "set to the
 * default value" stay distinct. The matching Specified property, ShouldSerialize method and Reset
 * method all read or write that same field, and the serializer uses them to decide whether to
 * write it. Nested payloads are plain references that are left out while null, and unknown fields
 * from decoded input are kept in the extension object.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding
{
    /// <summary>
    /// The contract name and every ProtoMember number make up the wire format. Changing or reusing
    /// a field number makes previously encoded data decode into the wrong member or be dropped.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Action")]
    public class Action : global::ProtoBuf.IExtensible, IIdentifiable
    {
        /// <summary>
        /// Null means the id was never set. The public getter then reports 0 while IdSpecified
        /// stays false, so a stored 0 and "absent" differ only through IdSpecified.
        /// </summary>
        private int? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get => _id ?? default(int);
            set => _id = value;
        }

        /// <summary>
        /// XmlSerializer ignores this property. It exists for the presence check and for callers
        /// that need to tell absence from a stored 0.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool IdSpecified
        {
            get => _id != null;
            set
            {
                // Acts only when the request changes presence. Setting true on an absent id stores
                // this.Id, which is 0 at that point, so the id becomes present with value 0.
                // Setting false on a present id clears it back to null. True on a present id, or
                // false on an absent one, does nothing, so an existing value is never overwritten
                // here.
                if (value == (_id == null))
                    _id = value ? this.Id : (int?)null;
            }
        }
        /// <summary>
        /// Follows protobuf-net's ShouldSerialize convention: the id is written only while the
        /// backing field is non-null, even when its value is 0. Reset is the matching convention
        /// for clearing the member.
        /// </summary>
        private bool ShouldSerializeId() => IdSpecified;
        private void ResetId() => IdSpecified = false;

        /// <summary>
        /// Same presence pattern as _id: a stored version of 0 is written, an unset one is not.
        /// </summary>
        private int? _version;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Version
        {
            get => _version ?? default(int);
            set => _version = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        public bool VersionSpecified
        {
            get => _version != null;
            set
            {
                if (value == (_version == null))
                    _version = value ? this.Version : (int?)null;
            }
        }
        private bool ShouldSerializeVersion() => VersionSpecified;
        private void ResetVersion() => VersionSpecified = false;

        private ObjectOrigin? _origin;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"origin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ObjectOrigin Origin
        {
            // When unset, reads as the enum member equal to 0 while OriginSpecified stays false.
            get => _origin ?? default(ObjectOrigin);
            set => _origin = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        public bool OriginSpecified
        {
            get => _origin != null;
            set
            {
                if (value == (_origin == null))
                    _origin = value ? this.Origin : (ObjectOrigin?)null;
            }
        }
        private bool ShouldSerializeOrigin() => OriginSpecified;
        private void ResetOrigin() => OriginSpecified = false;

        /// <summary>
        /// Each nested payload holds a reference, with null meaning absent, and DefaultValue(null)
        /// marks null as the value not to write. Nothing in this class makes them exclusive, so
        /// several can be set on one action and every non-null one is encoded.
        /// </summary>
        private ProcessedRoute _processedSegment;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"processedSegment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProcessedRoute ProcessedSegment
        {
            get => _processedSegment;
            set => _processedSegment = value;
        }

        /// <summary>
        /// Same type as ProcessedSegment but a separate field number (6), so the two are encoded
        /// and decoded independently. On decoding, only the field number decides which of the three
        /// ProcessedRoute members a value lands in.
        /// </summary>
        private ProcessedRoute _processedConnection;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"processedConnection", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProcessedRoute ProcessedConnection
        {
            get => _processedConnection;
            set => _processedConnection = value;
        }

        private ProcessedRoute _optimizedRoute;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"optimizedRoute", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProcessedRoute OptimizedRoute
        {
            get => _optimizedRoute;
            set => _optimizedRoute = value;
        }

        private Waypoint _waypoint;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"waypoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Waypoint Waypoint
        {
            get => _waypoint;
            set => _waypoint = value;
        }

        private SpeedChange _speedChange;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"speedChange", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SpeedChange SpeedChange
        {
            get => _speedChange;
            set => _speedChange = value;
        }

        private Wait _wait;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"wait", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Wait Wait
        {
            get => _wait;
            set => _wait = value;
        }

        private PoiChange _poiChange;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"poiChange", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PoiChange PoiChange
        {
            get => _poiChange;
            set => _poiChange = value;
        }

        private HeadingChange _headingChange;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"headingChange", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public HeadingChange HeadingChange
        {
            get => _headingChange;
            set => _headingChange = value;
        }

        private CameraControl _cameraControl;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"cameraControl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CameraControl CameraControl
        {
            get => _cameraControl;
            set => _cameraControl = value;
        }

        private CameraTrigger _cameraTrigger;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"cameraTrigger", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CameraTrigger CameraTrigger
        {
            get => _cameraTrigger;
            set => _cameraTrigger = value;
        }

        private CameraSeriesByTime _cameraSeriesByTime;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"cameraSeriesByTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CameraSeriesByTime CameraSeriesByTime
        {
            get => _cameraSeriesByTime;
            set => _cameraSeriesByTime = value;
        }

        private CameraSeriesByDistance _cameraSeriesByDistance;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"cameraSeriesByDistance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CameraSeriesByDistance CameraSeriesByDistance
        {
            get => _cameraSeriesByDistance;
            set => _cameraSeriesByDistance = value;
        }

        private Takeoff _takeoff;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"takeoff", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Takeoff Takeoff
        {
            get => _takeoff;
            set => _takeoff = value;
        }

        private Landing _landing;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"landing", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Landing Landing
        {
            get => _landing;
            set => _landing = value;
        }

        private Panorama _panorama;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"panorama", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Panorama Panorama
        {
            get => _panorama;
            set => _panorama = value;
        }

        private RouteAttributes _routeAttributes;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"routeAttributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RouteAttributes RouteAttributes
        {
            get => _routeAttributes;
            set => _routeAttributes = value;
        }

        private SetServo _setServo;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"setServo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetServo SetServo
        {
            get => _setServo;
            set => _setServo = value;
        }

        private RepeatServo _repeatServo;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"repeatServo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RepeatServo RepeatServo
        {
            get => _repeatServo;
            set => _repeatServo = value;
        }

        private TransitionVtol _transitionVtol;
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"transitionVtol", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TransitionVtol TransitionVtol
        {
            get => _transitionVtol;
            set => _transitionVtol = value;
        }

        private TransitionFixed _transitionFixed;
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"transitionFixed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TransitionFixed TransitionFixed
        {
            get => _transitionFixed;
            set => _transitionFixed = value;
        }

        private LidarRecordingControl _lidarRecordingControl;
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"lidarRecordingControl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public LidarRecordingControl LidarRecordingControl
        {
            get => _lidarRecordingControl;
            set => _lidarRecordingControl = value;
        }

        /// <summary>
        /// Declared after field 28 but numbered 21. Where a member sits in the class has no effect
        /// on the field number its value is read from.
        /// </summary>
        private string _tag;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tag
        {
            // Reading an unset tag gives "" rather than null, so only TagSpecified shows whether a
            // value is stored. Assigning null clears the tag.
            get => _tag ?? "";
            set => _tag = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool TagSpecified
        {
            get => _tag != null;
            set
            {
                // Setting true on an unset tag stores "" (what Tag returns while null), and
                // setting false clears it. A newly constructed Action already has a tag, so this
                // changes something only after the tag has been cleared.
                if (value == (_tag == null))
                    _tag = value ? this.Tag : null;
            }
        }
        private bool ShouldSerializeTag() => TagSpecified;
        private void ResetTag() => TagSpecified = false;

        /// <summary>
        /// Same presence rules as the integer fields; an unset value reads as 0.0.
        /// </summary>
        private double? _estimatedTime;
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"estimatedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double EstimatedTime
        {
            get => _estimatedTime ?? default(double);
            set => _estimatedTime = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        public bool EstimatedTimeSpecified
        {
            get => _estimatedTime != null;
            set
            {
                if (value == (_estimatedTime == null))
                    _estimatedTime = value ? this.EstimatedTime : (double?)null;
            }
        }
        private bool ShouldSerializeEstimatedTime() => EstimatedTimeSpecified;
        private void ResetEstimatedTime() => EstimatedTimeSpecified = false;

        /// <summary>
        /// Holds fields that were in decoded input but have no member here, so they can be written
        /// back on re-encoding. It stays null until requested with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Explicit IExtensible implementation. protobuf-net's Extensible helper creates the object
        /// through the ref field on demand, and otherwise returns what the field holds, possibly
        /// null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Each new Action gets a fresh GUID string as its tag, so TagSpecified is true from the
        /// start and the tag is encoded unless cleared. If the object is built through this
        /// constructor while decoding, a message carrying a tag overwrites the GUID. A message
        /// without one leaves the newly generated GUID in place rather than "".
        /// </summary>
        public Action()
        {
            Tag = System.Guid.NewGuid().ToString();
        }
    }
}

/*
 * Describes one mission waypoint as a protobuf-net message: optional position values (latitude,
 * longitude, WGS84 altitude, elevation), heading, acceptance and corner radii, a turn type, an
 * altitude frame, a text tag and a list of WaypointTag values. Each scalar uses a nullable backing
 * field so that an unset value and a stored 0 can be told apart. The public getter hides the null
 * as the type's default, while the Specified property and the ShouldSerialize and Reset methods
 * expose and control presence for the serializer. The list member always exists and is encoded
 * entry by entry, and unknown decoded fields are kept in the extension object.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [global::ProtoBuf.ProtoContract(Name = @"Waypoint")]
    public class Waypoint : global::ProtoBuf.IExtensible, IIdentifiable
    {
        /// <summary>
        /// Null means absent: Id then reads 0, IdSpecified is false, and nothing is written for
        /// field 1.
        /// </summary>
        private int? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get => _id ?? default(int);
            set => _id = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        public bool IdSpecified
        {
            get => _id != null;
            set
            {
                // Only a change of presence takes effect. True on an absent id stores 0 (the
                // getter's value at that moment), false on a present id clears it, and the other
                // two cases leave the field untouched.
                if (value == (_id == null))
                    _id = value ? this.Id : (int?)null;
            }
        }
        private bool ShouldSerializeId() => IdSpecified;
        private void ResetId() => IdSpecified = false;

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

        /// <summary>
        /// A latitude of 0.0 is a valid coordinate, so presence must be checked through
        /// LatitudeSpecified; the getter alone cannot tell 0.0 from unset. The same holds for
        /// longitude and the altitude fields below.
        /// </summary>
        private double? _latitude;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"latitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Latitude
        {
            get => _latitude ?? default(double);
            set => _latitude = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        public bool LatitudeSpecified
        {
            get => _latitude != null;
            set
            {
                // Turning this on for an unset latitude stores 0.0, so the latitude becomes
                // present and is encoded. Turning it off clears whatever value was stored.
                if (value == (_latitude == null))
                    _latitude = value ? this.Latitude : (double?)null;
            }
        }
        private bool ShouldSerializeLatitude() => LatitudeSpecified;
        private void ResetLatitude() => LatitudeSpecified = false;

        private double? _longitude;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"longitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Longitude
        {
            get => _longitude ?? default(double);
            set => _longitude = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        public bool LongitudeSpecified
        {
            get => _longitude != null;
            set
            {
                if (value == (_longitude == null))
                    _longitude = value ? this.Longitude : (double?)null;
            }
        }
        private bool ShouldSerializeLongitude() => LongitudeSpecified;
        private void ResetLongitude() => LongitudeSpecified = false;

        private double? _wgs84Altitude;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"wgs84Altitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Wgs84Altitude
        {
            get => _wgs84Altitude ?? default(double);
            set => _wgs84Altitude = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        public bool Wgs84AltitudeSpecified
        {
            get => _wgs84Altitude != null;
            set
            {
                if (value == (_wgs84Altitude == null))
                    _wgs84Altitude = value ? this.Wgs84Altitude : (double?)null;
            }
        }
        private bool ShouldSerializeWgs84Altitude() => Wgs84AltitudeSpecified;
        private void ResetWgs84Altitude() => Wgs84AltitudeSpecified = false;

        /// <summary>
        /// Has its own field (6), separate from Wgs84Altitude (5). Each has independent presence,
        /// so a waypoint may carry either, both or neither.
        /// </summary>
        private double? _elevation;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"elevation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Elevation
        {
            get => _elevation ?? default(double);
            set => _elevation = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        public bool ElevationSpecified
        {
            get => _elevation != null;
            set
            {
                if (value == (_elevation == null))
                    _elevation = value ? this.Elevation : (double?)null;
            }
        }
        private bool ShouldSerializeElevation() => ElevationSpecified;
        private void ResetElevation() => ElevationSpecified = false;

        /// <summary>
        /// An unset heading reads 0.0; only HeadingSpecified shows whether 0.0 was actually given.
        /// </summary>
        private double? _heading;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"heading", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Heading
        {
            get => _heading ?? default(double);
            set => _heading = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        public bool HeadingSpecified
        {
            get => _heading != null;
            set
            {
                if (value == (_heading == null))
                    _heading = value ? this.Heading : (double?)null;
            }
        }
        private bool ShouldSerializeHeading() => HeadingSpecified;
        private void ResetHeading() => HeadingSpecified = false;

        private double? _acceptanceRadius;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"acceptanceRadius", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double AcceptanceRadius
        {
            get => _acceptanceRadius ?? default(double);
            set => _acceptanceRadius = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        public bool AcceptanceRadiusSpecified
        {
            get => _acceptanceRadius != null;
            set
            {
                if (value == (_acceptanceRadius == null))
                    _acceptanceRadius = value ? this.AcceptanceRadius : (double?)null;
            }
        }
        private bool ShouldSerializeAcceptanceRadius() => AcceptanceRadiusSpecified;
        private void ResetAcceptanceRadius() => AcceptanceRadiusSpecified = false;

        /// <summary>
        /// Enum field with the same presence pattern. When unset, it reads as the enum member equal
        /// to 0.
        /// </summary>
        private WaypointTurnType? _turnType;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"turnType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public WaypointTurnType TurnType
        {
            get => _turnType ?? default(WaypointTurnType);
            set => _turnType = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        public bool TurnTypeSpecified
        {
            get => _turnType != null;
            set
            {
                if (value == (_turnType == null))
                    _turnType = value ? this.TurnType : (WaypointTurnType?)null;
            }
        }
        private bool ShouldSerializeTurnType() => TurnTypeSpecified;
        private void ResetTurnType() => TurnTypeSpecified = false;

        /// <summary>
        /// Declared before the tag's field 10 but numbered 11. The ProtoMember attribute, not the
        /// order in the class, decides the field number.
        /// </summary>
        private AltitudeFrame? _altitudeFrame;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"altitudeFrame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AltitudeFrame AltitudeFrame
        {
            get => _altitudeFrame ?? default(AltitudeFrame);
            set => _altitudeFrame = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        public bool AltitudeFrameSpecified
        {
            get => _altitudeFrame != null;
            set
            {
                if (value == (_altitudeFrame == null))
                    _altitudeFrame = value ? this.AltitudeFrame : (AltitudeFrame?)null;
            }
        }
        private bool ShouldSerializeAltitudeFrame() => AltitudeFrameSpecified;
        private void ResetAltitudeFrame() => AltitudeFrameSpecified = false;

        private string _tag;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tag
        {
            // An unset tag reads as "", never null. Assigning null clears it and makes
            // TagSpecified false.
            get => _tag ?? "";
            set => _tag = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool TagSpecified
        {
            get => _tag != null;
            set
            {
                // Setting true on a cleared tag stores "", and false clears it. Because the
                // constructor sets a GUID, the tag starts out present.
                if (value == (_tag == null))
                    _tag = value ? this.Tag : null;
            }
        }
        private bool ShouldSerializeTag() => TagSpecified;
        private void ResetTag() => TagSpecified = false;

        private double? _cornerRadius;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"cornerRadius", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double CornerRadius
        {
            get => _cornerRadius ?? default(double);
            set => _cornerRadius = value;
        }

        [global::System.Xml.Serialization.XmlIgnore]
        public bool CornerRadiusSpecified
        {
            get => _cornerRadius != null;
            set
            {
                if (value == (_cornerRadius == null))
                    _cornerRadius = value ? this.CornerRadius : (double?)null;
            }
        }
        private bool ShouldSerializeCornerRadius() => CornerRadiusSpecified;
        private void ResetCornerRadius() => CornerRadiusSpecified = false;

        /// <summary>
        /// Created once and never replaced; Tags has only a getter, so callers add to or clear this
        /// same list. An empty list writes nothing for field 13, and a decoded waypoint without
        /// entries still has an empty, non-null list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WaypointTag> _tags = new global::System.Collections.Generic.List<WaypointTag>();

        /// <summary>
        /// Distinct from Tag (field 10): this holds WaypointTag values under field 13 and has no
        /// Specified or ShouldSerialize companion. Whether it is written depends only on whether
        /// the list has entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, Name = @"tags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<WaypointTag> Tags => _tags;

        /// <summary>
        /// Holds decoded fields unknown to this contract so they can be written again on
        /// re-encoding. It is created only when requested with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }


        /// <summary>
        /// New waypoints get a fresh GUID string as their tag, so TagSpecified starts true. A
        /// decoded message with its own tag replaces the GUID. One without a tag keeps a newly
        /// generated GUID if the object was built through this constructor.
        /// </summary>
        public Waypoint()
        {
            Tag = System.Guid.NewGuid().ToString();
        }
    }
}

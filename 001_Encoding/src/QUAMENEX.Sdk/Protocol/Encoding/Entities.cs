/*
 * Defines protobuf-net message contracts for polygon prisms and for figures, each built from a
 * list of points, with figures also carrying a list of numeric parameters. Every optional scalar
 * is kept in a nullable backing field. Its public getter returns the type's default while the
 * field is null, the matching Specified flag reports presence, and private ShouldSerialize and
 * Reset methods let serializers skip or clear unset fields. Child entities can refer back to their
 * owner through a nested Prism or Figure property, while the owner holds its children in a
 * get-only list. Each constructor seeds Tag with a new GUID string, so a freshly built object
 * always has a tag to serialize.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;


namespace QUAMENEX.Sdk.Protocol.Encoding
{
    /// <summary>
    /// Message pairing a list of PolygonPoint children with an optional altitude type, base
    /// altitude and height. The ProtoContract name fixes the message name protobuf-net uses in
    /// generated schemas, independent of the CLR class name.
    /// </summary>
    [ProtoContract(Name=@"Prism")]
    public class Prism : IExtensible, IIdentifiable
    {
        /// <summary>
        /// Runs on plain construction and, under protobuf-net's default settings, before
        /// deserialization fills in fields. A message without field 3 therefore keeps this freshly
        /// generated GUID rather than leaving Tag unset.
        /// </summary>
        public Prism()
        {
            this.Tag = System.Guid.NewGuid().ToString();
        }
        /// <summary>
        /// Null means the id was never set or was cleared. The public Id getter hides this by
        /// returning 0, so presence must be read from IdSpecified.
        /// </summary>
        private int? _id;
        /// <summary>
        /// TwosComplement writes the int as a plain varint rather than zigzag, so small positive
        /// ids cost one or two bytes while any negative id takes ten. Field number 1 is the wire
        /// identity and must not be renumbered or reused without breaking existing payloads.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        [XmlIgnore]
        public bool IdSpecified
        {
            get { return _id != null; }
            set 
            { 
                // Acts only when the requested state differs from the current one. Example: with
                // _id null, setting true compares true with (null == null) = true, so _id becomes
                // this.Id, which is 0. With _id = 5, setting true compares true with false and
                // leaves 5 untouched, while setting false stores null.
                if (value == (_id== null)) 
                    _id = value ? this.Id : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds this private method by name through reflection and writes field 1
        /// only when it returns true, so an unset id is left out of the payload rather than sent as
        /// 0.
        /// </summary>
        private bool ShouldSerializeId() { return IdSpecified; }
        /// <summary>
        /// Clearing through IdSpecified rather than assigning _id directly keeps the
        /// null-means-absent rule in one place.
        /// </summary>
        private void ResetId() { IdSpecified = false; }

        private int? _version;
        [ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = DataFormat.TwosComplement)]
        public int Version
        {
            get { return _version ?? default(int); }
            set { _version = value; }
        }
        [XmlIgnore]
        public bool VersionSpecified
        {
            // Version follows the same pattern as Id: an unset version reads as 0, so 0 and absent
            // can only be told apart via VersionSpecified.
            get { return _version != null; }
            set 
            { 
                if (value == (_version== null)) 
                    _version = value ? this.Version : (int?)null;
            }
        }
        private bool ShouldSerializeVersion() { return VersionSpecified; }
        private void ResetVersion() { VersionSpecified = false; }

        private string _tag;
        [ProtoMember(3, IsRequired = false, Name=@"tag", DataFormat = DataFormat.Default)]
        public string Tag
        {
            // Reads as an empty string when unset, so an empty Tag cannot be told apart from a
            // missing one without TagSpecified.
            get { return _tag ?? ""; }
            set { _tag = value; }
        }
        [XmlIgnore]
        public bool TagSpecified
        {
            get { return _tag != null; }
            set 
            { 
                // Setting the flag true on a null tag stores the empty string from the getter.
                // Setting it false drops the constructor's GUID, so no tag is written.
                if (value == (_tag == null)) 
                    _tag = value ? this.Tag : (string)null;
            }
        }
        private bool ShouldSerializeTag() { return TagSpecified; }
        private void ResetTag() { TagSpecified = false; }

        /// <summary>
        /// Readonly and get-only, so protobuf-net appends decoded points into this existing
        /// instance. Deserializing into a populated object therefore adds to the list instead of
        /// replacing it. As a repeated field it has no Specified flag, and an empty list simply
        /// writes nothing.
        /// </summary>
        private readonly List<PolygonPoint> _points = new List<PolygonPoint>();
        [ProtoMember(4, Name=@"points", DataFormat = DataFormat.Default)]
        public List<PolygonPoint> Points
        {
            get { return _points; }
        }

        /// <summary>
        /// Nullable so that the enum value 0 can be told apart from an absent field. The getter
        /// still returns default(AltitudeType), the value 0, when unset.
        /// </summary>
        private AltitudeType? _altitudeType;
        [ProtoMember(5, IsRequired = false, Name=@"altitudeType", DataFormat = DataFormat.TwosComplement)]
        public AltitudeType AltitudeType
        {
            get { return _altitudeType ?? default(AltitudeType); }
            set { _altitudeType = value; }
        }
        [XmlIgnore]
        public bool AltitudeTypeSpecified
        {
            get { return _altitudeType != null; }
            set 
            { 
                if (value == (_altitudeType== null)) 
                    _altitudeType = value ? this.AltitudeType : (AltitudeType?)null;
            }
        }
        private bool ShouldSerializeAltitudeType() { return AltitudeTypeSpecified; }
        private void ResetAltitudeType() { AltitudeTypeSpecified = false; }

        /// <summary>
        /// An unset base altitude reads as 0.0, so a genuine zero is kept on the wire only if
        /// BaseAltitudeSpecified is true.
        /// </summary>
        private double? _baseAltitude;
        [ProtoMember(6, IsRequired = false, Name=@"baseAltitude", DataFormat = DataFormat.TwosComplement)]
        public double BaseAltitude
        {
            get { return _baseAltitude ?? default(double); }
            set { _baseAltitude = value; }
        }
        [XmlIgnore]
        public bool BaseAltitudeSpecified
        {
            get { return _baseAltitude != null; }
            set 
            { 
                if (value == (_baseAltitude== null)) 
                    _baseAltitude = value ? this.BaseAltitude : (double?)null;
            }
        }
        private bool ShouldSerializeBaseAltitude() { return BaseAltitudeSpecified; }
        private void ResetBaseAltitude() { BaseAltitudeSpecified = false; }

        /// <summary>
        /// Field 7 is the last declared member of Prism. It is read and written independently of
        /// BaseAltitude, and nothing here relates the two values.
        /// </summary>
        private double? _height;
        [ProtoMember(7, IsRequired = false, Name=@"height", DataFormat = DataFormat.TwosComplement)]
        public double Height
        {
            get { return _height ?? default(double); }
            set { _height = value; }
        }
        [XmlIgnore]
        public bool HeightSpecified
        {
            get { return _height != null; }
            set 
            { 
                if (value == (_height== null)) 
                    _height = value ? this.Height : (double?)null;
            }
        }
        private bool ShouldSerializeHeight() { return HeightSpecified; }
        private void ResetHeight() { HeightSpecified = false; }

        /// <summary>
        /// Holds fields read from a payload that this contract does not declare, so they can be
        /// written back out when the object is serialized again.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference, which
        /// is how protobuf-net calls it. Extensible.GetExtensionObject creates the store lazily,
        /// only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Vertex of a Prism footprint, holding latitude and longitude plus an optional reference to
    /// the owning Prism. It repeats the Id, Version and Tag layout at field numbers 1 to 3.
    /// </summary>
    [ProtoContract(Name=@"PolygonPoint")]
    public class PolygonPoint : IExtensible, IIdentifiable
    {
        /// <summary>
        /// Same GUID seeding as Prism, so each point gets its own tag independent of its owner's.
        /// </summary>
        public PolygonPoint()
        {
            this.Tag = System.Guid.NewGuid().ToString();
        }
        private int? _id;
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        [XmlIgnore]
        public bool IdSpecified
        {
            get { return _id != null; }
            set 
            { 
                if (value == (_id== null)) 
                    _id = value ? this.Id : (int?)null;
            }
        }
        private bool ShouldSerializeId() { return IdSpecified; }
        private void ResetId() { IdSpecified = false; }

        private int? _version;
        [ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = DataFormat.TwosComplement)]
        public int Version
        {
            get { return _version ?? default(int); }
            set { _version = value; }
        }
        [XmlIgnore]
        public bool VersionSpecified
        {
            get { return _version != null; }
            set 
            { 
                if (value == (_version== null)) 
                    _version = value ? this.Version : (int?)null;
            }
        }
        private bool ShouldSerializeVersion() { return VersionSpecified; }
        private void ResetVersion() { VersionSpecified = false; }

        private string _tag;
        [ProtoMember(3, IsRequired = false, Name=@"tag", DataFormat = DataFormat.Default)]
        public string Tag
        {
            get { return _tag ?? ""; }
            set { _tag = value; }
        }
        [XmlIgnore]
        public bool TagSpecified
        {
            get { return _tag != null; }
            set 
            { 
                if (value == (_tag == null)) 
                    _tag = value ? this.Tag : (string)null;
            }
        }
        private bool ShouldSerializeTag() { return TagSpecified; }
        private void ResetTag() { TagSpecified = false; }

        /// <summary>
        /// Plain reference with no Specified flag: null means absent, and DefaultValue(null) tells
        /// serializers that consult it that a null value need not be written. When set, the whole
        /// Prism is encoded as a nested message, not as an id.
        /// </summary>
        private Prism _prism;
        /// <summary>
        /// Field 4 is not declared in this contract, so a payload carrying it lands in the
        /// extension object instead of failing.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"prism", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Prism Prism
        {
            get { return _prism; }
            set { _prism = value; }
        }

        /// <summary>
        /// Latitude and Longitude are independent optional doubles. An unset one reads as 0.0, so a
        /// coordinate of exactly zero is only meaningful together with its Specified flag.
        /// </summary>
        private double? _latitude;
        [ProtoMember(6, IsRequired = false, Name=@"latitude", DataFormat = DataFormat.TwosComplement)]
        public double Latitude
        {
            get { return _latitude ?? default(double); }
            set { _latitude = value; }
        }
        [XmlIgnore]
        public bool LatitudeSpecified
        {
            get { return _latitude != null; }
            set 
            { 
                if (value == (_latitude== null)) 
                    _latitude = value ? this.Latitude : (double?)null;
            }
        }
        private bool ShouldSerializeLatitude() { return LatitudeSpecified; }
        private void ResetLatitude() { LatitudeSpecified = false; }

        private double? _longitude;
        [ProtoMember(7, IsRequired = false, Name=@"longitude", DataFormat = DataFormat.TwosComplement)]
        public double Longitude
        {
            get { return _longitude ?? default(double); }
            set { _longitude = value; }
        }
        [XmlIgnore]
        public bool LongitudeSpecified
        {
            get { return _longitude != null; }
            set 
            { 
                if (value == (_longitude== null)) 
                    _longitude = value ? this.Longitude : (double?)null;
            }
        }
        private bool ShouldSerializeLongitude() { return LongitudeSpecified; }
        private void ResetLongitude() { LongitudeSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Message describing a shape by its type, a list of FigurePoint vertices and a list of
    /// FigureParameter values. Unlike Prism, Tag sits at field 6 here, after the two repeated
    /// fields.
    /// </summary>
    [ProtoContract(Name=@"Figure")]
    public class Figure : IExtensible, IIdentifiable
    {
        public Figure()
        {
            this.Tag = System.Guid.NewGuid().ToString();
        }
        private int? _id;
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        [XmlIgnore]
        public bool IdSpecified
        {
            get { return _id != null; }
            set 
            { 
                if (value == (_id== null)) 
                    _id = value ? this.Id : (int?)null;
            }
        }
        private bool ShouldSerializeId() { return IdSpecified; }
        private void ResetId() { IdSpecified = false; }

        private int? _version;
        [ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = DataFormat.TwosComplement)]
        public int Version
        {
            get { return _version ?? default(int); }
            set { _version = value; }
        }
        [XmlIgnore]
        public bool VersionSpecified
        {
            get { return _version != null; }
            set 
            { 
                if (value == (_version== null)) 
                    _version = value ? this.Version : (int?)null;
            }
        }
        private bool ShouldSerializeVersion() { return VersionSpecified; }
        private void ResetVersion() { VersionSpecified = false; }

        /// <summary>
        /// When Type is unset the getter returns the FigureType value 0, so code branching on Type
        /// should check TypeSpecified first if absence matters.
        /// </summary>
        private FigureType? _type;
        [ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public FigureType Type
        {
            get { return _type ?? default(FigureType); }
            set { _type = value; }
        }
        [XmlIgnore]
        public bool TypeSpecified
        {
            get { return _type != null; }
            set 
            { 
                if (value == (_type== null)) 
                    _type = value ? this.Type : (FigureType?)null;
            }
        }
        private bool ShouldSerializeType() { return TypeSpecified; }
        private void ResetType() { TypeSpecified = false; }

        /// <summary>
        /// Same append-on-deserialize behaviour as Prism.Points. The list is never null, so callers
        /// can add to it directly without a null check.
        /// </summary>
        private readonly List<FigurePoint> _points = new List<FigurePoint>();
        [ProtoMember(4, Name=@"points", DataFormat = DataFormat.Default)]
        public List<FigurePoint> Points
        {
            get { return _points; }
        }

        /// <summary>
        /// Repeated field 5, where each entry is a full nested FigureParameter message. The order
        /// of the list is the order written to and read from the wire.
        /// </summary>
        private readonly List<FigureParameter> _parameters = new List<FigureParameter>();
        [ProtoMember(5, Name=@"parameters", DataFormat = DataFormat.Default)]
        public List<FigureParameter> Parameters
        {
            get { return _parameters; }
        }

        /// <summary>
        /// Field 6 here, not 3 as in Prism and PolygonPoint. Field numbers are scoped per message,
        /// so this does not clash, but it must stay 6 for payload compatibility.
        /// </summary>
        private string _tag;
        [ProtoMember(6, IsRequired = false, Name=@"tag", DataFormat = DataFormat.Default)]
        public string Tag
        {
            get { return _tag ?? ""; }
            set { _tag = value; }
        }
        [XmlIgnore]
        public bool TagSpecified
        {
            get { return _tag != null; }
            set 
            { 
                if (value == (_tag == null)) 
                    _tag = value ? this.Tag : (string)null;
            }
        }
        private bool ShouldSerializeTag() { return TagSpecified; }
        private void ResetTag() { TagSpecified = false; }

        /// <summary>
        /// Unknown-field store with the same lazy creation as in Prism.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Single numeric value belonging to a Figure. Field number 3 is unused, leaving a gap between
    /// Version and Value.
    /// </summary>
    [ProtoContract(Name=@"FigureParameter")]
    public class FigureParameter : IExtensible, IIdentifiable
    {
        public FigureParameter()
        {
            this.Tag = System.Guid.NewGuid().ToString();
        }
        private int? _id;
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        [XmlIgnore]
        public bool IdSpecified
        {
            get { return _id != null; }
            set 
            { 
                if (value == (_id== null)) 
                    _id = value ? this.Id : (int?)null;
            }
        }
        private bool ShouldSerializeId() { return IdSpecified; }
        private void ResetId() { IdSpecified = false; }

        private int? _version;
        [ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = DataFormat.TwosComplement)]
        public int Version
        {
            get { return _version ?? default(int); }
            set { _version = value; }
        }
        [XmlIgnore]
        public bool VersionSpecified
        {
            get { return _version != null; }
            set 
            { 
                if (value == (_version== null)) 
                    _version = value ? this.Version : (int?)null;
            }
        }
        private bool ShouldSerializeVersion() { return VersionSpecified; }
        private void ResetVersion() { VersionSpecified = false; }

        /// <summary>
        /// An unset Value reads as 0.0. ValueSpecified tells a parameter explicitly set to zero
        /// apart from one that was never given.
        /// </summary>
        private double? _value;
        [ProtoMember(4, IsRequired = false, Name=@"value", DataFormat = DataFormat.TwosComplement)]
        public double Value
        {
            get { return _value ?? default(double); }
            set { _value = value; }
        }
        [XmlIgnore]
        public bool ValueSpecified
        {
            get { return _value != null; }
            set 
            { 
                if (value == (_value== null)) 
                    _value = value ? this.Value : (double?)null;
            }
        }
        private bool ShouldSerializeValue() { return ValueSpecified; }
        private void ResetValue() { ValueSpecified = false; }

        /// <summary>
        /// Optional back-reference to the owning Figure, encoded as a nested Figure message when
        /// non-null and left out when null.
        /// </summary>
        private Figure _figure;
        [ProtoMember(5, IsRequired = false, Name=@"figure", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Figure Figure
        {
            get { return _figure; }
            set { _figure = value; }
        }

        private string _tag;
        [ProtoMember(6, IsRequired = false, Name=@"tag", DataFormat = DataFormat.Default)]
        public string Tag
        {
            get { return _tag ?? ""; }
            set { _tag = value; }
        }
        [XmlIgnore]
        public bool TagSpecified
        {
            get { return _tag != null; }
            set 
            { 
                if (value == (_tag == null)) 
                    _tag = value ? this.Tag : (string)null;
            }
        }
        private bool ShouldSerializeTag() { return TagSpecified; }
        private void ResetTag() { TagSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Vertex of a Figure carrying a position, two separate altitude values and an altitude type,
    /// plus an optional reference to the owning Figure. Field 3 is unused here, so the coordinates
    /// start at field 4.
    /// </summary>
    [ProtoContract(Name=@"FigurePoint")]
    public class FigurePoint : IExtensible, IIdentifiable
    {
        public FigurePoint()
        {
            this.Tag = System.Guid.NewGuid().ToString();
        }
        private int? _id;
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        [XmlIgnore]
        public bool IdSpecified
        {
            get { return _id != null; }
            set 
            { 
                if (value == (_id== null)) 
                    _id = value ? this.Id : (int?)null;
            }
        }
        private bool ShouldSerializeId() { return IdSpecified; }
        private void ResetId() { IdSpecified = false; }

        private int? _version;
        [ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = DataFormat.TwosComplement)]
        public int Version
        {
            get { return _version ?? default(int); }
            set { _version = value; }
        }
        [XmlIgnore]
        public bool VersionSpecified
        {
            get { return _version != null; }
            set 
            { 
                if (value == (_version== null)) 
                    _version = value ? this.Version : (int?)null;
            }
        }
        private bool ShouldSerializeVersion() { return VersionSpecified; }
        private void ResetVersion() { VersionSpecified = false; }

        private double? _latitude;
        [ProtoMember(4, IsRequired = false, Name=@"latitude", DataFormat = DataFormat.TwosComplement)]
        public double Latitude
        {
            get { return _latitude ?? default(double); }
            set { _latitude = value; }
        }
        [XmlIgnore]
        public bool LatitudeSpecified
        {
            get { return _latitude != null; }
            set 
            { 
                if (value == (_latitude== null)) 
                    _latitude = value ? this.Latitude : (double?)null;
            }
        }
        private bool ShouldSerializeLatitude() { return LatitudeSpecified; }
        private void ResetLatitude() { LatitudeSpecified = false; }

        private double? _longitude;
        [ProtoMember(5, IsRequired = false, Name=@"longitude", DataFormat = DataFormat.TwosComplement)]
        public double Longitude
        {
            get { return _longitude ?? default(double); }
            set { _longitude = value; }
        }
        [XmlIgnore]
        public bool LongitudeSpecified
        {
            get { return _longitude != null; }
            set 
            { 
                if (value == (_longitude== null)) 
                    _longitude = value ? this.Longitude : (double?)null;
            }
        }
        private bool ShouldSerializeLongitude() { return LongitudeSpecified; }
        private void ResetLongitude() { LongitudeSpecified = false; }

        /// <summary>
        /// Each altitude value has its own presence flag, so a point may carry either, both or
        /// neither of them.
        /// </summary>
        private double? _wgs84Altitude;
        [ProtoMember(6, IsRequired = false, Name=@"wgs84Altitude", DataFormat = DataFormat.TwosComplement)]
        public double Wgs84Altitude
        {
            get { return _wgs84Altitude ?? default(double); }
            set { _wgs84Altitude = value; }
        }
        [XmlIgnore]
        public bool Wgs84AltitudeSpecified
        {
            get { return _wgs84Altitude != null; }
            set 
            { 
                if (value == (_wgs84Altitude== null)) 
                    _wgs84Altitude = value ? this.Wgs84Altitude : (double?)null;
            }
        }
        private bool ShouldSerializeWgs84Altitude() { return Wgs84AltitudeSpecified; }
        private void ResetWgs84Altitude() { Wgs84AltitudeSpecified = false; }

        /// <summary>
        /// Stored separately from Wgs84Altitude at field 6. Nothing in this class converts one into
        /// the other or checks that they agree.
        /// </summary>
        private double? _aglAltitude;
        [ProtoMember(7, IsRequired = false, Name=@"aglAltitude", DataFormat = DataFormat.TwosComplement)]
        public double AglAltitude
        {
            get { return _aglAltitude ?? default(double); }
            set { _aglAltitude = value; }
        }
        [XmlIgnore]
        public bool AglAltitudeSpecified
        {
            get { return _aglAltitude != null; }
            set 
            { 
                if (value == (_aglAltitude== null)) 
                    _aglAltitude = value ? this.AglAltitude : (double?)null;
            }
        }
        private bool ShouldSerializeAglAltitude() { return AglAltitudeSpecified; }
        private void ResetAglAltitude() { AglAltitudeSpecified = false; }

        /// <summary>
        /// Field 8 carries the same AltitudeType enum as Prism's field 5 and returns the value 0
        /// when unset.
        /// </summary>
        private AltitudeType? _altitudeType;
        [ProtoMember(8, IsRequired = false, Name=@"altitudeType", DataFormat = DataFormat.TwosComplement)]
        public AltitudeType AltitudeType
        {
            get { return _altitudeType ?? default(AltitudeType); }
            set { _altitudeType = value; }
        }
        [XmlIgnore]
        public bool AltitudeTypeSpecified
        {
            get { return _altitudeType != null; }
            set 
            { 
                if (value == (_altitudeType== null)) 
                    _altitudeType = value ? this.AltitudeType : (AltitudeType?)null;
            }
        }
        private bool ShouldSerializeAltitudeType() { return AltitudeTypeSpecified; }
        private void ResetAltitudeType() { AltitudeTypeSpecified = false; }

        /// <summary>
        /// Field 9: null leaves it out, while non-null embeds the full Figure, including its own
        /// Points and Parameters lists, as a nested message.
        /// </summary>
        private Figure _figure;
        [ProtoMember(9, IsRequired = false, Name=@"figure", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Figure Figure
        {
            get { return _figure; }
            set { _figure = value; }
        }

        /// <summary>
        /// Field 10, the highest number in this contract. Because the constructor seeds it, it is
        /// normally present unless TagSpecified is set to false.
        /// </summary>
        private string _tag;
        [ProtoMember(10, IsRequired = false, Name=@"tag", DataFormat = DataFormat.Default)]
        public string Tag
        {
            get { return _tag ?? ""; }
            set { _tag = value; }
        }
        [XmlIgnore]
        public bool TagSpecified
        {
            get { return _tag != null; }
            set 
            { 
                if (value == (_tag == null)) 
                    _tag = value ? this.Tag : (string)null;
            }
        }
        private bool ShouldSerializeTag() { return TagSpecified; }
        private void ResetTag() { TagSpecified = false; }

        /// <summary>
        /// Each instance keeps its own lazily created unknown-field store, as in the other
        /// contracts.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

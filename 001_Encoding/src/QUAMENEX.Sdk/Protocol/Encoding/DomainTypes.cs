/*
 * Defines message contracts for geographic data. Wgs84LocationDto is a WGS84 position with
 * altitude and altitude kind. MeasurePointDto has the same four fields under the same numbers,
 * plus optional angle and distance. PlaceDto nests a position with an optional display name and
 * rank. Because the first four numbers and types match, Wgs84LocationDto bytes read as a
 * MeasurePointDto with angle and distance unset, and in the reverse direction those two fields
 * land in the extension object. Optional numbers use a nullable field, a Specified flag and a
 * ShouldSerialize method, so absent and zero stay distinct.
 */
using ProtoBuf;
using System.Text;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"Wgs84LocationDto")]
    public class Wgs84LocationDto : IExtensible
    {
        /// <summary>
        /// Required fields start at their type default and are written even when unchanged, so an
        /// untouched location goes out as 0, 0, 0 with the default altitude type.
        /// </summary>
        private double _latitude = default(double);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"latitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }
        private double _longitude = default(double);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"longitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }
        private double _altitude = default(double);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"altitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Altitude
        {
            get { return _altitude; }
            set { _altitude = value; }
        }
        private AltitudeType _altitudeType = default(AltitudeType);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"altitudeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AltitudeType AltitudeType
        {
            get { return _altitudeType; }
            set { _altitudeType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    [ProtoContract(Name = @"MeasurePointDto")]
    public class MeasurePointDto : IExtensible
    {
        private double _latitude = default(double);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"latitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }
        private double _longitude = default(double);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"longitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }
        private double _altitude = default(double);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"altitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Altitude
        {
            get { return _altitude; }
            set { _altitude = value; }
        }
        private AltitudeType _altitudeType = default(AltitudeType);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"altitudeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AltitudeType AltitudeType
        {
            get { return _altitudeType; }
            set { _altitudeType = value; }
        }
        /// <summary>
        /// Null marks the angle as absent. The Angle getter then returns 0, so code that must tell
        /// a real 0 from no angle has to read AngleSpecified.
        /// </summary>
        private double? _angle;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"angle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Angle
        {
            get { return _angle ?? default(double); }
            set { _angle = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the value for "angle" has been explicitly set.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool AngleSpecified
        {
            get { return _angle != null; }
            // Changes state only when asked to flip it: true on an unset angle stores 0, and false
            // on a set angle drops the value. Example: Angle = 12.5 followed by AngleSpecified =
            // false leaves Angle reading 0, and field 5 is not written.
            set { if (value == (_angle == null)) _angle = value ? this.Angle : (double?)null; }
        }
        /// <summary>
        /// protobuf-net consults this before writing field 5, so an absent angle is omitted rather
        /// than sent as 0.
        /// </summary>
        private bool ShouldSerializeAngle() => AngleSpecified;
        private void ResetAngle() => AngleSpecified = false;

        /// <summary>
        /// Uses the same absent-versus-zero pattern as _angle, for field 6.
        /// </summary>
        private double? _distance;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"distance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Distance
        {
            get { return _distance ?? default(double); }
            set { _distance = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the value for "distance" has been explicitly set.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool DistanceSpecified
        {
            get { return _distance != null; }
            // Setting true on an unset distance stores 0 and marks it present; setting false
            // clears it; a request matching the current state does nothing.
            set { if (value == (_distance == null)) _distance = value ? this.Distance : (double?)null; }
        }

        private bool ShouldSerializeDistance() => DistanceSpecified;
        private void ResetDistance() => DistanceSpecified = false;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }



    [ProtoContract(Name = @"PlaceDto")]
    public class PlaceDto : IExtensible
    {
        /// <summary>
        /// This nested position message is the only required field of a place; it stays null until
        /// a position is assigned.
        /// </summary>
        private Wgs84LocationDto _location = default(Wgs84LocationDto);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Wgs84LocationDto Location
        {
            get { return _location; }
            set { _location = value; }
        }
        private string _displayName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"displayName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string DisplayName
        {
            // An absent name reads as the empty string; DisplayNameSpecified tells it apart from a
            // name that was sent empty.
            get { return _displayName ?? ""; }
            set { _displayName = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the value for "displayName" has been explicitly set.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool DisplayNameSpecified
        {
            get { return _displayName != null; }
            // True on an unset name stores the empty string so that it will be written; false sets
            // it back to null; a request matching the current state leaves it alone.
            set { if (value == (_displayName == null)) _displayName = value ? this.DisplayName : null; }
        }
        private bool ShouldSerializeDisplayName() => DisplayNameSpecified;
        private void ResetDisplayName() => DisplayNameSpecified = false;

        private double? _rank;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        /// <summary>
        /// Rank of the place describes significance of the place. Smaller value corresponds with higher significance.
        /// </summary>
        public double Rank
        {
            // An absent rank reads as 0, which sorts ahead of any positive rank, so check
            // RankSpecified before comparing places by rank.
            get { return _rank ?? default(double); }
            set { _rank = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the value for "rank" has been explicitly set.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool RankSpecified
        {
            get { return _rank != null; }
            set { if (value == (_rank == null)) _rank = value ? this.Rank : (double?)null; }
        }
        /// <summary>
        /// Together with the Specified setter, Reset returns rank to absent and ShouldSerialize
        /// keeps it out of the output.
        /// </summary>
        private bool ShouldSerializeRank() => RankSpecified;
        private void ResetRank() => RankSpecified = false;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

/*
 * Holds the parameters of a landing action as a protobuf-net contract with nine optional fields,
 * numbered 1 to 9, plus a store for fields it does not recognize. Each value lives in a nullable
 * backing field, so "never set" stays distinct from a set zero. The typed property reads the value
 * or its default, and the matching Specified property reports and toggles presence. The private
 * ShouldSerialize and Reset methods expose that presence under the names serializers look for. A
 * new instance gets a fresh GUID string as its Tag, so Tag is the only field present before any
 * other setter runs.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding {
    using ProtoBuf;
    using System;
    using System.Xml.Serialization;


    /// <summary>
    /// <para xml:lang="en">Landing action</para>
    /// </summary>
    [ProtoContract(Name=@"Landing")]
    public class Landing : ProtoBuf.IExtensible, IIdentifiable
    {

        /// <summary>
        /// Null means the id was never given. Every backing field below follows the same rule, so
        /// none of them is a plain value type.
        /// </summary>
        private int? _id;

        private int? _version;

        private double? _acceptanceRadius;

        private double? _rateOfDescent;

        private double? _latitude;

        private double? _longitude;

        private double? _wgs84Altitude;

        private double? _elevation;

        private string _tag;
        /// <summary>
        /// Holds fields that arrive on the wire but are not in this contract. It starts null and is
        /// touched only through GetExtensionObject.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        public Landing()
        {
            // Assigning through the setter makes TagSpecified true from the start. A new Landing
            // therefore carries a unique 36-character hyphenated GUID string unless the caller
            // replaces or clears it.
            this.Tag = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// <para xml:lang="en">ID of the action</para>
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int Id
        {
            get
            {
                // When unset, this returns 0, the same as an explicit id of 0. Read IdSpecified to
                // tell the two apart.
                return this._id ?? default(int);
            }
            set
            {
                // Any assignment, 0 included, marks the id as present, so it will be written.
                this._id = value;
            }
        }

        [XmlIgnore]
        public bool IdSpecified
        {
            get
            {
                return this._id != null;
            }

            set
            {
                // Acts only when the requested state differs from the current one: true on an
                // unset id, or false on a set id. Setting true on an id that already holds 7
                // leaves 7 untouched.
                if ((value == (this._id == null)))
                {
                    // Turning presence on reads Id while the field is still null, so it stores 0.
                    // Turning it off drops the stored value, and a later read of Id returns 0.
                    this._id = value? this.Id : (int?)null;
                }
            }
        }

        /// <summary>
        /// Lets the serializer skip an id that was never set, so absent and zero stay distinct on
        /// the wire.
        /// </summary>
        private bool ShouldSerializeId()
        {
            return this.IdSpecified;
        }

        /// <summary>
        /// Returns the id to absent by going through IdSpecified, which sets the field to null.
        /// </summary>
        private void ResetId()
        {
            this.IdSpecified = false;
        }

        /// <summary>
        /// <para xml:lang="en">Version of ID. Used to detect race conditions</para>
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = DataFormat.TwosComplement)]
        public int Version
        {
            get
            {
                // Same rule as Id: an unset version reads 0 while VersionSpecified is false.
                return this._version ?? default(int);
            }
            set
            {
                this._version = value;
            }
        }

        [XmlIgnore]
        public bool VersionSpecified
        {
            get
            {
                return this._version != null;
            }

            set
            {
                if ((value == (this._version == null)))
                {
                    this._version = value? this.Version : (int?)null;
                }
            }
        }

        private bool ShouldSerializeVersion()
        {
            return this.VersionSpecified;
        }

        private void ResetVersion()
        {
            this.VersionSpecified = false;
        }

        /// <summary>
        /// <para xml:lang="en">Waypoint acceptance radius in meters</para>
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"acceptanceRadius", DataFormat = DataFormat.TwosComplement)]
        public double AcceptanceRadius
        {
            get
            {
                // Unset reads 0.0, which looks like a zero-metre radius. Callers that need to know
                // must check AcceptanceRadiusSpecified.
                return this._acceptanceRadius ?? default(double);
            }
            set
            {
                // Stored as given, with no range check, so a negative radius is kept and encoded.
                this._acceptanceRadius = value;
            }
        }

        [XmlIgnore]
        public bool AcceptanceRadiusSpecified
        {
            get
            {
                return this._acceptanceRadius != null;
            }

            set
            {
                if ((value == (this._acceptanceRadius == null)))
                {
                    this._acceptanceRadius = value? this.AcceptanceRadius : (double?)null;
                }
            }
        }

        private bool ShouldSerializeAcceptanceRadius()
        {
            return this.AcceptanceRadiusSpecified;
        }

        private void ResetAcceptanceRadius()
        {
            this.AcceptanceRadiusSpecified = false;
        }

        /// <summary>
        /// <para xml:lang="en">Rate of descent in m/s for LANDING_MANUAL</para>
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"rateOfDescent", DataFormat = DataFormat.TwosComplement)]
        public double RateOfDescent
        {
            get
            {
                return this._rateOfDescent ?? default(double);
            }
            set
            {
                this._rateOfDescent = value;
            }
        }

        [XmlIgnore]
        public bool RateOfDescentSpecified
        {
            get
            {
                return this._rateOfDescent != null;
            }

            set
            {
                if ((value == (this._rateOfDescent == null)))
                {
                    this._rateOfDescent = value? this.RateOfDescent : (double?)null;
                }
            }
        }

        /// <summary>
        /// Returns presence, so an unset rate is left out instead of being sent as 0.
        /// </summary>
        private bool ShouldSerializeRateOfDescent()
        {
            return this.RateOfDescentSpecified;
        }

        private void ResetRateOfDescent()
        {
            this.RateOfDescentSpecified = false;
        }

        /// <summary>
        /// <para xml:lang="en">Ending latitude in degrees</para>
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"latitude", DataFormat = DataFormat.TwosComplement)]
        public double Latitude
        {
            get
            {
                // An unset latitude reads 0.0, which is itself a valid coordinate.
                // LatitudeSpecified is the only way to know a position was given.
                return this._latitude ?? default(double);
            }
            set
            {
                this._latitude = value;
            }
        }

        [XmlIgnore]
        public bool LatitudeSpecified
        {
            get
            {
                return this._latitude != null;
            }

            set
            {
                if ((value == (this._latitude == null)))
                {
                    this._latitude = value? this.Latitude : (double?)null;
                }
            }
        }

        private bool ShouldSerializeLatitude()
        {
            return this.LatitudeSpecified;
        }

        private void ResetLatitude()
        {
            this.LatitudeSpecified = false;
        }

        /// <summary>
        /// <para xml:lang="en">Ending longitude in degrees</para>
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name=@"longitude", DataFormat = DataFormat.TwosComplement)]
        public double Longitude
        {
            get
            {
                // Latitude and Longitude have separate presence flags, so one can be set without
                // the other. Nothing here requires them as a pair.
                return this._longitude ?? default(double);
            }
            set
            {
                this._longitude = value;
            }
        }

        [XmlIgnore]
        public bool LongitudeSpecified
        {
            get
            {
                return this._longitude != null;
            }

            set
            {
                if ((value == (this._longitude == null)))
                {
                    this._longitude = value? this.Longitude : (double?)null;
                }
            }
        }

        private bool ShouldSerializeLongitude()
        {
            return this.LongitudeSpecified;
        }

        private void ResetLongitude()
        {
            this.LongitudeSpecified = false;
        }

        /// <summary>
        /// <para xml:lang="en">WGS84 altitude in meters</para>
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name=@"wgs84Altitude", DataFormat = DataFormat.TwosComplement)]
        public double Wgs84Altitude
        {
            get
            {
                // Independent of Elevation: neither value is computed from the other, and both can
                // be present at once.
                return this._wgs84Altitude ?? default(double);
            }
            set
            {
                this._wgs84Altitude = value;
            }
        }

        [XmlIgnore]
        public bool Wgs84AltitudeSpecified
        {
            get
            {
                return this._wgs84Altitude != null;
            }

            set
            {
                if ((value == (this._wgs84Altitude == null)))
                {
                    this._wgs84Altitude = value? this.Wgs84Altitude : (double?)null;
                }
            }
        }

        private bool ShouldSerializeWgs84Altitude()
        {
            return this.Wgs84AltitudeSpecified;
        }

        private void ResetWgs84Altitude()
        {
            this.Wgs84AltitudeSpecified = false;
        }

        /// <summary>
        /// <para xml:lang="en">(Deprecated) Elevation above mean sea level in meters</para>
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name=@"elevation", DataFormat = DataFormat.TwosComplement)]
        public double Elevation
        {
            get
            {
                // Field 8 still maps here, so incoming data that carries an elevation decodes into
                // this property.
                return this._elevation ?? default(double);
            }
            set
            {
                this._elevation = value;
            }
        }

        [XmlIgnore]
        public bool ElevationSpecified
        {
            get
            {
                return this._elevation != null;
            }

            set
            {
                if ((value == (this._elevation == null)))
                {
                    this._elevation = value? this.Elevation : (double?)null;
                }
            }
        }

        private bool ShouldSerializeElevation()
        {
            return this.ElevationSpecified;
        }

        private void ResetElevation()
        {
            this.ElevationSpecified = false;
        }

        /// <summary>
        /// <para xml:lang="en">Textual tag. Used for identification of action purpose</para>
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name=@"tag", DataFormat = DataFormat.Default)]
        public string Tag
        {
            get
            {
                // Returns an empty string when the tag was cleared, so readers never get null even
                // though TagSpecified is false.
                return this._tag ?? @"";
            }
            set
            {
                // Assigning null clears the tag. Any non-null string makes it present.
                this._tag = value;
            }
        }

        [XmlIgnore]
        public bool TagSpecified
        {
            get
            {
                return this._tag != null;
            }

            set
            {
                if ((value == (this._tag == null)))
                {
                    // Turning presence on for a cleared tag stores the getter's empty string, not
                    // a new GUID. Only the constructor creates a GUID.
                    this._tag = value? this.Tag : null;
                }
            }
        }

        private bool ShouldSerializeTag()
        {
            return this.TagSpecified;
        }

        private void ResetTag()
        {
            this.TagSpecified = false;
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Passes the field by reference so the protobuf-net helper can create the store on
            // first use when createIfMissing is true and keep it on this instance. With false, the
            // result can be null for a message that had no unknown fields.
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

}

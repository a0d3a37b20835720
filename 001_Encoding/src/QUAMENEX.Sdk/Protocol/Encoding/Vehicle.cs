/*
 * Defines the protobuf-net message for a vehicle. It holds identifiers, naming, type, origin
 * altitude, links to its Platform and VehicleProfile, an emulator flag, an address, a list of
 * AdsbAircraft, connection strings and a source. Each optional scalar is stored nullable: its
 * getter falls back to the type's default, a Specified flag reports presence, and
 * ShouldSerialize/Reset hooks let the serializer skip absent fields. IsReal combines the emulator
 * flag and the source to classify the vehicle.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding
{
    using global::ProtoBuf;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Linq;
    using global::System.Xml.Schema;
    using global::System.Xml.Serialization;

    [ProtoContract(Name = @"Vehicle")]
    public class Vehicle : IExtensible, IIdentifiable, INamed
    {
        public Vehicle()
        {
            // Each new vehicle gets a fresh GUID tag; decoding data that carries field 17 replaces
            // it.
            Tag = Guid.NewGuid().ToString();
        }

        private int? _id;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int Id
        {
            // Id is the int contract key, separate from the long VehicleId in field 3; both read 0
            // when unset.
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        [XmlIgnore]
        public bool IdSpecified
        {
            get { return _id != null; }
            // Setting true on an unset id stores 0 and marks it present, and setting false nulls
            // it. A repeat of the current state is ignored, so a stored 12 survives IdSpecified =
            // true.
            set { if (value == (_id == null)) _id = value ? Id : (int?)null; }
        }
        /// <summary>
        /// Serializers that follow the ShouldSerialize/Reset pattern call this pair to leave out,
        /// and to clear, an id that was never set.
        /// </summary>
        private bool ShouldSerializeId()
        {
            return IdSpecified;
        }
        private void ResetId()
        {
            IdSpecified = false;
        }

        private int? _version;
        [ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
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
        private bool ShouldSerializeVersion()
        {
            return VersionSpecified;
        }
        private void ResetVersion()
        {
            VersionSpecified = false;
        }

        private long? _vehicleId;
        /// <summary>
        /// Numbers such as 3, 5, 13 or 23 identify members on the wire and are not contiguous.
        /// Changing one breaks reading of data already encoded.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"vehicleId", DataFormat = DataFormat.TwosComplement)]
        public long VehicleId
        {
            get { return _vehicleId ?? default(long); }
            set { _vehicleId = value; }
        }
        [XmlIgnore]
        public bool VehicleIdSpecified
        {
            get { return _vehicleId != null; }
            set { if (value == (_vehicleId == null)) _vehicleId = value ? VehicleId : (long?)null; }
        }
        private bool ShouldSerializeVehicleId()
        {
            return VehicleIdSpecified;
        }
        private void ResetVehicleId()
        {
            VehicleIdSpecified = false;
        }

        private string _name;
        [ProtoMember(5, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        public string Name
        {
            // Returns "" when no name was set, so code that must tell an empty name from a missing
            // one has to check NameSpecified.
            get { return _name ?? ""; }
            set { _name = value; }
        }
        [XmlIgnore]
        public bool NameSpecified
        {
            get { return _name != null; }
            set { if (value == (_name == null)) _name = value ? Name : (string)null; }
        }
        private bool ShouldSerializeName()
        {
            return NameSpecified;
        }
        private void ResetName()
        {
            NameSpecified = false;
        }

        private string _tailNumber;
        [ProtoMember(6, IsRequired = false, Name = @"tailNumber", DataFormat = DataFormat.Default)]
        public string TailNumber
        {
            get { return _tailNumber ?? ""; }
            set { _tailNumber = value; }
        }
        [XmlIgnore]
        public bool TailNumberSpecified
        {
            get { return _tailNumber != null; }
            set { if (value == (_tailNumber == null)) _tailNumber = value ? TailNumber : (string)null; }
        }
        private bool ShouldSerializeTailNumber()
        {
            return TailNumberSpecified;
        }
        private void ResetTailNumber()
        {
            TailNumberSpecified = false;
        }

        private VehicleType? _type;
        [ProtoMember(7, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public VehicleType Type
        {
            // An unset type reads as the enum's zero value; without TypeSpecified it cannot be
            // told from an explicit zero.
            get { return _type ?? default(VehicleType); }
            set { _type = value; }
        }
        [XmlIgnore]
        public bool TypeSpecified
        {
            get { return _type != null; }
            set { if (value == (_type == null)) _type = value ? Type : (VehicleType?)null; }
        }
        private bool ShouldSerializeType()
        {
            return TypeSpecified;
        }
        private void ResetType()
        {
            TypeSpecified = false;
        }

        private double? _altitudeOrigin;
        [ProtoMember(13, IsRequired = false, Name = @"altitudeOrigin", DataFormat = DataFormat.TwosComplement)]
        public double AltitudeOrigin
        {
            // Reads 0.0 when no altitude origin was given; AltitudeOriginSpecified shows whether
            // 0.0 is a real value.
            get { return _altitudeOrigin ?? default(double); }
            set { _altitudeOrigin = value; }
        }
        [XmlIgnore]
        public bool AltitudeOriginSpecified
        {
            get { return _altitudeOrigin != null; }
            set { if (value == (_altitudeOrigin == null)) _altitudeOrigin = value ? AltitudeOrigin : (double?)null; }
        }
        private bool ShouldSerializeAltitudeOrigin()
        {
            return AltitudeOriginSpecified;
        }
        private void ResetAltitudeOrigin()
        {
            AltitudeOriginSpecified = false;
        }

        private Platform _platform;
        /// <summary>
        /// Platform and Profile are nested messages written in full; null, declared as the default,
        /// leaves them out of the output.
        /// </summary>
        [ProtoMember(15, IsRequired = false, Name = @"platform", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Platform Platform
        {
            get { return _platform; }
            set { _platform = value; }
        }

        private VehicleProfile _profile;
        [ProtoMember(16, IsRequired = false, Name = @"profile", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public VehicleProfile Profile
        {
            get { return _profile; }
            set { _profile = value; }
        }

        private string _tag;
        [ProtoMember(17, IsRequired = false, Name = @"tag", DataFormat = DataFormat.Default)]
        public string Tag
        {
            get { return _tag ?? ""; }
            set { _tag = value; }
        }
        [XmlIgnore]
        public bool TagSpecified
        {
            get { return _tag != null; }
            set { if (value == (_tag == null)) _tag = value ? Tag : (string)null; }
        }
        private bool ShouldSerializeTag()
        {
            return TagSpecified;
        }
        private void ResetTag()
        {
            TagSpecified = false;
        }

        private bool? _emulator;
        [ProtoMember(18, IsRequired = false, Name = @"emulator", DataFormat = DataFormat.Default)]
        public bool Emulator
        {
            // Emulator reads false both when unset and when explicitly false. Only
            // EmulatorSpecified separates the two, and IsReal relies on that.
            get { return _emulator ?? default(bool); }
            set { _emulator = value; }
        }
        [XmlIgnore]
        public bool EmulatorSpecified
        {
            get { return _emulator != null; }
            set { if (value == (_emulator == null)) _emulator = value ? Emulator : (bool?)null; }
        }
        private bool ShouldSerializeEmulator()
        {
            return EmulatorSpecified;
        }
        private void ResetEmulator()
        {
            EmulatorSpecified = false;
        }

        private int? _icaoAddress;
        [ProtoMember(23, IsRequired = false, Name = @"icaoAddress", DataFormat = DataFormat.TwosComplement)]
        public int IcaoAddress
        {
            // An unset address reads 0; IcaoAddressSpecified tells whether 0 was actually given.
            get { return _icaoAddress ?? default(int); }
            set { _icaoAddress = value; }
        }
        [XmlIgnore]
        public bool IcaoAddressSpecified
        {
            get { return _icaoAddress != null; }
            set { if (value == (_icaoAddress == null)) _icaoAddress = value ? IcaoAddress : (int?)null; }
        }
        private bool ShouldSerializeIcaoAddress()
        {
            return IcaoAddressSpecified;
        }
        private void ResetIcaoAddress()
        {
            IcaoAddressSpecified = false;
        }

        /// <summary>
        /// Created once and exposed without a setter, so AdsbAircrafts is never null. Decoding adds
        /// entries to this list, and callers modify it in place.
        /// </summary>
        private readonly List<AdsbAircraft> _adsbAircrafts = new List<AdsbAircraft>();
        [global::ProtoBuf.ProtoMemberAttribute(24, Name = @"adsbAircrafts", DataFormat = DataFormat.Default)]
        public List<AdsbAircraft> AdsbAircrafts
        {
            get { return _adsbAircrafts; }
        }

        private string _serialNumber;
        [ProtoMember(25, IsRequired = false, Name = @"serialNumber", DataFormat = DataFormat.Default)]
        public string SerialNumber
        {
            get { return _serialNumber ?? ""; }
            set { _serialNumber = value; }
        }
        [XmlIgnore]
        public bool SerialNumberSpecified
        {
            get { return _serialNumber != null; }
            set { if (value == (_serialNumber == null)) _serialNumber = value ? SerialNumber : (string)null; }
        }
        private bool ShouldSerializeSerialNumber()
        {
            return SerialNumberSpecified;
        }
        private void ResetSerialNumber()
        {
            SerialNumberSpecified = false;
        }

        private string _port;
        [ProtoMember(26, IsRequired = false, Name = @"port", DataFormat = DataFormat.Default)]
        public string Port
        {
            // Port is kept as a string, with "" returned when unset.
            get { return _port ?? ""; }
            set { _port = value; }
        }
        [XmlIgnore]
        public bool PortSpecified
        {
            get { return _port != null; }
            set { if (value == (_port == null)) _port = value ? Port : (string)null; }
        }
        private bool ShouldSerializePort()
        {
            return PortSpecified;
        }
        private void ResetPort()
        {
            PortSpecified = false;
        }

        private VehicleSource? _source;
        [ProtoMember(27, IsRequired = false, Name = @"source", DataFormat = DataFormat.TwosComplement)]
        public VehicleSource Source
        {
            // An unset source reads as default(VehicleSource), so in IsReal it matches VS_VSM only
            // if that member has the enum's zero value.
            get { return _source ?? default(VehicleSource); }
            set { _source = value; }
        }
        [XmlIgnore]
        public bool SourceSpecified
        {
            get { return _source != null; }
            set { if (value == (_source == null)) _source = value ? Source : (VehicleSource?)null; }
        }
        private bool ShouldSerializeSource()
        {
            return SourceSpecified;
        }
        private void ResetSource()
        {
            SourceSpecified = false;
        }

        private IExtension extensionObject;
        /// <summary>
        /// Stores wire fields unknown to this contract so they are written back on
        /// re-serialization. The store is created lazily, only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// True only when the emulator flag is present and false and Source equals VS_VSM. A new
        /// Vehicle with Source = VS_VSM but Emulator never set is not real; it becomes real after
        /// Emulator = false, and Emulator = true makes it false again.
        /// </summary>
        public bool IsReal => EmulatorSpecified && !Emulator && Source == VehicleSource.VS_VSM;
    }
}

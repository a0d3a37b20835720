/*
 * Holds one aircraft record, with ICAO address, position, altitude, heading and speeds, as a
 * protobuf-net contract whose members carry field numbers 1 to 15. Each scalar member keeps a
 * nullable backing field so an unset value can be told apart from a zero or empty one. The public
 * property reads a default when the field is unset, the paired Specified flag reports or changes
 * presence, and the ShouldSerialize method lets the serializer skip unset members. The constructor
 * fills Tag with a fresh GUID string, so a new instance carries a tag until it is reset. Fields
 * read from the wire that the contract does not declare are kept in an extension object, and Name
 * derives a display label from Identification or the address.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Text;
using System.Xml.Serialization;
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
	[ProtoContract (Name = @"AdsbAircraft")]
	public class AdsbAircraft : global::ProtoBuf.IExtensible, IIdentifiable
		{
		/// <summary>
		/// Assigning Tag here makes TagSpecified true from the start. When a deserializer runs this
		/// constructor, a message that lacks field 13 keeps this new GUID instead of an empty tag.
		/// </summary>
		public AdsbAircraft() {
            Tag = Guid.NewGuid().ToString();
		}
		
		/// <summary>
		/// Null means the id was never set. The property below hides that by reading 0, so a caller
		/// that needs to know whether an id was set must check IdSpecified.
		/// </summary>
		private int? _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Id
		{
			get { return _id ?? default(int); }
			set { _id = value; }
		}
		[XmlIgnore]
		public bool IdSpecified
		{
			get { return _id != null; }
			// Acts only when the request changes presence. Setting true on an unset field stores
			// the getter's default, so IdSpecified = true gives Id 0. Setting false on a set field
			// nulls it. Any other case leaves the value untouched, so setting true on an id
			// already holding 42 keeps 42. Every Specified setter in these contracts follows the
			// same rule.
			set { if (value == (_id == null)) _id = value ? this.Id : default(int?); }
		}
		/// <summary>
		/// protobuf-net checks ShouldSerialize methods before writing a member, so an unset Id is
		/// left off the wire instead of being sent as 0.
		/// </summary>
		private bool ShouldSerializeId() { return IdSpecified; }
		/// <summary>
		/// Clearing through the Specified setter drops the stored value, so Id reads 0 again
		/// afterwards.
		/// </summary>
		private void ResetId() { IdSpecified = false; }
		
		private int? _version;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Version
		{
			get { return _version ?? default(int); }
			set { _version = value; }
		}
		[XmlIgnore]
		public bool VersionSpecified
		{
			get { return _version != null; }
			set { if (value == (_version == null)) _version = value ? this.Version : default(int?); }
		}
		private bool ShouldSerializeVersion() { return VersionSpecified; }
		private void ResetVersion() { VersionSpecified = false; }
		
		private int? _icaoAddress;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"icaoAddress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int IcaoAddress
		{
			get { return _icaoAddress ?? default(int); }
			set { _icaoAddress = value; }
		}
		[XmlIgnore]
		public bool IcaoAddressSpecified
		{
			get { return _icaoAddress != null; }
			set { if (value == (_icaoAddress == null)) _icaoAddress = value ? this.IcaoAddress : default(int?); }
		}
		private bool ShouldSerializeIcaoAddress() { return IcaoAddressSpecified; }
		private void ResetIcaoAddress() { IcaoAddressSpecified = false; }
		
		/// <summary>
		/// An unset address type reads as default(IcaoAddressType), the enum value 0. Only
		/// IcaoAddressTypeSpecified tells that apart from an explicit choice of the same value.
		/// </summary>
		private IcaoAddressType? _icaoAddressType;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"icaoAddressType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public IcaoAddressType IcaoAddressType
		{
			get { return _icaoAddressType ?? default(IcaoAddressType); }
			set { _icaoAddressType = value; }
		}
		[XmlIgnore]
		public bool IcaoAddressTypeSpecified
		{
			get { return _icaoAddressType != null; }
			set { if (value == (_icaoAddressType == null)) _icaoAddressType = value ? this.IcaoAddressType : default(IcaoAddressType?); }
		}
		private bool ShouldSerializeIcaoAddressType() { return IcaoAddressTypeSpecified; }
		private void ResetIcaoAddressType() { IcaoAddressTypeSpecified = false; }
		
		private long? _updateTime;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"updateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UpdateTime
		{
			get { return _updateTime ?? default(long); }
			set { _updateTime = value; }
		}
		[XmlIgnore]
		public bool UpdateTimeSpecified
		{
			get { return _updateTime != null; }
			set { if (value == (_updateTime == null)) _updateTime = value ? this.UpdateTime : default(long?); }
		}
		private bool ShouldSerializeUpdateTime() { return UpdateTimeSpecified; }
		private void ResetUpdateTime() { UpdateTimeSpecified = false; }
		
		private string _identification;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"identification", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Identification
		{
			// Unset reads as an empty string, never null. IdentificationSpecified stays false
			// until a non-null value is assigned, and assigning an empty string does count as set.
			get { return _identification ?? ""; }
			set { _identification = value; }
		}
		[XmlIgnore]
		public bool IdentificationSpecified
		{
			get { return _identification != null; }
			// Turning the flag on for an unset string stores the empty string that the getter
			// returns.
			set { if (value == (_identification == null)) _identification = value ? this.Identification : default(string); }
		}
		private bool ShouldSerializeIdentification() { return IdentificationSpecified; }
		private void ResetIdentification() { IdentificationSpecified = false; }
		
		/// <summary>
		/// The position, altitude and motion members below all follow this pattern. Unset reads
		/// 0.0, so a real latitude of 0 and a missing one differ only in LatitudeSpecified.
		/// </summary>
		private double? _latitude;
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"latitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double Latitude
		{
			get { return _latitude ?? default(double); }
			set { _latitude = value; }
		}
		[XmlIgnore]
		public bool LatitudeSpecified
		{
			get { return _latitude != null; }
			set { if (value == (_latitude == null)) _latitude = value ? this.Latitude : default(double?); }
		}
		private bool ShouldSerializeLatitude() { return LatitudeSpecified; }
		private void ResetLatitude() { LatitudeSpecified = false; }
		
		private double? _longitude;
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"longitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double Longitude
		{
			get { return _longitude ?? default(double); }
			set { _longitude = value; }
		}
		[XmlIgnore]
		public bool LongitudeSpecified
		{
			get { return _longitude != null; }
			set { if (value == (_longitude == null)) _longitude = value ? this.Longitude : default(double?); }
		}
		private bool ShouldSerializeLongitude() { return LongitudeSpecified; }
		private void ResetLongitude() { LongitudeSpecified = false; }
		
		private double? _mslAltitude;
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"mslAltitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double MslAltitude
		{
			get { return _mslAltitude ?? default(double); }
			set { _mslAltitude = value; }
		}
		[XmlIgnore]
		public bool MslAltitudeSpecified
		{
			get { return _mslAltitude != null; }
			set { if (value == (_mslAltitude == null)) _mslAltitude = value ? this.MslAltitude : default(double?); }
		}
		private bool ShouldSerializeMslAltitude() { return MslAltitudeSpecified; }
		private void ResetMslAltitude() { MslAltitudeSpecified = false; }
		
		private double? _heading;
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"heading", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double Heading
		{
			get { return _heading ?? default(double); }
			set { _heading = value; }
		}
		[XmlIgnore]
		public bool HeadingSpecified
		{
			get { return _heading != null; }
			set { if (value == (_heading == null)) _heading = value ? this.Heading : default(double?); }
		}
		private bool ShouldSerializeHeading() { return HeadingSpecified; }
		private void ResetHeading() { HeadingSpecified = false; }
		
		private double? _groundSpeed;
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"groundSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double GroundSpeed
		{
			get { return _groundSpeed ?? default(double); }
			set { _groundSpeed = value; }
		}
		[XmlIgnore]
		public bool GroundSpeedSpecified
		{
			get { return _groundSpeed != null; }
			set { if (value == (_groundSpeed == null)) _groundSpeed = value ? this.GroundSpeed : default(double?); }
		}
		private bool ShouldSerializeGroundSpeed() { return GroundSpeedSpecified; }
		private void ResetGroundSpeed() { GroundSpeedSpecified = false; }
		
		private double? _verticalVelocity;
		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"verticalVelocity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double VerticalVelocity
		{
			get { return _verticalVelocity ?? default(double); }
			set { _verticalVelocity = value; }
		}
		[XmlIgnore]
		public bool VerticalVelocitySpecified
		{
			get { return _verticalVelocity != null; }
			set { if (value == (_verticalVelocity == null)) _verticalVelocity = value ? this.VerticalVelocity : default(double?); }
		}
		private bool ShouldSerializeVerticalVelocity() { return VerticalVelocitySpecified; }
		private void ResetVerticalVelocity() { VerticalVelocitySpecified = false; }
		
		/// <summary>
		/// The constructor sets this field, so TagSpecified is true on a new object. ResetTag or
		/// TagSpecified = false removes the tag, after which Tag reads empty and is not written.
		/// </summary>
		private string _tag;
		[global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Tag
		{
			get { return _tag ?? ""; }
			set { _tag = value; }
		}
		[XmlIgnore]
		public bool TagSpecified
		{
			get { return _tag != null; }
			set { if (value == (_tag == null)) _tag = value ? this.Tag : default(string); }
		}
		private bool ShouldSerializeTag() { return TagSpecified; }
		private void ResetTag() { TagSpecified = false; }
		
		private string _registration;
		[global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"registration", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Registration
		{
			get { return _registration ?? ""; }
			set { _registration = value; }
		}
		[XmlIgnore]
		public bool RegistrationSpecified
		{
			get { return _registration != null; }
			set { if (value == (_registration == null)) _registration = value ? this.Registration : default(string); }
		}
		private bool ShouldSerializeRegistration() { return RegistrationSpecified; }
		private void ResetRegistration() { RegistrationSpecified = false; }
		
		/// <summary>
		/// A nested message with no Specified flag, where null means absent. The getter returns the
		/// null as is, so callers must check before using it.
		/// </summary>
		private Vehicle _vehicle;
		[global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"vehicle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue (null)]
		public Vehicle Vehicle
		{
			get { return _vehicle; }
			set { _vehicle = value; }
		}
		
		/// <summary>
		/// Keeps wire fields this contract does not declare, so they survive a read followed by a
		/// rewrite. GetExtensionObject creates the store only when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Read-only and carries no ProtoMember, so it is computed on each access and is not
        /// written by the protobuf serializer.
        /// </summary>
        public string Name
        {
            // The Identification getter never returns null, so this effectively tests for empty.
            // For example, with no identification and IcaoAddress 11259375 the name is "11259375",
            // the address in decimal. An unset address gives "0".
            get { return string.IsNullOrEmpty(Identification) ? IcaoAddress.ToString() : Identification; }
        }
	}
}

/*
 * Describes a vehicle profile as a protobuf-net contract: id and version, a name, a vehicle type,
 * lists of parameters and payload-profile links, a platform, three boolean flags, a tag and two
 * keys. Scalar members use nullable backing fields with Specified flags and ShouldSerialize
 * methods, so an unset value reads as 0, false or an empty string but is left off the wire. The
 * two lists are created with the object and exposed without setters, so callers and the
 * deserializer add items to the same list instances. The constructor stamps Tag with a new GUID
 * string, and undeclared wire fields are kept in an extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Text;
using System.Xml.Serialization;
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
	[ProtoContract (Name = @"VehicleProfile")]
	public class VehicleProfile : global::ProtoBuf.IExtensible, IIdentifiable, INamed
		{
		/// <summary>
		/// Gives every new profile a distinct tag and marks TagSpecified true. A message read
		/// through this constructor that lacks field 11 keeps the new GUID.
		/// </summary>
		public VehicleProfile() {
            Tag = Guid.NewGuid().ToString();
		}
		
		private int? _id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Id
		{
			get { return _id ?? default(int); }
			set { _id = value; }
		}
		[XmlIgnore]
		public bool IdSpecified
		{
			get { return _id != null; }
			set { if (value == (_id == null)) _id = value ? this.Id : default(int?); }
		}
		private bool ShouldSerializeId() { return IdSpecified; }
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
		
		/// <summary>
		/// An unset Name reads as an empty string. NameSpecified is the only way to tell that apart
		/// from a name explicitly set to "".
		/// </summary>
		private string _name;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Name
		{
			get { return _name ?? ""; }
			set { _name = value; }
		}
		[XmlIgnore]
		public bool NameSpecified
		{
			get { return _name != null; }
			set { if (value == (_name == null)) _name = value ? this.Name : default(string); }
		}
		private bool ShouldSerializeName() { return NameSpecified; }
		private void ResetName() { NameSpecified = false; }
		
		/// <summary>
		/// An unset vehicle type reads as default(VehicleType), the enum value 0. Check
		/// VehicleTypeSpecified before treating that as a real choice.
		/// </summary>
		private VehicleType? _vehicleType;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"vehicleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public VehicleType VehicleType
		{
			get { return _vehicleType ?? default(VehicleType); }
			set { _vehicleType = value; }
		}
		[XmlIgnore]
		public bool VehicleTypeSpecified
		{
			get { return _vehicleType != null; }
			set { if (value == (_vehicleType == null)) _vehicleType = value ? this.VehicleType : default(VehicleType?); }
		}
		private bool ShouldSerializeVehicleType() { return VehicleTypeSpecified; }
		private void ResetVehicleType() { VehicleTypeSpecified = false; }
		
		/// <summary>
		/// Readonly and get-only, so each profile owns one list for its whole lifetime. Callers add
		/// or remove items rather than replace the list.
		/// </summary>
		private readonly List<VehicleParameter> _parameters = new List<VehicleParameter>();
		/// <summary>
		/// A repeated field with no Specified pair, so presence is carried only by the element
		/// count. An empty list writes nothing, and reading a message into an existing profile
		/// appends to the list instead of clearing it.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, Name=@"parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<VehicleParameter> Parameters
		{
			get { return _parameters; }
		}
		
		/// <summary>
		/// Holds link objects rather than payload profiles directly. Each entry carries its own id,
		/// version and tag, and is written as a nested message.
		/// </summary>
		private readonly List<VehicleProfilePayloadProfile> _payloadProfiles = new List<VehicleProfilePayloadProfile>();
		[global::ProtoBuf.ProtoMemberAttribute(7, Name=@"payloadProfiles", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<VehicleProfilePayloadProfile> PayloadProfiles
		{
			get { return _payloadProfiles; }
		}
		
		/// <summary>
		/// A nested message with no Specified flag, where null means absent. Callers must
		/// null-check it before use.
		/// </summary>
		private Platform _platform;
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue (null)]
		public Platform Platform
		{
			get { return _platform; }
			set { _platform = value; }
		}
		
		/// <summary>
		/// Unset reads false, so Sealed == false does not show that false was sent; SealedSpecified
		/// does. Unremovable and Primary below work the same way.
		/// </summary>
		private bool? _sealed;
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"sealed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Sealed
		{
			get { return _sealed ?? default(bool); }
			set { _sealed = value; }
		}
		[XmlIgnore]
		public bool SealedSpecified
		{
			get { return _sealed != null; }
			set { if (value == (_sealed == null)) _sealed = value ? this.Sealed : default(bool?); }
		}
		private bool ShouldSerializeSealed() { return SealedSpecified; }
		private void ResetSealed() { SealedSpecified = false; }
		
		private bool? _unremovable;
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"unremovable", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Unremovable
		{
			get { return _unremovable ?? default(bool); }
			set { _unremovable = value; }
		}
		[XmlIgnore]
		public bool UnremovableSpecified
		{
			get { return _unremovable != null; }
			set { if (value == (_unremovable == null)) _unremovable = value ? this.Unremovable : default(bool?); }
		}
		private bool ShouldSerializeUnremovable() { return UnremovableSpecified; }
		private void ResetUnremovable() { UnremovableSpecified = false; }
		
		/// <summary>
		/// The constructor fills this field, so a new profile is tagged until ResetTag or
		/// TagSpecified = false clears it.
		/// </summary>
		private string _tag;
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
		
		private bool? _primary;
		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"primary", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Primary
		{
			get { return _primary ?? default(bool); }
			set { _primary = value; }
		}
		[XmlIgnore]
		public bool PrimarySpecified
		{
			get { return _primary != null; }
			set { if (value == (_primary == null)) _primary = value ? this.Primary : default(bool?); }
		}
		private bool ShouldSerializePrimary() { return PrimarySpecified; }
		private void ResetPrimary() { PrimarySpecified = false; }
		
		private string _modelKey;
		[global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"modelKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ModelKey
		{
			get { return _modelKey ?? ""; }
			set { _modelKey = value; }
		}
		[XmlIgnore]
		public bool ModelKeySpecified
		{
			get { return _modelKey != null; }
			set { if (value == (_modelKey == null)) _modelKey = value ? this.ModelKey : default(string); }
		}
		private bool ShouldSerializeModelKey() { return ModelKeySpecified; }
		private void ResetModelKey() { ModelKeySpecified = false; }
		
		private string _imageKey;
		[global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"imageKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ImageKey
		{
			get { return _imageKey ?? ""; }
			set { _imageKey = value; }
		}
		[XmlIgnore]
		public bool ImageKeySpecified
		{
			get { return _imageKey != null; }
			set { if (value == (_imageKey == null)) _imageKey = value ? this.ImageKey : default(string); }
		}
		private bool ShouldSerializeImageKey() { return ImageKeySpecified; }
		private void ResetImageKey() { ImageKeySpecified = false; }
		
		/// <summary>
		/// Keeps wire fields this contract does not declare, so they survive a read followed by a
		/// rewrite. The store is created only when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Defines a protobuf-net message for a single vehicle parameter: a numeric value with a type,
 * linked to a nested VehicleProfile message, plus an id, a version and a tag. Scalar fields follow
 * the nullable-plus-Specified presence pattern, while the VehicleProfile reference carries its own
 * presence as null. Construction assigns a GUID string to Tag.
 */
using System;
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
	[ProtoContract(Name=@"VehicleParameter")]
	public class VehicleParameter : IExtensible, IIdentifiable
	{
		public VehicleParameter()
		{
			Tag = Guid.NewGuid().ToString();
		}

		private int? _id;
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public int Id
		{
			get { return _id ?? default(int); }
			set { _id = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool IdSpecified
		{
			get { return _id != null; }
			set
			{
				if (value == (_id == null))
					_id = value ? (int?)Id : null;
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
		[System.Xml.Serialization.XmlIgnore]
		public bool VersionSpecified
		{
			get { return _version != null; }
			set
			{
				if (value == (_version == null))
					_version = value ? (int?)Version : null;
			}
		}
		private bool ShouldSerializeVersion() { return VersionSpecified; }
		private void ResetVersion() { VersionSpecified = false; }

		/// <summary>
		/// In the Value setter, the keyword value is the incoming double and _value is this field.
		/// In the ValueSpecified setter, value is the bool flag, so ValueSpecified = true with
		/// _value null stores 0.0.
		/// </summary>
		private double? _value;
		[ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = DataFormat.TwosComplement)]
		public double Value
		{
			get { return _value ?? default(double); }
			set { _value = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool ValueSpecified
		{
			get { return _value != null; }
			set
			{
				if (value == (_value == null))
					_value = value ? (double?)Value : null;
			}
		}
		private bool ShouldSerializeValue() { return ValueSpecified; }
		private void ResetValue() { ValueSpecified = false; }

		/// <summary>
		/// Has no Specified pair: null means absent, and protobuf-net writes field 4 as an embedded
		/// message only when it is non-null. DefaultValue(null) marks null as the default for code
		/// that reads that attribute.
		/// </summary>
		private VehicleProfile _vehicleProfile;
		[ProtoMember(4, IsRequired = false, Name=@"vehicleProfile", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public VehicleProfile VehicleProfile
		{
			get { return _vehicleProfile; }
			set { _vehicleProfile = value; }
		}

		/// <summary>
		/// Unset reads as the enum's zero member; TypeSpecified distinguishes that from an
		/// explicitly stored zero.
		/// </summary>
		private VehicleParameterType? _type;
		[ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		public VehicleParameterType Type
		{
			get { return _type ?? default(VehicleParameterType); }
			set { _type = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool TypeSpecified
		{
			get { return _type != null; }
			set
			{
				if (value == (_type == null))
					_type = value ? (VehicleParameterType?)Type : null;
			}
		}
		private bool ShouldSerializeType() { return TypeSpecified; }
		private void ResetType() { TypeSpecified = false; }

		private string _tag;
		[ProtoMember(6, IsRequired = false, Name=@"tag", DataFormat = DataFormat.Default)]
		public string Tag
		{
			get { return _tag ?? ""; }
			set { _tag = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool TagSpecified
		{
			get { return _tag != null; }
			set
			{
				if (value == (_tag == null))
					_tag = value ? Tag : null;
			}
		}
		private bool ShouldSerializeTag() { return TagSpecified; }
		private void ResetTag() { TagSpecified = false; }

		/// <summary>
		/// Keeps unknown wire fields for re-serialization and is created only on request.
		/// </summary>
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

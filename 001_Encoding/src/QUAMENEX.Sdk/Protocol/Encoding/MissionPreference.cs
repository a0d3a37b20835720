/*
 * Describes a protobuf-net message that pairs a name and a value with a User and a Mission,
 * alongside an id, a version and a tag. Scalar fields use the same nullable-backing pattern, with
 * Specified flags and ShouldSerialize/Reset hooks. The two object references have no presence
 * flag: a null reference is simply left out when writing. The constructor seeds Tag with a new
 * GUID.
 */
using System;

namespace QUAMENEX.Sdk.Protocol.Encoding
{

	[global::ProtoBuf.ProtoContract(Name=@"MissionPreference")]
	public class MissionPreference : global::ProtoBuf.IExtensible, IIdentifiable, INamed
	{
		public MissionPreference()
		{
			Tag = Guid.NewGuid().ToString();
		}

		private int? _id;
		private int? _version;
		private User _user;
		private Mission _mission;
		private string _name;
		private string _value;
		private string _tag;
		private global::ProtoBuf.IExtension extensionObject;

		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Id
		{
			get { return _id.GetValueOrDefault(default(int)); }
			set { _id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool IdSpecified
		{
			get { return _id != null; }
			set { if (value == (_id == null)) _id = value ? this.Id : (int?)null; }
		}
		private bool ShouldSerializeId() { return IdSpecified; }
		private void ResetId() { IdSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Version
		{
			get { return _version.GetValueOrDefault(default(int)); }
			set { _version = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool VersionSpecified
		{
			get { return _version != null; }
			set { if (value == (_version == null)) _version = value ? this.Version : (int?)null; }
		}
		private bool ShouldSerializeVersion() { return VersionSpecified; }
		private void ResetVersion() { VersionSpecified = false; }
		
		/// <summary>
		/// Written as a length-delimited nested message. DefaultValue(null) marks null as the
		/// default, and a null User is not written, so it reads back as null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public User User
		{
			get { return _user; }
			set { _user = value; }
		}
		
		/// <summary>
		/// Handled like User: a set Mission is written in full as a nested message, not as an id
		/// reference.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mission", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Mission Mission
		{
			get { return _mission; }
			set { _mission = value; }
		}
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Name
		{
			get { return _name ?? ""; }
			set { _name = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool NameSpecified
		{
			get { return _name != null; }
			set { if (value == (_name == null)) _name = value ? this.Name : (string)null; }
		}
		private bool ShouldSerializeName() { return NameSpecified; }
		private void ResetName() { NameSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Value
		{
			// Value is free text with no parsing here. An unset value reads as empty, so use
			// ValueSpecified to tell a stored empty string from absence.
			get { return _value ?? ""; }
			set { _value = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool ValueSpecified
		{
			get { return _value != null; }
			set { if (value == (_value == null)) _value = value ? this.Value : (string)null; }
		}
		private bool ShouldSerializeValue() { return ValueSpecified; }
		private void ResetValue() { ValueSpecified = false; }
		
		/// <summary>
		/// Field number 7 follows the two references. The number, not the declaration order,
		/// identifies the field in the payload, so renumbering breaks reading of stored data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Tag
		{
			get { return _tag ?? ""; }
			set { _tag = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool TagSpecified
		{
			get { return _tag != null; }
			set { if (value == (_tag == null)) _tag = value ? this.Tag : (string)null; }
		}
		private bool ShouldSerializeTag() { return TagSpecified; }
		private void ResetTag() { TagSpecified = false; }
		/// <summary>
		/// Keeps fields from the payload that this contract has no member for, so they are not lost
		/// when the object is written back.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

	}
}

/*
 * Links one vehicle profile to one payload profile as a protobuf-net contract, with its own id,
 * version and tag. Id, Version and Tag use the nullable-backing and Specified pattern shared with
 * the other contracts. The two profile links are plain references where null means absent. The
 * constructor gives each new link a fresh GUID tag.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Text;
using System.Xml.Serialization;
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
	[ProtoContract (Name = @"VehicleProfilePayloadProfile")]
	public class VehicleProfilePayloadProfile : global::ProtoBuf.IExtensible, IIdentifiable
	{
		public VehicleProfilePayloadProfile() {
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
		/// Written as a full nested VehicleProfile, not as a reference. Pointing it back at the
		/// profile whose PayloadProfiles holds this entry would make writing that profile recurse.
		/// </summary>
		private VehicleProfile _vehicleProfile;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"vehicleProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue (null)]
		public VehicleProfile VehicleProfile
		{
			get { return _vehicleProfile; }
			set { _vehicleProfile = value; }
		}
		
		/// <summary>
		/// Null means no payload profile is attached, and the field is then left off the wire.
		/// </summary>
		private PayloadProfile _payloadProfile;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"payloadProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue (null)]
		public PayloadProfile PayloadProfile
		{
			get { return _payloadProfile; }
			set { _payloadProfile = value; }
		}
		
		private string _tag;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
		
		/// <summary>
		/// Keeps wire fields this contract does not declare, so they survive a read followed by a
		/// rewrite.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Defines a protobuf-net message for a payload profile: scalar fields keyed by wire numbers, lists
 * of parameters and per-platform profiles, and an extension slot for unknown fields. Each optional
 * scalar lives in a nullable backing field, so an unset field differs from one set to its default.
 * The getter hides null behind a default, the Specified property reports and toggles presence, and
 * private ShouldSerialize/Reset methods let protobuf-net query and clear it. Construction gives
 * Tag a fresh GUID string.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
	[ProtoContract(Name=@"PayloadProfile")]
	public class PayloadProfile : IExtensible, IIdentifiable, INamed
	{
		/// <summary>
		/// This also runs before protobuf-net fills an instance it creates, since the contract does
		/// not skip constructors. A stream without a tag therefore leaves the GUID in place, while
		/// one that carries a tag overwrites it.
		/// </summary>
		public PayloadProfile()
		{
			Tag = Guid.NewGuid().ToString();
		}

		/// <summary>
		/// Null means the id was never set or was reset, and Id then reads 0; test presence with
		/// IdSpecified, not with Id == 0.
		/// </summary>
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
				// Acts only when the request changes presence. Turning it on while null stores the
				// getter's current value, which is 0; turning it off clears to null. For example,
				// with _id = 5, IdSpecified = true leaves 5, and IdSpecified = false gives null
				// with Id reading 0.
				if (value == (_id == null))
					_id = value ? (int?)Id : null;
			}
		}
		/// <summary>
		/// protobuf-net finds these private methods by name: ShouldSerializeId decides whether
		/// field 1 is written, and ResetId returns it to unset.
		/// </summary>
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
		/// Assigning null through Name clears presence, while assigning "" keeps it. Both read back
		/// as "", so NameSpecified is the only way to tell them apart.
		/// </summary>
		private string _name;
		[ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
		public string Name
		{
			get { return _name ?? ""; }
			set { _name = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool NameSpecified
		{
			get { return _name != null; }
			set
			{
				if (value == (_name == null))
					_name = value ? Name : null;
			}
		}
		private bool ShouldSerializeName() { return NameSpecified; }
		private void ResetName() { NameSpecified = false; }

		private PayloadType? _payloadType;
		[ProtoMember(4, IsRequired = false, Name=@"payloadType", DataFormat = DataFormat.TwosComplement)]
		public PayloadType PayloadType
		{
			get { return _payloadType ?? default(PayloadType); }
			set { _payloadType = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool PayloadTypeSpecified
		{
			get { return _payloadType != null; }
			set
			{
				if (value == (_payloadType == null))
					_payloadType = value ? (PayloadType?)PayloadType : null;
			}
		}
		private bool ShouldSerializePayloadType() { return PayloadTypeSpecified; }
		private void ResetPayloadType() { PayloadTypeSpecified = false; }

		private string _imageKey;
		[ProtoMember(5, IsRequired = false, Name=@"imageKey", DataFormat = DataFormat.Default)]
		public string ImageKey
		{
			get { return _imageKey ?? ""; }
			set { _imageKey = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool ImageKeySpecified
		{
			get { return _imageKey != null; }
			set
			{
				if (value == (_imageKey == null))
					_imageKey = value ? ImageKey : null;
			}
		}
		private bool ShouldSerializeImageKey() { return ImageKeySpecified; }
		private void ResetImageKey() { ImageKeySpecified = false; }

		/// <summary>
		/// Read-only, so callers and the deserializer add to the existing list rather than
		/// replacing it; an empty list puts no entries on the wire.
		/// </summary>
		private readonly List<PayloadParameter> _parameters = new List<PayloadParameter>();
		[ProtoMember(7, Name=@"parameters", DataFormat = DataFormat.Default)]
		public List<PayloadParameter> Parameters { get { return _parameters; } }

		private readonly List<PlatformPayloadProfile> _platforms = new List<PlatformPayloadProfile>();
		[ProtoMember(8, Name=@"platforms", DataFormat = DataFormat.Default)]
		public List<PlatformPayloadProfile> Platforms { get { return _platforms; } }

		/// <summary>
		/// An explicit false is still written, because presence comes from the nullable and not
		/// from the value; an unset Sealed also reads false.
		/// </summary>
		private bool? _sealed;
		[ProtoMember(9, IsRequired = false, Name=@"sealed", DataFormat = DataFormat.Default)]
		public bool Sealed
		{
			get { return _sealed ?? default(bool); }
			set { _sealed = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool SealedSpecified
		{
			get { return _sealed != null; }
			set
			{
				if (value == (_sealed == null))
					_sealed = value ? (bool?)Sealed : null;
			}
		}
		private bool ShouldSerializeSealed() { return SealedSpecified; }
		private void ResetSealed() { SealedSpecified = false; }

		private bool? _unremovable;
		[ProtoMember(10, IsRequired = false, Name=@"unremovable", DataFormat = DataFormat.Default)]
		public bool Unremovable
		{
			get { return _unremovable ?? default(bool); }
			set { _unremovable = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool UnremovableSpecified
		{
			get { return _unremovable != null; }
			set
			{
				if (value == (_unremovable == null))
					_unremovable = value ? (bool?)Unremovable : null;
			}
		}
		private bool ShouldSerializeUnremovable() { return UnremovableSpecified; }
		private void ResetUnremovable() { UnremovableSpecified = false; }

		private string _tag;
		[ProtoMember(11, IsRequired = false, Name=@"tag", DataFormat = DataFormat.Default)]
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

		private string _shortName;
		[ProtoMember(12, IsRequired = false, Name=@"shortName", DataFormat = DataFormat.Default)]
		public string ShortName
		{
			get { return _shortName ?? ""; }
			set { _shortName = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool ShortNameSpecified
		{
			get { return _shortName != null; }
			set
			{
				if (value == (_shortName == null))
					_shortName = value ? ShortName : null;
			}
		}
		private bool ShouldSerializeShortName() { return ShortNameSpecified; }
		private void ResetShortName() { ShortNameSpecified = false; }

		/// <summary>
		/// Holds wire fields this contract does not declare, so they are written back out on
		/// re-serialization. It is created only when createIfMissing is true.
		/// </summary>
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

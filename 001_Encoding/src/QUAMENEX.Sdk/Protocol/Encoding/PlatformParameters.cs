/*
 * Defines a protobuf-net message holding per-platform settings: an id, a version, a tag, and a
 * minimum and maximum return-to-home altitude. Every field uses a nullable backing field, a getter
 * that substitutes a default, and a Specified property that reports and toggles presence. Private
 * ShouldSerialize/Reset methods, which protobuf-net calls by name, expose that presence to the
 * serializer.
 */
using System;
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
	[ProtoContract(Name=@"PlatformParameters")]
	public class PlatformParameters : IExtensible, IIdentifiable
	{
		/// <summary>
		/// A new instance gets a GUID string as Tag, so TagSpecified starts true and field 3 is
		/// written unless TagSpecified is set to false.
		/// </summary>
		public PlatformParameters()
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

		private string _tag;
		[ProtoMember(3, IsRequired = false, Name=@"tag", DataFormat = DataFormat.Default)]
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
		/// Unset reads as 0.0, so a real altitude of 0 and a missing one look the same through the
		/// getter; check MinReturnToHomeAltitudeSpecified to tell them apart.
		/// </summary>
		private double? _minReturnToHomeAltitude;
		[ProtoMember(4, IsRequired = false, Name=@"minReturnToHomeAltitude", DataFormat = DataFormat.TwosComplement)]
		public double MinReturnToHomeAltitude
		{
			get { return _minReturnToHomeAltitude ?? default(double); }
			set { _minReturnToHomeAltitude = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool MinReturnToHomeAltitudeSpecified
		{
			get { return _minReturnToHomeAltitude != null; }
			set
			{
				// With the value unset, MinReturnToHomeAltitudeSpecified = true stores 0.0. With
				// 120.5 set, passing false clears the field to null and the getter falls back to
				// 0.0; passing true changes nothing.
				if (value == (_minReturnToHomeAltitude == null))
					_minReturnToHomeAltitude = value ? (double?)MinReturnToHomeAltitude : null;
			}
		}
		private bool ShouldSerializeMinReturnToHomeAltitude() { return MinReturnToHomeAltitudeSpecified; }
		private void ResetMinReturnToHomeAltitude() { MinReturnToHomeAltitudeSpecified = false; }

		private double? _maxReturnToHomeAltitude;
		[ProtoMember(5, IsRequired = false, Name=@"maxReturnToHomeAltitude", DataFormat = DataFormat.TwosComplement)]
		public double MaxReturnToHomeAltitude
		{
			get { return _maxReturnToHomeAltitude ?? default(double); }
			set { _maxReturnToHomeAltitude = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool MaxReturnToHomeAltitudeSpecified
		{
			get { return _maxReturnToHomeAltitude != null; }
			set
			{
				if (value == (_maxReturnToHomeAltitude == null))
					_maxReturnToHomeAltitude = value ? (double?)MaxReturnToHomeAltitude : null;
			}
		}
		private bool ShouldSerializeMaxReturnToHomeAltitude() { return MaxReturnToHomeAltitudeSpecified; }
		private void ResetMaxReturnToHomeAltitude() { MaxReturnToHomeAltitudeSpecified = false; }

		/// <summary>
		/// Stores unknown wire fields, so a round trip through this type keeps them.
		/// </summary>
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

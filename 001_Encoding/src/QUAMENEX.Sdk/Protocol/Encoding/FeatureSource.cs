/*
 * Describes one feature source as a protobuf-net message made of id, version, server, source name,
 * feature type, enabled flag and tag, under field numbers 1, 2 and 4 to 8. Scalars, enums and
 * strings live in nullable fields, so the encoder writes only what a caller actually set, while
 * the public getters fill the gaps with defaults. A new instance starts with a random GUID tag,
 * and fields this contract does not know are preserved through the extension object for
 * re-encoding.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using System.Text;
using System;
namespace QUAMENEX.Sdk.Protocol.Encoding
{
	[global::ProtoBuf.ProtoContract(Name=@"FeatureSource")]
	public class FeatureSource : global::ProtoBuf.IExtensible, IIdentifiable
	{
		private int? _id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Id
		{
			get { return _id ?? default(int); }
			set { _id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool IdSpecified
		{
			get { return _id != null; }
			// For example, with _id null, IdSpecified = true stores the current Id value, 0, and 0
			// is then encoded. IdSpecified = false on a set id drops it, and repeating either
			// assignment has no effect.
			set { if (value == (_id == null)) _id = value ? this.Id : (int?)null; }
		}
		private bool ShouldSerializeId() => IdSpecified;
		private void ResetId() => IdSpecified = false;

		private int? _version;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Version
		{
			get { return _version ?? default(int); }
			set { _version = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool VersionSpecified
		{
			get { return _version != null; }
			set { if (value == (_version == null)) _version = value ? this.Version : (int?)null; }
		}
		private bool ShouldSerializeVersion() => VersionSpecified;
		private void ResetVersion() => VersionSpecified = false;

		/// <summary>
		/// Field 4 nests the whole GeoServer message inside this one. It has no Specified flag, and
		/// leaving it null omits it.
		/// </summary>
		private GeoServer _geoServer;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"geoServer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GeoServer GeoServer
		{
			get { return _geoServer; }
			set => _geoServer = value;
		}

		private string _sourceName;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"sourceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string SourceName
		{
			get { return _sourceName ?? ""; }
			set { _sourceName = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool SourceNameSpecified
		{
			get { return _sourceName != null; }
			set { if (value == (_sourceName == null)) _sourceName = value ? this.SourceName : null; }
		}
		private bool ShouldSerializeSourceName() => SourceNameSpecified;
		private void ResetSourceName() => SourceNameSpecified = false;

		private FeatureType? _featureType;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"featureType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public FeatureType FeatureType
		{
			// When the type was never set, the getter falls back to the enum's zero value. Code
			// that must treat an absent type differently has to check FeatureTypeSpecified.
			get { return _featureType ?? default(FeatureType); }
			set { _featureType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool FeatureTypeSpecified
		{
			get { return _featureType != null; }
			set { if (value == (_featureType == null)) _featureType = value ? this.FeatureType : (FeatureType?)null; }
		}
		/// <summary>
		/// protobuf-net consults these name-matched hooks before it writes field 6 and when it
		/// resets that field.
		/// </summary>
		private bool ShouldSerializeFeatureType() => FeatureTypeSpecified;
		private void ResetFeatureType() => FeatureTypeSpecified = false;

		private bool? _enabled;
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Enabled
		{
			get { return _enabled ?? default(bool); }
			set { _enabled = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool EnabledSpecified
		{
			get { return _enabled != null; }
			set { if (value == (_enabled == null)) _enabled = value ? this.Enabled : (bool?)null; }
		}
		private bool ShouldSerializeEnabled() => EnabledSpecified;
		private void ResetEnabled() => EnabledSpecified = false;

		private string _tag;
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Tag
		{
			get { return _tag ?? ""; }
			set { _tag = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool TagSpecified
		{
			get { return _tag != null; }
			// Setting TagSpecified to false, or assigning null through Tag, drops the
			// constructor's GUID so that field 8 is not written.
			set { if (value == (_tag == null)) _tag = value ? this.Tag : null; }
		}
		private bool ShouldSerializeTag() => TagSpecified;
		private void ResetTag() => TagSpecified = false;
		private global::ProtoBuf.IExtension extensionObject;
		public FeatureSource()
		{
			// This runs on every construction, so each instance gets its own GUID string as Tag,
			// already marked as specified.
			this.Tag = System.Guid.NewGuid().ToString();
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}

/*
 * Describes a server as a protobuf-net message with an id, version, name, uri and tag, plus two
 * repeated fields listing the elevation and feature sources it holds. The optional scalars follow
 * the nullable presence pattern, with getters returning 0 or an empty string when unset. The two
 * lists are created along with the object and exposed without setters. Each source has its own
 * GeoServer field, so the objects can reference each other in both directions.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text;
using System;
namespace QUAMENEX.Sdk.Protocol.Encoding
{
	[global::ProtoBuf.ProtoContract(Name=@"GeoServer")]
	public class GeoServer : global::ProtoBuf.IExtensible, IIdentifiable, INamed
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

		private string _name;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Name
		{
			// An unset name reads as an empty string. NameSpecified tells whether field 3 will be
			// written.
			get { return _name ?? ""; }
			set { _name = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool NameSpecified
		{
			get { return _name != null; }
			set { if (value == (_name == null)) _name = value ? this.Name : null; }
		}
		private bool ShouldSerializeName() => NameSpecified;
		private void ResetName() => NameSpecified = false;

		private string _uri;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"uri", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Uri
		{
			get { return _uri ?? ""; }
			set { _uri = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool UriSpecified
		{
			get { return _uri != null; }
			set { if (value == (_uri == null)) _uri = value ? this.Uri : null; }
		}
		private bool ShouldSerializeUri() => UriSpecified;
		private void ResetUri() => UriSpecified = false;

		/// <summary>
		/// The list is readonly and has no property setter, so callers and protobuf-net fill it in
		/// place. Decoding adds each field 6 entry to this existing list, after any entries it
		/// already holds.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ElevationSource> _elevationSources = new global::System.Collections.Generic.List<ElevationSource>();
		[global::ProtoBuf.ProtoMember(6, Name=@"elevationSources", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ElevationSource> ElevationSources
		{
			get { return _elevationSources; }
		}

		private readonly global::System.Collections.Generic.List<FeatureSource> _featureSources = new global::System.Collections.Generic.List<FeatureSource>();
		/// <summary>
		/// Repeated fields have no Specified flag. An empty list writes nothing for field 7, and a
		/// decoded message without feature sources leaves the list empty rather than null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, Name=@"featureSources", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<FeatureSource> FeatureSources
		{
			get { return _featureSources; }
		}

		private string _tag;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Tag
		{
			get { return _tag ?? ""; }
			set { _tag = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool TagSpecified
		{
			get { return _tag != null; }
			set { if (value == (_tag == null)) _tag = value ? this.Tag : null; }
		}
		private bool ShouldSerializeTag() => TagSpecified;
		private void ResetTag() => TagSpecified = false;
		private global::ProtoBuf.IExtension extensionObject;
		public GeoServer()
		{
			// Unlike the lists, Tag starts out specified with a new GUID string, so even an
			// otherwise empty server encodes field 8.
			this.Tag = System.Guid.NewGuid().ToString();
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}

/*
 * Models a protobuf-net message with a name and a host, port and protocol triple, plus an id, a
 * version and a tag. Each scalar uses the nullable-backing pattern: the property returns a default
 * when unset, the Specified flag reports and toggles presence, and ShouldSerialize/Reset hooks
 * keep unset fields off the wire. The constructor fills Tag with a new GUID, so a new instance
 * writes a tag unless that tag is cleared.
 */
using System;

namespace QUAMENEX.Sdk.Protocol.Encoding
{

	[global::ProtoBuf.ProtoContract(Name=@"Vsm")]
	public class Vsm : global::ProtoBuf.IExtensible, IIdentifiable, INamed
	{
		public Vsm()
		{
			Tag = Guid.NewGuid().ToString();
		}

		private int? _id;
		private int? _version;
		private string _name;
		private string _host;
		private int? _port;
		private string _protocol;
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
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"host", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Host
		{
			// Host is a plain string with no format check, and an unset host reads as empty.
			get { return _host ?? ""; }
			set { _host = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool HostSpecified
		{
			get { return _host != null; }
			set { if (value == (_host == null)) _host = value ? this.Host : (string)null; }
		}
		private bool ShouldSerializeHost() { return HostSpecified; }
		private void ResetHost() { HostSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Port
		{
			// Port has no range check: an unset port reads as 0, and any int, including negatives
			// or values past 65535, is stored and written as given.
			get { return _port.GetValueOrDefault(default(int)); }
			set { _port = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool PortSpecified
		{
			get { return _port != null; }
			// With the port unset, PortSpecified = true stores 0 and causes it to be written. With
			// port 8080 set, PortSpecified = false discards it.
			set { if (value == (_port == null)) _port = value ? this.Port : (int?)null; }
		}
		private bool ShouldSerializePort() { return PortSpecified; }
		private void ResetPort() { PortSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"protocol", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Protocol
		{
			// Protocol is a free string; this class neither parses it nor ties it to Port.
			get { return _protocol ?? ""; }
			set { _protocol = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool ProtocolSpecified
		{
			get { return _protocol != null; }
			set { if (value == (_protocol == null)) _protocol = value ? this.Protocol : (string)null; }
		}
		private bool ShouldSerializeProtocol() { return ProtocolSpecified; }
		private void ResetProtocol() { ProtocolSpecified = false; }
		
		/// <summary>
		/// Tag is field number 8. The number alone identifies it in the payload, so it must stay 8
		/// for existing data to read back into this property.
		/// </summary>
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
			set { if (value == (_tag == null)) _tag = value ? this.Tag : (string)null; }
		}
		private bool ShouldSerializeTag() { return TagSpecified; }
		private void ResetTag() { TagSpecified = false; }
		/// <summary>
		/// Keeps fields this contract does not map, so they carry through a read and rewrite.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

	}
}

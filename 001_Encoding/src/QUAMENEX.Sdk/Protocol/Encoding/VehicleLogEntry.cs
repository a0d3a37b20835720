using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
	/// <summary>
	/// Presence rules match the other contracts: absent scalars read as defaults, and the Specified
	/// flags record what was actually set or received.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"VehicleLogEntry")]
	public class VehicleLogEntry : global::ProtoBuf.IExtensible, IIdentifiable
	{
		/// <summary>
		/// Deserialization also runs this constructor, so an entry read without a tag keeps a fresh
		/// random one instead of "".
		/// </summary>
		public VehicleLogEntry()
		{
			this.Tag = Guid.NewGuid().ToString();	
		}
		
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
			set { if (value == (_id == null)) _id = value ? this.Id : (int?)null; }
		}
		private bool ShouldSerializeId() { return IdSpecified; }
		private void ResetId() { IdSpecified = false; }
		
		private int? _version;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Version
		{
			get { return _version ?? default(int); }
			set { _version = value; }
		}
		[XmlIgnore]
		public bool VersionSpecified
		{
			get { return _version != null; }
			set { if (value == (_version == null)) _version = value ? this.Version : (int?)null; }
		}
		private bool ShouldSerializeVersion() { return VersionSpecified; }
		private void ResetVersion() { VersionSpecified = false; }
		
		/// <summary>
		/// An absent time reads as 0. Use TimeSpecified before treating 0 as a real time.
		/// </summary>
		private long? _time;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long Time
		{
			get { return _time ?? default(long); }
			set { _time = value; }
		}
		[XmlIgnore]
		public bool TimeSpecified
		{
			get { return _time != null; }
			set { if (value == (_time == null)) _time = value ? this.Time : (long?)null; }
		}
		private bool ShouldSerializeTime() { return TimeSpecified; }
		private void ResetTime() { TimeSpecified = false; }
		
		/// <summary>
		/// Null means absent, and nothing is written for it. Readers must null-check because no
		/// empty instance is substituted.
		/// </summary>
		private global::QUAMENEX.Sdk.Protocol.Encoding.Vehicle _vehicle = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"vehicle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Vehicle Vehicle
		{
			get { return _vehicle; }
			set { _vehicle = value; }
		}
		
		private string _message;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Message
		{
			get { return _message ?? ""; }
			set { _message = value; }
		}
		[XmlIgnore]
		public bool MessageSpecified
		{
			get { return _message != null; }
			set { if (value == (_message == null)) _message = value ? this.Message : (string)null; }
		}
		private bool ShouldSerializeMessage() { return MessageSpecified; }
		private void ResetMessage() { MessageSpecified = false; }
		
		private global::QUAMENEX.Sdk.Protocol.Encoding.SeverityLevel? _level;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public SeverityLevel Level
		{
			// An absent level reads as the enum's zero value, the same as an explicitly set zero
			// level. Only LevelSpecified tells them apart.
			get { return _level ?? default(SeverityLevel); }
			set { _level = value; }
		}
		[XmlIgnore]
		public bool LevelSpecified
		{
			get { return _level != null; }
			set { if (value == (_level == null)) _level = value ? this.Level : (global::QUAMENEX.Sdk.Protocol.Encoding.SeverityLevel?)null; }
		}
		private bool ShouldSerializeLevel() { return LevelSpecified; }
		private void ResetLevel() { LevelSpecified = false; }
		
		private string _tag;
		/// <summary>
		/// Tag is field 12, and 7 to 11 are unused in this contract. Field numbers must stay fixed
		/// for existing data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Tag
		{
			get { return _tag ?? ""; }
			set { _tag = value; }
		}
		[XmlIgnore]
		public bool TagSpecified
		{
			get { return _tag != null; }
			set { if (value == (_tag == null)) _tag = value ? this.Tag : (string)null; }
		}
		private bool ShouldSerializeTag() { return TagSpecified; }
		private void ResetTag() { TagSpecified = false; }
			
		/// <summary>
		/// Unknown fields are stored here so that re-serializing an entry keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

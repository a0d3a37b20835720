using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
	[global::ProtoBuf.ProtoContract(Name=@"TelemetryInterval")]
	public class TelemetryInterval : global::ProtoBuf.IExtensible, IIdentifiable, INamed
	{
		/// <summary>
		/// protobuf-net runs this constructor on deserialization too. A tag carried in the message
		/// overwrites this Guid; a message without one keeps the fresh random tag. Every new
		/// instance therefore starts with TagSpecified true.
		/// </summary>
		public TelemetryInterval()
		{
			Tag = Guid.NewGuid().ToString();
		}
		
		private int? _id;
		/// <summary>
		/// An absent id reads as 0. Only IdSpecified tells an interval without an id from one whose
		/// id is 0.
		/// </summary>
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
		
		private string _name;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Name
		{
			get { return _name ?? ""; }
			set { _name = value; }
		}
		[XmlIgnore]
		public bool NameSpecified
		{
			get { return _name != null; }
			set { if (value == (_name == null)) _name = value ? this.Name : (string)null; }
		}
		private bool ShouldSerializeName() { return NameSpecified; }
		private void ResetName() { NameSpecified = false; }
		
		/// <summary>
		/// Both times are raw longs. An absent time reads as 0, so an interval with only
		/// BeginningTime set reports EndTime 0 unless EndTimeSpecified is checked.
		/// </summary>
		private long? _beginningTime;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"beginningTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long BeginningTime
		{
			get { return _beginningTime ?? default(long); }
			set { _beginningTime = value; }
		}
		[XmlIgnore]
		public bool BeginningTimeSpecified
		{
			get { return _beginningTime != null; }
			set { if (value == (_beginningTime == null)) _beginningTime = value ? this.BeginningTime : (long?)null; }
		}
		private bool ShouldSerializeBeginningTime() { return BeginningTimeSpecified; }
		private void ResetBeginningTime() { BeginningTimeSpecified = false; }
		
		private long? _endTime;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long EndTime
		{
			get { return _endTime ?? default(long); }
			set { _endTime = value; }
		}
		[XmlIgnore]
		public bool EndTimeSpecified
		{
			get { return _endTime != null; }
			set { if (value == (_endTime == null)) _endTime = value ? this.EndTime : (long?)null; }
		}
		private bool ShouldSerializeEndTime() { return EndTimeSpecified; }
		private void ResetEndTime() { EndTimeSpecified = false; }
		
		private string _tag;
		/// <summary>
		/// Tag is field 7 and field 6 is unused in this contract. Field numbers must stay fixed for
		/// existing data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
		/// Keeps unknown fields so that a round trip preserves them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

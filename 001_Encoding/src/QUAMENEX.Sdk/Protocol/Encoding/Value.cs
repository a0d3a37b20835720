using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
	/// <summary>
	/// Each typed slot has its own presence flag, and nothing here keeps them exclusive, so several
	/// can be set at once. Readers should go by the Specified flags rather than by non-default
	/// values, since an absent IntValue and an explicit 0 both read as 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"Value")]
	public class Value : global::ProtoBuf.IExtensible, IIdentifiable
	{
		/// <summary>
		/// This constructor also runs on deserialization. A wire tag replaces the Guid; without
		/// one, the value gets a new random tag, so tags are not stable across a round trip unless
		/// they were written.
		/// </summary>
		public Value()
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
		
		private bool? _boolValue;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"boolValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool BoolValue
		{
			get { return _boolValue ?? default(bool); }
			set { _boolValue = value; }
		}
		[XmlIgnore]
		public bool BoolValueSpecified
		{
			get { return _boolValue != null; }
			// Absent and explicit false both read as false; only BoolValueSpecified tells them
			// apart.
			set { if (value == (_boolValue == null)) _boolValue = value ? this.BoolValue : (bool?)null; }
		}
		private bool ShouldSerializeBoolValue() { return BoolValueSpecified; }
		private void ResetBoolValue() { BoolValueSpecified = false; }
		
		private int? _intValue;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"intValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int IntValue
		{
			get { return _intValue ?? default(int); }
			set { _intValue = value; }
		}
		[XmlIgnore]
		public bool IntValueSpecified
		{
			get { return _intValue != null; }
			set { if (value == (_intValue == null)) _intValue = value ? this.IntValue : (int?)null; }
		}
		private bool ShouldSerializeIntValue() { return IntValueSpecified; }
		private void ResetIntValue() { IntValueSpecified = false; }
		
		private long? _longValue;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"longValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long LongValue
		{
			get { return _longValue ?? default(long); }
			set { _longValue = value; }
		}
		[XmlIgnore]
		public bool LongValueSpecified
		{
			get { return _longValue != null; }
			set { if (value == (_longValue == null)) _longValue = value ? this.LongValue : (long?)null; }
		}
		private bool ShouldSerializeLongValue() { return LongValueSpecified; }
		private void ResetLongValue() { LongValueSpecified = false; }
		
		private float? _floatValue;
		/// <summary>
		/// FixedSize writes the float as exactly 4 bytes, whatever its magnitude.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"floatValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float FloatValue
		{
			get { return _floatValue ?? default(float); }
			set { _floatValue = value; }
		}
		[XmlIgnore]
		public bool FloatValueSpecified
		{
			get { return _floatValue != null; }
			set { if (value == (_floatValue == null)) _floatValue = value ? this.FloatValue : (float?)null; }
		}
		private bool ShouldSerializeFloatValue() { return FloatValueSpecified; }
		private void ResetFloatValue() { FloatValueSpecified = false; }
		
		private double? _doubleValue;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"doubleValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double DoubleValue
		{
			get { return _doubleValue ?? default(double); }
			set { _doubleValue = value; }
		}
		[XmlIgnore]
		public bool DoubleValueSpecified
		{
			get { return _doubleValue != null; }
			set { if (value == (_doubleValue == null)) _doubleValue = value ? this.DoubleValue : (double?)null; }
		}
		private bool ShouldSerializeDoubleValue() { return DoubleValueSpecified; }
		private void ResetDoubleValue() { DoubleValueSpecified = false; }
		
		private string _stringValue;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"stringValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string StringValue
		{
			// An absent string reads as "", the same as an explicitly empty one.
			get { return _stringValue ?? ""; }
			set { _stringValue = value; }
		}
		[XmlIgnore]
		public bool StringValueSpecified
		{
			get { return _stringValue != null; }
			set { if (value == (_stringValue == null)) _stringValue = value ? this.StringValue : (string)null; }
		}
		private bool ShouldSerializeStringValue() { return StringValueSpecified; }
		private void ResetStringValue() { StringValueSpecified = false; }
		
		/// <summary>
		/// Each element is a full Value with its own fresh Tag, and nesting depth is not limited
		/// here. Field 10 is declared before Tag (9); only the numbers matter on the wire. The list
		/// is read-only, deserialization appends into it, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Value> _listValue = new global::System.Collections.Generic.List<Value>();
		[global::ProtoBuf.ProtoMember(10, Name=@"listValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Value> ListValue
		{
			get { return _listValue; }
		}
		
		private string _tag;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

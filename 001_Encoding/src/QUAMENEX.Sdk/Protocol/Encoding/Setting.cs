/*
 * Carries a protobuf-net name/value message with an optional id. Nullable backing fields mean each
 * of its three fields is written only when set. It has no constructor, version or tag, so a new
 * instance has nothing specified and serializes to an empty payload.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding
{

	[global::ProtoBuf.ProtoContract(Name=@"Setting")]
	public class Setting : global::ProtoBuf.IExtensible, INamed
	{
		private int? _id;
		private string _name;
		private string _value;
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
			// On a new Setting, IdSpecified = true stores 0 and makes the id written; setting it
			// to false discards any stored id.
			set { if (value == (_id == null)) _id = value ? this.Id : (int?)null; }
		}
		private bool ShouldSerializeId() { return IdSpecified; }
		private void ResetId() { IdSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Value
		{
			// Null and unset are the same state, and reading gives an empty string in both cases.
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
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}

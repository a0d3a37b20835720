using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
	/// <summary>
	/// Code follows the same presence rules as Command.Code: an absent code reads as "", and
	/// CodeSpecified tells the two apart.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CommandArgument")]
	public class CommandArgument : global::ProtoBuf.IExtensible
	{
		public CommandArgument() {}
		
		private string _code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Code
		{
			get { return _code ?? ""; }
			set { _code = value; }
		}
		[XmlIgnore]
		public bool CodeSpecified
		{
			get { return _code != null; }
			set { if (value == (_code == null)) _code = value ? this.Code : (string)null; }
		}
		private bool ShouldSerializeCode() { return CodeSpecified; }
		private void ResetCode() { CodeSpecified = false; }
		
		/// <summary>
		/// No Specified flag here because null already means absent. With DefaultValue(null),
		/// nothing is written for a null value.
		/// </summary>
		private global::QUAMENEX.Sdk.Protocol.Encoding.Value _value = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Value Value
		{
			get { return _value; }
			set { _value = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
	/// <summary>
	/// protobuf-net message contract. Each optional scalar keeps a nullable backing field so that
	/// presence survives a round trip. The public getter returns a default when the field is
	/// absent, so use the matching Specified property to tell "absent" from zero or empty.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"Command")]
	public class Command : global::ProtoBuf.IExtensible
	{
		public Command() {}
		
		private string _code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Code
		{
			// An absent code reads as "", so Code == "" cannot tell an unset code from an
			// explicitly empty one.
			get { return _code ?? ""; }
			set { _code = value; }
		}
		[XmlIgnore]
		public bool CodeSpecified
		{
			get { return _code != null; }
			// Acts only when the requested state differs from the current one. Setting true on an
			// absent field stores the current default (here ""), so that value is then written;
			// setting false clears the field.
			set { if (value == (_code == null)) _code = value ? this.Code : (string)null; }
		}
		/// <summary>
		/// protobuf-net finds ShouldSerializeX and ResetX by name, so renaming either changes which
		/// fields are written.
		/// </summary>
		private bool ShouldSerializeCode() { return CodeSpecified; }
		private void ResetCode() { CodeSpecified = false; }
		
		private global::QUAMENEX.Sdk.Protocol.Encoding.Subsystem? _subsystem;
		/// <summary>
		/// The wire identifies fields by number, not by declaration order. Subsystem is 6 and
		/// SubsystemId is 7 even though both are declared before Arguments (2). Renumbering breaks
		/// already encoded data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"subsystem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Subsystem Subsystem
		{
			get { return _subsystem ?? default(Subsystem); }
			set { _subsystem = value; }
		}
		[XmlIgnore]
		public bool SubsystemSpecified
		{
			get { return _subsystem != null; }
			set { if (value == (_subsystem == null)) _subsystem = value ? this.Subsystem : (global::QUAMENEX.Sdk.Protocol.Encoding.Subsystem?)null; }
		}
		private bool ShouldSerializeSubsystem() { return SubsystemSpecified; }
		private void ResetSubsystem() { SubsystemSpecified = false; }
		
		private int? _subsystemId;
		/// <summary>
		/// TwosComplement writes a plain varint, so a negative id such as -1 takes 10 bytes on the
		/// wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"subsystemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SubsystemId
		{
			get { return _subsystemId ?? default(int); }
			set { _subsystemId = value; }
		}
		[XmlIgnore]
		public bool SubsystemIdSpecified
		{
			get { return _subsystemId != null; }
			set { if (value == (_subsystemId == null)) _subsystemId = value ? this.SubsystemId : (int?)null; }
		}
		private bool ShouldSerializeSubsystemId() { return SubsystemIdSpecified; }
		private void ResetSubsystemId() { SubsystemIdSpecified = false; }
		
		/// <summary>
		/// Read-only and never null. Deserialization appends into this list, and an empty list
		/// writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CommandArgument> _arguments = new global::System.Collections.Generic.List<CommandArgument>();
		[global::ProtoBuf.ProtoMember(2, Name=@"arguments", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<CommandArgument> Arguments
		{
			get { return _arguments; }
		}

		/// <summary>
		/// An absent flag reads as false. Assigning false still marks the field present, so it is
		/// written.
		/// </summary>
		private bool? _silent;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"silent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Silent
		{
			get { return _silent ?? default(bool); }
			set { _silent = value; }
		}
		[XmlIgnore]
		public bool SilentSpecified
		{
			get { return _silent != null; }
			set { if (value == (_silent == null)) _silent = value ? this.Silent : (bool?)null; }
		}
		private bool ShouldSerializeSilent() { return SilentSpecified; }
		private void ResetSilent() { SilentSpecified = false; }
		
		private bool? _resultIndifferent;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"resultIndifferent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool ResultIndifferent
		{
			get { return _resultIndifferent ?? default(bool); }
			set { _resultIndifferent = value; }
		}
		[XmlIgnore]
		public bool ResultIndifferentSpecified
		{
			get { return _resultIndifferent != null; }
			set { if (value == (_resultIndifferent == null)) _resultIndifferent = value ? this.ResultIndifferent : (bool?)null; }
		}
		private bool ShouldSerializeResultIndifferent() { return ResultIndifferentSpecified; }
		private void ResetResultIndifferent() { ResultIndifferentSpecified = false; }
		
		private bool? _forced;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"forced", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Forced
		{
			get { return _forced ?? default(bool); }
			set { _forced = value; }
		}
		[XmlIgnore]
		public bool ForcedSpecified
		{
			get { return _forced != null; }
			set { if (value == (_forced == null)) _forced = value ? this.Forced : (bool?)null; }
		}
		private bool ShouldSerializeForced() { return ForcedSpecified; }
		private void ResetForced() { ForcedSpecified = false; }
		
		/// <summary>
		/// Holds fields this contract does not know, so they survive a round trip. It is created
		/// only when asked for with createIfMissing.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

/*
 * Identifies one telemetry channel by code, semantic, subsystem and subsystem number, carried as a
 * protobuf-net message together with a numeric id. Create builds one from those four members.
 * Equals, GetHashCode and ToString all use only those four and ignore Id, so two fields with
 * different ids but the same description act as the same key. Optional members use nullable
 * backing fields so that only the set ones are encoded.
 */
using System.Xml.Serialization;
using System.Text;
namespace QUAMENEX.Sdk.Protocol.Encoding
{
	[global::ProtoBuf.ProtoContract(Name=@"TelemetryField")]
	public class TelemetryField : global::ProtoBuf.IExtensible
	{
		private int? _id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Id
		{
			get { return _id ?? default(int); }
			set => _id = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool IdSpecified
		{
			get { return _id != null; }
			set { if (value == (_id == null)) _id = value ? this.Id : (int?)null; }
		}
		private bool ShouldSerializeId() => IdSpecified;
		private void ResetId() => IdSpecified = false;

		private string _code;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Code
		{
			get { return _code ?? ""; }
			set { _code = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool CodeSpecified
		{
			get { return _code != null; }
			set { if (value == (_code == null)) _code = value ? this.Code : null; }
		}
		private bool ShouldSerializeCode() => CodeSpecified;
		private void ResetCode() => CodeSpecified = false;

		private Semantic? _semantic;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"semantic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Semantic Semantic
		{
			// An unset semantic reads as S_DEFAULT, not default(Semantic) as Subsystem does.
			// Telemetry.GetValidator checks SemanticSpecified first, so an unset semantic never
			// gets a range.
			get { return _semantic ?? Semantic.S_DEFAULT; }
			set { _semantic = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool SemanticSpecified
		{
			get { return _semantic != null; }
			set { if (value == (_semantic == null)) _semantic = value ? this.Semantic : (Semantic?)null; }
		}
		private bool ShouldSerializeSemantic() => SemanticSpecified;
		private void ResetSemantic() => SemanticSpecified = false;

		private Subsystem? _subsystem;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"subsystem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Subsystem Subsystem
		{
			get { return _subsystem ?? default(Subsystem); }
			set { _subsystem = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool SubsystemSpecified
		{
			get { return _subsystem != null; }
			set { if (value == (_subsystem == null)) _subsystem = value ? this.Subsystem : (Subsystem?)null; }
		}
		private bool ShouldSerializeSubsystem() => SubsystemSpecified;
		private void ResetSubsystem() => SubsystemSpecified = false;

		private int? _subsystemId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"subsystemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SubsystemId
		{
			get { return _subsystemId ?? default(int); }
			set { _subsystemId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool SubsystemIdSpecified
		{
			get { return _subsystemId != null; }
			set { if (value == (_subsystemId == null)) _subsystemId = value ? this.SubsystemId : (int?)null; }
		}
		private bool ShouldSerializeSubsystemId() => SubsystemIdSpecified;
		private void ResetSubsystemId() => SubsystemIdSpecified = false;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		public static TelemetryField Create(string code, Semantic semantic, Subsystem subsystem, int subsystemId = 0)
		{
			// Each argument goes through a setter, so all four members are marked specified,
			// including a SubsystemId of 0. Id stays unset and is not encoded.
			return new TelemetryField {Code = code, Semantic = semantic, Subsystem = subsystem, SubsystemId = subsystemId};
		}

		public override bool Equals(object obj)
		{
			var field = obj as TelemetryField;
			if (field == null) return false;

			// The comparison goes through the getters, so an unset Code equals an explicit empty
			// Code, and an unset SubsystemId equals 0.
			return Semantic == field.Semantic
			       && Subsystem == field.Subsystem
			       && SubsystemId == field.SubsystemId
			       && Code == field.Code;
		}

		public override int GetHashCode()
		{
			int hash = 17;
			// Code's getter never returns null, so this call always has a string. The
			// multiply-and-add mix uses the same four members as Equals, so equal fields produce
			// equal hashes.
			hash = hash * 31 + Code.GetHashCode();
			hash = hash * 31 + Semantic.GetHashCode();
			hash = hash * 31 + Subsystem.GetHashCode();
			// SubsystemId is added last, so two fields that differ only by SubsystemId 0 and 1 get
			// hashes exactly 1 apart. Every member feeding the hash has a setter, so a field used
			// as a dictionary key should not change afterwards.
			hash = hash * 31 + SubsystemId;
			return hash;
		}

		public override string ToString()
		{
			// For example, Create("lat", Semantic.S_LATITUDE, s, 2) gives "lat:S_LATITUDE:", then
			// the enum name of s, then ":2". An unset code makes the string start with a colon.
			return Code + ":" + Semantic.ToString() + ":" + Subsystem.ToString() + ":" + SubsystemId.ToString();
		}
	}
}

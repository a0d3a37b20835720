/*
 * Represents a protobuf-net version message made of major, minor and build numbers, a Component
 * value and an id. Each field sits in a nullable backing field, so an unset number reads as 0 but
 * is not written. No constructor seeds any field. Field numbers do not follow declaration order:
 * component is field 4 and build is field 5.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding
{

	[global::ProtoBuf.ProtoContract(Name=@"Version")]
	public class Version : global::ProtoBuf.IExtensible
	{
		private int? _id;
		private int? _major;
		private int? _minor;
		private int? _build;
		private Component? _component;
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
		
		/// <summary>
		/// Major, minor and build are independent. Nothing here checks their ranges or ordering, so
		/// a negative build is stored and written as given, taking ten bytes as a varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"major", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Major
		{
			get { return _major.GetValueOrDefault(default(int)); }
			set { _major = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool MajorSpecified
		{
			get { return _major != null; }
			set { if (value == (_major == null)) _major = value ? this.Major : (int?)null; }
		}
		private bool ShouldSerializeMajor() { return MajorSpecified; }
		private void ResetMajor() { MajorSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"minor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Minor
		{
			get { return _minor.GetValueOrDefault(default(int)); }
			set { _minor = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool MinorSpecified
		{
			get { return _minor != null; }
			set { if (value == (_minor == null)) _minor = value ? this.Minor : (int?)null; }
		}
		private bool ShouldSerializeMinor() { return MinorSpecified; }
		private void ResetMinor() { MinorSpecified = false; }
		
		/// <summary>
		/// Declared before Component but numbered 5. Swapping the numbers to match the layout would
		/// make existing payloads decode build as component and the reverse.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"build", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Build
		{
			get { return _build.GetValueOrDefault(default(int)); }
			set { _build = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool BuildSpecified
		{
			get { return _build != null; }
			set { if (value == (_build == null)) _build = value ? this.Build : (int?)null; }
		}
		private bool ShouldSerializeBuild() { return BuildSpecified; }
		private void ResetBuild() { BuildSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"component", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Component Component
		{
			// An unset component reads as the Component value 0; ComponentSpecified is the only
			// way to tell it from an explicit 0.
			get { return _component ?? default(Component); }
			set { _component = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool ComponentSpecified
		{
			get { return _component != null; }
			set { if (value == (_component == null)) _component = value ? this.Component : (Component?)null; }
		}
		private bool ShouldSerializeComponent() { return ComponentSpecified; }
		private void ResetComponent() { ComponentSpecified = false; }
		/// <summary>
		/// The extension store is created lazily through the shared helper.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

	}
}

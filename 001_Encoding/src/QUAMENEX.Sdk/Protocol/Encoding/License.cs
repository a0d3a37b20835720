/*
 * Defines a protobuf-net message with eight optional fields. Each field is kept in a nullable
 * backing field, so an unset value can be told apart from one equal to the default. Every field
 * follows one pattern: the property reads the default when unset, a Specified flag reports and
 * toggles presence, and private ShouldSerialize/Reset methods let protobuf-net skip unset fields
 * when writing. Fields the contract does not map are held by the extension object, so they survive
 * a read and rewrite.
 */
using System;

namespace QUAMENEX.Sdk.Protocol.Encoding
{

	[global::ProtoBuf.ProtoContract(Name=@"License")]
	public class License : global::ProtoBuf.IExtensible, IIdentifiable
	{
		/// <summary>
		/// Gives each new instance a fresh GUID string as Tag, so TagSpecified starts true.
		/// protobuf-net runs this constructor before reading, so a payload with a tag field
		/// replaces the GUID and one without keeps it.
		/// </summary>
		public License()
		{
			Tag = Guid.NewGuid().ToString();
		}

		/// <summary>
		/// Null means the field was never set or was cleared, and that is what keeps it off the
		/// wire.
		/// </summary>
		private int? _id;
		private int? _version;
		private string _type;
		private string _activationCode;
		private long? _activationTime;
		private string _tag;
		private long? _subscriptionExpirationTime;
		private long? _supportExpirationTime;
		private global::ProtoBuf.IExtension extensionObject;

		
		/// <summary>
		/// TwosComplement writes a plain varint: a small non-negative id takes one or two bytes,
		/// while a negative id such as -1 takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Id
		{
			// An unset id reads as 0, so callers that must tell 0 from absent need to check
			// IdSpecified.
			get { return _id.GetValueOrDefault(default(int)); }
			set { _id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool IdSpecified
		{
			get { return _id != null; }
			// Acts only when the flag would change. Setting true on an unset field stores the
			// current default (0 here), and setting false on a set field nulls it. Setting true on
			// a field already holding 7 leaves the 7 in place.
			set { if (value == (_id == null)) _id = value ? this.Id : (int?)null; }
		}
		/// <summary>
		/// protobuf-net finds ShouldSerializeX by its name to decide whether to write field X, and
		/// finds ResetX by its name to clear it.
		/// </summary>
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
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Type
		{
			// An unset type reads as empty, but assigning an empty string stores a non-null value,
			// which TypeSpecified reports as present and the writer emits.
			get { return _type ?? ""; }
			set { _type = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool TypeSpecified
		{
			get { return _type != null; }
			set { if (value == (_type == null)) _type = value ? this.Type : (string)null; }
		}
		private bool ShouldSerializeType() { return TypeSpecified; }
		private void ResetType() { TypeSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"activationCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ActivationCode
		{
			get { return _activationCode ?? ""; }
			set { _activationCode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool ActivationCodeSpecified
		{
			get { return _activationCode != null; }
			set { if (value == (_activationCode == null)) _activationCode = value ? this.ActivationCode : (string)null; }
		}
		private bool ShouldSerializeActivationCode() { return ActivationCodeSpecified; }
		private void ResetActivationCode() { ActivationCodeSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"activationTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long ActivationTime
		{
			// The long is carried as given; this class applies no conversion or check to it.
			get { return _activationTime.GetValueOrDefault(default(long)); }
			set { _activationTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool ActivationTimeSpecified
		{
			get { return _activationTime != null; }
			set { if (value == (_activationTime == null)) _activationTime = value ? this.ActivationTime : (long?)null; }
		}
		private bool ShouldSerializeActivationTime() { return ActivationTimeSpecified; }
		private void ResetActivationTime() { ActivationTimeSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
		
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"subscriptionExpirationTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long SubscriptionExpirationTime
		{
			get { return _subscriptionExpirationTime.GetValueOrDefault(default(long)); }
			set { _subscriptionExpirationTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool SubscriptionExpirationTimeSpecified
		{
			get { return _subscriptionExpirationTime != null; }
			set { if (value == (_subscriptionExpirationTime == null)) _subscriptionExpirationTime = value ? this.SubscriptionExpirationTime : (long?)null; }
		}
		private bool ShouldSerializeSubscriptionExpirationTime() { return SubscriptionExpirationTimeSpecified; }
		private void ResetSubscriptionExpirationTime() { SubscriptionExpirationTimeSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"supportExpirationTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long SupportExpirationTime
		{
			get { return _supportExpirationTime.GetValueOrDefault(default(long)); }
			set { _supportExpirationTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool SupportExpirationTimeSpecified
		{
			get { return _supportExpirationTime != null; }
			set { if (value == (_supportExpirationTime == null)) _supportExpirationTime = value ? this.SupportExpirationTime : (long?)null; }
		}
		private bool ShouldSerializeSupportExpirationTime() { return SupportExpirationTimeSpecified; }
		private void ResetSupportExpirationTime() { SupportExpirationTimeSpecified = false; }
		/// <summary>
		/// Passes the backing field by reference, so the helper can create the extension store on
		/// first request when createIfMissing is true and reuse it afterwards.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

	}
}

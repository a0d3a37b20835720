/*
 * Holds a protobuf-net message for an account: id, version, login, password, role, tag and a
 * repeated list of mission preferences. Scalar fields use nullable backing storage with Specified
 * flags and ShouldSerialize/Reset hooks, so only set fields are written. The constructor gives
 * each new instance a GUID tag. The preference list is created with the object and exposed without
 * a setter, so the reader fills the existing list rather than replacing it.
 */
using System;
using System.Collections.Generic;

namespace QUAMENEX.Sdk.Protocol.Encoding
{

	[global::ProtoBuf.ProtoContract(Name=@"User")]
	public class User : global::ProtoBuf.IExtensible, IIdentifiable
	{
		public User()
		{
			Tag = Guid.NewGuid().ToString();
		}

		private int? _id;
		private int? _version;
		private string _login;
		private string _password;
		private UserRole? _role;
		private string _tag;
		/// <summary>
		/// Readonly and created up front, so MissionPreferences is never null. Callers add or
		/// remove items instead of assigning a new list.
		/// </summary>
		private readonly List<MissionPreference> _missionPreferences = new List<MissionPreference>();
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
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"login", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Login
		{
			get { return _login ?? ""; }
			set { _login = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool LoginSpecified
		{
			get { return _login != null; }
			set { if (value == (_login == null)) _login = value ? this.Login : (string)null; }
		}
		private bool ShouldSerializeLogin() { return LoginSpecified; }
		private void ResetLogin() { LoginSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Password
		{
			// The password is held and serialized as the string it was given; this class does not
			// transform it.
			get { return _password ?? ""; }
			set { _password = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool PasswordSpecified
		{
			get { return _password != null; }
			set { if (value == (_password == null)) _password = value ? this.Password : (string)null; }
		}
		private bool ShouldSerializePassword() { return PasswordSpecified; }
		private void ResetPassword() { PasswordSpecified = false; }
		
		/// <summary>
		/// The enum goes over the wire as its underlying integer in a varint. An unset role reads
		/// as default(UserRole), the UserRole value 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public UserRole Role
		{
			get { return _role ?? default(UserRole); }
			set { _role = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool RoleSpecified
		{
			get { return _role != null; }
			set { if (value == (_role == null)) _role = value ? this.Role : (UserRole?)null; }
		}
		private bool ShouldSerializeRole() { return RoleSpecified; }
		private void ResetRole() { RoleSpecified = false; }
		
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
		
		/// <summary>
		/// A repeated field with no Specified pair. An empty list writes nothing, and each element
		/// is written as its own nested MissionPreference entry under field 7. When reading,
		/// entries are appended to the list already present.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, Name=@"missionPreferences", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<MissionPreference> MissionPreferences => _missionPreferences;
		/// <summary>
		/// Returns the store for extra unread fields, creating it only when createIfMissing is
		/// true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

	}
}

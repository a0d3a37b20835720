/*
 * Protobuf-net reply with a repeated License list at tag 1, a required LicensePermissionsDto at
 * tag 2 and an optional message string at tag 3. The list is created once and has no setter, so
 * deserialization adds into it, and an empty list writes nothing. The message keeps its presence
 * apart from its text.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"GetLicenseResponse")]
    public class GetLicenseResponse : IExtensible
	{
		private IExtension extensionObject;
		private readonly List<License> _licenses = new List<License>();
		[ProtoMember(1, Name = @"licenses", DataFormat = DataFormat.Default)]
		public List<License> Licenses
		{
			get { return _licenses; }
		}

		private LicensePermissionsDto _licensePermissions;
		[ProtoMember(2, IsRequired = true, Name = @"licensePermissions", DataFormat = DataFormat.Default)]
		public LicensePermissionsDto LicensePermissions
		{
			get { return _licensePermissions; }
			set { _licensePermissions = value; }
		}

		private string _noLicenseMessage;
		[ProtoMember(3, IsRequired = false, Name = @"noLicenseMessage", DataFormat = DataFormat.Default)]
		public string NoLicenseMessage
		{
			// Unset reads as an empty string; check NoLicenseMessageSpecified to know whether the
			// sender set one.
			get => _noLicenseMessage ?? "";
			set => _noLicenseMessage = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		public bool NoLicenseMessageSpecified
		{
			get { return _noLicenseMessage != null; }
			set
			{
				if (value == (_noLicenseMessage == null))
				{
					_noLicenseMessage = value ? this.NoLicenseMessage : default(string);
				}
			}
		}

		private bool ShouldSerializeNoLicenseMessage() => NoLicenseMessageSpecified;
		private void ResetNoLicenseMessage() => NoLicenseMessageSpecified = false;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

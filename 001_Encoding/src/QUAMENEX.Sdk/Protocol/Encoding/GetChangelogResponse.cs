/*
 * Protobuf-net reply with a required Version and a required long Time at tags 1 and 2, plus an
 * optional changelog string at tag 3 whose presence is tracked apart from its text.
 */
using System;
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"GetChangelogResponse")]
    public class GetChangelogResponse : IExtensible
	{
		private Version _latestVersion;
		[ProtoMember(1, IsRequired = true, Name = @"latestVersion", DataFormat = DataFormat.Default)]
		public Version LatestVersion
		{
			get { return _latestVersion; }
			set { _latestVersion = value; }
		}
		private long _time;
		[ProtoMember(2, IsRequired = true, Name = @"time", DataFormat = DataFormat.TwosComplement)]
		public long Time
		{
			get { return _time; }
			set { _time = value; }
		}
		private string _changelog;
		[ProtoMember(3, IsRequired = false, Name = @"changelog", DataFormat = DataFormat.Default)]
		public string Changelog
		{
			// Returns an empty string when unset, so callers must check ChangelogSpecified to tell
			// an absent changelog from an empty one.
			get => _changelog ?? "";
			set => _changelog = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		public bool ChangelogSpecified
		{
			get { return _changelog != null; }
			set
			{
				// Setting true while unset stores the empty string, making the field present and
				// written.
				if (value == (_changelog == null))
				{
					_changelog = value ? this.Changelog : default(string);
				}
			}
		}

		private bool ShouldSerializeChangelog() => ChangelogSpecified;
		private void ResetChangelog() => ChangelogSpecified = false;
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

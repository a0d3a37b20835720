/*
 * Protobuf-net request for a single object, named by client id, type name and integer object id,
 * all required at tags 1 to 3. It also carries the same optional settings as the list request: a
 * refresh flag at tag 4 defaulting to false, a get-only exclude list at tag 5, and a translate
 * flag at tag 6 defaulting to true. Each flag keeps null for "not set". Its Specified property and
 * the ShouldSerialize/Reset pair let the serializer write it only when set.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"GetObjectRequest")]
    public class GetObjectRequest : IExtensible
	{
		private IExtension extensionObject;
		private int _clientId;
		[ProtoMember(1, IsRequired = true, Name = @"clientId", DataFormat = DataFormat.TwosComplement)]
		public int ClientId
		{
			get { return _clientId; }
			set { _clientId = value; }
		}
		private string _objectType;
		[ProtoMember(2, IsRequired = true, Name = @"objectType", DataFormat = DataFormat.Default)]
		public string ObjectType
		{
			get { return _objectType; }
			set { _objectType = value; }
		}
		private int _objectId;
		[ProtoMember(3, IsRequired = true, Name = @"objectId", DataFormat = DataFormat.TwosComplement)]
		public int ObjectId
		{
			get { return _objectId; }
			set { _objectId = value; }
		}
		private bool? _refreshDependencies;
		[ProtoMember(4, IsRequired = false, Name = @"refreshDependencies", DataFormat = DataFormat.Default)]
		public bool RefreshDependencies
		{
			// Unset reads as false, the same as an explicit false, so RefreshDependenciesSpecified
			// is the only way to tell them apart.
			get { return _refreshDependencies ?? (bool)default; }
			set { _refreshDependencies = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		public bool RefreshDependenciesSpecified
		{
			get { return _refreshDependencies != null; }
			set
			{
				// Changes presence only when it differs: true on a null field stores false, false
				// on a set field restores null.
				if (value == (_refreshDependencies == null))
				{
					_refreshDependencies = value ? this.RefreshDependencies : default(bool?);
				}
			}
		}

		private bool ShouldSerializeRefreshDependencies() => RefreshDependenciesSpecified;
		private void ResetRefreshDependencies() => RefreshDependenciesSpecified = false;

		private readonly List<string> _refreshExcludes = new List<string>();
		[ProtoMember(5, Name = @"refreshExcludes", DataFormat = DataFormat.Default)]
		public List<string> RefreshExcludes
		{
			get { return _refreshExcludes; }
		}

		private bool? _translate;
		[ProtoMember(6, IsRequired = false, Name = @"translate", DataFormat = DataFormat.Default)]
		public bool Translate
		{
			get { return _translate ?? (bool)true; }
			set { _translate = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		public bool TranslateSpecified
		{
			get { return _translate != null; }
			set
			{
				if (value == (_translate == null))
				{
					_translate = value ? this.Translate : default(bool?);
				}
			}
		}

		private bool ShouldSerializeTranslate() => TranslateSpecified;
		private void ResetTranslate() => TranslateSpecified = false;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

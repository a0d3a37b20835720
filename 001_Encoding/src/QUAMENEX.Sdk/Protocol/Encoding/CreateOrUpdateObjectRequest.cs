/*
 * Protobuf-net request that sends one DomainObjectWrapper with its type name and the client id as
 * required fields, plus two optional flags at tags 4 and 5. Each flag is backed by a nullable
 * bool, so "not set" stays apart from an explicit value. The getter fills in a default when unset,
 * and the Specified property reports and toggles presence. The ShouldSerialize/Reset pair lets the
 * serializer write a flag only when it was set.
 */
using System;
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"CreateOrUpdateObjectRequest")]
    public class CreateOrUpdateObjectRequest : IExtensible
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
		private DomainObjectWrapper _object;
		[ProtoMember(3, IsRequired = true, Name = @"object", DataFormat = DataFormat.Default)]
		public DomainObjectWrapper Object
		{
			get { return _object; }
			set { _object = value; }
		}
		private bool? _withComposites;
		[ProtoMember(4, IsRequired = false, Name = @"withComposites", DataFormat = DataFormat.Default)]
		public bool WithComposites
		{
			// Unset reads as true; assigning either true or false stores it and makes tag 4
			// present.
			get { return _withComposites ?? (bool)true; }
			set { _withComposites = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		public bool WithCompositesSpecified
		{
			get { return _withComposites != null; }
			set
			{
				// Acts only when presence changes: true on an unset flag stores the getter's
				// current value (true here), false on a set flag clears it to null.
				if (value == (_withComposites == null))
				{
					_withComposites = value ? this.WithComposites : default(bool?);
				}
			}
		}

		private bool ShouldSerializeWithComposites() => WithCompositesSpecified;
		private void ResetWithComposites() => WithCompositesSpecified = false;

		private bool? _acquireLock;
		[ProtoMember(5, IsRequired = false, Name = @"acquireLock", DataFormat = DataFormat.Default)]
		public bool AcquireLock
		{
			// Unset reads as false, the same as an explicit false, so only AcquireLockSpecified
			// tells the two apart.
			get { return _acquireLock ?? (bool)default; }
			set { _acquireLock = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		public bool AcquireLockSpecified
		{
			get { return _acquireLock != null; }
			set
			{
				if (value == (_acquireLock == null))
				{
					_acquireLock = value ? this.AcquireLock : default(bool?);
				}
			}
		}

		private bool ShouldSerializeAcquireLock() => AcquireLockSpecified;
		private void ResetAcquireLock() => AcquireLockSpecified = false;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

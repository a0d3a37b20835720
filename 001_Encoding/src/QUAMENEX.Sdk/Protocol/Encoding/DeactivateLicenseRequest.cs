/*
 * Protobuf-net message with the same shape as the activation request: a required client id at tag
 * 1 and a required activation code string at tag 2.
 */
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"DeactivateLicenseRequest")]
    public class DeactivateLicenseRequest : IExtensible
	{
		private IExtension extensionObject;
		private int _clientId;
		/// <summary>
		/// TwosComplement encodes the id as a plain varint, so a negative value takes ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"clientId", DataFormat = DataFormat.TwosComplement)]
		public int ClientId
		{
			get { return _clientId; }
			set { _clientId = value; }
		}
		private string _activationCode;
		[ProtoMember(2, IsRequired = true, Name = @"activationCode", DataFormat = DataFormat.Default)]
		public string ActivationCode
		{
			get { return _activationCode; }
			set { _activationCode = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

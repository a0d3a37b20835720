/*
 * Protobuf-net request that pairs the client id at tag 1 with a StatisticsDto at tag 2, both
 * required; the DTO travels as a nested message and the id as a TwosComplement varint.
 */
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"SendStatisticsRequest")]
    public class SendStatisticsRequest : IExtensible
	{
		private IExtension extensionObject;
		private int _clientId;
		[ProtoMember(1, IsRequired = true, Name = @"clientId", DataFormat = DataFormat.TwosComplement)]
		public int ClientId
		{
			get { return _clientId; }
			set { _clientId = value; }
		}
		private StatisticsDto _statistics;
		[ProtoMember(2, IsRequired = true, Name = @"statistics", DataFormat = DataFormat.Default)]
		public StatisticsDto Statistics
		{
			get { return _statistics; }
			set { _statistics = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Maps one FailsafeReason to an ordered list of FailsafeAction values, as a two-field protobuf-net
 * message that keeps unknown fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace QUAMENEX.Sdk.Protocol.Encoding
{

    [global::ProtoBuf.ProtoContract(Name = @"FailsafeReasonActionsDto")]
    public class FailsafeReasonActionsDto : global::ProtoBuf.IExtensible
    {
        private FailsafeReason _reason;
        /// <summary>
        /// Required, so the reason is written even when it holds the default value of its type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FailsafeReason Reason
        {
            get { return _reason; }
            set { _reason = value; }
        }

        private readonly global::System.Collections.Generic.List<FailsafeAction> _actions = new global::System.Collections.Generic.List<FailsafeAction>();
        /// <summary>
        /// Values are written one per field-2 entry, unpacked and in list order. An empty list
        /// sends no actions for this reason.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"actions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<FailsafeAction> Actions
        {
            get { return _actions; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

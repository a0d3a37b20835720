/*
 * Wraps a repeated list of PlatformTurnTypeDto entries as field 1 of a protobuf-net message,
 * keeping fields it does not recognise for round trips.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace QUAMENEX.Sdk.Protocol.Encoding
{

    [global::ProtoBuf.ProtoContract(Name = @"TurnTypesMappingDto")]
    public class TurnTypesMappingDto : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// There is no setter, so entries are added to the existing list. Deserializing into a
        /// reused instance appends to whatever the list already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PlatformTurnTypeDto> _platformTurnTypes = new global::System.Collections.Generic.List<PlatformTurnTypeDto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"platformTurnTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlatformTurnTypeDto> PlatformTurnTypes
        {
            get { return _platformTurnTypes; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

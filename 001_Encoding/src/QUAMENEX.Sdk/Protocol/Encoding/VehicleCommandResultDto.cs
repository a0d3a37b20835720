/*
 * Reports one vehicle's command result as a protobuf-net message. It holds the vehicle, a required
 * status code and an optional error message whose presence is tracked apart from its text, plus
 * any unknown fields kept for round trips.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace QUAMENEX.Sdk.Protocol.Encoding
{

    [global::ProtoBuf.ProtoContract(Name = @"VehicleCommandResultDto")]
    public class VehicleCommandResultDto : global::ProtoBuf.IExtensible
    {
        private Vehicle _vehicle;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"vehicle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Vehicle Vehicle
        {
            get { return _vehicle; }
            set { _vehicle = value; }
        }

        private CommandStatus _commandStatus;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"commandStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public CommandStatus CommandStatus
        {
            get { return _commandStatus; }
            set { _commandStatus = value; }
        }

        private string _errorMessage;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"errorMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ErrorMessage
        {
            // Returns an empty string when unset, so callers never get null. ErrorMessageSpecified
            // is the only way to tell an absent message from an empty one.
            get { return _errorMessage ?? ""; }
            set { _errorMessage = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        public bool ErrorMessageSpecified
        {
            get { return _errorMessage != null; }
            set
            {
                // Changes state only when the flag flips. Setting true on an unset message stores
                // an explicit empty string, and setting false clears it to null.
                if (value == (_errorMessage == null)) _errorMessage = value ? ErrorMessage : null;
            }
        }
        /// <summary>
        /// Protobuf-net uses these methods by name to write field 3 only when it is set and to
        /// clear it on Reset.
        /// </summary>
        private bool ShouldSerializeErrorMessage() => ErrorMessageSpecified;
        private void ResetErrorMessage() => ErrorMessageSpecified = false;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

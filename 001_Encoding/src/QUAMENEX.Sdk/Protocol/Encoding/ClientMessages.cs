using System.Collections.Generic;
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    /// <summary>
    /// The numeric values are what goes on the wire. Renumbering or reordering the members breaks
    /// decoding on the other side.
    /// </summary>
    public enum EnvelopeKind
    {
        Request = 0,
        Response = 1,
        Error = 2,
        Notification = 3
    }

    /// <summary>
    /// One frame on the wire: a request, response, error or notification, the name of its message class and the message itself.
    /// A response or error carries the id of its request.
    /// </summary>
    [ProtoContract(Name = @"Envelope")]
    public class Envelope
    {
        /// <summary>
        /// Required members are written even when they hold their default, so an Id of 0 and a Kind
        /// of Request (0) are still sent.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id")]
        public int Id { get; set; }

        [ProtoMember(2, IsRequired = true, Name = @"kind")]
        public EnvelopeKind Kind { get; set; }

        [ProtoMember(3, IsRequired = true, Name = @"type")]
        public string Type { get; set; }

        /// <summary>
        /// Body holds the inner message as raw bytes. A message with no fields, such as
        /// UnsubscribeEventResponse, gives a zero-length Body.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"body")]
        public byte[] Body { get; set; }
    }

    /// <summary>
    /// Each member is an optional nested message, and a null member is not written. A
    /// TelemetrySubscription that is set but has no fields is still sent as an empty field, so its
    /// presence alone is visible to the receiver.
    /// </summary>
    [ProtoContract(Name = @"EventSubscriptionWrapper")]
    public class EventSubscriptionWrapper
    {
        [ProtoMember(1, Name = @"telemetrySubscription")]
        public TelemetrySubscription TelemetrySubscription { get; set; }

        [ProtoMember(2, Name = @"commandSubscription")]
        public CommandSubscription CommandSubscription { get; set; }

        [ProtoMember(3, Name = @"objectModificationSubscription")]
        public ObjectModificationSubscription ObjectModificationSubscription { get; set; }
    }

    [ProtoContract(Name = @"TelemetrySubscription")]
    public class TelemetrySubscription
    {
    }

    [ProtoContract(Name = @"CommandSubscription")]
    public class CommandSubscription
    {
        [ProtoMember(1, Name = @"vehicle")]
        public Vehicle Vehicle { get; set; }
    }

    [ProtoContract(Name = @"ObjectModificationSubscription")]
    public class ObjectModificationSubscription
    {
        [ProtoMember(1, Name = @"objectType")]
        public string ObjectType { get; set; }
    }

    [ProtoContract(Name = @"SubscribeEventRequest")]
    public class SubscribeEventRequest
    {
        [ProtoMember(1, IsRequired = true, Name = @"clientId")]
        public int ClientId { get; set; }

        [ProtoMember(2, IsRequired = true, Name = @"subscription")]
        public EventSubscriptionWrapper Subscription { get; set; }
    }

    [ProtoContract(Name = @"SubscribeEventResponse")]
    public class SubscribeEventResponse
    {
        /// <summary>
        /// This is the same id that UnsubscribeEventRequest and Notification carry in their
        /// subscriptionId fields.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"subscriptionId")]
        public int SubscriptionId { get; set; }
    }

    [ProtoContract(Name = @"UnsubscribeEventRequest")]
    public class UnsubscribeEventRequest
    {
        [ProtoMember(1, IsRequired = true, Name = @"clientId")]
        public int ClientId { get; set; }

        [ProtoMember(2, IsRequired = true, Name = @"subscriptionId")]
        public int SubscriptionId { get; set; }
    }

    [ProtoContract(Name = @"UnsubscribeEventResponse")]
    public class UnsubscribeEventResponse
    {
    }

    [ProtoContract(Name = @"Notification")]
    public class Notification
    {
        [ProtoMember(1, IsRequired = true, Name = @"subscriptionId")]
        public int SubscriptionId { get; set; }

        [ProtoMember(2, IsRequired = true, Name = @"event")]
        public EventWrapper Event { get; set; }
    }

    [ProtoContract(Name = @"EventWrapper")]
    public class EventWrapper
    {
        [ProtoMember(1, Name = @"telemetryEvent")]
        public TelemetryEvent TelemetryEvent { get; set; }

        [ProtoMember(2, Name = @"commandEvent")]
        public CommandEvent CommandEvent { get; set; }

        [ProtoMember(3, Name = @"objectModificationEvent")]
        public ObjectModificationEvent ObjectModificationEvent { get; set; }
    }

    [ProtoContract(Name = @"TelemetryEvent")]
    public class TelemetryEvent
    {
        [ProtoMember(1, IsRequired = true, Name = @"vehicle")]
        public Vehicle Vehicle { get; set; }

        /// <summary>
        /// The list has no setter, so decoding adds items to the instance created here. An empty
        /// list writes nothing, which means an empty list and an absent one read back the same.
        /// </summary>
        [ProtoMember(2, Name = @"telemetry")]
        public List<Telemetry> Telemetry { get; } = new List<Telemetry>();
    }

    [ProtoContract(Name = @"CommandEvent")]
    public class CommandEvent
    {
        [ProtoMember(1, Name = @"vehicle")]
        public Vehicle Vehicle { get; set; }

        [ProtoMember(2, Name = @"commands")]
        public List<CommandDefinition> Commands { get; } = new List<CommandDefinition>();
    }

    /// <summary>
    /// As with EnvelopeKind, these numbers are the wire values.
    /// </summary>
    public enum ModificationType
    {
        MT_CREATE = 0,
        MT_UPDATE = 1,
        MT_DELETE = 2
    }

    [ProtoContract(Name = @"ObjectModificationEvent")]
    public class ObjectModificationEvent
    {
        [ProtoMember(1, IsRequired = true, Name = @"modificationType")]
        public ModificationType ModificationType { get; set; }

        [ProtoMember(2, IsRequired = true, Name = @"objectType")]
        public string ObjectType { get; set; }

        [ProtoMember(3, IsRequired = true, Name = @"objectId")]
        public int ObjectId { get; set; }

        /// <summary>
        /// Unlike the three members above, this one is optional, and a null Object is not written.
        /// </summary>
        [ProtoMember(4, Name = @"object")]
        public DomainObjectWrapper Object { get; set; }
    }

    [ProtoContract(Name = @"SendCommandRequest")]
    public class SendCommandRequest
    {
        [ProtoMember(1, IsRequired = true, Name = @"clientId")]
        public int ClientId { get; set; }

        [ProtoMember(2, IsRequired = true, Name = @"command")]
        public Command Command { get; set; }

        /// <summary>
        /// An empty Vehicles list is not written at all and decodes as an empty list.
        /// </summary>
        [ProtoMember(3, Name = @"vehicles")]
        public List<Vehicle> Vehicles { get; } = new List<Vehicle>();
    }

    [ProtoContract(Name = @"SendCommandResponse")]
    public class SendCommandResponse
    {
        [ProtoMember(1, Name = @"commandResults")]
        public List<VehicleCommandResultDto> CommandResults { get; } = new List<VehicleCommandResultDto>();
    }

    [ProtoContract(Name = @"CheckLockResponse")]
    public class CheckLockResponse
    {
    }
}

/*
 * Tracks the state of one payload from vehicle telemetry. The Telemetry overload keeps only
 * PAYLOAD-subsystem fields, turns the string value into bytes by one of two encodings, and passes
 * them with a message type to the byte overload. Status frames update Type, Name, Status and
 * LastMessage. Data frames are forwarded to the current DataHolder, which is rebuilt whenever the
 * reported payload type changes. OnVehicleTelemetry is raised after each applied update.
 */
using System;
using QUAMENEX.Sdk.Protocol.Encoding;
using Action = System.Action;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Stat.Hosting.Avalonia;
using CustomPayloadMonitor.Payloads;
using CustomPayloadMonitor.Payloads.Implementations;

namespace CustomPayloadMonitor.Payloads
{
    public class PayloadSubsystem : IDataHolderOwner
    {
        public enum PayloadType : byte
        {
            Undefined = 0x00,
            Gpr = 0x01,
            GasDetector = 0x02,
            Altimeter = 0x04,
            EchoSounder = 0x06,
            MetalDetector = 0x07,
            ConductivityMeter = 0x08,
            Anemometer = 0x09,
            SkyHubFlightController = 0x80,
            /// <summary>
            /// UserPayloadFirst and UserPayloadLast bound a range from 0xC0 to 0xDF, which also
            /// holds ObstacleDetector and LightwareSF30D.
            /// </summary>
            UserPayloadFirst = 0xC0,
            UserPayloadLast = 0xDF,
            ObstacleDetector = 0xC3,
            LightwareSF30D = 0xC4,
            GpsOut = 0xE0,
            PpsOut = 0xE1,
            Firmware = 0xEF,
            Settings = 0xFA,
            OnBoardStatus = 0xFB,
            VehicleStatus = 0xFD,
            Text = 0xFE,
            Broadcast = 0xFF
        }
        public enum PayloadMessageType : byte
        {
            Status = 0,
            Data = 1,
            Value = 2,
            Telemetry = 3,
            Event = 4,
            Command = 128
        }
        public enum TelemetryFieldType : byte
        {
            TargetWaypointIndex = 0x01,
            MissionExecutionAvailable = 0x02,
            RouteId = 0x03
        }

        public enum PayloadStatus
        {
            INACTIVE = 0,
            NORMAL = 1,
            ERROR = 2
        }

        public event Action OnVehicleTelemetry;

        public PayloadType Type { get; private set; }

        public string Name { get; private set; }

        public PayloadStatus Status { get; private set; }

        public string LastMessage { get; private set; }

        internal DataHolder DataHolder { get; private set; }

        /// <summary>
        /// Resolved once when the type is first used, so the generic host must already be built;
        /// GetRequiredService throws if no logger is registered.
        /// </summary>
        static ILogger<PayloadSubsystem> s_logger = GenericHost.GetHostInstance().Services.GetRequiredService<ILogger<PayloadSubsystem>>();

        public void DispatchTelemetry(Telemetry t)
        {
            // Fields from other subsystems and unknown codes are ignored. A missing value becomes
            // an empty string or empty array, which both parsers then reject as too short.
            if (t.TelemetryField.Subsystem == Subsystem.PAYLOAD)
            {
                string code = t.TelemetryField.Code;
                byte[] data;
                PayloadMessageType topicType;
                switch (code)
                {
                    case "payload_status":
                        topicType = PayloadMessageType.Status;
                        data = ConvertString(t.Value?.StringValue ?? "");
                        break;
                    case "payload_data":
                        topicType = PayloadMessageType.Data;
                        data = ConvertString(t.Value?.StringValue ?? "");
                        break;
                    case "payload_status_b64":
                        topicType = PayloadMessageType.Status;
                        // The _b64 codes decode the value as Base64; malformed text makes Convert
                        // throw a FormatException.
                        data = Convert.FromBase64CharArray(t.Value?.StringValue?.ToCharArray() ?? Array.Empty<char>(), 0, t.Value?.StringValue?.Length ?? 0);
                        break;
                    case "payload_data_b64":
                        topicType = PayloadMessageType.Data;
                        data = Convert.FromBase64CharArray(t.Value?.StringValue?.ToCharArray() ?? Array.Empty<char>(), 0, t.Value?.StringValue?.Length ?? 0);
                        break;
                    default:
                        return;
                }

                DispatchTelemetry(topicType, data);
            }
        }

        
        public void DispatchTelemetry(PayloadMessageType topic, byte[] data)
        {
            switch (topic)
            {
                case PayloadMessageType.Status:
                {
                    var message = PayloadStatusMessage.parse(data);

                    if (message == null)
                    {
                        return;
                    }

                    // The type is updated before the other fields, so a new type also replaces the
                    // DataHolder before listeners are notified.
                    UpdatePayloadType((PayloadType)message.payloadType);

                    Status = (PayloadStatus)message.payloadStatus;
                    Name = message.payloadName;
                    LastMessage = message.statusMessage ?? LastMessage;

                    OnVehicleTelemetry?.Invoke();
                    break;
                }
                case PayloadMessageType.Data:
                {
                    var message = PayloadDataMessage.parse(data);

                    if (message == null)
                    {
                        return;
                    }

                    UpdatePayloadType((PayloadType)message.type);

                    // DataHolder stays null until a frame reports a type other than the starting
                    // Undefined. Data frames with type 0 that arrive first are therefore dropped
                    // without raising the event.
                    if (DataHolder != null)
                    {
                        DataHolder.DispatchData(message.version, message.data);
                        OnVehicleTelemetry?.Invoke();
                    }
                    
                    break;
                }
                default:
                    break;
            }
        }

        public static byte[] ConvertString(String data)
        {
            byte[] bytes = new byte[data.Length];
            for (int i = 0; i < data.Length; ++i)
            {
                bytes[i] = (byte)data[i];
            }
            return bytes;
        }

        /// <summary>
        /// Each change of type discards the previous DataHolder and starts a fresh one owned by
        /// this subsystem. Repeating the same type keeps the existing holder.
        /// </summary>
        private void UpdatePayloadType(PayloadType type)
        {
            if (Type == type)
            {
                return;
            }

            Type = type;
            DataHolder = new DataHolder(this);
        }

        public CustomPayloadVehicleModel Vehicle { get; set; }
    }
}

/*
 * Decodes binary messages from one payload into the latest status values, each wrapped in an
 * ExpirableValueHolder. The public entry reads a two-byte type id, strips it, and passes the rest
 * to a private switch that parses each known type's fixed byte layout. Assigning a raw value to a
 * holder property goes through the implicit conversion, which creates a fresh holder with the
 * current time and IsValid set. GPR trace chunks are assembled on the thread pool by TraceManager,
 * whose ready event sets LastTrace. Unknown type ids are stored as scalar sensors, and parse
 * errors are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using CustomPayloadMonitor.Internal.Services.FirmwareUpdater;
using CustomPayloadMonitor.Options;
using CustomPayloadMonitor.Payloads.Trace;
using CustomPayloadMonitor.Services;
using CustomPayloadMonitor.Internal.Models.Logging;
using CustomPayloadMonitor.Internal.Models.Messages;
using CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;
using CustomPayloadMonitor.Payloads.Vehicle;
using CustomPayloadMonitor.ViewModels;
using CustomPayloadMonitor.Internal.Logging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Stat.Common;
using Stat.Diagnostics;
using Stat.Hosting.Avalonia;
using Stat.Logging;
using CustomPayloadMonitor.Internal.Models;

namespace CustomPayloadMonitor.Payloads.Implementations
{
    /// <summary>
    /// Runtime payload implementation.
    /// </summary>
    internal sealed class DataHolder
    {
        private readonly ILogger<DataHolder> _logger;
        private readonly IDataHolderOwner _owner;
        private readonly TraceManager _traceManager = new TraceManager();
        /// <summary>
        /// These three holders start with zeroed, Disabled/NotStarted defaults, so they are never
        /// null. The other status properties stay null until their first message arrives.
        /// </summary>
        internal ExpirableValueHolder<TerrainFollowingStatus> TerrainFollowing { get; private set; } = new TerrainFollowingStatus(0, 0, 0, 0, AlgorithmStatus.Disabled, MissionState.NotStarted);
        internal ExpirableValueHolder<ObstacleAvoidanceStatus> ObstacleAvoidance { get; private set; } = new ObstacleAvoidanceStatus(0f, false, false, "Unknown");
        internal ExpirableValueHolder<GrasshopperStatus> Grasshopper { get; private set; } = new GrasshopperStatus(0, 0, 0, 0, 0, AlgorithmStatus.Disabled, MissionState.NotStarted);
        /// <summary>
        /// Keyed by the message type id, so each unrecognised type gets its own sensor entry.
        /// </summary>
        internal Dictionary<ushort, ExpirableValueHolder<ScalarSensorStatus>> ScalarSensors { get; } = new();
        internal DataHolder(IDataHolderOwner owner)
        {
            _logger = GenericHost.GetHostInstance().Services.GetRequiredService<ILogger<DataHolder>>();
            using (_logger.DataHolderCreateCreateScope(nameof(DataHolder)))
            {
                _logger.DataHolderCreate(owner, null);
                // The owner is logged before it is null-checked. It is needed later to compare
                // vehicle ids and to mark firmware requests.
                _owner = Check.NotNull(owner, nameof(owner));

                // TraceManager raises this event once a trace is complete, and the implicit
                // conversion wraps the trace in a new holder.
                _traceManager.OnTraceReady += (trace, _, _) =>
                {
                    LastTrace = trace;
                };
            }
        }

        public ExpirableValueHolder<StatusMessage>? LastMessage { get; private set; }

        internal ExpirableValueHolder<bool>? GprConnected { get; private set; }

        internal ExpirableValueHolder<bool>? IsDaqEnabled { get; private set; }

        internal ExpirableValueHolder<bool>? IsPayloadPoweredOn { get; private set; }

        internal ExpirableValueHolder<ushort>? FreeSpaceMiB { get; private set; }

        internal ExpirableValueHolder<bool>? SkyHubError { get; private set; }

        internal ExpirableValueHolder<ConnectionStatus>? Autopilot { get; private set; }

        internal ExpirableValueHolder<GprTrace>? LastTrace { get; set; }

        internal void DispatchData(byte version, byte[] data)
        {
            // Content shorter than two bytes cannot hold a type id and is dropped without logging.
            if (data.Length < 2)
            {
                return;
            }
            var offset = 0;
            // BitConverter uses the host's byte order. On a little-endian machine, data starting
            // {0x03, 0x00} gives type 3, the GPR status.
            var type = BitConverter.ToUInt16(data, offset);
            offset += 2;
            var buff = new byte[data.Length - offset];
            Array.Copy(data, offset, buff, 0, buff.Length);
            DispatchData(type, buff);
        }

        private const ushort VehicleStatusType = 2;
        private const ushort GprStatusType = 3;
        private const ushort GprTraceType = 4;
        private const ushort MetalDetectorType = 5;
        private const ushort TerrainFollowingStatusType = 6;
        private const ushort AltimeterStatusType = 7;
        private const ushort GrasshopperStatusType = 8;
        private const ushort GasAnalyzerStatusType = 9;
        private const ushort EchoSounderStatusType = 10;
        internal const ushort FirmwareType = 11;
        private const ushort ObstacleAvoidanceStatusType = 12;
        private const ushort ConductivityMeterType = 13;
        private const ushort AnemometerType = 14;
        private const ushort SettingsType = 144;
        private const ushort TextMessageType = 254;

        private void DispatchData(ushort type, byte[] content)
        {
            try
            {
                Check.NotNull(content, nameof(content));
                _logger.DataHolderDispatchData(type, content, null);

                switch (type)
                {
                    // Layout: byte 0 is GPR connected, byte 1 is DAQ enabled, bytes 2-3 hold free
                    // MiB, an optional SkyHub error byte follows, then powered-on, then autopilot
                    // status. Example: {1,0,0x10,0,0,1,2} gives connected true, DAQ false, 16 MiB,
                    // error false, powered true, autopilot (ConnectionStatus)2.
                    case GprStatusType:
                        var offset = 0;
                        var gprConnected = content[offset++];
                        var isDaqEnabled = content[offset++];
                        var freeSpaceMiB = BitConverter.ToUInt16(content, offset);
                        offset += 2;
                        var skyHubError = false;
                        // The SkyHub error byte is read only when the content has at least five
                        // bytes; otherwise the flag stays false.
                        if (content.Length >= offset + 1)
                        {
                            skyHubError = content[offset++] != 0;
                        }
                        var isPayloadPoweredOn = content[offset++];
                        var autopilotStatus = (ConnectionStatus)content[offset];

                        // All properties are assigned only after every read has succeeded, so a
                        // truncated message that throws leaves the earlier values untouched. Any
                        // byte other than 1 means false.
                        GprConnected = gprConnected == 1;
                        IsDaqEnabled = isDaqEnabled == 1;
                        FreeSpaceMiB = freeSpaceMiB;                        
                        SkyHubError = skyHubError;
                        IsPayloadPoweredOn = isPayloadPoweredOn == 1;
                        Autopilot = autopilotStatus;

                        break;
                    case GprTraceType:
                        // Converting and adding the chunk runs on the thread pool, off the calling
                        // thread. Chunks whose count is zero are discarded.
                        Task.Run(() =>
                        {
                            var chunk = TraceManager.ConvertToGprChunk(content);
                            if (chunk.chunkCount == 0)
                            {
                                return;
                            }
                            _traceManager.AddChunk(chunk);
                        });
                        break;
                    case TerrainFollowingStatusType:
                        // Four doubles sit at offsets 0, 8, 16 and 24, followed by the status byte
                        // at 32 and the mission byte at 33, so at least 34 bytes are required.
                        var toffset = 0;
                        var groundHeadingRate = BitConverter.ToDouble(content, toffset);
                        toffset += 8;
                        var heightRate = BitConverter.ToDouble(content, toffset);
                        toffset += 8;
                        var groundSpeed = BitConverter.ToDouble(content, toffset);
                        toffset += 8;
                        var groundTrackAngle = BitConverter.ToDouble(content, toffset);
                        toffset += 8;
                        var algorithmStatus = (AlgorithmStatus)content[toffset];
                        toffset++;
                        var missionState = (MissionState)content[toffset];
                        TerrainFollowing = new TerrainFollowingStatus(groundHeadingRate, heightRate, groundSpeed, groundTrackAngle, algorithmStatus, missionState);
                        _logger.DataHolderDispatchDataTerrainFollowingStatusType(
                            groundHeadingRate, heightRate, groundSpeed, groundTrackAngle, algorithmStatus, missionState,
                            null);
                        break;
                    case GrasshopperStatusType:
                        // Wire order: left range (0), right range (4), int32 status code (8),
                        // status byte (12), mission byte (13), angle (14), altitude (18), for 22
                        // bytes in total. The constructor takes angle and altitude first, unlike
                        // the wire order.
                        var grasshopperOffset = 0;
                        var leftRange = BitConverter.ToSingle(content, grasshopperOffset);
                        grasshopperOffset += 4;
                        var rightRange = BitConverter.ToSingle(content, grasshopperOffset);
                        grasshopperOffset += 4;
                        var algorithmStatusCode = BitConverter.ToInt32(content, grasshopperOffset);
                        grasshopperOffset += 4;
                        var grasshopperAlgorithmStatus = (AlgorithmStatus)content[grasshopperOffset];
                        grasshopperOffset++;
                        var grasshopperMissionState = (MissionState)content[grasshopperOffset];
                        grasshopperOffset++;
                        var angle = BitConverter.ToSingle(content, grasshopperOffset);
                        grasshopperOffset += 4;
                        var altitude = BitConverter.ToSingle(content, grasshopperOffset);
                        Grasshopper = new GrasshopperStatus(angle, altitude, leftRange, rightRange, algorithmStatusCode, grasshopperAlgorithmStatus, grasshopperMissionState);
                        _logger.DataHolderDispatchDataGrasshopperStatusType(
                            leftRange,
                            rightRange,
                            algorithmStatusCode,
                            grasshopperAlgorithmStatus,
                            grasshopperMissionState,
                            angle,
                            altitude,
                            null);
                        break;
                    case ObstacleAvoidanceStatusType:
                        // Layout: float range at 0, short-range flag at 4, lidar flag at 5,
                        // message length at 6, and UTF-8 text from byte 7. Take stops at the end
                        // of the array, so a length larger than the remaining bytes yields a
                        // shorter message.
                        var obs_algo_offset = 0;
                        float range = BitConverter.ToSingle(content, obs_algo_offset);
                        obs_algo_offset += 4;
                        bool shortRangeUsed = content[obs_algo_offset++] == 1;
                        bool lidarEnabled = content[obs_algo_offset++] == 1;
                        byte messageLength = content[obs_algo_offset];
                        byte[] messageBytes = content.Skip(7).Take(messageLength).ToArray();
                        string message = Encoding.UTF8.GetString(messageBytes);
                        ObstacleAvoidance = new ObstacleAvoidanceStatus(range, shortRangeUsed, lidarEnabled, message);
                        _logger.DataHolderDispatchDataObstacleAvoidanceStatusType(
                            range, shortRangeUsed, lidarEnabled, message, null);
                        break;
                    case TextMessageType:
                        // The status is always stored, but it is logged only when this holder's
                        // vehicle is the one currently selected in LinkViewModel.
                        LastMessage = new StatusMessage(Encoding.Default.GetString(content));

                        if (_owner.Vehicle.Id == GenericHost.GetHostInstance().Services.GetRequiredService<LinkViewModel>().CurrentVehicleId)
                        {
                            FindPrefix(LastMessage.Value.Message, out var prefix, out var text);
                            CustomPayloadMonitor.Internal.Logging.LoggerExtensions.GetLogger(prefix).GprDataHolderDispatchDataTextMessage(prefix, text, null);
                        }

                        break;
                    case SettingsType:
                        SettingsDetector.ParseSettingsMessage(content, out string voltage, out string enabled, out string delay);
                        SettingsDetector.Update(voltage, enabled, delay);
                        break;
                    case FirmwareType:
                        // Four consecutive ushorts (major, minor, patch, compatibility) at offsets
                        // 0, 2, 4 and 6 become Version(major, minor, patch, revision).
                        var index = 0;
                        var major = BitConverter.ToUInt16(content, index);
                        index += sizeof(ushort);

                        var minor = BitConverter.ToUInt16(content, index);
                        index += sizeof(ushort);

                        var patch = BitConverter.ToUInt16(content, index);
                        index += sizeof(ushort);

                        var compatibilitySerialization = BitConverter.ToUInt16(content, index);

                        // The version message is broadcast for every firmware packet. The
                        // compatibility check and the vehicle's request flag are set only while
                        // the checker is not already running.
                        WeakReferenceMessenger.Default.Send(new FirmwareVersionMessage(new Version(major, minor, patch, compatibilitySerialization)));

                        if (!FirmwareVersionChecker.Running)
                        {
                            FirmwareVersionChecker.CheckCompatibilityAndDisplayVersion(major, minor, patch, compatibilitySerialization);
                            // The owner is cast to PayloadSubsystem here. Any other owner type
                            // throws, and the catch below logs it.
                            var vehicle = ((PayloadSubsystem)_owner)?.Vehicle;
                            if (vehicle is not null) vehicle.IsFirmvareVersionRequested = true;
                        }
                        break;
                    default:
                        // When a new type id's parse throws, the placeholder with value -1 and
                        // Health.NoValue stays in the dictionary.
                        if (!ScalarSensors.ContainsKey(type))
                        {
                            ScalarSensors.Add(type, new ScalarSensorStatus(-1f, Health.NoValue, type));
                        }
                        ScalarSensors[type] = ParseScalarSensorData(content, type);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors from short or malformed content end up here, are logged, and the message
                // is dropped. Properties already assigned for that message keep their new values.
                _logger.DataHolderDispatchDataError(ex);
            }
        }

        /// <summary>
        /// Parses scalar sensor data received from the host.
        /// </summary>
        private static ScalarSensorStatus ParseScalarSensorData(byte[] contents, ushort payloadMessageId)
        {
            var offset = 0;
            // A 6-byte payload carries one leading byte that is skipped. Example: with 5 bytes the
            // value is in bytes 0-3 and health in byte 4; with 6 bytes the value is in 1-4 and
            // health in 5.
            if (contents.Length == 6)
            {
                offset = 1;
            }
            var value = BitConverter.ToSingle(contents, offset);
            offset += 4;
            var health = (Health)contents[offset];

            return new ScalarSensorStatus(value, health, payloadMessageId);
        }

        private static void FindPrefix(string message, out string prefix, out string text)
        {
            // By default the SkyHub logger name is used and the whole message is kept as text.
            prefix = LoggerName.SkyHub.GetDescription();
            text = message;
            var start = message.IndexOf('[', StringComparison.InvariantCulture);
            var end = message.IndexOf(']', StringComparison.InvariantCulture);
            if (start == -1 || end == -1)
            {
                return;
            }
            // The text between the first '[' and the first ']' is taken as the logger name.
            // Example: "[Name] started" gives "Name".
            var shortPrefix = message[(start + 1)..end];

            // A bracketed name that matches no LoggerName description is ignored, and the full
            // message stays under the SkyHub prefix.
            if (Enum.GetValues<LoggerName>().All(l => l.GetDescription() != shortPrefix))
            {
                return;
            }
            prefix = shortPrefix;
            // The text is everything after ']', so a space that follows the bracket is kept.
            text = message[(end + 1)..];
        }
    }
}

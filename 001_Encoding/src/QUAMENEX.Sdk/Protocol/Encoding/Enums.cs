using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    // The enums that the protocol messages name. Only the members that the code uses are known;
    // the others hold a zero member so that default values serialise.
    [ProtoContract] public enum ActionCode { AC_NONE = 0 }
    [ProtoContract] public enum AltitudeFrame { AF_ABSOLUTE = 0, AF_RELATIVE = 1 }
    [ProtoContract] public enum AltitudeType { AT_WGS84 = 0, AT_AMSL = 1 }
    /// <summary>
    /// Success is an alias of COMPLETED. Both names are the same value 1 and cannot be told apart
    /// after decoding.
    /// </summary>
    [ProtoContract] public enum CommandStatus { UNKNOWN = 0, COMPLETED = 1, Success = COMPLETED, FAILED = 2 }
    [ProtoContract] public enum Component { C_UCS = 0, C_VSM = 1, C_HCI = 2 }
    [ProtoContract] public enum FailsafeAction { FA_CONTINUE = 0, FA_RTH = 1, FA_LAND = 2 }
    [ProtoContract] public enum FailsafeReason { FR_RC_LOST = 0, FR_GPS_LOST = 1, FR_LOW_BATTERY = 2, FR_DATALINK_LOST = 3 }
    [ProtoContract] public enum FeatureType { FT_NONE = 0 }
    [ProtoContract] public enum FigureType { FT_POINT = 0, FT_POLYGON = 1 }
    [ProtoContract] public enum IcaoAddressType { IAT_UNKNOWN = 0 }
    [ProtoContract] public enum MessageSeverity { MS_INFO = 0, MS_WARNING = 1, MS_ERROR = 2 }
    [ProtoContract] public enum NfzType { NT_NONE = 0 }
    [ProtoContract] public enum ObjectOrigin { OO_USER = 0 }
    [ProtoContract] public enum PanoramaMode { PM_NONE = 0 }
    [ProtoContract] public enum PayloadParameterType { PPT_NONE = 0 }
    [ProtoContract] public enum PayloadType { PT_NONE = 0 }
    [ProtoContract] public enum PoiMode { PM_NONE = 0 }
    [ProtoContract] public enum RecordingState { RS_OFF = 0, RS_ON = 1 }
    [ProtoContract] public enum RotationDirection { RD_CLOCKWISE = 0, RD_COUNTERCLOCKWISE = 1 }
    [ProtoContract] public enum RouteProcessingStatus { RPS_NONE = 0 }
    [ProtoContract] public enum Semantic { S_DEFAULT = 0, S_LATITUDE = 1, S_LONGITUDE = 2, S_PITCH = 3, S_ROLL = 4, S_HEADING = 5, S_CAPACITY_LEVEL = 6, S_DISTANCE = 7 }
    [ProtoContract] public enum SeverityLevel { SL_INFO = 0, SL_WARNING = 1, SL_ERROR = 2 }
    /// <summary>
    /// PAYLOAD, Payload and SUBSYSTEM_GPR are aliases of SUBSYSTEM_PAYLOAD, so all four are the
    /// value 1. Which name Enum.ToString returns for 1 is not fixed, so never compare on that
    /// string.
    /// </summary>
    [ProtoContract] public enum Subsystem
    {
        SUBSYSTEM_CONTROLLER = 0,
        SUBSYSTEM_PAYLOAD = 1,
        PAYLOAD = SUBSYSTEM_PAYLOAD,
        Payload = SUBSYSTEM_PAYLOAD,
        SUBSYSTEM_GPR = SUBSYSTEM_PAYLOAD
    }
    [ProtoContract] public enum TelemetryFormat { TF_CSV = 0 }
    /// <summary>
    /// This is not a proto contract. It is set locally by Telemetry.Validate and is never written
    /// to the wire.
    /// </summary>
    public enum TelemetryValidation { NAN, OUT_OF_RANGE }
    [ProtoContract] public enum TriggerState { TS_OFF = 0, TS_ON = 1 }
    [ProtoContract] public enum UserRole { UR_OPERATOR = 0, UR_ADMINISTRATOR = 1 }
    /// <summary>
    /// Only ValueRange uses this, to tag its limits. It is not part of any message.
    /// </summary>
    public enum ValueUnit { NONE, RADIANS }
    [ProtoContract] public enum VehicleParameterType { VPT_NONE = 0 }
    [ProtoContract] public enum VehicleSource { VS_HCI = 0, VS_VSM = 1 }
    [ProtoContract] public enum VehicleType { VT_FIXED_WING = 0, VT_MULTICOPTER = 1 }
    [ProtoContract] public enum WaypointTag { WT_NONE = 0 }
    [ProtoContract] public enum WaypointTurnType { WTT_NONE = 0 }
}

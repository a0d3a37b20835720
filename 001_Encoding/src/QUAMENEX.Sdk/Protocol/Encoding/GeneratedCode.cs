/*
 * Declares the protobuf-net message contracts that the protocol layer writes to and reads from the
 * wire. These include lookup records that pair a code string with a description, messages that
 * attach lists of those records or of cameras to another entity, an error record, and
 * request/response messages, most of which carry an integer client id. Each class is a mutable
 * holder with a public parameterless constructor, so the serializer creates an empty instance and
 * then assigns each tagged member as its field arrives. Repeated fields are read-only list
 * properties whose lists exist from construction, and optional scalars sit behind nullable backing
 * fields paired with Specified flags. Every class keeps fields it does not recognise in an
 * extension object, so those fields are carried through a read-then-write cycle.
 */
using scg = global::System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace QUAMENEX.Sdk.Protocol.Encoding {
/// <summary>
/// Pairs a turn-type code string with a human-readable description. The contract Name fixes the
/// message name used in the schema independently of the C# class name.
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"TurnTypeDto")]
  public class TurnTypeDto : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The public parameterless constructor is what protobuf-net calls before filling members, so
    /// every contract here keeps one even when it does nothing.
    /// </summary>
    public TurnTypeDto() {}
    
    private string _turnType;
    /// <summary>
    /// Tag 1, not the property name or declaration order, identifies this value on the wire, so
    /// changing a tag number breaks compatibility with peers that still use the old number.
    /// IsRequired makes the serializer emit the value whether or not it equals the type's default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"turnType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string TurnType {
      get { return _turnType; }
      set { _turnType = value; }
    }

    private string _description;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Description {
      get { return _description; }
      set { _description = value; }
    }
    /// <summary>
    /// Holds wire fields whose tags this class does not declare. It stays null until protobuf-net
    /// asks for it with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation keeps this off the public surface, so it is reachable
    /// only through an IExtensible reference. Extensible.GetExtensionObject creates the store
    /// through the ref argument when createIfMissing is true; otherwise it returns whatever is
    /// already there.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

/// <summary>
/// Attaches a list of turn-type records to one platform-and-vehicle pair, which is sent as a nested
/// message under tag 1.
/// </summary>
[global::ProtoBuf.ProtoContractAttribute(Name=@"PlatformTurnTypeDto")]
public class PlatformTurnTypeDto : global::ProtoBuf.IExtensible {
    public PlatformTurnTypeDto() {}
    private PlatformAndVehicleTypePairDto _platformAndVehicleType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"platformAndVehicleType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PlatformAndVehicleTypePairDto PlatformAndVehicleType {
      get { return _platformAndVehicleType; }
      set { _platformAndVehicleType = value; }
    }
    /// <summary>
    /// The list is created once and has no setter, so the deserializer appends incoming tag-2 items
    /// to it and callers must add or clear items instead of assigning a new list. It is never null:
    /// an empty list writes no tag-2 entries and reads back as empty. Each element is written as
    /// its own length-delimited entry, in list order.
    /// </summary>
    private readonly scg::List<TurnTypeDto> _turnTypes = new scg::List<TurnTypeDto>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"turnTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<TurnTypeDto> TurnTypes {
      get { return _turnTypes; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Same code-plus-description shape as the turn type, but for altitude types. Both string tags
  /// are required.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"AltitudeTypeDto")]
  public class AltitudeTypeDto : global::ProtoBuf.IExtensible {
    public AltitudeTypeDto() {}
    
    private string _altitudeType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"altitudeType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AltitudeType {
      get { return _altitudeType; }
      set { _altitudeType = value; }
    }

    private string _description;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Description {
      get { return _description; }
      set { _description = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

/// <summary>
/// Code-plus-description record for an altitude frame. It is the element type shared by the two
/// altitude-frame list messages that follow.
/// </summary>
[global::ProtoBuf.ProtoContractAttribute(Name=@"AltitudeFrameDto")]
public class AltitudeFrameDto : global::ProtoBuf.IExtensible {
    public AltitudeFrameDto() {}
    
    private string _altitudeFrame;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"altitudeFrame", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AltitudeFrame {
      get { return _altitudeFrame; }
      set { _altitudeFrame = value; }
    }

    private string _description;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Description {
      get { return _description; }
      set { _description = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

/// <summary>
/// Lists the altitude frames that apply to one platform. The platform value is required under tag
/// 1, and the frames are repeated under tag 2.
/// </summary>
[global::ProtoBuf.ProtoContractAttribute(Name=@"PlatformAltitudeFramesDto")]
  public class PlatformAltitudeFramesDto : global::ProtoBuf.IExtensible {
    public PlatformAltitudeFramesDto() {}

    private Platform _platform;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Platform Platform {
      get { return _platform; }
      set { _platform = value; }
    }
    /// <summary>
    /// Appended to during deserialization rather than replaced, so reusing an instance for a second
    /// read adds frames after the existing ones instead of overwriting them.
    /// </summary>
    private readonly scg::List<AltitudeFrameDto> _altitudeFrames = new scg::List<AltitudeFrameDto>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"altitudeFrames", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<AltitudeFrameDto> AltitudeFrames {
      get { return _altitudeFrames; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Same frame list as the platform variant, but keyed by a traversal algorithm. Because both use
  /// AltitudeFrameDto elements, frames can be moved between the two messages by copying items.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"AlgorithmAltitudeFramesDto")]
  public class AlgorithmAltitudeFramesDto : global::ProtoBuf.IExtensible {
    public AlgorithmAltitudeFramesDto() {}

    private TraverseAlgorithm _algorithm;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"algorithm", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public TraverseAlgorithm Algorithm {
      get { return _algorithm; }
      set { _algorithm = value; }
    }
    private readonly scg::List<AltitudeFrameDto> _altitudeFrames = new scg::List<AltitudeFrameDto>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"altitudeFrames", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<AltitudeFrameDto> AltitudeFrames {
      get { return _altitudeFrames; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Code-plus-description record for a facade scan pattern. Both tags are required.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"FacadeScanPatternDto")]
  public class FacadeScanPatternDto : global::ProtoBuf.IExtensible {
    public FacadeScanPatternDto() {}
    
    private string _facadeScanPattern;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"facadeScanPattern", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FacadeScanPattern {
      get { return _facadeScanPattern; }
      set { _facadeScanPattern = value; }
    }

    private string _description;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Description {
      get { return _description; }
      set { _description = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Code-plus-description record for an action-execution value. It is the element type of the
  /// algorithm list below.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ActionExecutionDto")]
  public class ActionExecutionDto : global::ProtoBuf.IExtensible {
    public ActionExecutionDto() {}
    
    private string _actionExecution;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"actionExecution", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ActionExecution {
      get { return _actionExecution; }
      set { _actionExecution = value; }
    }

    private string _description;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Description {
      get { return _description; }
      set { _description = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Lists action-execution records for one traversal algorithm. Unlike the other list messages,
  /// the property name is singular even though it holds many items.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"AlgorithmActionExecutionDto")]
  public class AlgorithmActionExecutionDto : global::ProtoBuf.IExtensible {
    public AlgorithmActionExecutionDto() {}

    private TraverseAlgorithm _algorithm;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"algorithm", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public TraverseAlgorithm Algorithm {
      get { return _algorithm; }
      set { _algorithm = value; }
    }
    /// <summary>
    /// Read-only list that is filled by appending, as with the other repeated fields. Callers
    /// populate it through Add before serializing.
    /// </summary>
    private readonly scg::List<ActionExecutionDto> _actionExecution = new scg::List<ActionExecutionDto>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"actionExecution", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<ActionExecutionDto> ActionExecution {
      get { return _actionExecution; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Describes one camera with a required numeric id, a required name and an optional short name.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"CameraDto")]
  public class CameraDto : global::ProtoBuf.IExtensible {
    public CameraDto() {}
    
    private int _cameraId;
    /// <summary>
    /// TwosComplement writes the int as a plain varint. For example, 5 takes one byte and 300 takes
    /// two, but any negative id takes ten bytes because it is sign-extended to 64 bits before
    /// encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"cameraId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CameraId {
      get { return _cameraId; }
      set { _cameraId = value; }
    }

    private string _cameraName;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"cameraName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CameraName {
      get { return _cameraName; }
      set { _cameraName = value; }
    }

    private string _cameraShortName;
    /// <summary>
    /// The getter falls back to "" so readers never see null. That also hides whether a short name
    /// was actually sent, so presence has to be checked through CameraShortNameSpecified.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"cameraShortName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CameraShortName {
      get { return _cameraShortName ?? ""; }
      set { _cameraShortName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool CameraShortNameSpecified {
      get { return _cameraShortName != null; }
      // The setter acts only when the requested state differs from the current one. For example,
      // setting true while the field is null stores the getter's "" and makes the field present as
      // an empty string; setting false while a value exists clears it to null; and repeating the
      // current state changes nothing.
      set { if (value == (_cameraShortName == null)) _cameraShortName = value ? this.CameraShortName : (string) null; }
    }
    /// <summary>
    /// protobuf-net and System.ComponentModel find ShouldSerializeX and ResetX by name through
    /// reflection, which is why they can stay private. Here they tie serialization and reset to the
    /// Specified flag.
    /// </summary>
    private bool ShouldSerializeCameraShortName() { return CameraShortNameSpecified; }
    private void ResetCameraShortName() { CameraShortNameSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

/// <summary>
/// Groups the cameras belonging to one profile id. The id is required, and the cameras are repeated
/// under tag 2.
/// </summary>
[global::ProtoBuf.ProtoContractAttribute(Name=@"ProfileCameraDto")]
  public class ProfileCameraDto : global::ProtoBuf.IExtensible {
    public ProfileCameraDto() {}

    private int _profileId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"profileId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProfileId {
      get { return _profileId; }
      set { _profileId = value; }
    }
    /// <summary>
    /// Each CameraDto is written as a separate nested tag-2 entry, so camera order in the list is
    /// the order on the wire and after reading.
    /// </summary>
    private readonly scg::List<CameraDto> _cameras = new scg::List<CameraDto>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"cameras", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<CameraDto> Cameras {
      get { return _cameras; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Bundles a list of commands with an optional vehicle. The commands list may be empty, and the
  /// vehicle may be absent.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"VehicleCommandsDto")]
  public class VehicleCommandsDto : global::ProtoBuf.IExtensible {
    public VehicleCommandsDto() {}

    /// <summary>
    /// DefaultValue(null) declares null as this member's default, so an unset vehicle is not
    /// written and a message without tag 1 leaves the property null after reading.
    /// </summary>
    private Vehicle _vehicle = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"vehicle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Vehicle Vehicle {
      get { return _vehicle; }
      set { _vehicle = value; }
    }
    /// <summary>
    /// Commands are appended in wire order during deserialization. Callers add to this list because
    /// it cannot be replaced.
    /// </summary>
    private readonly scg::List<Command> _commands = new scg::List<Command>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"commands", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<Command> Commands {
      get { return _commands; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Error record whose four fields are all optional, so an empty Error is valid on the wire. Each
  /// scalar uses the nullable-backing plus Specified pattern to keep "not sent" apart from a
  /// default value.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"Error")]
  public class Error : global::ProtoBuf.IExtensible {
    public Error() {}
    
    private string _errorMessage;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"errorMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ErrorMessage {
      // Returns "" when no message was sent. Use ErrorMessageSpecified to tell an absent message
      // from a sent empty one.
      get { return _errorMessage ?? ""; }
      set { _errorMessage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool ErrorMessageSpecified {
      get { return _errorMessage != null; }
      set { if (value == (_errorMessage == null)) _errorMessage = value ? this.ErrorMessage : (string) null; }
    }
    private bool ShouldSerializeErrorMessage() { return ErrorMessageSpecified; }
    private void ResetErrorMessage() { ErrorMessageSpecified = false; }

    /// <summary>
    /// The backing field is nullable, so assigning ErrorCode = 0 stores 0 and makes
    /// ErrorCodeSpecified true, which means the 0 is serialized. A missing tag 2 leaves the field
    /// null, and the getter reports 0.
    /// </summary>
    private int? _errorCode;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _errorCode ?? default(int); }
      set { _errorCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool ErrorCodeSpecified {
      get { return _errorCode != null; }
      // Same presence toggle as the other Specified setters. For example, setting true on an
      // absent code stores default(int), which is 0, and from then on that 0 is sent.
      set { if (value == (_errorCode == null)) _errorCode = value ? this.ErrorCode : (int?) null; }
    }
    private bool ShouldSerializeErrorCode() { return ErrorCodeSpecified; }
    private void ResetErrorCode() { ErrorCodeSpecified = false; }

    /// <summary>
    /// A three-state backing field: null means not sent, and false or true means sent with that
    /// value. The public getter collapses null to false.
    /// </summary>
    private bool? _isSuppressible;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"isSuppressible", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsSuppressible {
      get { return _isSuppressible ?? default(bool); }
      set { _isSuppressible = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool IsSuppressibleSpecified {
      get { return _isSuppressible != null; }
      // Setting IsSuppressibleSpecified to true while the field is unset stores false, so an
      // explicit false goes on the wire.
      set { if (value == (_isSuppressible == null)) _isSuppressible = value ? this.IsSuppressible : (bool?) null; }
    }
    private bool ShouldSerializeIsSuppressible() { return IsSuppressibleSpecified; }
    private void ResetIsSuppressible() { IsSuppressibleSpecified = false; }

    /// <summary>
    /// Optional nested detail under tag 4. It stays null and is not written unless assigned.
    /// </summary>
    private ErrorDetailWrapper _errorDetail = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"errorDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ErrorDetailWrapper ErrorDetail {
      get { return _errorDetail; }
      set { _errorDetail = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

/// <summary>
/// Request carrying a required client id, an optional locale string and an optional client protocol
/// version.
/// </summary>
[global::ProtoBuf.ProtoContractAttribute(Name=@"AuthorizeHciRequest")]
  public class AuthorizeHciRequest : global::ProtoBuf.IExtensible {
    public AuthorizeHciRequest() {}
    
    private int _clientId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClientId {
      get { return _clientId; }
      set { _clientId = value; }
    }

    /// <summary>
    /// Optional here, unlike the locale in SetHciLocaleRequest. An unset locale is omitted from the
    /// wire and reads back as "" through the getter.
    /// </summary>
    private string _locale;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"locale", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Locale {
      get { return _locale ?? ""; }
      set { _locale = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool LocaleSpecified {
      get { return _locale != null; }
      set { if (value == (_locale == null)) _locale = value ? this.Locale : (string) null; }
    }
    private bool ShouldSerializeLocale() { return LocaleSpecified; }
    private void ResetLocale() { LocaleSpecified = false; }

    /// <summary>
    /// Left null and not written unless the caller assigns a version. A receiver sees null when tag
    /// 3 is absent.
    /// </summary>
    private ProtocolVersion _clientVersion = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"clientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtocolVersion ClientVersion {
      get { return _clientVersion; }
      set { _clientVersion = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

/// <summary>
/// Response carrying a required client id and an optional server protocol version.
/// </summary>
[global::ProtoBuf.ProtoContractAttribute(Name=@"AuthorizeHciResponse")]
  public class AuthorizeHciResponse : global::ProtoBuf.IExtensible {
    public AuthorizeHciResponse() {}
    
    private int _clientId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClientId {
      get { return _clientId; }
      set { _clientId = value; }
    }

    /// <summary>
    /// Stays null when the sender omits tag 2, so readers must null-check it before use.
    /// </summary>
    private ProtocolVersion _serverVersion = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"serverVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtocolVersion ServerVersion {
      get { return _serverVersion; }
      set { _serverVersion = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

/// <summary>
/// Request carrying a required client id and a required locale string.
/// </summary>
[global::ProtoBuf.ProtoContractAttribute(Name=@"SetHciLocaleRequest")]
  public class SetHciLocaleRequest : global::ProtoBuf.IExtensible {
    public SetHciLocaleRequest() {}
    
    private int _clientId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClientId {
      get { return _clientId; }
      set { _clientId = value; }
    }

    /// <summary>
    /// Unlike the optional locale elsewhere, this getter returns the stored value directly with no
    /// "" fallback, so it can be null if never assigned or never received.
    /// </summary>
    private string _locale;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"locale", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Locale {
      get { return _locale; }
      set { _locale = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

/// <summary>
/// Has no declared fields. Unless extension data is present, an instance serializes to zero bytes,
/// and a zero-length payload deserializes to a valid empty instance.
/// </summary>
[global::ProtoBuf.ProtoContractAttribute(Name=@"SetHciLocaleResponse")]
  public class SetHciLocaleResponse : global::ProtoBuf.IExtensible {
    public SetHciLocaleResponse() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
/// <summary>
/// Request carrying a required client id and required login and password strings, each written as
/// length-delimited UTF-8 under tags 1 to 3.
/// </summary>
[global::ProtoBuf.ProtoContractAttribute(Name=@"LoginRequest")]
  public class LoginRequest : global::ProtoBuf.IExtensible {
    public LoginRequest() {}
    
    private int _clientId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClientId {
      get { return _clientId; }
      set { _clientId = value; }
    }

    /// <summary>
    /// Plain string fields with no presence flag. A null value stays null after assignment, because
    /// these getters apply no fallback.
    /// </summary>
    private string _userLogin;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"userLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string UserLogin {
      get { return _userLogin; }
      set { _userLogin = value; }
    }

    private string _userPassword;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"userPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string UserPassword {
      get { return _userPassword; }
      set { _userPassword = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

/// <summary>
/// Response carrying one required user value under tag 1. If the tag is missing on the wire, the
/// property is left at its initial null.
/// </summary>
[global::ProtoBuf.ProtoContractAttribute(Name=@"LoginResponse")]
  public class LoginResponse : global::ProtoBuf.IExtensible {
    public LoginResponse() {}
    
    private User _user;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public User User {
      get { return _user; }
      set { _user = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

/// <summary>
/// Request carrying only the required client id under tag 1.
/// </summary>
[global::ProtoBuf.ProtoContractAttribute(Name=@"LogoutRequest")]
public class LogoutRequest : global::ProtoBuf.IExtensible {
    public LogoutRequest() {}
    
    private int _clientId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClientId {
      get { return _clientId; }
      set { _clientId = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

/// <summary>
/// Message with no declared fields. Its only possible content is extension data, so a plain
/// instance encodes as an empty payload.
/// </summary>
[global::ProtoBuf.ProtoContractAttribute(Name=@"LogoutResponse")]
public class LogoutResponse : global::ProtoBuf.IExtensible {
    public LogoutResponse() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

/// <summary>
/// Request carrying a required client id, a required vehicle and a required WGS84 location, with
/// the location nested as its own message under tag 3.
/// </summary>
[global::ProtoBuf.ProtoContractAttribute(Name=@"CheckLocationRequest")]
public class CheckLocationRequest : global::ProtoBuf.IExtensible {
    public CheckLocationRequest() {}
    
    private int _clientId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClientId {
      get { return _clientId; }
      set { _clientId = value; }
    }

    private Vehicle _vehicle;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"vehicle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Vehicle Vehicle {
      get { return _vehicle; }
      set { _vehicle = value; }
    }

    private Wgs84LocationDto _location;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Wgs84LocationDto Location {
      get { return _location; }
      set { _location = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

/// <summary>
/// Response carrying a required passable flag and an optional message string.
/// </summary>
[global::ProtoBuf.ProtoContractAttribute(Name=@"CheckLocationResponse")]
public class CheckLocationResponse : global::ProtoBuf.IExtensible {
    public CheckLocationResponse() {}
    
    private bool _passable;
    /// <summary>
    /// The bool is encoded as a varint 0 or 1. Because it is required, false is written explicitly
    /// rather than left for the reader to assume.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"passable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool Passable {
      get { return _passable; }
      set { _passable = value; }
    }

    private string _message;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Message {
      // Returns "" when no message was sent. MessageSpecified tells an absent message from an
      // empty one.
      get { return _message ?? ""; }
      set { _message = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool MessageSpecified {
      get { return _message != null; }
      // Toggles presence only when the requested state differs from the current one. For example,
      // setting true on an absent message stores "", and setting false on a present one clears it
      // to null so it is no longer serialized.
      set { if (value == (_message == null)) _message = value ? this.Message : (string) null; }
    }
    private bool ShouldSerializeMessage() { return MessageSpecified; }
    private void ResetMessage() { MessageSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request carrying a required client id and a required route, with the route nested under tag 2.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ProcessRouteRequest")]
  public class ProcessRouteRequest : global::ProtoBuf.IExtensible {
    public ProcessRouteRequest() {}
    
    private int _clientId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClientId {
      get { return _clientId; }
      set { _clientId = value; }
    }

    private Route _route;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"route", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Route Route {
      get { return _route; }
      set { _route = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

/// <summary>
/// Response carrying one required processed-route value under tag 1. That value is null on a fresh
/// instance until it is assigned or read from the wire.
/// </summary>
[global::ProtoBuf.ProtoContractAttribute(Name=@"ProcessRouteResponse")]
  public class ProcessRouteResponse : global::ProtoBuf.IExtensible {
    public ProcessRouteResponse() {}
    
    private ProcessedRoute _processedRoute;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"processedRoute", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProcessedRoute ProcessedRoute {
      get { return _processedRoute; }
      set { _processedRoute = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same lazily created unknown-field store as every other contract here. It is what lets fields
    /// this class does not declare be re-emitted when the instance is written back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

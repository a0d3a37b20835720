/*
 * Defines protobuf-net message contracts for a request/response protocol: updating selected fields
 * of a wrapped object, deleting an object, fetching mapping tables, and acquiring, releasing and
 * checking object locks. Each class only holds data, and protobuf-net reads and writes it by the
 * tag numbers in the ProtoMember attributes, so the tags, not the property order, must match the
 * peer. Optional scalars use a nullable backing field with Specified, ShouldSerialize and Reset
 * members, so an unset value differs on the wire from false or zero. Instances share no state, and
 * lists are created with the object and never replaced.
 */
#pragma warning disable CS1591, CS0612

#region Designer generated code

using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
  /// <summary>
  /// Asks for some fields of a wrapped object to be updated, with an optional lock flag, and lists
  /// in FieldNames the fields the request covers.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"UpdateObjectFieldsRequest")]
  public class UpdateObjectFieldsRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Written with ZigZag encoding (tag 1): -1 becomes varint 1, a single byte, instead of the ten
    /// bytes a plain negative int would take.
    /// </summary>
    private int _clientId;
    private string _objectType;
    private QUAMENEX.Sdk.Protocol.Encoding.DomainObjectWrapper _object;
    /// <summary>
    /// Readonly and created with the object, so FieldNames is never null and callers fill it in
    /// place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _fieldNames = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Nullable so "never set" (null) stays distinct from an explicit false. Only a non-null value
    /// is serialized.
    /// </summary>
    private bool? _acquireLock;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"clientId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ClientId
    {
      get { return _clientId; }
      set { _clientId = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"objectType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ObjectType
    {
      get { return _objectType; }
      set { _objectType = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"object", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public QUAMENEX.Sdk.Protocol.Encoding.DomainObjectWrapper Object
    {
      get { return _object; }
      set { _object = value; }
    }

    /// <summary>
    /// Repeated field with a getter only. Each name is written as its own tag-4 entry, and an empty
    /// list writes nothing. On reading, protobuf-net appends to this existing list instead of
    /// assigning a new one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name = @"fieldNames", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> FieldNames
    {
      get { return _fieldNames; }
    }

    /// <summary>
    /// Optional tag 5. The setter always makes the value present, even when it is false, because it
    /// stores into the nullable field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"acquireLock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool AcquireLock
    {
      // An unset value reads as false, so the getter alone cannot tell "unset" from "false". Check
      // AcquireLockSpecified for that.
      get { return _acquireLock ?? default(bool); }
      set { _acquireLock = value; }
    }
    /// <summary>
    /// Reports and controls whether AcquireLock is present. XmlIgnore keeps this helper out of
    /// XmlSerializer output.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    public bool AcquireLockSpecified
    {
      get { return _acquireLock != null; }
      // Acts only when the request changes presence. From null, setting true stores the getter's
      // default (false). From a stored value, setting false clears it to null. Setting true when a
      // value exists, or false when none does, changes nothing.
      set { if (value == (_acquireLock == null)) _acquireLock = value ? AcquireLock : (bool?)null; }
    }
    /// <summary>
    /// protobuf-net calls this before writing tag 5, so the member is emitted only when a value is
    /// present.
    /// </summary>
    private bool ShouldSerializeAcquireLock() { return AcquireLockSpecified; }
    /// <summary>
    /// Clears the value back to unset by going through the Specified setter, which nulls the field.
    /// </summary>
    private void ResetAcquireLock() { AcquireLockSpecified = false; }

    /// <summary>
    /// Created only on demand. It holds fields read from the wire that have no member here, so they
    /// are kept if the message is written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation. With createIfMissing false it returns the current
    /// store, which may be null. With true, the library allocates the store into the field through
    /// the ref argument.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries the object type and the wrapped object back. Both are tagged required, so they are
  /// written even when they hold default values.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"UpdateObjectFieldsResponse")]
  public class UpdateObjectFieldsResponse : global::ProtoBuf.IExtensible
  {
    private string _objectType;
    private QUAMENEX.Sdk.Protocol.Encoding.DomainObjectWrapper _object;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"objectType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ObjectType
    {
      get { return _objectType; }
      set { _objectType = value; }
    }

    /// <summary>
    /// Required message-typed member at tag 2, nested as a length-delimited sub-message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"object", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public QUAMENEX.Sdk.Protocol.Encoding.DomainObjectWrapper Object
    {
      get { return _object; }
      set { _object = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Identifies one object to delete by client, type name and numeric id. All three are required
  /// members.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"DeleteObjectRequest")]
  public class DeleteObjectRequest : global::ProtoBuf.IExtensible
  {
    private int _clientId;
    private string _objectType;
    private int _objectId;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"clientId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ClientId
    {
      get { return _clientId; }
      set { _clientId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"objectType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ObjectType
    {
      get { return _objectType; }
      set { _objectType = value; }
    }

    /// <summary>
    /// ZigZag-encoded like ClientId, so negative ids stay compact. For example, -2 encodes as
    /// varint 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"objectId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ObjectId
    {
      get { return _objectId; }
      set { _objectId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Echoes the deleted object's type and id, plus an optional version that is written only when it
  /// has been set.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"DeleteObjectResponse")]
  public class DeleteObjectResponse : global::ProtoBuf.IExtensible
  {
    private string _objectType;
    private int _objectId;
    private int? _objectVersion;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"objectType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ObjectType
    {
      get { return _objectType; }
      set { _objectType = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"objectId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ObjectId
    {
      get { return _objectId; }
      set { _objectId = value; }
    }
    
    /// <summary>
    /// Optional ZigZag int at tag 3. An unset value reads as 0, so a real version of 0 can only be
    /// told apart through ObjectVersionSpecified.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"objectVersion", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ObjectVersion
    {
      get { return _objectVersion ?? default(int); }
      set { _objectVersion = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool ObjectVersionSpecified
    {
      get { return _objectVersion != null; }
      // Same presence rule as the other Specified setters. Turning it on from null stores 0, and
      // turning it off from any value stores null.
      set { if (value == (_objectVersion == null)) _objectVersion = value ? ObjectVersion : (int?)null; }
    }
    private bool ShouldSerializeObjectVersion() { return ObjectVersionSpecified; }
    private void ResetObjectVersion() { ObjectVersionSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries one optional flag for each kind of mapping table the sender asks for. A flag that was
  /// never set is not written at all, which is distinct from one written as false.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"GetMappingRequest")]
  public class GetMappingRequest : global::ProtoBuf.IExtensible
  {
    private int _clientId;
    /// <summary>
    /// Every flag below uses the nullable-backing pattern. Each one also has a ShouldSerialize
    /// method that protobuf-net consults before writing it.
    /// </summary>
    private bool? _getAlgorithms;
    private bool? _getFailsafeActions;
    private bool? _getWaypointTurnTypes;
    private bool? _getActionExecutions;
    private bool? _getCameras;
    private bool? _getAltitudeTypes;
    private bool? _getFacadeScanPatterns;
    private bool? _getAltitudeFrames;
    private bool? _getPlatformParameters;
    private bool? _getPayloadParameters;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"clientId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ClientId
    {
      get { return _clientId; }
      set { _clientId = value; }
    }

    /// <summary>
    /// Optional tag 2. Assigning false still marks it present, so false is sent explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"getAlgorithms", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool GetAlgorithms
    {
      get { return _getAlgorithms ?? default(bool); }
      set { _getAlgorithms = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool GetAlgorithmsSpecified
    {
      get { return _getAlgorithms != null; }
      // The presence toggle behaves as in the other messages: enabling it from unset stores false,
      // and disabling it clears the value to null.
      set { if (value == (_getAlgorithms == null)) _getAlgorithms = value ? GetAlgorithms : (bool?)null; }
    }
    private bool ShouldSerializeGetAlgorithms() { return GetAlgorithmsSpecified; }
    private void ResetGetAlgorithms() { GetAlgorithmsSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"getFailsafeActions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool GetFailsafeActions
    {
      get { return _getFailsafeActions ?? default(bool); }
      set { _getFailsafeActions = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool GetFailsafeActionsSpecified
    {
      get { return _getFailsafeActions != null; }
      set { if (value == (_getFailsafeActions == null)) _getFailsafeActions = value ? GetFailsafeActions : (bool?)null; }
    }
    private bool ShouldSerializeGetFailsafeActions() { return GetFailsafeActionsSpecified; }
    private void ResetGetFailsafeActions() { GetFailsafeActionsSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"getWaypointTurnTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool GetWaypointTurnTypes
    {
      get { return _getWaypointTurnTypes ?? default(bool); }
      set { _getWaypointTurnTypes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool GetWaypointTurnTypesSpecified
    {
      get { return _getWaypointTurnTypes != null; }
      set { if (value == (_getWaypointTurnTypes == null)) _getWaypointTurnTypes = value ? GetWaypointTurnTypes : (bool?)null; }
    }
    private bool ShouldSerializeGetWaypointTurnTypes() { return GetWaypointTurnTypesSpecified; }
    private void ResetGetWaypointTurnTypes() { GetWaypointTurnTypesSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"getActionExecutions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool GetActionExecutions
    {
      get { return _getActionExecutions ?? default(bool); }
      set { _getActionExecutions = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool GetActionExecutionsSpecified
    {
      get { return _getActionExecutions != null; }
      set { if (value == (_getActionExecutions == null)) _getActionExecutions = value ? GetActionExecutions : (bool?)null; }
    }
    private bool ShouldSerializeGetActionExecutions() { return GetActionExecutionsSpecified; }
    private void ResetGetActionExecutions() { GetActionExecutionsSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"getCameras", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool GetCameras
    {
      get { return _getCameras ?? default(bool); }
      set { _getCameras = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool GetCamerasSpecified
    {
      get { return _getCameras != null; }
      set { if (value == (_getCameras == null)) _getCameras = value ? GetCameras : (bool?)null; }
    }
    private bool ShouldSerializeGetCameras() { return GetCamerasSpecified; }
    private void ResetGetCameras() { GetCamerasSpecified = false; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"getAltitudeTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool GetAltitudeTypes
    {
      get { return _getAltitudeTypes ?? default(bool); }
      set { _getAltitudeTypes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool GetAltitudeTypesSpecified
    {
      get { return _getAltitudeTypes != null; }
      set { if (value == (_getAltitudeTypes == null)) _getAltitudeTypes = value ? GetAltitudeTypes : (bool?)null; }
    }
    private bool ShouldSerializeGetAltitudeTypes() { return GetAltitudeTypesSpecified; }
    private void ResetGetAltitudeTypes() { GetAltitudeTypesSpecified = false; }

    /// <summary>
    /// No member here uses tag 8, so numbering jumps from 7 to 9. The wire pairs values by these
    /// numbers, so renumbering breaks compatibility with the peer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"getFacadeScanPatterns", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool GetFacadeScanPatterns
    {
      get { return _getFacadeScanPatterns ?? default(bool); }
      set { _getFacadeScanPatterns = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool GetFacadeScanPatternsSpecified
    {
      get { return _getFacadeScanPatterns != null; }
      set { if (value == (_getFacadeScanPatterns == null)) _getFacadeScanPatterns = value ? GetFacadeScanPatterns : (bool?)null; }
    }
    private bool ShouldSerializeGetFacadeScanPatterns() { return GetFacadeScanPatternsSpecified; }
    private void ResetGetFacadeScanPatterns() { GetFacadeScanPatternsSpecified = false; }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"getAltitudeFrames", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool GetAltitudeFrames
    {
      get { return _getAltitudeFrames ?? default(bool); }
      set { _getAltitudeFrames = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool GetAltitudeFramesSpecified
    {
      get { return _getAltitudeFrames != null; }
      set { if (value == (_getAltitudeFrames == null)) _getAltitudeFrames = value ? GetAltitudeFrames : (bool?)null; }
    }
    private bool ShouldSerializeGetAltitudeFrames() { return GetAltitudeFramesSpecified; }
    private void ResetGetAltitudeFrames() { GetAltitudeFramesSpecified = false; }

    /// <summary>
    /// Optional tag 11. An unset flag reads as false through the getter.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"getPlatformParameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool GetPlatformParameters
    {
      get { return _getPlatformParameters ?? default(bool); }
      set { _getPlatformParameters = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool GetPlatformParametersSpecified
    {
      get { return _getPlatformParameters != null; }
      set { if (value == (_getPlatformParameters == null)) _getPlatformParameters = value ? GetPlatformParameters : (bool?)null; }
    }
    private bool ShouldSerializeGetPlatformParameters() { return GetPlatformParametersSpecified; }
    private void ResetGetPlatformParameters() { GetPlatformParametersSpecified = false; }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"getPayloadParameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool GetPayloadParameters
    {
      get { return _getPayloadParameters ?? default(bool); }
      set { _getPayloadParameters = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool GetPayloadParametersSpecified
    {
      get { return _getPayloadParameters != null; }
      set { if (value == (_getPayloadParameters == null)) _getPayloadParameters = value ? GetPayloadParameters : (bool?)null; }
    }
    private bool ShouldSerializeGetPayloadParameters() { return GetPayloadParametersSpecified; }
    private void ResetGetPayloadParameters() { GetPayloadParametersSpecified = false; }
    /// <summary>
    /// Holds unknown fields for this message, the same way the other contracts in this file do.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Returns mapping tables keyed by the same tag layout as GetMappingRequest. Each table is a
  /// nested message that stays null when it is absent, and the two parameter sets are lists.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"GetMappingResponse")]
  public class GetMappingResponse : global::ProtoBuf.IExtensible
  {
    private int _clientId;
    private QUAMENEX.Sdk.Protocol.Encoding.AlgorithmsMappingDto _algorithmsMapping;
    private QUAMENEX.Sdk.Protocol.Encoding.FailsafeActionsMappingDto _failsafeActionsMapping;
    private QUAMENEX.Sdk.Protocol.Encoding.TurnTypesMappingDto _waypointTurnTypesMapping;
    private QUAMENEX.Sdk.Protocol.Encoding.ActionExecutionsMappingDto _actionExecutionsMapping;
    private QUAMENEX.Sdk.Protocol.Encoding.CamerasMappingDto _camerasMapping;
    private QUAMENEX.Sdk.Protocol.Encoding.AltitudeTypesMappingDto _altitudeTypesMapping;
    private QUAMENEX.Sdk.Protocol.Encoding.FacadeScanPatternsMappingDto _facadeScanPaterrnsMapping;
    private QUAMENEX.Sdk.Protocol.Encoding.AltitudeFramesMappingDto _altitudeFramesMapping;
    /// <summary>
    /// Readonly lists created with the object. An empty list writes nothing, and readers append
    /// entries to it in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<QUAMENEX.Sdk.Protocol.Encoding.PlatformParametersDto> _platformParameters = new global::System.Collections.Generic.List<QUAMENEX.Sdk.Protocol.Encoding.PlatformParametersDto>();
    private readonly global::System.Collections.Generic.List<QUAMENEX.Sdk.Protocol.Encoding.PayloadParametersMappingDto> _payloadParameters = new global::System.Collections.Generic.List<QUAMENEX.Sdk.Protocol.Encoding.PayloadParametersMappingDto>();
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"clientId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ClientId
    {
      get { return _clientId; }
      set { _clientId = value; }
    }

    /// <summary>
    /// The DefaultValue here is null, the default of a reference type. Unlike the optional flags,
    /// presence is shown by a non-null value and there is no Specified member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"algorithmsMapping", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(QUAMENEX.Sdk.Protocol.Encoding.AlgorithmsMappingDto))]
    public QUAMENEX.Sdk.Protocol.Encoding.AlgorithmsMappingDto AlgorithmsMapping
    {
      get { return _algorithmsMapping; }
      set { _algorithmsMapping = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"failsafeActionsMapping", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(QUAMENEX.Sdk.Protocol.Encoding.FailsafeActionsMappingDto))]
    public QUAMENEX.Sdk.Protocol.Encoding.FailsafeActionsMappingDto FailsafeActionsMapping
    {
      get { return _failsafeActionsMapping; }
      set { _failsafeActionsMapping = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"waypointTurnTypesMapping", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(QUAMENEX.Sdk.Protocol.Encoding.TurnTypesMappingDto))]
    public QUAMENEX.Sdk.Protocol.Encoding.TurnTypesMappingDto WaypointTurnTypesMapping
    {
      get { return _waypointTurnTypesMapping; }
      set { _waypointTurnTypesMapping = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"actionExecutionsMapping", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(QUAMENEX.Sdk.Protocol.Encoding.ActionExecutionsMappingDto))]
    public QUAMENEX.Sdk.Protocol.Encoding.ActionExecutionsMappingDto ActionExecutionsMapping
    {
      get { return _actionExecutionsMapping; }
      set { _actionExecutionsMapping = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"camerasMapping", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(QUAMENEX.Sdk.Protocol.Encoding.CamerasMappingDto))]
    public QUAMENEX.Sdk.Protocol.Encoding.CamerasMappingDto CamerasMapping
    {
      get { return _camerasMapping; }
      set { _camerasMapping = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"altitudeTypesMapping", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(QUAMENEX.Sdk.Protocol.Encoding.AltitudeTypesMappingDto))]
    public QUAMENEX.Sdk.Protocol.Encoding.AltitudeTypesMappingDto AltitudeTypesMapping
    {
      get { return _altitudeTypesMapping; }
      set { _altitudeTypesMapping = value; }
    }

    /// <summary>
    /// The binary encoding identifies this member by tag 9. The Name string, spelled as shown, only
    /// labels the member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"facadeScanPaterrnsMapping", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(QUAMENEX.Sdk.Protocol.Encoding.FacadeScanPatternsMappingDto))]
    public QUAMENEX.Sdk.Protocol.Encoding.FacadeScanPatternsMappingDto FacadeScanPaterrnsMapping
    {
      get { return _facadeScanPaterrnsMapping; }
      set { _facadeScanPaterrnsMapping = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"altitudeFramesMapping", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(QUAMENEX.Sdk.Protocol.Encoding.AltitudeFramesMappingDto))]
    public QUAMENEX.Sdk.Protocol.Encoding.AltitudeFramesMappingDto AltitudeFramesMapping
    {
      get { return _altitudeFramesMapping; }
      set { _altitudeFramesMapping = value; }
    }

    /// <summary>
    /// Repeated tag 11. Each PlatformParametersDto is written as a separate length-delimited entry
    /// in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name = @"platformParameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QUAMENEX.Sdk.Protocol.Encoding.PlatformParametersDto> PlatformParameters
    {
      get { return _platformParameters; }
    }

    /// <summary>
    /// Repeated tag 12 of PayloadParametersMappingDto, with the same list behaviour as
    /// PlatformParameters.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, Name = @"payloadParameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QUAMENEX.Sdk.Protocol.Encoding.PayloadParametersMappingDto> PayloadParameters
    {
      get { return _payloadParameters; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Names an object by client, type and id, the same three required members used by
  /// DeleteObjectRequest and CheckLockRequest.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"AcquireLockRequest")]
  public class AcquireLockRequest : global::ProtoBuf.IExtensible
  {
    private int _clientId;
    private string _objectType;
    private int _objectId;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"clientId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ClientId
    {
      get { return _clientId; }
      set { _clientId = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"objectType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ObjectType
    {
      get { return _objectType; }
      set { _objectType = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"objectId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ObjectId
    {
      get { return _objectId; }
      set { _objectId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has no members, so on the wire it is an empty message of zero bytes. Only fields it does not
  /// define can arrive, and they land in the extension store.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"AcquireLockResponse")]
  public class AcquireLockResponse : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Names a lock by client, type and id, with an optional IfExclusive flag that is sent only when
  /// it has been set.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"ReleaseLockRequest")]
  public class ReleaseLockRequest : global::ProtoBuf.IExtensible
  {
    private int _clientId;
    private string _objectType;
    private int _objectId;
    private bool? _ifExclusive;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"clientId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ClientId
    {
      get { return _clientId; }
      set { _clientId = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"objectType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ObjectType
    {
      get { return _objectType; }
      set { _objectType = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"objectId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ObjectId
    {
      get { return _objectId; }
      set { _objectId = value; }
    }
    
    /// <summary>
    /// Optional tag 4. An unset value reads as false, so use IfExclusiveSpecified to tell whether
    /// false was sent explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"ifExclusive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IfExclusive
    {
      get { return _ifExclusive ?? default(bool); }
      set { _ifExclusive = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool IfExclusiveSpecified
    {
      get { return _ifExclusive != null; }
      // Same presence toggle as above: enabling it from null stores false, and disabling it from
      // any value stores null.
      set { if (value == (_ifExclusive == null)) _ifExclusive = value ? IfExclusive : (bool?)null; }
    }
    private bool ShouldSerializeIfExclusive() { return IfExclusiveSpecified; }
    private void ResetIfExclusive() { IfExclusiveSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Empty message, like AcquireLockResponse. It serializes to zero bytes apart from any unknown
  /// fields kept in the extension store.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"ReleaseLockResponse")]
  public class ReleaseLockResponse : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries the same three required identifiers as AcquireLockRequest and ReleaseLockRequest, with
  /// no optional members.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"CheckLockRequest")]
  public class CheckLockRequest : global::ProtoBuf.IExtensible
  {
    private int _clientId;
    private string _objectType;
    private int _objectId;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"clientId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ClientId
    {
      get { return _clientId; }
      set { _clientId = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"objectType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ObjectType
    {
      get { return _objectType; }
      set { _objectType = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"objectId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ObjectId
    {
      get { return _objectId; }
      set { _objectId = value; }
    }
    /// <summary>
    /// Extension storage that keeps unknown tags so they round-trip, allocated only when the
    /// library asks for it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
}

#pragma warning restore CS1591, CS0612

/*
 * Defines the protobuf-net message contracts for request and response pairs: converting route
 * altitudes, changing a route's vehicle profile, looking up parameter selection values, sampling
 * elevation profiles, calculating splines, and importing or exporting routes, missions and
 * telemetry. Each request class carries a client id at tag 1 plus its inputs, and each response
 * class carries only results. None of them hold logic beyond storing properties. protobuf-net
 * reads the ProtoMember tags, required flags and data formats to map properties to wire fields,
 * and calls the private ShouldSerialize and Reset methods to decide whether an optional scalar is
 * written. Every class implements IExtensible, so fields with tags it does not declare are kept in
 * an extension object rather than discarded.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding {
  /// <summary>
  /// Request to express a route's altitudes in another altitude type; the contract Name sets the
  /// message name on the wire independently of the C# class name.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ConvertRouteAltitudesRequest")]
  public class ConvertRouteAltitudesRequest : global::ProtoBuf.IExtensible {
    public ConvertRouteAltitudesRequest() {}
    
    private int _clientId;
    /// <summary>
    /// Tag 1 and the TwosComplement (plain varint) format are part of the wire contract shared with
    /// peers, so changing either breaks decoding on the other side. Because the member is required,
    /// it is written even when the id is zero.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClientId {
      get { return _clientId; }
      set { _clientId = value; }
    }
    private Route _route;
    /// <summary>
    /// Embedded message (DataFormat.Default), written as a length-delimited field holding the
    /// serialized Route.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"route", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Route Route {
      get { return _route; }
      set { _route = value; }
    }
    private AltitudeType _altitudeType;
    /// <summary>
    /// Uses tag 4 while no member of this class has tag 3. Tags, not declaration order or
    /// contiguity, identify fields on the wire, so the number must stay as it is.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"altitudeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public AltitudeType AltitudeType {
      get { return _altitudeType; }
      set { _altitudeType = value; }
    }
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare.
    /// Extensible.GetExtensionObject creates it lazily only when createIfMissing is true, so a
    /// message without unknown fields never allocates one.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so the method is reachable only through an IExtensible
    /// reference; protobuf-net calls it during reads and writes to store and replay unknown fields.
    /// Every class below repeats this same pair.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Reply to ConvertRouteAltitudesRequest; its only field is the required route holding the
  /// converted altitudes.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ConvertRouteAltitudesResponse")]
  public class ConvertRouteAltitudesResponse : global::ProtoBuf.IExtensible {
    public ConvertRouteAltitudesResponse() {}
    
    private Route _route;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"route", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Route Route {
      get { return _route; }
      set { _route = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Request to move a route onto a different vehicle profile; both the route and the new profile
  /// are embedded messages, and both are required.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ChangeRouteVehicleProfileRequest")]
  public class ChangeRouteVehicleProfileRequest : global::ProtoBuf.IExtensible {
    public ChangeRouteVehicleProfileRequest() {}
    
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
    private VehicleProfile _newProfile;
    /// <summary>
    /// Tag 3 follows directly after the route's tag 2 here, unlike ConvertRouteAltitudesRequest,
    /// which skips tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"newProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public VehicleProfile NewProfile {
      get { return _newProfile; }
      set { _newProfile = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Reply carrying the reworked route plus any number of warning strings produced while changing
  /// the profile.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ChangeRouteVehicleProfileResponse")]
  public class ChangeRouteVehicleProfileResponse : global::ProtoBuf.IExtensible {
    public ChangeRouteVehicleProfileResponse() {}
    
    private Route _route;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"route", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Route Route {
      get { return _route; }
      set { _route = value; }
    }
    /// <summary>
    /// Readonly and exposed without a setter: protobuf-net fills it by adding to this existing list
    /// during deserialization, and callers add warnings instead of assigning a new list. An empty
    /// list writes no field at all, so "no warnings" and "field absent" read back identically.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _warningMessage = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"warningMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> WarningMessage {
      get { return _warningMessage; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Request for the selection values of a route's parameters under a given traverse algorithm.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"GetParametersSelectionValuesRequest")]
  public class GetParametersSelectionValuesRequest : global::ProtoBuf.IExtensible {
    public GetParametersSelectionValuesRequest() {}
    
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
    private TraverseAlgorithm _algorithm;
    /// <summary>
    /// Uses DataFormat.Default, unlike the TwosComplement format on AltitudeType and
    /// TelemetryFormat, so its encoding follows whatever contract TraverseAlgorithm itself
    /// declares.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"algorithm", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public TraverseAlgorithm Algorithm {
      get { return _algorithm; }
      set { _algorithm = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Reply whose single repeated field lists the selections; an empty reply serializes to no bytes
  /// for that field.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"GetParametersSelectionValuesResponse")]
  public class GetParametersSelectionValuesResponse : global::ProtoBuf.IExtensible {
    public GetParametersSelectionValuesResponse() {}
    
    /// <summary>
    /// Same readonly-list pattern as WarningMessage: items are appended during deserialization, and
    /// the reference never changes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Selection> _selections = new global::System.Collections.Generic.List<Selection>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"selections", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Selection> Selections {
      get { return _selections; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Request for elevation samples along a list of locations, with a required sampling step and an
  /// optional number.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"GetElevationProfileRequest")]
  public class GetElevationProfileRequest : global::ProtoBuf.IExtensible {
    public GetElevationProfileRequest() {}
    
    private int _clientId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClientId {
      get { return _clientId; }
      set { _clientId = value; }
    }
    /// <summary>
    /// Declared before SamplingStep but carries tag 4. protobuf-net orders fields by tag when
    /// writing, so the declaration order here has no effect on the bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Wgs84LocationDto> _locations = new global::System.Collections.Generic.List<Wgs84LocationDto>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"locations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Wgs84LocationDto> Locations {
      get { return _locations; }
    }
  
    private double _samplingStep;
    /// <summary>
    /// Required, so it is written even when the step is 0.0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"samplingStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double SamplingStep {
      get { return _samplingStep; }
      set { _samplingStep = value; }
    }
    /// <summary>
    /// Nullable backing field: null means "not set", which stays distinct from an explicitly set 0.
    /// </summary>
    private int? _number;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Number {
      get { return _number ?? default(int); }
      set { _number = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool NumberSpecified {
      get { return _number != null; }
      set { if (value == (_number == null)) _number = value ? Number : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds these two methods by naming convention. ShouldSerializeNumber makes it
    /// skip tag 5 while the value is unset, and ResetNumber returns the member to unset.
    /// </summary>
    private bool ShouldSerializeNumber() => NumberSpecified;
    private void ResetNumber() => NumberSpecified = false;
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Reply with three separate repeated fields. Nothing in this class ties their lengths together
  /// or pairs their entries by index.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"GetElevationProfileResponse")]
  public class GetElevationProfileResponse : global::ProtoBuf.IExtensible {
    public GetElevationProfileResponse() {}
    
    private readonly global::System.Collections.Generic.List<Wgs84LocationDto> _locations = new global::System.Collections.Generic.List<Wgs84LocationDto>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"locations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Wgs84LocationDto> Locations {
      get { return _locations; }
    }
  
    private readonly global::System.Collections.Generic.List<double> _elevations = new global::System.Collections.Generic.List<double>();
    /// <summary>
    /// Repeated doubles filled by appending during deserialization; each element is written as its
    /// own tag-2 entry.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"elevations", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<double> Elevations {
      get { return _elevations; }
    }
  
    private readonly global::System.Collections.Generic.List<double> _obstacleHeight = new global::System.Collections.Generic.List<double>();
    /// <summary>
    /// Read back the same way as Elevations, under its own tag 3, and independent of that list.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"obstacleHeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<double> ObstacleHeight {
      get { return _obstacleHeight; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Same members, tags and optional-number handling as GetElevationProfileRequest, published under
  /// a separate message name.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"GetElevationProfileV2Request")]
  public class GetElevationProfileV2Request : global::ProtoBuf.IExtensible {
    public GetElevationProfileV2Request() {}
    
    private int _clientId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClientId {
      get { return _clientId; }
      set { _clientId = value; }
    }
    private readonly global::System.Collections.Generic.List<Wgs84LocationDto> _locations = new global::System.Collections.Generic.List<Wgs84LocationDto>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"locations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Wgs84LocationDto> Locations {
      get { return _locations; }
    }
  
    private double _samplingStep;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"samplingStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double SamplingStep {
      get { return _samplingStep; }
      set { _samplingStep = value; }
    }
    /// <summary>
    /// Follows the same unset-versus-zero rules as the number field of GetElevationProfileRequest:
    /// null means unset, and the getter reads 0.
    /// </summary>
    private int? _number;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Number {
      get { return _number ?? default(int); }
      set { _number = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool NumberSpecified {
      get { return _number != null; }
      set { if (value == (_number == null)) _number = value ? Number : (int?)null; }
    }
    private bool ShouldSerializeNumber() => NumberSpecified;
    private void ResetNumber() => NumberSpecified = false;
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Extends the shape of GetElevationProfileResponse with a fourth repeated field. Tags 1 to 3
  /// keep the same meaning as in that reply.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"GetElevationProfileV2Response")]
  public class GetElevationProfileV2Response : global::ProtoBuf.IExtensible {
    public GetElevationProfileV2Response() {}
    
    private readonly global::System.Collections.Generic.List<Wgs84LocationDto> _locations = new global::System.Collections.Generic.List<Wgs84LocationDto>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"locations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Wgs84LocationDto> Locations {
      get { return _locations; }
    }
  
    private readonly global::System.Collections.Generic.List<double> _elevations = new global::System.Collections.Generic.List<double>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"elevations", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<double> Elevations {
      get { return _elevations; }
    }
  
    private readonly global::System.Collections.Generic.List<double> _obstacleHeight = new global::System.Collections.Generic.List<double>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"obstacleHeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<double> ObstacleHeight {
      get { return _obstacleHeight; }
    }
  
    /// <summary>
    /// Tag 4 list. Like the other three lists, its length is not checked against them anywhere in
    /// this class.
    /// </summary>
    private readonly global::System.Collections.Generic.List<double> _accumulatedDistances = new global::System.Collections.Generic.List<double>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"accumulatedDistances", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<double> AccumulatedDistances {
      get { return _accumulatedDistances; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Request to compute a spline through a list of waypoints, with an optional accuracy.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"CalculateSplineRequest")]
  public class CalculateSplineRequest : global::ProtoBuf.IExtensible {
    public CalculateSplineRequest() {}
    
    private int _clientId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClientId {
      get { return _clientId; }
      set { _clientId = value; }
    }
    /// <summary>
    /// The wire identity is tag 2. The property and the contract Name both keep this spelling, so
    /// code that refers to the field by name must match it exactly.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Waypoint> _waypounts = new global::System.Collections.Generic.List<Waypoint>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"waypounts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Waypoint> Waypounts {
      get { return _waypounts; }
    }
  
    /// <summary>
    /// Nullable double, so an unset accuracy stays distinct from an explicit 0.0. The getter
    /// returns 0.0 when it is unset.
    /// </summary>
    private double? _accuracy;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"accuracy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Accuracy {
      get { return _accuracy ?? default(double); }
      set { _accuracy = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool AccuracySpecified {
      get { return _accuracy != null; }
      set { if (value == (_accuracy == null)) _accuracy = value ? Accuracy : (double?)null; }
    }
    /// <summary>
    /// Used by protobuf-net to leave tag 3 out of the output while accuracy is unset.
    /// </summary>
    private bool ShouldSerializeAccuracy() => AccuracySpecified;
    private void ResetAccuracy() => AccuracySpecified = false;
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Reply whose only field is the list of locations produced for the spline.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"CalculateSplineResponse")]
  public class CalculateSplineResponse : global::ProtoBuf.IExtensible {
    public CalculateSplineResponse() {}
    
    private readonly global::System.Collections.Generic.List<Wgs84LocationDto> _locations = new global::System.Collections.Generic.List<Wgs84LocationDto>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"locations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Wgs84LocationDto> Locations {
      get { return _locations; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Request to serialize a route into an exported byte form; it carries only the client id and the
  /// required route.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ExportRouteRequest")]
  public class ExportRouteRequest : global::ProtoBuf.IExtensible {
    public ExportRouteRequest() {}
    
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
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ExportRouteResponse")]
  public class ExportRouteResponse : global::ProtoBuf.IExtensible {
    public ExportRouteResponse() {}
    
    /// <summary>
    /// Opaque bytes sent as a single length-delimited field. This class neither interprets nor
    /// validates their content.
    /// </summary>
    private byte[] _routeData;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"routeData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] RouteData {
      get { return _routeData; }
      set { _routeData = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Request to turn raw route bytes back into a Route. The file name is required, and the two
  /// algorithm fields and the parameter list are optional.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ImportRouteRequest")]
  public class ImportRouteRequest : global::ProtoBuf.IExtensible {
    public ImportRouteRequest() {}
    
    private int _clientId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClientId {
      get { return _clientId; }
      set { _clientId = value; }
    }
    private byte[] _routeData;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"routeData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] RouteData {
      get { return _routeData; }
      set { _routeData = value; }
    }
    private string _filename;
    /// <summary>
    /// Required here, so it is always written. In ImportMissionRequest, by contrast, the file name
    /// is optional.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"filename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Filename {
      get { return _filename; }
      set { _filename = value; }
    }
    private TraverseAlgorithm _polygonAlgorithm;
    /// <summary>
    /// Optional, with a declared default of null. protobuf-net leaves a non-required member out of
    /// the output when its value equals the declared default.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"polygonAlgorithm", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TraverseAlgorithm PolygonAlgorithm {
      get { return _polygonAlgorithm; }
      set { _polygonAlgorithm = value; }
    }
    /// <summary>
    /// Repeated embedded parameters, appended during deserialization. An empty list sends nothing
    /// for tag 5.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ImportRouteParameterDto> _parameters = new global::System.Collections.Generic.List<ImportRouteParameterDto>();
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ImportRouteParameterDto> Parameters {
      get { return _parameters; }
    }
  
    private TraverseAlgorithm _lineAlgorithm;
    /// <summary>
    /// Tag 6 comes after the parameter list's tag 5 but follows the same optional and default rules
    /// as PolygonAlgorithm at tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"lineAlgorithm", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TraverseAlgorithm LineAlgorithm {
      get { return _lineAlgorithm; }
      set { _lineAlgorithm = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Reply carrying the Route built from the imported bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ImportRouteResponse")]
  public class ImportRouteResponse : global::ProtoBuf.IExtensible {
    public ImportRouteResponse() {}
    
    private Route _route;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"route", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Route Route {
      get { return _route; }
      set { _route = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Request to serialize a whole mission into bytes; both the client id and the mission are
  /// required.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ExportMissionRequest")]
  public class ExportMissionRequest : global::ProtoBuf.IExtensible {
    public ExportMissionRequest() {}
    
    private int _clientId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClientId {
      get { return _clientId; }
      set { _clientId = value; }
    }
    private Mission _mission;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"mission", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Mission Mission {
      get { return _mission; }
      set { _mission = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Reply whose required byte field holds the exported mission, opaque to this class.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ExportMissionResponse")]
  public class ExportMissionResponse : global::ProtoBuf.IExtensible {
    public ExportMissionResponse() {}
    
    private byte[] _missionData;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"missionData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] MissionData {
      get { return _missionData; }
      set { _missionData = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Request to rebuild a Mission from bytes, with an optional file name.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ImportMissionRequest")]
  public class ImportMissionRequest : global::ProtoBuf.IExtensible {
    public ImportMissionRequest() {}
    
    private int _clientId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClientId {
      get { return _clientId; }
      set { _clientId = value; }
    }
    private byte[] _missionData;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"missionData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] MissionData {
      get { return _missionData; }
      set { _missionData = value; }
    }
    private string _filename;
    /// <summary>
    /// Optional string whose null backing value marks it as unset, so nothing is written for tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"filename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Filename {
      // The getter turns an unset value into an empty string instead of null, so callers need
      // FilenameSpecified to tell an unset name from one that was sent as empty.
      get { return _filename ?? ""; }
      set { _filename = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool FilenameSpecified {
      get { return _filename != null; }
      // Setting true while unset stores Filename, which is the empty string at that moment.
      // Setting false while set clears it back to null. Requests that match the current state
      // change nothing.
      set { if (value == (_filename == null)) _filename = value ? Filename : (string)null; }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerializeFilename to skip tag 3 while unset and ResetFilename to
    /// clear it.
    /// </summary>
    private bool ShouldSerializeFilename() => FilenameSpecified;
    private void ResetFilename() => FilenameSpecified = false;
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Reply carrying the Mission rebuilt from the imported bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ImportMissionResponse")]
  public class ImportMissionResponse : global::ProtoBuf.IExtensible {
    public ImportMissionResponse() {}
    
    private Mission _mission;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"mission", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Mission Mission {
      get { return _mission; }
      set { _mission = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Request to export a vehicle's telemetry in a chosen format, with optional From and To bounds
  /// set independently of each other.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ExportTelemetryRequest")]
  public class ExportTelemetryRequest : global::ProtoBuf.IExtensible {
    public ExportTelemetryRequest() {}
    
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
    private long? _from;
    /// <summary>
    /// Nullable long, so an unset bound is distinct from an explicit 0. The getter reads 0 when it
    /// is unset.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"from", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long From {
      get { return _from ?? default(long); }
      set { _from = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool FromSpecified {
      get { return _from != null; }
      // Same toggle rule as the other Specified flags. With _from null, setting true stores 0;
      // with From = 100, setting false clears it and From reads 0.
      set { if (value == (_from == null)) _from = value ? From : (long?)null; }
    }
    /// <summary>
    /// Lets protobuf-net omit tag 3 entirely when no From bound has been set.
    /// </summary>
    private bool ShouldSerializeFrom() => FromSpecified;
    private void ResetFrom() => FromSpecified = false;
    
    private long? _to;
    /// <summary>
    /// Tag 4 works like From: it is optional, nullable-backed, and reads 0 when unset.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"to", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long To {
      get { return _to ?? default(long); }
      set { _to = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool ToSpecified {
      get { return _to != null; }
      set { if (value == (_to == null)) _to = value ? To : (long?)null; }
    }
    /// <summary>
    /// Omits tag 4 while To is unset; ResetTo returns it to unset.
    /// </summary>
    private bool ShouldSerializeTo() => ToSpecified;
    private void ResetTo() => ToSpecified = false;
    
    private TelemetryFormat _format;
    /// <summary>
    /// Required and encoded as a TwosComplement varint, so it is written even when its numeric
    /// value is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"format", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public TelemetryFormat Format {
      get { return _format; }
      set { _format = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Reply whose required byte field holds the exported telemetry in the requested format, opaque
  /// to this class.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ExportTelemetryResponse")]
  public class ExportTelemetryResponse : global::ProtoBuf.IExtensible {
    public ExportTelemetryResponse() {}
    
    private byte[] _data;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] Data {
      get { return _data; }
      set { _data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}

/*
 * Defines DomainObjectWrapper, a protobuf-net message contract that carries domain objects of many
 * kinds, each as an optional nested message under its own fixed field number. When the object is
 * serialized, protobuf-net reads every property, skips the null ones, and writes each non-null one
 * as a length-prefixed sub-message in ascending field-number order. When bytes are deserialized,
 * each recognised field number fills its matching property and every other property stays null.
 * Field numbers that match no member are kept in the extension object at the end of the class, so
 * they survive a read-then-write round trip. The only state is the per-instance backing fields,
 * and callers need no particular order of calls.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding
{
    using global::System;
    using global::System.Collections.Generic;
    using global::ProtoBuf;

    /// <summary>
    /// The contract Name is the message name protobuf-net uses when it builds or matches a schema.
    /// The binary form carries only field numbers and wire types. Renaming the class or this Name
    /// therefore leaves bytes already encoded readable, but changing any ProtoMember number below
    /// changes which property that data lands in.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"DomainObjectWrapper")]
    public class DomainObjectWrapper : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field 1 is the first member and the cheapest kind of key. A nested message uses wire
        /// type 2, so its key byte is (1 &lt;&lt; 3) | 2 = 10, written as 0x0A, followed by a
        /// varint length and then the nested bytes. Field numbers 1 to 15 produce single-byte keys.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.Action _action;
        /// <summary>
        /// IsRequired = false together with DefaultValue(null) means a null Action is simply not
        /// written, and input that lacks field 1 leaves Action null after reading. Any code that
        /// reads a wrapper has to test each property for null before using it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"action", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.Action Action
        {
            get { return _action; }
            // The setter stores the value as given, with no validation and no check of the other
            // properties. The wrapper keeps no marker of which member is filled, so a receiver
            // finds the payload only by testing the properties one by one.
            set { _action = value; }
        }
        /// <summary>
        /// Field 2 key: (2 &lt;&lt; 3) | 2 = 18, which is 0x12.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.ActionDefinition _actionDefinition;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"actionDefinition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.ActionDefinition ActionDefinition
        {
            get { return _actionDefinition; }
            set { _actionDefinition = value; }
        }
        /// <summary>
        /// Field 3 key: (3 &lt;&lt; 3) | 2 = 26, which is 0x1A.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.AdsbAircraft _adsbAircraft;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"adsbAircraft", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.AdsbAircraft AdsbAircraft
        {
            get { return _adsbAircraft; }
            set { _adsbAircraft = value; }
        }
        /// <summary>
        /// No member uses number 4. If field 4 appears in incoming bytes, it has no property to
        /// land in, so protobuf-net stores it in the extension store at the end of the class
        /// instead of discarding it. It is then written back out if the object is serialized again.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.CameraControl _cameraControl;
        /// <summary>
        /// Field 5 key: (5 &lt;&lt; 3) | 2 = 42, which is 0x2A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"cameraControl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.CameraControl CameraControl
        {
            get { return _cameraControl; }
            set { _cameraControl = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.CameraControlDefinition _cameraControlDefinition;
        /// <summary>
        /// For a nested message type, DataFormat.Default makes protobuf-net write a length prefix
        /// (wire type 2) rather than group start and end markers. Choosing DataFormat.Group for a
        /// member would change how that field is laid out in the bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"cameraControlDefinition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.CameraControlDefinition CameraControlDefinition
        {
            get { return _cameraControlDefinition; }
            set { _cameraControlDefinition = value; }
        }
        /// <summary>
        /// A non-null instance is written even when none of its own fields are set. For field 7 the
        /// output is key 0x3A ((7 &lt;&lt; 3) | 2 = 58) followed by length 0x00, two bytes in all.
        /// Reading those bytes yields a non-null, empty CameraTrigger, so "absent" and "present but
        /// empty" stay distinguishable.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.CameraTrigger _cameraTrigger;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"cameraTrigger", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.CameraTrigger CameraTrigger
        {
            get { return _cameraTrigger; }
            set { _cameraTrigger = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.CameraTriggerDefinition _cameraTriggerDefinition;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"cameraTriggerDefinition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.CameraTriggerDefinition CameraTriggerDefinition
        {
            get { return _cameraTriggerDefinition; }
            set { _cameraTriggerDefinition = value; }
        }
        /// <summary>
        /// Field 9 key is 0x4A, from (9 &lt;&lt; 3) | 2 = 74. Under protobuf rules for embedded
        /// messages, if field 9 occurs more than once in the input, the later occurrence is merged
        /// into the object built from the earlier one rather than replacing it.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.CommandDefinition _commandDefinition;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"commandDefinition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.CommandDefinition CommandDefinition
        {
            get { return _commandDefinition; }
            set { _commandDefinition = value; }
        }
        /// <summary>
        /// Field 10 key: (10 &lt;&lt; 3) | 2 = 82, which is 0x52.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.Figure _figure;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"figure", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.Figure Figure
        {
            get { return _figure; }
            set { _figure = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.FigureParameter _figureParameter;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"figureParameter", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.FigureParameter FigureParameter
        {
            get { return _figureParameter; }
            set { _figureParameter = value; }
        }
        /// <summary>
        /// Figure, FigureParameter and FigurePoint sit at 10, 11 and 12, but each is an independent
        /// optional field. Nothing in the wrapper ties them together, requires one when another is
        /// set, or stops all of them from being set in the same message.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.FigurePoint _figurePoint;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"figurePoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.FigurePoint FigurePoint
        {
            get { return _figurePoint; }
            set { _figurePoint = value; }
        }
        /// <summary>
        /// Field 13 key: (13 &lt;&lt; 3) | 2 = 106, which is 0x6A.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.HeadingChange _headingChange;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"headingChange", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.HeadingChange HeadingChange
        {
            get { return _headingChange; }
            set { _headingChange = value; }
        }
        /// <summary>
        /// Field 14 key is 0x72, from (14 &lt;&lt; 3) | 2 = 114. Since number 15 has no member,
        /// this is the last field here whose key fits in one byte.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.HeadingDefinition _headingDefinition;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"headingDefinition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.HeadingDefinition HeadingDefinition
        {
            get { return _headingDefinition; }
            set { _headingDefinition = value; }
        }
        /// <summary>
        /// Landing at 16 is the first field whose key needs two varint bytes. The key (16 &lt;&lt;
        /// 3) | 2 = 130 is above 127, so it is written as 0x82 0x01: the low seven bits with the
        /// continuation bit set, then 130 &gt;&gt; 7 = 1.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.Landing _landing;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"landing", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.Landing Landing
        {
            get { return _landing; }
            set { _landing = value; }
        }
        /// <summary>
        /// Number 17 has no member. The key for field 18 is (18 &lt;&lt; 3) | 2 = 146, which is
        /// written as 0x92 0x01.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.License _license;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"license", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.License License
        {
            get { return _license; }
            set { _license = value; }
        }
        /// <summary>
        /// Field 19 key: (19 &lt;&lt; 3) | 2 = 154, written as 0x9A 0x01.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.Mission _mission;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"mission", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.Mission Mission
        {
            get { return _mission; }
            set { _mission = value; }
        }
        /// <summary>
        /// Number 20 has no member, so incoming data under 20 goes to the extension store, as it
        /// does for every unlisted number.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.MissionPreference _missionPreference;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"missionPreference", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.MissionPreference MissionPreference
        {
            get { return _missionPreference; }
            set { _missionPreference = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.MissionVehicle _missionVehicle;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"missionVehicle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.MissionVehicle MissionVehicle
        {
            get { return _missionVehicle; }
            set { _missionVehicle = value; }
        }
        /// <summary>
        /// Numbers 23 and 24 have no member between MissionVehicle at 22 and NoFlightZone at 25.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.NoFlightZone _noFlightZone;
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"noFlightZone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.NoFlightZone NoFlightZone
        {
            get { return _noFlightZone; }
            set { _noFlightZone = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.Panorama _panorama;
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"panorama", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.Panorama Panorama
        {
            get { return _panorama; }
            set { _panorama = value; }
        }
        /// <summary>
        /// As with every member, the Name given here is used only for schema and text naming. The
        /// bytes carry the number 27, never the text.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.PanoramaDefinition _panoramaDefinition;
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"panoramaDefinition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.PanoramaDefinition PanoramaDefinition
        {
            get { return _panoramaDefinition; }
            set { _panoramaDefinition = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.ParameterDefinition _parameterDefinition;
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"parameterDefinition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.ParameterDefinition ParameterDefinition
        {
            get { return _parameterDefinition; }
            set { _parameterDefinition = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.ParameterValue _parameterValue;
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"parameterValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.ParameterValue ParameterValue
        {
            get { return _parameterValue; }
            set { _parameterValue = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.PayloadParameter _payloadParameter;
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"payloadParameter", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.PayloadParameter PayloadParameter
        {
            get { return _payloadParameter; }
            set { _payloadParameter = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.PayloadProfile _payloadProfile;
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"payloadProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.PayloadProfile PayloadProfile
        {
            get { return _payloadProfile; }
            set { _payloadProfile = value; }
        }
        /// <summary>
        /// Field 32 key: (32 &lt;&lt; 3) | 2 = 258. Its low seven bits are 2, written as 0x82 with
        /// the continuation bit set, and 258 &gt;&gt; 7 = 2 follows, so the key is 0x82 0x02.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.Platform _platform;
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.Platform Platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.PlatformPayloadProfile _platformPayloadProfile;
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"platformPayloadProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.PlatformPayloadProfile PlatformPayloadProfile
        {
            get { return _platformPayloadProfile; }
            set { _platformPayloadProfile = value; }
        }
        /// <summary>
        /// Numbers 34 and 35 have no member between PlatformPayloadProfile at 33 and PoiChange at
        /// 36.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.PoiChange _poiChange;
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"poiChange", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.PoiChange PoiChange
        {
            get { return _poiChange; }
            set { _poiChange = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.PoiDefinition _poiDefinition;
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"poiDefinition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.PoiDefinition PoiDefinition
        {
            get { return _poiDefinition; }
            set { _poiDefinition = value; }
        }
        /// <summary>
        /// Members are declared in ascending number order, but protobuf-net writes fields sorted by
        /// number regardless of declaration order. Moving a property within the class therefore
        /// does not change the output bytes.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.Prism _prism;
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"prism", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.Prism Prism
        {
            get { return _prism; }
            set { _prism = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.PolygonPoint _polygonPoint;
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"polygonPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.PolygonPoint PolygonPoint
        {
            get { return _polygonPoint; }
            set { _polygonPoint = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.ProcessedRoute _processedRoute;
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"processedRoute", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.ProcessedRoute ProcessedRoute
        {
            get { return _processedRoute; }
            set { _processedRoute = value; }
        }
        /// <summary>
        /// Field 41 key: (41 &lt;&lt; 3) | 2 = 330. The low seven bits are 74, written as 0xCA with
        /// the continuation bit set, then 330 &gt;&gt; 7 = 2, so the key is 0xCA 0x02.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.Route _route;
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"route", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.Route Route
        {
            get { return _route; }
            set { _route = value; }
        }
        /// <summary>
        /// Number 43 has no member, so SpeedChange at 44 follows SegmentDefinition directly.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.SegmentDefinition _segmentDefinition;
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"segmentDefinition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.SegmentDefinition SegmentDefinition
        {
            get { return _segmentDefinition; }
            set { _segmentDefinition = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.SpeedChange _speedChange;
        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name = @"speedChange", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.SpeedChange SpeedChange
        {
            get { return _speedChange; }
            set { _speedChange = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.Takeoff _takeoff;
        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name = @"takeoff", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.Takeoff Takeoff
        {
            get { return _takeoff; }
            set { _takeoff = value; }
        }
        /// <summary>
        /// Number 46 has no member between Takeoff at 45 and TraverseAlgorithm at 47.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.TraverseAlgorithm _traverseAlgorithm;
        [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name = @"traverseAlgorithm", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.TraverseAlgorithm TraverseAlgorithm
        {
            get { return _traverseAlgorithm; }
            set { _traverseAlgorithm = value; }
        }
        /// <summary>
        /// Properties are plain field reads and writes with no locking. An instance that is being
        /// serialized on one thread is read property by property, so changing it from another
        /// thread at the same time can produce output that mixes old and new values.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.User _user;
        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name = @"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.User User
        {
            get { return _user; }
            set { _user = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.Vehicle _vehicle;
        [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name = @"vehicle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.Vehicle Vehicle
        {
            get { return _vehicle; }
            set { _vehicle = value; }
        }
        /// <summary>
        /// Number 50 has no member, so VehicleLogEntry at 51 follows Vehicle at 49.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.VehicleLogEntry _vehicleLogEntry;
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name = @"vehicleLogEntry", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.VehicleLogEntry VehicleLogEntry
        {
            get { return _vehicleLogEntry; }
            set { _vehicleLogEntry = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.VehicleParameter _vehicleParameter;
        [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name = @"vehicleParameter", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.VehicleParameter VehicleParameter
        {
            get { return _vehicleParameter; }
            set { _vehicleParameter = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.VehicleProfile _vehicleProfile;
        [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name = @"vehicleProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.VehicleProfile VehicleProfile
        {
            get { return _vehicleProfile; }
            set { _vehicleProfile = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.VehicleProfilePayloadProfile _vehicleProfilePayloadProfile;
        [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name = @"vehicleProfilePayloadProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.VehicleProfilePayloadProfile VehicleProfilePayloadProfile
        {
            get { return _vehicleProfilePayloadProfile; }
            set { _vehicleProfilePayloadProfile = value; }
        }
        /// <summary>
        /// Field 55 is the last member before the gap at 56, which also has no member. Data
        /// arriving under 56 is kept in the extension store.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.Vsm _vsm;
        [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name = @"vsm", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.Vsm Vsm
        {
            get { return _vsm; }
            set { _vsm = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.Wait _wait;
        [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name = @"wait", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.Wait Wait
        {
            get { return _wait; }
            set { _wait = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.WaitDefinition _waitDefinition;
        [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name = @"waitDefinition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.WaitDefinition WaitDefinition
        {
            get { return _waitDefinition; }
            set { _waitDefinition = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.Waypoint _waypoint;
        [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name = @"waypoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.Waypoint Waypoint
        {
            get { return _waypoint; }
            set { _waypoint = value; }
        }
        /// <summary>
        /// Field 60 key: (60 &lt;&lt; 3) | 2 = 482. The low seven bits are 98, written as 0xE2 with
        /// the continuation bit set, then 482 &gt;&gt; 7 = 3, so the key is 0xE2 0x03.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.MessageSet _messageSet;
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name = @"messageSet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.MessageSet MessageSet
        {
            get { return _messageSet; }
            set { _messageSet = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.LocalizedMessage _localizedMessage;
        [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name = @"localizedMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.LocalizedMessage LocalizedMessage
        {
            get { return _localizedMessage; }
            set { _localizedMessage = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.LocalizedMessageVariant _localizedMessageVariant;
        [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name = @"localizedMessageVariant", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.LocalizedMessageVariant LocalizedMessageVariant
        {
            get { return _localizedMessageVariant; }
            set { _localizedMessageVariant = value; }
        }
        /// <summary>
        /// Field 63 key: (63 &lt;&lt; 3) | 2 = 506, written as 0xFA 0x03. After this member,
        /// numbers 64, 65 and 66 have no property.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.TelemetryInterval _telemetryInterval;
        [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name = @"telemetryInterval", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.TelemetryInterval TelemetryInterval
        {
            get { return _telemetryInterval; }
            set { _telemetryInterval = value; }
        }
        /// <summary>
        /// Field 67 key: (67 &lt;&lt; 3) | 2 = 538. The low seven bits are 26, written as 0x9A,
        /// then 538 &gt;&gt; 7 = 4, so the key is 0x9A 0x04.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.ElevationSource _elevationSource;
        [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name = @"elevationSource", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.ElevationSource ElevationSource
        {
            get { return _elevationSource; }
            set { _elevationSource = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.GeoServer _geoServer;
        [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name = @"geoServer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.GeoServer GeoServer
        {
            get { return _geoServer; }
            set { _geoServer = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.CameraSeriesByDistance _cameraSeriesByDistance;
        [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name = @"cameraSeriesByDistance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.CameraSeriesByDistance CameraSeriesByDistance
        {
            get { return _cameraSeriesByDistance; }
            set { _cameraSeriesByDistance = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.CameraSeriesByDistanceDefinition _cameraSeriesByDistanceDefinition;
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name = @"cameraSeriesByDistanceDefinition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.CameraSeriesByDistanceDefinition CameraSeriesByDistanceDefinition
        {
            get { return _cameraSeriesByDistanceDefinition; }
            set { _cameraSeriesByDistanceDefinition = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.CameraSeriesByTime _cameraSeriesByTime;
        [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name = @"cameraSeriesByTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.CameraSeriesByTime CameraSeriesByTime
        {
            get { return _cameraSeriesByTime; }
            set { _cameraSeriesByTime = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.CameraSeriesByTimeDefinition _cameraSeriesByTimeDefinition;
        [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name = @"cameraSeriesByTimeDefinition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.CameraSeriesByTimeDefinition CameraSeriesByTimeDefinition
        {
            get { return _cameraSeriesByTimeDefinition; }
            set { _cameraSeriesByTimeDefinition = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.PlatformAction _platformAction;
        [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name = @"platformAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.PlatformAction PlatformAction
        {
            get { return _platformAction; }
            set { _platformAction = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.FeatureSource _featureSource;
        [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name = @"featureSource", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.FeatureSource FeatureSource
        {
            get { return _featureSource; }
            set { _featureSource = value; }
        }
        /// <summary>
        /// Number 75 has no member between FeatureSource at 74 and UtmOperation at 76.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.UtmOperation _utmOperation;
        [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name = @"utmOperation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.UtmOperation UtmOperation
        {
            get { return _utmOperation; }
            set { _utmOperation = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.CommandArgumentDefinition _commandArgumentDefinition;
        [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name = @"commandArgumentDefinition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.CommandArgumentDefinition CommandArgumentDefinition
        {
            get { return _commandArgumentDefinition; }
            set { _commandArgumentDefinition = value; }
        }
        /// <summary>
        /// Each set member adds its own key, length prefix and body to the output. A wrapper with
        /// several properties filled is therefore encoded as the sum of those fields, and all of
        /// them are read back on the other side.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.Failsafe _failsafe;
        [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name = @"failsafe", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.Failsafe Failsafe
        {
            get { return _failsafe; }
            set { _failsafe = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.ProcessedSegment _processedSegment;
        [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name = @"processedSegment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.ProcessedSegment ProcessedSegment
        {
            get { return _processedSegment; }
            set { _processedSegment = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.RouteAttributes _routeAttributes;
        [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name = @"routeAttributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.RouteAttributes RouteAttributes
        {
            get { return _routeAttributes; }
            set { _routeAttributes = value; }
        }
        /// <summary>
        /// In the setter below, "value" is the implicit setter parameter and _value is the backing
        /// field, so the assignment stores the incoming object and does not call the Value property
        /// recursively. Field 81 key: (81 &lt;&lt; 3) | 2 = 650, written as 0x8A 0x05.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.Value _value;
        [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.Value Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.SetServo _setServo;
        [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name = @"setServo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.SetServo SetServo
        {
            get { return _setServo; }
            set { _setServo = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.RepeatServo _repeatServo;
        [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name = @"repeatServo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.RepeatServo RepeatServo
        {
            get { return _repeatServo; }
            set { _repeatServo = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.TransitionFixed _transitionFixed;
        [global::ProtoBuf.ProtoMember(84, IsRequired = false, Name = @"transitionFixed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.TransitionFixed TransitionFixed
        {
            get { return _transitionFixed; }
            set { _transitionFixed = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.TransitionVtol _transitionVtol;
        [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name = @"transitionVtol", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.TransitionVtol TransitionVtol
        {
            get { return _transitionVtol; }
            set { _transitionVtol = value; }
        }
        /// <summary>
        /// Field 86 key: (86 &lt;&lt; 3) | 2 = 690. The low seven bits are 50, written as 0xB2,
        /// then 690 &gt;&gt; 7 = 5, so the key is 0xB2 0x05.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.RouteUpload _routeUpload;
        [global::ProtoBuf.ProtoMember(86, IsRequired = false, Name = @"routeUpload", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.RouteUpload RouteUpload
        {
            get { return _routeUpload; }
            set { _routeUpload = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.RoutePass _routePass;
        [global::ProtoBuf.ProtoMember(87, IsRequired = false, Name = @"routePass", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.RoutePass RoutePass
        {
            get { return _routePass; }
            set { _routePass = value; }
        }
        private QUAMENEX.Sdk.Protocol.Encoding.Setting _setting;
        [global::ProtoBuf.ProtoMember(88, IsRequired = false, Name = @"setting", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.Setting Setting
        {
            get { return _setting; }
            set { _setting = value; }
        }
        /// <summary>
        /// Field 89 holds the definition type, and field 90 below holds the matching control type.
        /// They are separate optional fields, and either can be present without the other.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.LidarRecordingControlDefinition _lidarRecordingControlDefinition;
        [global::ProtoBuf.ProtoMember(89, IsRequired = false, Name = @"lidarRecordingControlDefinition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.LidarRecordingControlDefinition LidarRecordingControlDefinition
        {
            get { return _lidarRecordingControlDefinition; }
            set { _lidarRecordingControlDefinition = value; }
        }
        /// <summary>
        /// Field 90 is the highest number in use. Its key is (90 &lt;&lt; 3) | 2 = 722, written as
        /// 0xD2 0x05 because 722 &amp; 127 = 82 and 722 &gt;&gt; 7 = 5. Any number up to 2047 would
        /// still fit in a two-byte key.
        /// </summary>
        private QUAMENEX.Sdk.Protocol.Encoding.LidarRecordingControl _lidarRecordingControl;
        [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name = @"lidarRecordingControl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QUAMENEX.Sdk.Protocol.Encoding.LidarRecordingControl LidarRecordingControl
        {
            get { return _lidarRecordingControl; }
            set { _lidarRecordingControl = value; }
        }
        /// <summary>
        /// Holds fields read from the wire whose numbers match no ProtoMember above, such as 4, 15
        /// or 75, so they are written back out when the object is serialized again. The field stays
        /// null until protobuf-net asks for the store with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it can be reached only through an
        /// IExtensible reference. Extensible.GetExtensionObject creates the store in the ref field
        /// on first need when createIfMissing is true; otherwise it returns whatever the field
        /// holds, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

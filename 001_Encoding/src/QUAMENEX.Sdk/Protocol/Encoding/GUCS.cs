namespace QUAMENEX.Sdk.Protocol.Encoding {

	// RouteUpload

	/// Uploads the route to the link and vehicle data is taken by the vehicle id.
[global::ProtoBuf.ProtoContract(Name = @"RouteUpload")]
public class RouteUpload : global::ProtoBuf.IExtensible, IIdentifiable
{
	/// <summary>
	/// Every optional scalar is stored as a nullable field, so "not set" stays distinct from its
	/// default value. The ProtoMember numbers are the wire identity of each field, so they must not
	/// be renumbered or reused.
	/// </summary>
	private int? _id;
	private int? _version;
	private Route _route;
	private string _routeModificationUuid;
	private Vehicle _vehicle;
	private User _user;
	private long? _uploadTime;
	private string _tag;

	/// ID, clients are encouraged not to specify it.
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int Id
	{
		// An unset id reads as 0, so only IdSpecified tells an omitted id from an explicit 0.
		get { return _id ?? default(int); }
		set { _id = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool IdSpecified
	{
		get { return (_id != null); }
		// Setting this to true on an unset id stores 0. Setting it to false clears the id. Setting
		// the state it already has does nothing, so an existing id is never overwritten with 0.
		set { if (value == (_id == null)) _id = value ? Id : (int?)null; }
	}
	/// <summary>
	/// protobuf-net finds ShouldSerializeX and ResetX by name. A field is written only while it is
	/// specified, and ResetX is the matching hook that clears it.
	/// </summary>
	private bool ShouldSerializeId() { return IdSpecified; }
	private void ResetId() { IdSpecified = false; }

	/// Should be incremented by clients whenever this is updated
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int Version
	{
		get { return _version ?? default(int); }
		set { _version = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool VersionSpecified
	{
		get { return (_version != null); }
		set { if (value == (_version == null)) _version = value ? Version : (int?)null; }
	}
	private bool ShouldSerializeVersion() { return VersionSpecified; }
	private void ResetVersion() { VersionSpecified = false; }

	/// Route associated with this upload.
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"route", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public Route Route
	{
		// Message-typed fields have no Specified flag; a null route is simply not written.
		get { return _route; }
		set { _route = value; }
	}

	/// UUID of the route (in case if route is modified on server) that is to be uploaded.
	/// Optional if not specified, then last modified route is uploaded.
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"routeModificationUuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public string RouteModificationUuid
	{
		// A null value and an empty string both read as "", so only RouteModificationUuidSpecified
		// shows whether a UUID will be sent.
		get { return _routeModificationUuid ?? ""; }
		set { _routeModificationUuid = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool RouteModificationUuidSpecified
	{
		get { return _routeModificationUuid != null; }
		set { if (value == (_routeModificationUuid == null)) _routeModificationUuid = value ? RouteModificationUuid : (string)null; }
	}
	private bool ShouldSerializeRouteModificationUuid() { return RouteModificationUuidSpecified; }
	private void ResetRouteModificationUuid() { RouteModificationUuidSpecified = false; }

	/// Vehicle for this upload.
	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"vehicle", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public Vehicle Vehicle
	{
		get { return _vehicle; }
		set { _vehicle = value; }
	}

	/// The user, responsible for the upload. This is used by the server for tracking
	/// who's changes stores on the vehicle and when. Optional if not specified, then
	/// defaults to the singular group user, if there's only one, otherwise null.
	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public User User
	{
		get { return _user; }
		set { _user = value; }
	}

	/// Upload time.
	/// Milliseconds since epoch (UTC). If not specified, then it is set by the server.
	[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"uploadTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long UploadTime
	{
		// An unset value reads as 0, which is the epoch instant itself rather than "let the server
		// set it". Check UploadTimeSpecified before using it.
		get { return _uploadTime ?? default(long); }
		set { _uploadTime = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool UploadTimeSpecified
	{
		get { return (_uploadTime != null); }
		set { if (value == (_uploadTime == null)) _uploadTime = value ? UploadTime : (long?)null; }
	}
	private bool ShouldSerializeUploadTime() { return UploadTimeSpecified; }
	private void ResetUploadTime() { UploadTimeSpecified = false; }

	/// API user context tag.
	/// The response of the server should have the same tag.
	/// Optional if not specified, the server chooses tag itself.
	/// Clients are encouraged to use this!
	[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public string Tag
	{
		// An empty string is still sent as a tag, because only null counts as unset.
		get { return _tag ?? ""; }
		set { _tag = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool TagSpecified
	{
		get { return _tag != null; }
		set { if (value == (_tag == null)) _tag = value ? Tag : (string)null; }
	}
	private bool ShouldSerializeTag() { return TagSpecified; }
	private void ResetTag() { TagSpecified = false; }
	private global::ProtoBuf.IExtension extensionObject;
	public RouteUpload() {
		// Each new instance gets a fresh GUID string as its tag, so TagSpecified starts true. A
		// tag is sent unless the caller sets Tag to null or TagSpecified to false. If a reader
		// builds the object through this constructor, a message with no tag field still ends up
		// with a locally generated GUID.
		this.Tag = System.Guid.NewGuid().ToString();
	}
	/// <summary>
	/// This holds fields that this contract does not know, so they survive being read and written
	/// again. With createIfMissing false, the result can be null when no such fields were read.
	/// </summary>
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

	// RoutePass

	/// Reports route pass.
[global::ProtoBuf.ProtoContract(Name = @"RoutePass")]
public class RoutePass : global::ProtoBuf.IExtensible, IIdentifiable
{
	/// <summary>
	/// Same optional-field rules as RouteUpload. The field numbers differ per message type, so a
	/// field of the same name can have a different number here.
	/// </summary>
	private int? _id;
	private int? _version;
	private Route _route;
	private Vehicle _vehicle;
	private long? _uploadTime;
	private int? _waypointIndex;
	private double? _latitude;
	private double? _longitude;
	private double? _altitude;
	private string _routeModificationUuid;
	private int? _waypointCount;
	private string _tag;

	/// ID, clients are encouraged not to specify it.
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int Id
	{
		get { return _id ?? default(int); }
		set { _id = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool IdSpecified
	{
		get { return (_id != null); }
		set { if (value == (_id == null)) _id = value ? Id : (int?)null; }
	}
	private bool ShouldSerializeId() { return IdSpecified; }
	private void ResetId() { IdSpecified = false; }

	/// Should be incremented by clients whenever this is updated
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int Version
	{
		get { return _version ?? default(int); }
		set { _version = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool VersionSpecified
	{
		get { return (_version != null); }
		set { if (value == (_version == null)) _version = value ? Version : (int?)null; }
	}
	private bool ShouldSerializeVersion() { return VersionSpecified; }
	private void ResetVersion() { VersionSpecified = false; }

	/// Route associated with this pass.
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"route", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public Route Route
	{
		get { return _route; }
		set { _route = value; }
	}

	/// Associated vehicle.
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"vehicle", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public Vehicle Vehicle
	{
		get { return _vehicle; }
		set { _vehicle = value; }
	}

	/// When the pass was registered by the server.
	/// Milliseconds since epoch (UTC).
	/// Optional. Set by the server.
	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"uploadTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long UploadTime
	{
		get { return _uploadTime ?? default(long); }
		set { _uploadTime = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool UploadTimeSpecified
	{
		get { return (_uploadTime != null); }
		set { if (value == (_uploadTime == null)) _uploadTime = value ? UploadTime : (long?)null; }
	}
	private bool ShouldSerializeUploadTime() { return UploadTimeSpecified; }
	private void ResetUploadTime() { UploadTimeSpecified = false; }

	/// Index of the waypoint, which was passed last.
	/// The first waypoint has index of 1. Zero means that no waypoints were passed yet.
	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"waypointIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int WaypointIndex
	{
		// Together with WaypointCount, a route of 5 waypoints reads 0 before the first one, 1
		// after the first, and 5 once the last one has been passed.
		get { return _waypointIndex ?? default(int); }
		set { _waypointIndex = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool WaypointIndexSpecified
	{
		get { return (_waypointIndex != null); }
		set { if (value == (_waypointIndex == null)) _waypointIndex = value ? WaypointIndex : (int?)null; }
	}
	private bool ShouldSerializeWaypointIndex() { return WaypointIndexSpecified; }
	private void ResetWaypointIndex() { WaypointIndexSpecified = false; }

	/// Decimal degrees.
	[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"latitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public double Latitude
	{
		// An unset latitude reads as 0.0, which is a real coordinate, so test LatitudeSpecified
		// before using it.
		get { return _latitude ?? default(double); }
		set { _latitude = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool LatitudeSpecified
	{
		get { return (_latitude != null); }
		set { if (value == (_latitude == null)) _latitude = value ? Latitude : (double?)null; }
	}
	private bool ShouldSerializeLatitude() { return LatitudeSpecified; }
	private void ResetLatitude() { LatitudeSpecified = false; }

	/// Decimal degrees.
	[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"longitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public double Longitude
	{
		// An unset longitude reads as 0.0, which is also a valid coordinate, so check
		// LongitudeSpecified first.
		get { return _longitude ?? default(double); }
		set { _longitude = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool LongitudeSpecified
	{
		get { return (_longitude != null); }
		set { if (value == (_longitude == null)) _longitude = value ? Longitude : (double?)null; }
	}
	private bool ShouldSerializeLongitude() { return LongitudeSpecified; }
	private void ResetLongitude() { LongitudeSpecified = false; }

	/// In meters.
	[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"altitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public double Altitude
	{
		// An unset altitude reads as 0 meters, which cannot be told apart from sea level without
		// AltitudeSpecified.
		get { return _altitude ?? default(double); }
		set { _altitude = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool AltitudeSpecified
	{
		get { return (_altitude != null); }
		set { if (value == (_altitude == null)) _altitude = value ? Altitude : (double?)null; }
	}
	private bool ShouldSerializeAltitude() { return AltitudeSpecified; }
	private void ResetAltitude() { AltitudeSpecified = false; }

	/// Modified route UUID.
	/// The reported route pass event can occur on a route different from the one assigned to the vehicle.
	[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"routeModificationUuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public string RouteModificationUuid
	{
		get { return _routeModificationUuid ?? ""; }
		set { _routeModificationUuid = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool RouteModificationUuidSpecified
	{
		get { return _routeModificationUuid != null; }
		set { if (value == (_routeModificationUuid == null)) _routeModificationUuid = value ? RouteModificationUuid : (string)null; }
	}
	private bool ShouldSerializeRouteModificationUuid() { return RouteModificationUuidSpecified; }
	private void ResetRouteModificationUuid() { RouteModificationUuidSpecified = false; }

	/// Total number of waypoints in the route.
	[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"waypointCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int WaypointCount
	{
		// A count of 0 when unset would make any positive WaypointIndex exceed it, so check
		// WaypointCountSpecified before comparing the two.
		get { return _waypointCount ?? default(int); }
		set { _waypointCount = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool WaypointCountSpecified
	{
		get { return (_waypointCount != null); }
		set { if (value == (_waypointCount == null)) _waypointCount = value ? WaypointCount : (int?)null; }
	}
	private bool ShouldSerializeWaypointCount() { return WaypointCountSpecified; }
	private void ResetWaypointCount() { WaypointCountSpecified = false; }

	/// <summary>
	/// This is the same context tag as on the other messages, but here it uses field number 12.
	/// </summary>
	[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public string Tag
	{
		get { return _tag ?? ""; }
		set { _tag = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool TagSpecified
	{
		get { return _tag != null; }
		set { if (value == (_tag == null)) _tag = value ? Tag : (string)null; }
	}
	private bool ShouldSerializeTag() { return TagSpecified; }
	private void ResetTag() { TagSpecified = false; }
	private global::ProtoBuf.IExtension extensionObject;
	public RoutePass() {
		// As in RouteUpload, the constructor fills Tag with a fresh GUID, so a tag is sent unless
		// it is cleared.
		this.Tag = System.Guid.NewGuid().ToString();
	}
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

	// Failsafe

	[global::ProtoBuf.ProtoContract(Name = @"Failsafe")]
public class Failsafe : global::ProtoBuf.IExtensible, IIdentifiable
{
	/// <summary>
	/// Failsafe event report with the same optional-field rules as the other messages. The tag is
	/// field 6 here.
	/// </summary>
	private int? _id;
	private int? _version;
	private Route _route;
	private FailsafeReason? _reason;
	private FailsafeAction? _action;
	private string _tag;

	/// ID, clients are encouraged not to specify it.
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int Id
	{
		get { return _id ?? default(int); }
		set { _id = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool IdSpecified
	{
		get { return (_id != null); }
		set { if (value == (_id == null)) _id = value ? Id : (int?)null; }
	}
	private bool ShouldSerializeId() { return IdSpecified; }
	private void ResetId() { IdSpecified = false; }

	/// Should be incremented by clients whenever this is updated
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int Version
	{
		get { return _version ?? default(int); }
		set { _version = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool VersionSpecified
	{
		get { return (_version != null); }
		set { if (value == (_version == null)) _version = value ? Version : (int?)null; }
	}
	private bool ShouldSerializeVersion() { return VersionSpecified; }
	private void ResetVersion() { VersionSpecified = false; }

	/// Route on which the failsafe event occurred.
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"route", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public Route Route
	{
		get { return _route; }
		set { _route = value; }
	}

	/// Reason, why failsafe event has occured.
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public FailsafeReason Reason
	{
		// An unset reason reads as the enum's zero value, which cannot be told apart from an
		// explicit zero without ReasonSpecified.
		get { return _reason ?? default(FailsafeReason); }
		set { _reason = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool ReasonSpecified
	{
		get { return (_reason != null); }
		set { if (value == (_reason == null)) _reason = value ? Reason : (FailsafeReason?)null; }
	}
	private bool ShouldSerializeReason() { return ReasonSpecified; }
	private void ResetReason() { ReasonSpecified = false; }

	/// Action, which Ground Station has performed in response on failsafe event.
	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public FailsafeAction Action
	{
		// An unset action reads as the enum's zero value, so check ActionSpecified before acting
		// on it.
		get { return _action ?? default(FailsafeAction); }
		set { _action = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool ActionSpecified
	{
		get { return (_action != null); }
		set { if (value == (_action == null)) _action = value ? Action : (FailsafeAction?)null; }
	}
	private bool ShouldSerializeAction() { return ActionSpecified; }
	private void ResetAction() { ActionSpecified = false; }

	/// API user context tag.
	/// The response of the server should have the same tag.
	/// Optional if not specified, the server chooses tag itself.
	/// Clients are encouraged to use this!
	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public string Tag
	{
		get { return _tag ?? ""; }
		set { _tag = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	public bool TagSpecified
	{
		get { return _tag != null; }
		set { if (value == (_tag == null)) _tag = value ? Tag : (string)null; }
	}
	private bool ShouldSerializeTag() { return TagSpecified; }
	private void ResetTag() { TagSpecified = false; }
	private global::ProtoBuf.IExtension extensionObject;
	public Failsafe() {
		// The constructor assigns a fresh GUID tag here as well, so TagSpecified starts true.
		this.Tag = System.Guid.NewGuid().ToString();
	}
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}

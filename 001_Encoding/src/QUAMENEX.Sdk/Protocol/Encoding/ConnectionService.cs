/*
 * Message types for the protocol, mapped to protobuf wire fields through protobuf-net attributes:
 * a home location, subscription plans, the request and response that list trial plans, the request
 * and response that ask for a trial, and a home-location source enum. Each optional scalar or
 * string is stored in a nullable backing field, where null means "absent". Its public getter hides
 * that null behind a default value, while the matching Specified, ShouldSerialize and Reset
 * members expose and control presence. Required members are plain fields with no presence
 * tracking. Every class keeps an extension object so fields it does not know can be stored.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding {
  /// <summary>
  /// A position record with an id, a version, coordinates, altitude, elevation and a tag, used as
  /// an IIdentifiable; all seven members are optional on the wire.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"HomeLocation")]
  public class HomeLocation : global::ProtoBuf.IExtensible, IIdentifiable {
    public HomeLocation() {
      // Each instance built through this constructor starts with a fresh GUID string as its Tag,
      // so TagSpecified is already true. Tag is therefore written out unless a caller sets it to
      // null or clears TagSpecified.
      Tag = Guid.NewGuid().ToString();
    }
    
    /// <summary>
    /// Null here is the only sign that field 1 is absent, because the Id getter cannot tell an
    /// unset id from an explicit 0.
    /// </summary>
    private int? _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id {
      // An unset id reads as 0; check IdSpecified to tell that apart from a real id of 0.
      get { return _id ?? default(int); }
      set { _id = value; }
    }
    /// <summary>
    /// XmlIgnore keeps this presence flag out of XML output, so it stays a helper for callers and
    /// for the serializer's ShouldSerialize logic.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    public bool IdSpecified {
      get { return _id != null; }
      // Acts only when the requested state differs from the current one. For example, true while
      // _id is null stores Id, which is 0, making the field present with value 0. False while _id
      // holds 7 sets it back to null. True while _id holds 7 leaves 7 in place.
      set { if (value == (_id == null)) _id = value ? Id : (int?)null; }
    }
    /// <summary>
    /// Named after the ShouldSerialize/Reset convention that protobuf-net looks up by reflection,
    /// so field 1 is written only when present.
    /// </summary>
    private bool ShouldSerializeId() { return IdSpecified; }
    /// <summary>
    /// Clearing goes through IdSpecified, so the backing field returns to null rather than to 0.
    /// </summary>
    private void ResetId() { IdSpecified = false; }

    private int? _version;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Version {
      get { return _version ?? default(int); }
      set { _version = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool VersionSpecified {
      get { return _version != null; }
      set { if (value == (_version == null)) _version = value ? Version : (int?)null; }
    }
    private bool ShouldSerializeVersion() { return VersionSpecified; }
    private void ResetVersion() { VersionSpecified = false; }

    /// <summary>
    /// Latitude, longitude, altitude and elevation follow the same nullable pattern; an absent
    /// coordinate reads as 0.0, so the Specified flags are the only way to tell it apart from a
    /// real zero.
    /// </summary>
    private double? _latitude;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"latitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Latitude {
      get { return _latitude ?? default(double); }
      set { _latitude = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool LatitudeSpecified {
      get { return _latitude != null; }
      set { if (value == (_latitude == null)) _latitude = value ? Latitude : (double?)null; }
    }
    private bool ShouldSerializeLatitude() { return LatitudeSpecified; }
    private void ResetLatitude() { LatitudeSpecified = false; }

    private double? _longitude;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"longitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Longitude {
      get { return _longitude ?? default(double); }
      set { _longitude = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool LongitudeSpecified {
      get { return _longitude != null; }
      set { if (value == (_longitude == null)) _longitude = value ? Longitude : (double?)null; }
    }
    private bool ShouldSerializeLongitude() { return LongitudeSpecified; }
    private void ResetLongitude() { LongitudeSpecified = false; }

    private double? _wgs84Altitude;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"wgs84Altitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Wgs84Altitude {
      get { return _wgs84Altitude ?? default(double); }
      set { _wgs84Altitude = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool Wgs84AltitudeSpecified {
      get { return _wgs84Altitude != null; }
      set { if (value == (_wgs84Altitude == null)) _wgs84Altitude = value ? Wgs84Altitude : (double?)null; }
    }
    private bool ShouldSerializeWgs84Altitude() { return Wgs84AltitudeSpecified; }
    private void ResetWgs84Altitude() { Wgs84AltitudeSpecified = false; }

    private double? _elevation;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"elevation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Elevation {
      get { return _elevation ?? default(double); }
      set { _elevation = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool ElevationSpecified {
      get { return _elevation != null; }
      set { if (value == (_elevation == null)) _elevation = value ? Elevation : (double?)null; }
    }
    private bool ShouldSerializeElevation() { return ElevationSpecified; }
    private void ResetElevation() { ElevationSpecified = false; }

    private string _tag;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Tag {
      // A null tag reads as an empty string, so callers never get null from this getter.
      get { return _tag ?? ""; }
      set { _tag = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool TagSpecified {
      get { return _tag != null; }
      // Setting true while _tag is null stores the getter's empty string, so the tag becomes
      // present but empty.
      set { if (value == (_tag == null)) _tag = value ? Tag : (string)null; }
    }
    private bool ShouldSerializeTag() { return TagSpecified; }
    private void ResetTag() { TagSpecified = false; }

    /// <summary>
    /// Holds fields read from the wire that this contract does not declare;
    /// Extensible.GetExtensionObject creates it on first use only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  /// <summary>
  /// A plan record used as an INamed. Name, code, period length and period unit are all optional
  /// and default to "" or 0 when absent.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"SubscriptionPlan")]
  public class SubscriptionPlan : global::ProtoBuf.IExtensible, INamed {
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool NameSpecified {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? Name : (string)null; }
    }
    private bool ShouldSerializeName() { return NameSpecified; }
    private void ResetName() { NameSpecified = false; }

    private string _code;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Code {
      get { return _code ?? ""; }
      set { _code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool CodeSpecified {
      get { return _code != null; }
      set { if (value == (_code == null)) _code = value ? Code : (string)null; }
    }
    private bool ShouldSerializeCode() { return CodeSpecified; }
    private void ResetCode() { CodeSpecified = false; }

    /// <summary>
    /// Period carries a count with no unit of its own; PeriodUnit holds the unit as free text, so
    /// the two are read together.
    /// </summary>
    private int? _period;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"period", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Period {
      get { return _period ?? default(int); }
      set { _period = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool PeriodSpecified {
      get { return _period != null; }
      set { if (value == (_period == null)) _period = value ? Period : (int?)null; }
    }
    private bool ShouldSerializePeriod() { return PeriodSpecified; }
    private void ResetPeriod() { PeriodSpecified = false; }

    private string _periodUnit;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"periodUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PeriodUnit {
      get { return _periodUnit ?? ""; }
      set { _periodUnit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool PeriodUnitSpecified {
      get { return _periodUnit != null; }
      set { if (value == (_periodUnit == null)) _periodUnit = value ? PeriodUnit : (string)null; }
    }
    private bool ShouldSerializePeriodUnit() { return PeriodUnitSpecified; }
    private void ResetPeriodUnit() { PeriodUnitSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  /// <summary>
  /// Carries only a client id. Because the field is required, it has no Specified flag and is
  /// written on every serialization, including when it is 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GetTrialSubscriptionsPlanRequest")]
  public class GetTrialSubscriptionsPlanRequest : global::ProtoBuf.IExtensible {
    private int _clientId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClientId {
      get { return _clientId; }
      set { _clientId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"GetTrialSubscriptionsPlanResponse")]
  public class GetTrialSubscriptionsPlanResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Readonly and created up front, so the list is never null. With no setter, deserialization
    /// adds received plans to this existing list, and an empty list puts no field 1 entries on the
    /// wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<QUAMENEX.Sdk.Protocol.Encoding.SubscriptionPlan> _subscriptionPlans = new global::System.Collections.Generic.List<QUAMENEX.Sdk.Protocol.Encoding.SubscriptionPlan>();
    [global::ProtoBuf.ProtoMember(1, Name=@"subscriptionPlans", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QUAMENEX.Sdk.Protocol.Encoding.SubscriptionPlan> SubscriptionPlans {
      get { return _subscriptionPlans; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  /// <summary>
  /// Asks for a trial for a client. Client id, email and subscription plan are required; first
  /// name, last name, country and company name are optional.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GetTrialRequest")]
  public class GetTrialRequest : global::ProtoBuf.IExtensible {
    private int _clientId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clientId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClientId {
      get { return _clientId; }
      set { _clientId = value; }
    }
    private string _firstName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"firstName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FirstName {
      get { return _firstName ?? ""; }
      set { _firstName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool FirstNameSpecified {
      get { return _firstName != null; }
      set { if (value == (_firstName == null)) _firstName = value ? FirstName : (string)null; }
    }
    private bool ShouldSerializeFirstName() { return FirstNameSpecified; }
    private void ResetFirstName() { FirstNameSpecified = false; }

    private string _lastName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"lastName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string LastName {
      get { return _lastName ?? ""; }
      set { _lastName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool LastNameSpecified {
      get { return _lastName != null; }
      set { if (value == (_lastName == null)) _lastName = value ? LastName : (string)null; }
    }
    private bool ShouldSerializeLastName() { return LastNameSpecified; }
    private void ResetLastName() { LastNameSpecified = false; }

    private string _email;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Email {
      // Unlike the optional strings, this getter has no fallback to "", so an unset email is
      // returned as null.
      get { return _email; }
      set { _email = value; }
    }
    private string _country;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"country", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Country {
      get { return _country ?? ""; }
      set { _country = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool CountrySpecified {
      get { return _country != null; }
      set { if (value == (_country == null)) _country = value ? Country : (string)null; }
    }
    private bool ShouldSerializeCountry() { return CountrySpecified; }
    private void ResetCountry() { CountrySpecified = false; }
    
    private string _subscriptionPlan;
    /// <summary>
    /// Holds a plain string, not the SubscriptionPlan message type declared above. Inside this
    /// class the property name hides that type, which is why other code names it by its full
    /// namespace.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"subscriptionPlan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SubscriptionPlan {
      get { return _subscriptionPlan; }
      set { _subscriptionPlan = value; }
    }
    
    private string _companyName;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"companyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CompanyName {
      get { return _companyName ?? ""; }
      set { _companyName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    public bool CompanyNameSpecified {
      get { return _companyName != null; }
      set { if (value == (_companyName == null)) _companyName = value ? CompanyName : (string)null; }
    }
    private bool ShouldSerializeCompanyName() { return CompanyNameSpecified; }
    private void ResetCompanyName() { CompanyNameSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Returns one required status string; the class adds no presence flag and no default for it.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GetTrialResponse")]
  public class GetTrialResponse : global::ProtoBuf.IExtensible {
    private string _status;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Status {
      get { return _status; }
      set { _status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  /// <summary>
  /// Tells whether a home location was given directly or taken from the first waypoint.
  /// HLS_EXPLICIT is 0, so it is also the value an unset field of this enum type holds.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"HomeLocationSource")]
  public enum HomeLocationSource {
    [global::ProtoBuf.ProtoEnum(Name=@"HLS_EXPLICIT")]
    HLS_EXPLICIT = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"HLS_FIRST_WAYPOINT")]
    HLS_FIRST_WAYPOINT = 1
  }
}

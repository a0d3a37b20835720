/*
 * Defines the protobuf-net contract for a no-flight zone with fields 1 to 8: id, version, tag,
 * name, type, sealed flag, and two optional geometry messages. Each scalar is kept in a nullable
 * backing field so that "never set" differs from a default value. The public property reads the
 * default when the field is null. The paired Specified property reports or toggles presence, and
 * protobuf-net's ShouldSerialize and Reset naming convention ties writing each field to that
 * presence. The geometry members have no Specified pair, so a null reference alone marks them
 * absent.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
  [ProtoContract(Name = @"NoFlightZone")]
  public class NoFlightZone : IExtensible, IIdentifiable, INamed
  {
    private int? _id;
    private int? _version;
    private string _tag;
    private string _name;
    private NfzType? _type;
    private bool? _sealed;
    private Prism _prism = null;
    private ConeFrustum _coneFrustum = null;

    public NoFlightZone()
    {
      // protobuf-net runs this constructor by default, so a fresh instance, and a decoded message
      // that lacks field 3, both start with a new GUID tag and TagSpecified true.
      Tag = Guid.NewGuid().ToString();
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id
    {
      // An unset id reads as 0, so Id == 0 cannot tell an explicit zero from a missing field;
      // check IdSpecified for that.
      get { return _id ?? default(int); }
      set { _id = value; }
    }
    [XmlIgnore]
    public bool IdSpecified
    {
      get { return _id != null; }
      // The setter acts only when the requested state differs from the current one. With _id null,
      // setting true stores the current Id (0). Setting false clears the value. With _id at 5,
      // setting true changes nothing and the 5 is kept.
      set { if (value == (_id == null)) _id = value ? Id : (int?)null; }
    }
    /// <summary>
    /// protobuf-net writes field 1 only while this returns true. Reset returns the field to the
    /// unset state.
    /// </summary>
    private bool ShouldSerializeId() { return IdSpecified; }
    private void ResetId() { IdSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Version
    {
      get { return _version ?? default(int); }
      set { _version = value; }
    }
    [XmlIgnore]
    public bool VersionSpecified
    {
      get { return _version != null; }
      // Same toggle rule as IdSpecified. Clearing it and then setting it again yields Version 0,
      // not the earlier value.
      set { if (value == (_version == null)) _version = value ? this.Version : (int?)null; }
    }
    private bool ShouldSerializeVersion() { return VersionSpecified; }
    private void ResetVersion() { VersionSpecified = false; }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"tag", DataFormat = ProtoBuf.DataFormat.Default)]
    public string Tag { get { return _tag ?? ""; } set { _tag = value; } }
    [XmlIgnore]
    public bool TagSpecified { get { return _tag != null; } set { if (value == (_tag == null)) _tag = value ? Tag : (string)null; } }
    private bool ShouldSerializeTag() { return TagSpecified; }
    private void ResetTag() { TagSpecified = false; }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
    public string Name { get { return _name ?? ""; } set { _name = value; } }
    [XmlIgnore]
    public bool NameSpecified { get { return _name != null; } set { if (value == (_name == null)) _name = value ? Name : (string)null; } }
    private bool ShouldSerializeName() { return NameSpecified; }
    private void ResetName() { NameSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public NfzType Type
    {
      // An unset type reads as the enum's zero value, which NfzType() yields.
      get { return _type ?? default(NfzType); }
      set { _type = value; }
    }
    [XmlIgnore]
    public bool TypeSpecified
    {
      get { return _type != null; }
      set { if (value == (_type == null)) _type = value ? Type : (NfzType?)null; }
    }
    private bool ShouldSerializeType() { return TypeSpecified; }
    private void ResetType() { TypeSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"sealed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool Sealed
    {
      // An unset flag reads as false, so Sealed false alone does not show whether field 6 was
      // present.
      get { return _sealed ?? default(bool); }
      set { _sealed = value; }
    }
    [XmlIgnore]
    public bool SealedSpecified
    {
      get { return _sealed != null; }
      set { if (value == (_sealed == null)) _sealed = value ? Sealed : (bool?)null; }
    }
    private bool ShouldSerializeSealed() { return SealedSpecified; }
    private void ResetSealed() { SealedSpecified = false; }

    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"prism", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Prism Prism
    {
      get { return _prism; }
      set { _prism = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"coneFrustum", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public ConeFrustum ConeFrustum
    {
      get { return _coneFrustum; }
      set { _coneFrustum = value; }
    }
    /// <summary>
    /// Holds fields the contract does not know, so they survive a decode and re-encode. Extensible
    /// creates it only when asked with createIfMissing.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

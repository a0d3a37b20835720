/*
 * Defines a protobuf-net contract holding only id, version and tag. Each is stored nullable so a
 * missing field differs from a default. The Specified flags and ShouldSerialize hooks control
 * whether a field is written. Unknown fields are kept in an extension object, and without Equals
 * or CopyFrom, instances compare by reference.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
  [ProtoContract(Name = @"TransitionVtolDefinition")]
  public class TransitionVtolDefinition : IExtensible, IIdentifiable
  {
    private int? _id;
    private int? _version;

    public TransitionVtolDefinition()
    {
      // Each construction, including one during protobuf-net decode, gives a new GUID tag that
      // field 3 may overwrite.
      Tag = Guid.NewGuid().ToString();
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id
    {
      get { return _id ?? default(int); }
      set { _id = value; }
    }
    [XmlIgnore]
    public bool IdSpecified
    {
      get { return _id != null; }
      // Presence toggle: on stores the current value (0 if unset), off nulls it, and an unchanged
      // request is a no-op.
      set { if (value == (_id == null)) _id = value ? Id : (int?)null; }
    }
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
      // Same toggle rule. A cleared version comes back as 0 when marked specified again.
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
    private string _tag;

    private IExtension extensionObject;

    /// <summary>
    /// Extensible creates the store lazily, and only when createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

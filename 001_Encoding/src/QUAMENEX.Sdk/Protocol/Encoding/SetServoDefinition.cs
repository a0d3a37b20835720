/*
 * Defines the protobuf-net contract for a single servo setting: id, version, servo id, PWM value
 * and tag. Each scalar lives in a nullable field, with a Specified flag and ShouldSerialize and
 * Reset hooks controlling whether protobuf-net writes it. Equals and CopyFrom look at servo id and
 * pwm alone, with their presence, and leave id, version and tag untouched.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
  [ProtoContract(Name = @"SetServoDefinition")]
  public class SetServoDefinition : IExtensible, IIdentifiable, IActionDefinition, IEquatable<IActionDefinition>
  {
    private int? _id;
    private int? _version;
    private int? _servoId;
    private int? _pwm;

    public SetServoDefinition()
    {
      // A new GUID tag is assigned on every construction, so TagSpecified starts true.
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
      // Turning presence on stores 0 if no id was held. Turning it off drops the value. A
      // no-change request is ignored.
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
      set { if (value == (_version == null)) _version = value ? this.Version : (int?)null; }
    }
    private bool ShouldSerializeVersion() { return VersionSpecified; }
    private void ResetVersion() { VersionSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"servoId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ServoId
    {
      get { return _servoId ?? default(int); }
      set { _servoId = value; }
    }
    [XmlIgnore]
    public bool ServoIdSpecified
    {
      get { return _servoId != null; }
      set { if (value == (_servoId == null)) _servoId = value ? ServoId : (int?)null; }
    }
    private bool ShouldSerializeServoId() { return ServoIdSpecified; }
    private void ResetServoId() { ServoIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"pwm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Pwm
    {
      // An unset PWM reads as 0. Use PwmSpecified to tell whether the field was present.
      get { return _pwm ?? default(int); }
      set { _pwm = value; }
    }
    [XmlIgnore]
    public bool PwmSpecified
    {
      get { return _pwm != null; }
      // Clearing and then setting presence again gives Pwm 0, not the prior value.
      set { if (value == (_pwm == null)) _pwm = value ? Pwm : (int?)null; }
    }
    private bool ShouldSerializePwm() { return PwmSpecified; }
    private void ResetPwm() { PwmSpecified = false; }

    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"tag", DataFormat = ProtoBuf.DataFormat.Default)]
    public string Tag { get { return _tag ?? ""; } set { _tag = value; } }
    [XmlIgnore]
    public bool TagSpecified { get { return _tag != null; } set { if (value == (_tag == null)) _tag = value ? Tag : (string)null; } }
    private bool ShouldSerializeTag() { return TagSpecified; }
    private void ResetTag() { TagSpecified = false; }
    private string _tag;

    /// <summary>
    /// Preserves unrecognised fields across decode and encode. It is created on demand by
    /// Extensible.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public bool Equals(IActionDefinition other)
    {
      // Reference comparison, since other is typed as the interface. The identical instance is
      // always equal.
      if (this == other)
      {
        return true;
      }
      if (other is SetServoDefinition msg)
      {
        // Two definitions match only when each field's presence agrees and, where present, its
        // value agrees. Example: both with ServoId 3 set, one with Pwm 1000 and the other with Pwm
        // unset, gives false.
        return PwmSpecified == msg.PwmSpecified &&
          (!PwmSpecified || Pwm == msg.Pwm) &&
          ServoIdSpecified == msg.ServoIdSpecified &&
          (!ServoIdSpecified || ServoId == msg.ServoId);
      }
      return false;
    }

    public void CopyFrom(IActionDefinition source)
    {
      if (source is SetServoDefinition msg)
      {
        // Value first, then presence: the value assignment marks the field specified, and the
        // presence assignment clears it again when the source lacked it.
        Pwm = msg.Pwm;
        PwmSpecified = msg.PwmSpecified;
        ServoId = msg.ServoId;
        ServoIdSpecified = msg.ServoIdSpecified;
      }
      else
      {
        // Raised for null or any other action type, because the pattern match fails.
        throw new ArgumentException("Cannot copy - Action definition types do not match");
      }
    }
  }
}

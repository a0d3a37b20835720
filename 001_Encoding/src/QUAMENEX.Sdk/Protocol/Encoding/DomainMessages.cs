using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    // Messages that the protocol classes name; only their identity (id, version, tag) is used here.
    [ProtoContract(Name = @"Route")]
    public class Route : IExtensible, IIdentifiable
    {
        /// <summary>
        /// Id and Version are optional. Each is written only once assigned, and an assigned 0 is
        /// still sent.
        /// </summary>
        private int? _id;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int Id { get => _id ?? default(int); set => _id = value; }
        /// <summary>
        /// Unlike HomeLocation's flag, this one is read-only, so once Id has been assigned this
        /// instance cannot return it to absent.
        /// </summary>
        [XmlIgnore] public bool IdSpecified => _id != null;
        private bool ShouldSerializeId() => IdSpecified;

        private int? _version;
        [ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
        public int Version { get => _version ?? default(int); set => _version = value; }
        [XmlIgnore] public bool VersionSpecified => _version != null;
        private bool ShouldSerializeVersion() => VersionSpecified;

        /// <summary>
        /// Required and preset to a fresh GUID string, so every new Route carries its own tag. On
        /// decoding, a received tag replaces the preset one, and if the field is missing the
        /// generated tag stays.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"tag", DataFormat = DataFormat.Default)]
        public string Tag { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// Because only the identity fields are declared, every other field of a received Route is
        /// kept here and written back when the object is encoded again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same identity layout as Route: optional id and version, and a required tag preset to a new
    /// GUID.
    /// </summary>
    [ProtoContract(Name = @"ProcessedRoute")]
    public class ProcessedRoute : IExtensible, IIdentifiable
    {
        private int? _id;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int Id { get => _id ?? default(int); set => _id = value; }
        [XmlIgnore] public bool IdSpecified => _id != null;
        private bool ShouldSerializeId() => IdSpecified;

        private int? _version;
        [ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
        public int Version { get => _version ?? default(int); set => _version = value; }
        [XmlIgnore] public bool VersionSpecified => _version != null;
        private bool ShouldSerializeVersion() => VersionSpecified;

        [ProtoMember(3, IsRequired = true, Name = @"tag", DataFormat = DataFormat.Default)]
        public string Tag { get; set; } = Guid.NewGuid().ToString();

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same identity layout as Route. Each new instance gets its own generated tag unless one is
    /// assigned or decoded.
    /// </summary>
    [ProtoContract(Name = @"TraverseAlgorithm")]
    public class TraverseAlgorithm : IExtensible, IIdentifiable
    {
        private int? _id;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int Id { get => _id ?? default(int); set => _id = value; }
        [XmlIgnore] public bool IdSpecified => _id != null;
        private bool ShouldSerializeId() => IdSpecified;

        private int? _version;
        [ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
        public int Version { get => _version ?? default(int); set => _version = value; }
        [XmlIgnore] public bool VersionSpecified => _version != null;
        private bool ShouldSerializeVersion() => VersionSpecified;

        [ProtoMember(3, IsRequired = true, Name = @"tag", DataFormat = DataFormat.Default)]
        public string Tag { get; set; } = Guid.NewGuid().ToString();

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same identity layout as Route. Undeclared fields travel only through the extension object.
    /// </summary>
    [ProtoContract(Name = @"ActionDefinition")]
    public class ActionDefinition : IExtensible, IIdentifiable
    {
        private int? _id;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int Id { get => _id ?? default(int); set => _id = value; }
        [XmlIgnore] public bool IdSpecified => _id != null;
        private bool ShouldSerializeId() => IdSpecified;

        private int? _version;
        [ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
        public int Version { get => _version ?? default(int); set => _version = value; }
        [XmlIgnore] public bool VersionSpecified => _version != null;
        private bool ShouldSerializeVersion() => VersionSpecified;

        [ProtoMember(3, IsRequired = true, Name = @"tag", DataFormat = DataFormat.Default)]
        public string Tag { get; set; } = Guid.NewGuid().ToString();

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same identity layout as Route. Id and Version cannot be cleared back to absent once
    /// assigned.
    /// </summary>
    [ProtoContract(Name = @"CameraControlDefinition")]
    public class CameraControlDefinition : IExtensible, IIdentifiable
    {
        private int? _id;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int Id { get => _id ?? default(int); set => _id = value; }
        [XmlIgnore] public bool IdSpecified => _id != null;
        private bool ShouldSerializeId() => IdSpecified;

        private int? _version;
        [ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
        public int Version { get => _version ?? default(int); set => _version = value; }
        [XmlIgnore] public bool VersionSpecified => _version != null;
        private bool ShouldSerializeVersion() => VersionSpecified;

        [ProtoMember(3, IsRequired = true, Name = @"tag", DataFormat = DataFormat.Default)]
        public string Tag { get; set; } = Guid.NewGuid().ToString();

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same identity layout as Route. The tag is always written, because it is required and preset
    /// on construction.
    /// </summary>
    [ProtoContract(Name = @"CameraTriggerDefinition")]
    public class CameraTriggerDefinition : IExtensible, IIdentifiable
    {
        private int? _id;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int Id { get => _id ?? default(int); set => _id = value; }
        [XmlIgnore] public bool IdSpecified => _id != null;
        private bool ShouldSerializeId() => IdSpecified;

        private int? _version;
        [ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
        public int Version { get => _version ?? default(int); set => _version = value; }
        [XmlIgnore] public bool VersionSpecified => _version != null;
        private bool ShouldSerializeVersion() => VersionSpecified;

        [ProtoMember(3, IsRequired = true, Name = @"tag", DataFormat = DataFormat.Default)]
        public string Tag { get; set; } = Guid.NewGuid().ToString();

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same identity layout as Route. An unassigned Id reads 0 and is not written.
    /// </summary>
    [ProtoContract(Name = @"ParameterDefinition")]
    public class ParameterDefinition : IExtensible, IIdentifiable
    {
        private int? _id;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int Id { get => _id ?? default(int); set => _id = value; }
        [XmlIgnore] public bool IdSpecified => _id != null;
        private bool ShouldSerializeId() => IdSpecified;

        private int? _version;
        [ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
        public int Version { get => _version ?? default(int); set => _version = value; }
        [XmlIgnore] public bool VersionSpecified => _version != null;
        private bool ShouldSerializeVersion() => VersionSpecified;

        [ProtoMember(3, IsRequired = true, Name = @"tag", DataFormat = DataFormat.Default)]
        public string Tag { get; set; } = Guid.NewGuid().ToString();

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same identity layout as Route, with a required tag preset to a new GUID.
    /// </summary>
    [ProtoContract(Name = @"ParameterValue")]
    public class ParameterValue : IExtensible, IIdentifiable
    {
        private int? _id;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int Id { get => _id ?? default(int); set => _id = value; }
        [XmlIgnore] public bool IdSpecified => _id != null;
        private bool ShouldSerializeId() => IdSpecified;

        private int? _version;
        [ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
        public int Version { get => _version ?? default(int); set => _version = value; }
        [XmlIgnore] public bool VersionSpecified => _version != null;
        private bool ShouldSerializeVersion() => VersionSpecified;

        [ProtoMember(3, IsRequired = true, Name = @"tag", DataFormat = DataFormat.Default)]
        public string Tag { get; set; } = Guid.NewGuid().ToString();

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same identity layout as Route. Undeclared fields are kept and written back on encoding.
    /// </summary>
    [ProtoContract(Name = @"SegmentDefinition")]
    public class SegmentDefinition : IExtensible, IIdentifiable
    {
        private int? _id;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int Id { get => _id ?? default(int); set => _id = value; }
        [XmlIgnore] public bool IdSpecified => _id != null;
        private bool ShouldSerializeId() => IdSpecified;

        private int? _version;
        [ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
        public int Version { get => _version ?? default(int); set => _version = value; }
        [XmlIgnore] public bool VersionSpecified => _version != null;
        private bool ShouldSerializeVersion() => VersionSpecified;

        [ProtoMember(3, IsRequired = true, Name = @"tag", DataFormat = DataFormat.Default)]
        public string Tag { get; set; } = Guid.NewGuid().ToString();

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same identity layout as Route. Id and Version are sent only once they have been assigned.
    /// </summary>
    [ProtoContract(Name = @"UtmOperation")]
    public class UtmOperation : IExtensible, IIdentifiable
    {
        private int? _id;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int Id { get => _id ?? default(int); set => _id = value; }
        [XmlIgnore] public bool IdSpecified => _id != null;
        private bool ShouldSerializeId() => IdSpecified;

        private int? _version;
        [ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
        public int Version { get => _version ?? default(int); set => _version = value; }
        [XmlIgnore] public bool VersionSpecified => _version != null;
        private bool ShouldSerializeVersion() => VersionSpecified;

        [ProtoMember(3, IsRequired = true, Name = @"tag", DataFormat = DataFormat.Default)]
        public string Tag { get; set; } = Guid.NewGuid().ToString();

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no fields at all. Every field of a received VehicleTrack lands in the extension
    /// object and is written back on encoding, and a newly created instance encodes to zero bytes.
    /// </summary>
    [ProtoContract(Name = @"VehicleTrack")]
    public class VehicleTrack : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same as VehicleTrack: its contents are carried only through the extension object.
    /// </summary>
    [ProtoContract(Name = @"Selection")]
    public class Selection : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same field-less pattern as VehicleTrack. A new instance encodes to zero bytes.
    /// </summary>
    [ProtoContract(Name = @"InvalidTakeOffAltitudeDetail")]
    public class InvalidTakeOffAltitudeDetail : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

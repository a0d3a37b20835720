/*
 * Defines the protobuf-net wire shape of a mission message. Each scalar field is kept in a
 * nullable backing field, so "never set" can be told apart from 0 or an empty string. Each scalar
 * also gets a Specified flag and private ShouldSerialize and Reset methods, which the serializer
 * uses to decide whether to write it. Getters hide the null by returning 0 or "". Routes and
 * MissionVehicle entries sit in read-only lists, the owner is a nested message, and fields this
 * type does not know are kept in an extension object so they survive a read-then-write round trip.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [global::ProtoBuf.ProtoContract(Name = @"Mission")]
    public class Mission : global::ProtoBuf.IExtensible , IIdentifiable , INamed 
    {
        /// <summary>
        /// null means the id was never set or was cleared. The Id getter reports 0 in that case, so
        /// read IdSpecified to tell an absent id from a real 0.
        /// </summary>
        private int? _id = default(int?);
        
        /// <summary>
        /// Field number 1, not the property name, identifies this value in encoded data, so
        /// changing it breaks compatibility with data already written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id { get => _id ?? default(int); set => _id = value; }
        
        [global::System.Xml.Serialization.XmlIgnore]
        public bool IdSpecified { get => _id != null; set { if (value == (_id== null)) _id = value ? Id : (int?)null; } }
        /// <summary>
        /// protobuf-net finds ShouldSerializeX and ResetX by naming convention, so they are used
        /// even though they are private, and renaming one detaches it from its property.
        /// </summary>
        private bool ShouldSerializeId() { return IdSpecified; }
        private void ResetId() { IdSpecified = false; }
        
        private int? _version = default(int?);
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Version { get => _version ?? default(int); set => _version = value; }
        
        [global::System.Xml.Serialization.XmlIgnore]
        public bool VersionSpecified { get => _version != null; set { if (value == (_version== null)) _version = value ? Version : (int?)null; } }
        
        private bool ShouldSerializeVersion() { return VersionSpecified; }
        private void ResetVersion() { VersionSpecified = false; }
        
        private string _name = default(string);
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name { get => _name ?? ""; set => _name = value; }
        
        [global::System.Xml.Serialization.XmlIgnore]
        public bool NameSpecified { get => _name != null; set { if (value == (_name == null)) _name = value ? Name : null; } }
        
        private bool ShouldSerializeName() { return NameSpecified; }
        private void ResetName() { NameSpecified = false; }
        
        private string _description = default(string);
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Description { get => _description ?? ""; set => _description = value; }
        
        [global::System.Xml.Serialization.XmlIgnore]
        public bool DescriptionSpecified { get => _description != null; set { if (value == (_description == null)) _description = value ? Description : null; } }
        
        private bool ShouldSerializeDescription() { return DescriptionSpecified; }
        private void ResetDescription() { DescriptionSpecified = false; }
        
        /// <summary>
        /// Stored as a signed 64-bit integer with no unit or epoch fixed here. An unset value reads
        /// as 0, so check CreationTimeSpecified before treating 0 as a time.
        /// </summary>
        private long? _creationTime = default(long?);
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"creationTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CreationTime { get => _creationTime ?? default(long); set => _creationTime = value; }
        
        [global::System.Xml.Serialization.XmlIgnore]
        public bool CreationTimeSpecified { get => _creationTime != null; set { if (value == (_creationTime== null)) _creationTime = value ? CreationTime : (long?)null; } }
        
        private bool ShouldSerializeCreationTime() { return CreationTimeSpecified; }
        private void ResetCreationTime() { CreationTimeSpecified = false; }
        
        /// <summary>
        /// The list has no setter, so decoded entries are added to this same instance and callers
        /// change routes by editing the list rather than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Route> _routes = new global::System.Collections.Generic.List<Route>();

        [global::ProtoBuf.ProtoMember(6, Name = @"routes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Route> Routes => _routes;

        /// <summary>
        /// Owner has no Specified flag: null stands for absent, matching its DefaultValue(null)
        /// attribute.
        /// </summary>
        private User _owner;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"owner", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public User Owner { get => _owner; set => _owner = value; }

        private readonly global::System.Collections.Generic.List<MissionVehicle> _vehicles =
            new global::System.Collections.Generic.List<MissionVehicle>();

        /// <summary>
        /// Each entry is a MissionVehicle, which can itself hold a Mission through its own Mission
        /// property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = @"vehicles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MissionVehicle> Vehicles => _vehicles;

        private string _tag = default(string);

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tag { get => _tag ?? ""; set => _tag = value; }

        [global::System.Xml.Serialization.XmlIgnore]
        public bool TagSpecified { get => _tag != null; set { if (value == (_tag == null)) _tag = value ? Tag : null; } }

        private bool ShouldSerializeTag() { return TagSpecified; }
        private void ResetTag() { TagSpecified = false; } 

        /// <summary>
        /// Every new instance starts with a fresh random GUID string in Tag. TagSpecified is
        /// therefore true from construction, and the tag is written unless ResetTag or TagSpecified
        /// = false clears it.
        /// </summary>
        public Mission()
        {
            Tag = System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Holds fields read from encoded data that have no matching member here.
        /// GetExtensionObject creates it lazily, and only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

/*
 * Describes the protobuf-net message that links one mission to one vehicle. It uses the same
 * presence pattern as Mission: id, version and tag have nullable backing fields, Specified flags
 * and private ShouldSerialize and Reset methods. The Mission and Vehicle members are plain
 * references to nested messages, where null means absent. A new instance gets a random GUID tag,
 * and unrecognised fields are kept in the extension object.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [global::ProtoBuf.ProtoContract(Name = @"MissionVehicle")]
    public class MissionVehicle : global::ProtoBuf.IExtensible , IIdentifiable 
    {
        /// <summary>
        /// An unset id reads as 0 through Id, and IdSpecified tells whether it will be written.
        /// </summary>
        private int? _id = default(int?);
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id { get => _id ?? default(int); set => _id = value; }
        
        [global::System.Xml.Serialization.XmlIgnore]
        public bool IdSpecified { get => _id != null; set { if (value == (_id== null)) _id = value ? Id : (int?)null; } }
        private bool ShouldSerializeId() { return IdSpecified; }
        private void ResetId() { IdSpecified = false; }
        
        private int? _version = default(int?);
        
        /// <summary>
        /// Version follows the same rule: 0 from the getter may mean absent, so check
        /// VersionSpecified.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Version { get => _version ?? default(int); set => _version = value; }
        
        [global::System.Xml.Serialization.XmlIgnore]
        public bool VersionSpecified { get => _version != null; set { if (value == (_version== null)) _version = value ? Version : (int?)null; } }
        
        private bool ShouldSerializeVersion() { return VersionSpecified; }
        private void ResetVersion() { VersionSpecified = false; }
        
        private Mission _mission;

        /// <summary>
        /// Field 3 carries a whole Mission message rather than only its id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mission", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Mission Mission { get => _mission; set => _mission = value; }

        private Vehicle _vehicle;

        /// <summary>
        /// A null vehicle is simply not written, following its DefaultValue(null) attribute.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"vehicle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Vehicle Vehicle { get => _vehicle; set => _vehicle = value; }

        private string _tag = default(string);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tag { get => _tag ?? ""; set => _tag = value; }

        [global::System.Xml.Serialization.XmlIgnore]
        public bool TagSpecified { get => _tag != null; set { if (value == (_tag == null)) _tag = value ? Tag : null; } }

        private bool ShouldSerializeTag() { return TagSpecified; }
        private void ResetTag() { TagSpecified = false; } 

        /// <summary>
        /// Assigning a new GUID string makes TagSpecified true at construction, so each new link
        /// carries a distinct tag unless it is cleared.
        /// </summary>
        public MissionVehicle()
        {
            Tag = System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Keeps unrecognised fields for re-encoding and is created only when GetExtensionObject is
        /// asked with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

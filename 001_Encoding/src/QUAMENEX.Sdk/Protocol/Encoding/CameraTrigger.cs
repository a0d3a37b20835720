/*
 * Holds one camera-trigger message: id, version, a TriggerState value and a string tag, each tied
 * to a protobuf field number by protobuf-net attributes. Every member has a nullable backing
 * field. The typed property, its Specified flag and the ShouldSerialize and Reset methods all read
 * or clear that one field, so an unset state is not written on serialization.
 */
using System; 
using QUAMENEX.Sdk.Protocol.Encoding; 
using ProtoBuf; 
using System.Xml.Serialization; 

namespace QUAMENEX.Sdk.Protocol.Encoding
{    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"CameraTrigger")]
    public class CameraTrigger: global::ProtoBuf.IExtensible, IIdentifiable
    {
    #region Definitions
        
        private int? _id;
        
        private int? _version;
        
        /// <summary>
        /// Null means no state was set. The State getter then returns the enum's zero value, which
        /// can't be told apart from a state set to that same value except through StateSpecified.
        /// </summary>
        private TriggerState? _state;
        
        private string _tag;
    
    public CameraTrigger()
            {
				// Each trigger gets a new GUID string as its tag at construction.
				Tag = Guid.NewGuid().ToString();
            }

    #endregion
    #region Elements

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false,  Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        [XmlIgnore]
        public bool IdSpecified
        {
            get { return _id != null; }
            set { if (value == (_id == null)) _id = value ? this.Id : default(int?); }
        }
        private bool ShouldSerializeId() { return IdSpecified; }
        private void ResetId() { IdSpecified = false; }
        
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false,  Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Version
        {
            get { return _version ?? default(int); }
            set { _version = value; }
        }
        [XmlIgnore]
        public bool VersionSpecified
        {
            get { return _version != null; }
            set { if (value == (_version == null)) _version = value ? this.Version : default(int?); }
        }
        private bool ShouldSerializeVersion() { return VersionSpecified; }
        private void ResetVersion() { VersionSpecified = false; }

		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false,  Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public TriggerState State
        {
            get { return _state ?? default(TriggerState); }
            set { _state = value; }
        }
        [XmlIgnore]
        public bool StateSpecified
        {
            get { return _state != null; }
            // Setting true while _state is null stores default(TriggerState), the enum's zero
            // value. Setting false on a set state returns it to null. Assigning the flag the value
            // it already has changes nothing.
            set { if (value == (_state == null)) _state = value ? this.State : default(TriggerState?); }
        }
        private bool ShouldSerializeState() { return StateSpecified; }
        private void ResetState() { StateSpecified = false; }
        
		/// <summary>
		/// Tag takes field number 5, so no member of this class is written under number 4. A field
		/// 4 in incoming data matches no member here.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false,  Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tag
        {
            // An absent tag reads as "", and TagSpecified then reports false.
            get { return _tag ?? ""; }
            set { _tag = value; }
        }
        [XmlIgnore]
        public bool TagSpecified
        {
            get { return _tag != null; }
            set { if (value == (_tag == null)) _tag = value ? this.Tag : default(string); }
        }
        private bool ShouldSerializeTag() { return TagSpecified; }
        private void ResetTag() { TagSpecified = false; }
  
    #endregion

        
		/// <summary>
		/// Starts null and is filled only through GetExtensionObject, which keeps unrecognised
		/// fields from the input with this instance.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}

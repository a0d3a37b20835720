/*
 * Holds one camera-control message: id and version, tilt, roll and yaw angles as doubles, an
 * integer zoom level and a string tag, each bound to a protobuf field number by protobuf-net
 * attributes. Every value lives in a nullable backing field, so a value that was never set stays
 * distinct from a set zero. The typed property reads the type's default while the field is null,
 * and the matching Specified flag, ShouldSerialize and Reset members all read or clear that same
 * field. Fields the class has no member for are kept in an extension object, so reading and then
 * writing an instance carries them along.
 */
using System; 
using QUAMENEX.Sdk.Protocol.Encoding; 
using ProtoBuf; 
using System.Xml.Serialization; 

namespace QUAMENEX.Sdk.Protocol.Encoding
{    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"CameraControl")]
    public class CameraControl: global::ProtoBuf.IExtensible, IIdentifiable
    {
    #region Definitions
        
        /// <summary>
        /// Null means the id was never set or was cleared. The Id getter turns null into 0, so only
        /// IdSpecified tells an absent id from a real 0.
        /// </summary>
        private int? _id;
        
        private int? _version;
        
        private double? _tilt;
        
        private double? _roll;
        
        private double? _yaw;
        
        private int? _zoomLevel;
        
        private string _tag;
    
    public CameraControl()
            {
				// Each new instance starts with a fresh GUID string as its tag. TagSpecified is
				// therefore true from construction, and two instances built here carry different
				// tags.
				Tag = Guid.NewGuid().ToString();
            }

    #endregion
    #region Elements

		/// <summary>
		/// Field number 1 is this member's identity on the wire. Changing it stops data written
		/// under the old number from being read into Id.
		/// </summary>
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
            // Acts only when the flag changes. With _id null, setting true stores this.Id, which
            // is 0 at that point, so the id becomes an explicit 0. With _id 7, setting false nulls
            // it and Id reads 0 again. Setting true on 7, or false on null, leaves the field
            // unchanged.
            set { if (value == (_id == null)) _id = value ? this.Id : default(int?); }
        }
        /// <summary>
        /// protobuf-net finds this private method by its name and writes field 1 only while it
        /// returns true, that is, while _id is not null.
        /// </summary>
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
        
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false,  Name=@"tilt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Tilt
        {
            get { return _tilt ?? default(double); }
            set { _tilt = value; }
        }
        [XmlIgnore]
        public bool TiltSpecified
        {
            get { return _tilt != null; }
            set { if (value == (_tilt == null)) _tilt = value ? this.Tilt : default(double?); }
        }
        private bool ShouldSerializeTilt() { return TiltSpecified; }
        private void ResetTilt() { TiltSpecified = false; }
        
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false,  Name=@"roll", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Roll
        {
            get { return _roll ?? default(double); }
            set { _roll = value; }
        }
        [XmlIgnore]
        public bool RollSpecified
        {
            get { return _roll != null; }
            set { if (value == (_roll == null)) _roll = value ? this.Roll : default(double?); }
        }
        private bool ShouldSerializeRoll() { return RollSpecified; }
        private void ResetRoll() { RollSpecified = false; }
        
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false,  Name=@"yaw", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Yaw
        {
            get { return _yaw ?? default(double); }
            set { _yaw = value; }
        }
        [XmlIgnore]
        public bool YawSpecified
        {
            get { return _yaw != null; }
            set { if (value == (_yaw == null)) _yaw = value ? this.Yaw : default(double?); }
        }
        private bool ShouldSerializeYaw() { return YawSpecified; }
        private void ResetYaw() { YawSpecified = false; }
        
		/// <summary>
		/// The check is on null, not on the value. A zoom level deliberately set to 0 is still
		/// written, while one never set is left out.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false,  Name=@"zoomLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ZoomLevel
        {
            get { return _zoomLevel ?? default(int); }
            set { _zoomLevel = value; }
        }
        [XmlIgnore]
        public bool ZoomLevelSpecified
        {
            get { return _zoomLevel != null; }
            set { if (value == (_zoomLevel == null)) _zoomLevel = value ? this.ZoomLevel : default(int?); }
        }
        private bool ShouldSerializeZoomLevel() { return ZoomLevelSpecified; }
        private void ResetZoomLevel() { ZoomLevelSpecified = false; }
        
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false,  Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tag
        {
            // A null tag reads as an empty string while TagSpecified reports false. Assigning null
            // here clears the tag rather than storing "".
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
		/// Starts null and is created only when GetExtensionObject is called with createIfMissing
		/// true; it holds incoming fields that match no member above.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}

/*
 * Holds the settings of a shot series: interval and start delay as doubles, a shot count, an
 * AutoCalc flag, plus id, version and tag, each mapped to a protobuf field number through
 * protobuf-net attributes. The layout is the same as CameraSeriesByDistance field for field,
 * including autoCalc on number 7 and tag on number 6. Each member keeps its value in a nullable
 * field. A null field makes the getter return the type default, makes the Specified flag false,
 * and tells protobuf-net through the ShouldSerialize method to skip that member when writing.
 */
using System; 
using QUAMENEX.Sdk.Protocol.Encoding; 
using ProtoBuf; 
using System.Xml.Serialization; 

namespace QUAMENEX.Sdk.Protocol.Encoding
{    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"CameraSeriesByTime")]
    public class CameraSeriesByTime: global::ProtoBuf.IExtensible, IIdentifiable
    {
    #region Definitions
        
        /// <summary>
        /// A null id is left out of the output, whereas an id set to 0 is written as 0.
        /// </summary>
        private int? _id;
        
        private int? _version;
        
        private double? _interval;
        
        private int? _shotsNumber;
        
        private double? _startDelay;
        
        private bool? _autoCalc;
        
        private string _tag;
    
    public CameraSeriesByTime()
            {
				// The constructor fills the tag with a new GUID string, so each instance starts
				// with TagSpecified true.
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
            // Setting true while _id is null stores 0, because this.Id reads the default. Setting
            // false discards the stored id.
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
        /// <summary>
        /// Returns false while _version is null, so protobuf-net writes no field 2 for an unset
        /// version.
        /// </summary>
        private bool ShouldSerializeVersion() { return VersionSpecified; }
        /// <summary>
        /// Delegates to VersionSpecified = false, which nulls _version instead of storing 0.
        /// </summary>
        private void ResetVersion() { VersionSpecified = false; }
        
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false,  Name=@"interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Interval
        {
            get { return _interval ?? default(double); }
            set { _interval = value; }
        }
        [XmlIgnore]
        public bool IntervalSpecified
        {
            get { return _interval != null; }
            // Example: _interval null, IntervalSpecified = true gives _interval 0.0. Then Interval
            // = 1.5 stores 1.5, and IntervalSpecified = true again leaves the 1.5 alone.
            set { if (value == (_interval == null)) _interval = value ? this.Interval : default(double?); }
        }
        private bool ShouldSerializeInterval() { return IntervalSpecified; }
        private void ResetInterval() { IntervalSpecified = false; }
        
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false,  Name=@"shotsNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ShotsNumber
        {
            get { return _shotsNumber ?? default(int); }
            set { _shotsNumber = value; }
        }
        [XmlIgnore]
        public bool ShotsNumberSpecified
        {
            get { return _shotsNumber != null; }
            set { if (value == (_shotsNumber == null)) _shotsNumber = value ? this.ShotsNumber : default(int?); }
        }
        private bool ShouldSerializeShotsNumber() { return ShotsNumberSpecified; }
        private void ResetShotsNumber() { ShotsNumberSpecified = false; }
        
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false,  Name=@"startDelay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double StartDelay
        {
            get { return _startDelay ?? default(double); }
            set { _startDelay = value; }
        }
        [XmlIgnore]
        public bool StartDelaySpecified
        {
            get { return _startDelay != null; }
            set { if (value == (_startDelay == null)) _startDelay = value ? this.StartDelay : default(double?); }
        }
        private bool ShouldSerializeStartDelay() { return StartDelaySpecified; }
        private void ResetStartDelay() { StartDelaySpecified = false; }
        
		/// <summary>
		/// Field 7 is used here while tag takes 6. Reordering the declarations is harmless, but
		/// editing these numbers changes how existing data is read.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false,  Name=@"autoCalc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool AutoCalc
        {
            // Reads false both when the flag is unset and when it was set to false.
            get { return _autoCalc ?? default(bool); }
            set { _autoCalc = value; }
        }
        [XmlIgnore]
        public bool AutoCalcSpecified
        {
            get { return _autoCalc != null; }
            set { if (value == (_autoCalc == null)) _autoCalc = value ? this.AutoCalc : default(bool?); }
        }
        private bool ShouldSerializeAutoCalc() { return AutoCalcSpecified; }
        private void ResetAutoCalc() { AutoCalcSpecified = false; }
        
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false,  Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tag
        {
            // Null maps to "" on read. Assigning "" stores an empty but present tag, so
            // TagSpecified stays true.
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
		/// Holds fields from the input that this class does not declare. They are kept with the
		/// instance instead of being dropped.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}

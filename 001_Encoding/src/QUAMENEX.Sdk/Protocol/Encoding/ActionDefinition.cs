/*
 * Defines four protobuf-net message contracts for action settings: two camera series definitions
 * with identical fields, a lidar recording control and a heading definition. Every field sits in a
 * nullable backing field, so a class can tell an unset field from one explicitly set to its
 * default. The public property reads the default when the field is unset, while the matching
 * Specified property and the private ShouldSerialize and Reset methods expose that unset state.
 * Each class puts a new GUID string into Tag in its constructor. Equals compares only the settings
 * fields, and CopyFrom copies only those same fields, so Id, Version, Tag and extension data are
 * left untouched.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.IO;
	using global::System.Xml;
	using global::System.Xml.Serialization;
	using global::ProtoBuf;
	using global::ProtoBuf.Meta;

	/// <summary>
	/// The member numbers below identify each field on the wire, so renumbering them stops data
	/// written earlier from reading back into the same properties. Number 3 is not used by this
	/// class.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"CameraSeriesByTimeDefinition")]
	public class CameraSeriesByTimeDefinition : IExtensible, IIdentifiable, IActionDefinition, IEquatable<IActionDefinition>
	{
		/// <summary>
		/// Null means the id was never set. The getter turns null into 0, so only IdSpecified can
		/// tell an unset id from an explicit 0.
		/// </summary>
		private int? _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Id
		{
			get { return _id ?? default(int); }
			// Any assignment, 0 included, makes the field specified.
			set { _id = value; }
		}
		[XmlIgnore]
		public bool IdSpecified
		{
			get { return _id != null; }
			set
			{
				// The branch runs only when the flag would actually change. Setting true on an
				// unset field stores the getter's current value, which is the default 0. Setting
				// false on a set field drops the value to null. Setting true on a field that is
				// already set keeps its value, so an id of 5 stays 5.
				if(value == (_id == null))
					_id = value ? this.Id : (int?)null;
			}
		}
		/// <summary>
		/// These name-matched private members follow the ShouldSerialize/Reset pattern: the first
		/// reports whether the id is written, and the second returns it to unset.
		/// </summary>
		private bool ShouldSerializeId() { return IdSpecified; }
		private void ResetId() { IdSpecified = false; }

		/// <summary>
		/// Version uses the same nullable scheme as the id: null means unset, and the getter yields
		/// 0.
		/// </summary>
		private int? _version;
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
			set
			{
				if(value == (_version == null))
					_version = value ? this.Version : (int?)null;
			}
		}
		private bool ShouldSerializeVersion() { return VersionSpecified; }
		private void ResetVersion() { VersionSpecified = false; }

		/// <summary>
		/// The double settings use the same scheme; the getter returns 0.0 while the field is
		/// unset.
		/// </summary>
		private double? _interval;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double Interval
		{
			get { return _interval ?? default(double); }
			set { _interval = value; }
		}
		[XmlIgnore]
		public bool IntervalSpecified
		{
			get { return _interval != null; }
			set
			{
				// Example: on a fresh instance, IntervalSpecified = true stores 0.0 and the
				// interval now counts as set. IntervalSpecified = false then returns it to null.
				if(value == (_interval == null))
					_interval = value ? this.Interval : (double?)null;
			}
		}
		private bool ShouldSerializeInterval() { return IntervalSpecified; }
		private void ResetInterval() { IntervalSpecified = false; }

		/// <summary>
		/// The number of shots is unset until assigned and reads 0 meanwhile.
		/// </summary>
		private int? _shotsNumber;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"shotsNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ShotsNumber
		{
			get { return _shotsNumber ?? default(int); }
			set { _shotsNumber = value; }
		}
		[XmlIgnore]
		public bool ShotsNumberSpecified
		{
			get { return _shotsNumber != null; }
			set
			{
				if(value == (_shotsNumber == null))
					_shotsNumber = value ? this.ShotsNumber : (int?)null;
			}
		}
		private bool ShouldSerializeShotsNumber() { return ShotsNumberSpecified; }
		private void ResetShotsNumber() { ShotsNumberSpecified = false; }

		/// <summary>
		/// The start delay is a double and reads 0.0 until assigned.
		/// </summary>
		private double? _startDelay;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"startDelay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double StartDelay
		{
			get { return _startDelay ?? default(double); }
			set { _startDelay = value; }
		}
		[XmlIgnore]
		public bool StartDelaySpecified
		{
			get { return _startDelay != null; }
			set
			{
				if(value == (_startDelay == null))
					_startDelay = value ? this.StartDelay : (double?)null;
			}
		}
		private bool ShouldSerializeStartDelay() { return StartDelaySpecified; }
		private void ResetStartDelay() { StartDelaySpecified = false; }

		/// <summary>
		/// The nullable bool gives three states: unset, false and true. The AutoCalc getter reads
		/// false both when unset and when explicitly false.
		/// </summary>
		private bool? _autoCalc;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"autoCalc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool AutoCalc
		{
			get { return _autoCalc ?? default(bool); }
			set { _autoCalc = value; }
		}
		[XmlIgnore]
		public bool AutoCalcSpecified
		{
			get { return _autoCalc != null; }
			set
			{
				if(value == (_autoCalc == null))
					_autoCalc = value ? this.AutoCalc : (bool?)null;
			}
		}
		private bool ShouldSerializeAutoCalc() { return AutoCalcSpecified; }
		private void ResetAutoCalc() { AutoCalcSpecified = false; }

		private string _tag;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Tag
		{
			// The getter returns an empty string for an unset tag, so callers never get null from
			// it, while TagSpecified still reports the null.
			get { return _tag ?? ""; }
			set { _tag = value; }
		}
		[XmlIgnore]
		public bool TagSpecified
		{
			get { return _tag != null; }
			set
			{
				// Specifying an unset tag stores the empty string from the getter; unspecifying
				// discards the current tag.
				if(value == (_tag == null))
					_tag = value ? this.Tag : (string)null;
			}
		}
		private bool ShouldSerializeTag() { return TagSpecified; }
		private void ResetTag() { TagSpecified = false; }

		/// <summary>
		/// Holds protobuf-net extension data for fields this contract does not map. Equals and
		/// CopyFrom both ignore it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Delegates to Extensible.GetExtensionObject, which works through the ref field and
		/// creates the holder when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		/// <summary>
		/// Every instance built here gets a random GUID string as its tag, so TagSpecified starts
		/// true and the tag is written unless it is cleared.
		/// </summary>
		public CameraSeriesByTimeDefinition()
		{
			this.Tag = System.Guid.NewGuid().ToString();
		}
		/// <summary>
		/// Compares settings only: AutoCalc, Interval, ShotsNumber and StartDelay. Id, Version and
		/// Tag are ignored, so two instances with different ids and GUID tags but the same settings
		/// are equal. For each field the Specified flags must match first. Values are compared only
		/// when both are specified, so two unset fields count as equal.
		/// </summary>
		public bool Equals(IActionDefinition other)
		{
			// Both sides are reference types and this class defines no == operator, so this is a
			// reference check that short-circuits a comparison with itself.
			if(this == other)
				return true;
			// A null or differently typed definition fails the is test and falls through to false.
			if(other is CameraSeriesByTimeDefinition)
			{
				CameraSeriesByTimeDefinition otherCameraSeriesByTimeDefinition = (CameraSeriesByTimeDefinition)other;
				if(this.AutoCalcSpecified == otherCameraSeriesByTimeDefinition.AutoCalcSpecified)
				{
					if(!this.AutoCalcSpecified || this.AutoCalc == otherCameraSeriesByTimeDefinition.AutoCalc)
					{
						if(this.IntervalSpecified == otherCameraSeriesByTimeDefinition.IntervalSpecified)
						{
							// Doubles are compared with ==, so an interval of NaN never equals
							// itself, while 0.0 and -0.0 are equal.
							if(!this.IntervalSpecified || this.Interval == otherCameraSeriesByTimeDefinition.Interval)
							{
								if(this.ShotsNumberSpecified == otherCameraSeriesByTimeDefinition.ShotsNumberSpecified)
								{
									if(!this.ShotsNumberSpecified || this.ShotsNumber == otherCameraSeriesByTimeDefinition.ShotsNumber)
									{
										if(this.StartDelaySpecified == otherCameraSeriesByTimeDefinition.StartDelaySpecified)
										{
											// Reaching this return means every earlier field
											// matched. Any mismatch along the way drops out of the
											// nested ifs to the final false.
											if(!this.StartDelaySpecified || this.StartDelay == otherCameraSeriesByTimeDefinition.StartDelay)
												return true;
										}
									}
								}
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Copies the four settings fields from a definition of the same type; this instance keeps
		/// its own Id, Version, Tag and extension data. A null source or a definition of another
		/// type throws ArgumentException.
		/// </summary>
		public void CopyFrom(IActionDefinition source)
		{
			if(source is CameraSeriesByTimeDefinition)
			{
				CameraSeriesByTimeDefinition sourceCameraSeriesByTimeDefinition = (CameraSeriesByTimeDefinition)source;
				// Each value is assigned before its flag, and that order matters. The value setter
				// always marks the field specified, and the flag copied next clears it again when
				// the source field is unset. Example: the source Interval is unset, so Interval
				// first gets 0.0, then IntervalSpecified = false sets it back to null.
				this.AutoCalc = sourceCameraSeriesByTimeDefinition.AutoCalc;
				this.AutoCalcSpecified = sourceCameraSeriesByTimeDefinition.AutoCalcSpecified;
				this.Interval = sourceCameraSeriesByTimeDefinition.Interval;
				this.IntervalSpecified = sourceCameraSeriesByTimeDefinition.IntervalSpecified;
				this.ShotsNumber = sourceCameraSeriesByTimeDefinition.ShotsNumber;
				this.ShotsNumberSpecified = sourceCameraSeriesByTimeDefinition.ShotsNumberSpecified;
				this.StartDelay = sourceCameraSeriesByTimeDefinition.StartDelay;
				this.StartDelaySpecified = sourceCameraSeriesByTimeDefinition.StartDelaySpecified;
			}
			else
				throw new ArgumentException("Cannot copy - Action definition types do not match");
		}
	}

	/// <summary>
	/// This contract has the same fields, member numbers and behaviour as the time-based camera
	/// series, under its own contract name. Member 3 is unused here too.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"CameraSeriesByDistanceDefinition")]
	public class CameraSeriesByDistanceDefinition : IExtensible, IIdentifiable, IActionDefinition, IEquatable<IActionDefinition>
	{
		/// <summary>
		/// The id follows the nullable-with-flag pattern: an unset id reads as 0 and IdSpecified is
		/// false.
		/// </summary>
		private int? _id;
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
			set
			{
				// Setting the flag to its current state does nothing. Turning it on stores 0, and
				// turning it off clears the stored id.
				if(value == (_id == null))
					_id = value ? this.Id : (int?)null;
			}
		}
		private bool ShouldSerializeId() { return IdSpecified; }
		private void ResetId() { IdSpecified = false; }

		private int? _version;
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
			set
			{
				if(value == (_version == null))
					_version = value ? this.Version : (int?)null;
			}
		}
		private bool ShouldSerializeVersion() { return VersionSpecified; }
		private void ResetVersion() { VersionSpecified = false; }

		/// <summary>
		/// The interval is unset until assigned and reads 0.0 meanwhile.
		/// </summary>
		private double? _interval;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double Interval
		{
			get { return _interval ?? default(double); }
			set { _interval = value; }
		}
		[XmlIgnore]
		public bool IntervalSpecified
		{
			get { return _interval != null; }
			set
			{
				if(value == (_interval == null))
					_interval = value ? this.Interval : (double?)null;
			}
		}
		private bool ShouldSerializeInterval() { return IntervalSpecified; }
		private void ResetInterval() { IntervalSpecified = false; }

		/// <summary>
		/// Assigning any count, 0 included, marks it specified.
		/// </summary>
		private int? _shotsNumber;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"shotsNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ShotsNumber
		{
			get { return _shotsNumber ?? default(int); }
			set { _shotsNumber = value; }
		}
		[XmlIgnore]
		public bool ShotsNumberSpecified
		{
			get { return _shotsNumber != null; }
			set
			{
				if(value == (_shotsNumber == null))
					_shotsNumber = value ? this.ShotsNumber : (int?)null;
			}
		}
		private bool ShouldSerializeShotsNumber() { return ShotsNumberSpecified; }
		private void ResetShotsNumber() { ShotsNumberSpecified = false; }

		/// <summary>
		/// The start delay is a double and reads 0.0 while unset.
		/// </summary>
		private double? _startDelay;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"startDelay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double StartDelay
		{
			get { return _startDelay ?? default(double); }
			set { _startDelay = value; }
		}
		[XmlIgnore]
		public bool StartDelaySpecified
		{
			get { return _startDelay != null; }
			set
			{
				if(value == (_startDelay == null))
					_startDelay = value ? this.StartDelay : (double?)null;
			}
		}
		private bool ShouldSerializeStartDelay() { return StartDelaySpecified; }
		private void ResetStartDelay() { StartDelaySpecified = false; }

		/// <summary>
		/// AutoCalc reads false when unset; AutoCalcSpecified tells that apart from an explicit
		/// false.
		/// </summary>
		private bool? _autoCalc;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"autoCalc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool AutoCalc
		{
			get { return _autoCalc ?? default(bool); }
			set { _autoCalc = value; }
		}
		[XmlIgnore]
		public bool AutoCalcSpecified
		{
			get { return _autoCalc != null; }
			set
			{
				if(value == (_autoCalc == null))
					_autoCalc = value ? this.AutoCalc : (bool?)null;
			}
		}
		private bool ShouldSerializeAutoCalc() { return AutoCalcSpecified; }
		private void ResetAutoCalc() { AutoCalcSpecified = false; }

		/// <summary>
		/// The tag getter turns null into an empty string, while TagSpecified still reports the
		/// null.
		/// </summary>
		private string _tag;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Tag
		{
			get { return _tag ?? ""; }
			set { _tag = value; }
		}
		[XmlIgnore]
		public bool TagSpecified
		{
			get { return _tag != null; }
			set
			{
				if(value == (_tag == null))
					_tag = value ? this.Tag : (string)null;
			}
		}
		private bool ShouldSerializeTag() { return TagSpecified; }
		private void ResetTag() { TagSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		/// <summary>
		/// A fresh GUID tag is assigned here as well, so new instances start with the tag
		/// specified.
		/// </summary>
		public CameraSeriesByDistanceDefinition()
		{
			this.Tag = System.Guid.NewGuid().ToString();
		}
		/// <summary>
		/// Equality covers the same four settings as the time-based class and ignores Id, Version
		/// and Tag.
		/// </summary>
		public bool Equals(IActionDefinition other)
		{
			if(this == other)
				return true;
			// A time-based definition never equals this one, even with identical values, because
			// it fails this type test.
			if(other is CameraSeriesByDistanceDefinition)
			{
				CameraSeriesByDistanceDefinition otherCameraSeriesByDistanceDefinition = (CameraSeriesByDistanceDefinition)other;
				if(this.AutoCalcSpecified == otherCameraSeriesByDistanceDefinition.AutoCalcSpecified)
				{
					if(!this.AutoCalcSpecified || this.AutoCalc == otherCameraSeriesByDistanceDefinition.AutoCalc)
					{
						if(this.IntervalSpecified == otherCameraSeriesByDistanceDefinition.IntervalSpecified)
						{
							if(!this.IntervalSpecified || this.Interval == otherCameraSeriesByDistanceDefinition.Interval)
							{
								if(this.ShotsNumberSpecified == otherCameraSeriesByDistanceDefinition.ShotsNumberSpecified)
								{
									if(!this.ShotsNumberSpecified || this.ShotsNumber == otherCameraSeriesByDistanceDefinition.ShotsNumber)
									{
										if(this.StartDelaySpecified == otherCameraSeriesByDistanceDefinition.StartDelaySpecified)
										{
											// Values are compared only once both flags agree; two
											// unset start delays match regardless of anything else
											// stored.
											if(!this.StartDelaySpecified || this.StartDelay == otherCameraSeriesByDistanceDefinition.StartDelay)
												return true;
										}
									}
								}
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// A time-based source throws ArgumentException even though its fields match, because the
		/// types differ.
		/// </summary>
		public void CopyFrom(IActionDefinition source)
		{
			if(source is CameraSeriesByDistanceDefinition)
			{
				CameraSeriesByDistanceDefinition sourceCameraSeriesByDistanceDefinition = (CameraSeriesByDistanceDefinition)source;
				// Value first, then flag, so a field that is unset on the source ends up unset
				// here instead of specified with a default.
				this.AutoCalc = sourceCameraSeriesByDistanceDefinition.AutoCalc;
				this.AutoCalcSpecified = sourceCameraSeriesByDistanceDefinition.AutoCalcSpecified;
				this.Interval = sourceCameraSeriesByDistanceDefinition.Interval;
				this.IntervalSpecified = sourceCameraSeriesByDistanceDefinition.IntervalSpecified;
				this.ShotsNumber = sourceCameraSeriesByDistanceDefinition.ShotsNumber;
				this.ShotsNumberSpecified = sourceCameraSeriesByDistanceDefinition.ShotsNumberSpecified;
				this.StartDelay = sourceCameraSeriesByDistanceDefinition.StartDelay;
				this.StartDelaySpecified = sourceCameraSeriesByDistanceDefinition.StartDelaySpecified;
			}
			else
				throw new ArgumentException("Cannot copy - Action definition types do not match");
		}
	}

	/// <summary>
	/// This contract carries only a target recording state besides the shared id, version and tag.
	/// Here the state is member 3 and the tag is member 4.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"LidarRecordingControlDefinition")]
	public class LidarRecordingControlDefinition : IExtensible, IIdentifiable, IActionDefinition, IEquatable<IActionDefinition>
	{
		private int? _id;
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
			set
			{
				if(value == (_id == null))
					_id = value ? this.Id : (int?)null;
			}
		}
		private bool ShouldSerializeId() { return IdSpecified; }
		private void ResetId() { IdSpecified = false; }

		private int? _version;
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
			set
			{
				if(value == (_version == null))
					_version = value ? this.Version : (int?)null;
			}
		}
		private bool ShouldSerializeVersion() { return VersionSpecified; }
		private void ResetVersion() { VersionSpecified = false; }

		/// <summary>
		/// The nullable enum reads as default(RecordingState), the enum's zero value, while unset.
		/// Only TargetStateSpecified can tell that from an explicitly assigned zero state.
		/// </summary>
		private RecordingState? _targetState;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"targetState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public RecordingState TargetState
		{
			get { return _targetState ?? default(RecordingState); }
			set { _targetState = value; }
		}
		[XmlIgnore]
		public bool TargetStateSpecified
		{
			get { return _targetState != null; }
			set
			{
				// Turning the flag on for an unset state stores the zero value; turning it off
				// discards the stored state.
				if(value == (_targetState == null))
					_targetState = value ? this.TargetState : (RecordingState?)null;
			}
		}
		private bool ShouldSerializeTargetState() { return TargetStateSpecified; }
		private void ResetTargetState() { TargetStateSpecified = false; }

		private string _tag;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Tag
		{
			get { return _tag ?? ""; }
			set { _tag = value; }
		}
		[XmlIgnore]
		public bool TagSpecified
		{
			get { return _tag != null; }
			set
			{
				if(value == (_tag == null))
					_tag = value ? this.Tag : (string)null;
			}
		}
		private bool ShouldSerializeTag() { return TagSpecified; }
		private void ResetTag() { TagSpecified = false; }

		/// <summary>
		/// Holds extension data for unmapped fields; it is neither compared nor copied.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		/// <summary>
		/// The constructor stamps a GUID string into the tag, so TagSpecified is true from the
		/// start.
		/// </summary>
		public LidarRecordingControlDefinition()
		{
			this.Tag = System.Guid.NewGuid().ToString();
		}
		/// <summary>
		/// Equality depends only on TargetState: two instances are equal when both states are unset
		/// or both are set to the same value.
		/// </summary>
		public bool Equals(IActionDefinition other)
		{
			if(this == other)
				return true;
			if(other is LidarRecordingControlDefinition)
			{
				LidarRecordingControlDefinition otherLidarRecordingControlDefinition = (LidarRecordingControlDefinition)other;
				if(this.TargetStateSpecified == otherLidarRecordingControlDefinition.TargetStateSpecified)
				{
					if(!this.TargetStateSpecified || this.TargetState == otherLidarRecordingControlDefinition.TargetState)
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Copies only the target state. Assigning the value marks it specified, and the flag copy
		/// that follows clears it again when the source state is unset.
		/// </summary>
		public void CopyFrom(IActionDefinition source)
		{
			if(source is LidarRecordingControlDefinition)
			{
				LidarRecordingControlDefinition sourceLidarRecordingControlDefinition = (LidarRecordingControlDefinition)source;
				this.TargetState = sourceLidarRecordingControlDefinition.TargetState;
				this.TargetStateSpecified = sourceLidarRecordingControlDefinition.TargetStateSpecified;
			}
			else
				throw new ArgumentException("Cannot copy - Action definition types do not match");
		}
	}

	/// <summary>
	/// The heading contract holds a double heading plus two independent bool options. Nothing here
	/// ties RelativeToNextWaypoint and RelativeToNorth together, so both may be true at once or
	/// both unset.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"HeadingDefinition")]
	public class HeadingDefinition : IExtensible, IIdentifiable, IActionDefinition, IEquatable<IActionDefinition>
	{
		private int? _id;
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
			set
			{
				if(value == (_id == null))
					_id = value ? this.Id : (int?)null;
			}
		}
		private bool ShouldSerializeId() { return IdSpecified; }
		private void ResetId() { IdSpecified = false; }

		private int? _version;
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
			set
			{
				if(value == (_version == null))
					_version = value ? this.Version : (int?)null;
			}
		}
		private bool ShouldSerializeVersion() { return VersionSpecified; }
		private void ResetVersion() { VersionSpecified = false; }

		/// <summary>
		/// The heading reads 0.0 while unset; HeadingSpecified separates that from an explicit 0.0.
		/// </summary>
		private double? _heading;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"heading", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double Heading
		{
			get { return _heading ?? default(double); }
			set { _heading = value; }
		}
		[XmlIgnore]
		public bool HeadingSpecified
		{
			get { return _heading != null; }
			set
			{
				if(value == (_heading == null))
					_heading = value ? this.Heading : (double?)null;
			}
		}
		private bool ShouldSerializeHeading() { return HeadingSpecified; }
		private void ResetHeading() { HeadingSpecified = false; }

		/// <summary>
		/// Unset reads as false, so check RelativeToNextWaypointSpecified before treating false as
		/// a choice.
		/// </summary>
		private bool? _relativeToNextWaypoint;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"relativeToNextWaypoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool RelativeToNextWaypoint
		{
			get { return _relativeToNextWaypoint ?? default(bool); }
			set { _relativeToNextWaypoint = value; }
		}
		[XmlIgnore]
		public bool RelativeToNextWaypointSpecified
		{
			get { return _relativeToNextWaypoint != null; }
			set
			{
				if(value == (_relativeToNextWaypoint == null))
					_relativeToNextWaypoint = value ? this.RelativeToNextWaypoint : (bool?)null;
			}
		}
		private bool ShouldSerializeRelativeToNextWaypoint() { return RelativeToNextWaypointSpecified; }
		private void ResetRelativeToNextWaypoint() { RelativeToNextWaypointSpecified = false; }

		/// <summary>
		/// This is stored separately from the next-waypoint option with its own three states, so
		/// setting one does not change the other.
		/// </summary>
		private bool? _relativeToNorth;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"relativeToNorth", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool RelativeToNorth
		{
			get { return _relativeToNorth ?? default(bool); }
			set { _relativeToNorth = value; }
		}
		[XmlIgnore]
		public bool RelativeToNorthSpecified
		{
			get { return _relativeToNorth != null; }
			set
			{
				if(value == (_relativeToNorth == null))
					_relativeToNorth = value ? this.RelativeToNorth : (bool?)null;
			}
		}
		private bool ShouldSerializeRelativeToNorth() { return RelativeToNorthSpecified; }
		private void ResetRelativeToNorth() { RelativeToNorthSpecified = false; }

		/// <summary>
		/// The tag is member 6 in this contract, after the three settings fields.
		/// </summary>
		private string _tag;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Tag
		{
			get { return _tag ?? ""; }
			set { _tag = value; }
		}
		[XmlIgnore]
		public bool TagSpecified
		{
			get { return _tag != null; }
			set
			{
				if(value == (_tag == null))
					_tag = value ? this.Tag : (string)null;
			}
		}
		private bool ShouldSerializeTag() { return TagSpecified; }
		private void ResetTag() { TagSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		/// <summary>
		/// Instances built here start with a GUID tag, so the tag is specified.
		/// </summary>
		public HeadingDefinition()
		{
			this.Tag = System.Guid.NewGuid().ToString();
		}
		/// <summary>
		/// Compares Heading, RelativeToNextWaypoint and RelativeToNorth, each by flag first and
		/// then by value. Id, Version and Tag play no part.
		/// </summary>
		public bool Equals(IActionDefinition other)
		{
			if(this == other)
				return true;
			if(other is HeadingDefinition)
			{
				HeadingDefinition otherHeadingDefinition = (HeadingDefinition)other;
				if(this.HeadingSpecified == otherHeadingDefinition.HeadingSpecified)
				{
					// The heading is compared with ==, so NaN never matches, while 0.0 and -0.0
					// do.
					if(!this.HeadingSpecified || this.Heading == otherHeadingDefinition.Heading)
					{
						if(this.RelativeToNextWaypointSpecified == otherHeadingDefinition.RelativeToNextWaypointSpecified)
						{
							if(!this.RelativeToNextWaypointSpecified || this.RelativeToNextWaypoint == otherHeadingDefinition.RelativeToNextWaypoint)
							{
								if(this.RelativeToNorthSpecified == otherHeadingDefinition.RelativeToNorthSpecified)
								{
									if(!this.RelativeToNorthSpecified || this.RelativeToNorth == otherHeadingDefinition.RelativeToNorth)
										return true;
								}
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Copies the three settings fields from another heading definition. Any other type, or
		/// null, throws ArgumentException.
		/// </summary>
		public void CopyFrom(IActionDefinition source)
		{
			if(source is HeadingDefinition)
			{
				HeadingDefinition sourceHeadingDefinition = (HeadingDefinition)source;
				// Each value is copied before its flag so that unset source fields stay unset
				// after the copy. For example, an unset source heading first writes 0.0, and the
				// flag copy then returns it to null.
				this.Heading = sourceHeadingDefinition.Heading;
				this.HeadingSpecified = sourceHeadingDefinition.HeadingSpecified;
				this.RelativeToNextWaypoint = sourceHeadingDefinition.RelativeToNextWaypoint;
				this.RelativeToNextWaypointSpecified = sourceHeadingDefinition.RelativeToNextWaypointSpecified;
				this.RelativeToNorth = sourceHeadingDefinition.RelativeToNorth;
				this.RelativeToNorthSpecified = sourceHeadingDefinition.RelativeToNorthSpecified;
			}
			else
				throw new ArgumentException("Cannot copy - Action definition types do not match");
		}
	}
}

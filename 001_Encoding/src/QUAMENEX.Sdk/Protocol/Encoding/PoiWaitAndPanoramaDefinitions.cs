/*
 * Defines three protobuf-net message classes for Poi, wait and panorama actions. Each keeps every
 * field in a nullable backing field, so a value that was never set can be told apart from one set
 * to its default. Getters fall back to the type default. The paired Specified flags,
 * ShouldSerialize and Reset methods let serializers skip unset fields. Each constructor puts a
 * fresh GUID string in Tag. Equals and CopyFrom work only between two instances of the same class
 * and cover just the action fields, leaving Id, Version and Tag out.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding
{
    using ProtoBuf;
    using System;
	using System.Xml.Serialization;
	using QUAMENEX.Sdk.Protocol.Encoding;

	/// <summary>
	/// The numbers in ProtoMember are each member's wire identity: 1 and 2 carry Id and Version, 3
	/// to 8 the position, altitude and mode data, and 9 the Tag. Renumbering a member makes
	/// messages that are already encoded decode into the wrong fields.
	/// </summary>
	[ProtoContract(Name=@"PoiDefinition")]
	public class PoiDefinition : IExtensible, IIdentifiable, IActionDefinition, IEquatable<IActionDefinition>
	{
        /// <summary>
        /// Every new instance gets a distinct GUID string in Tag, so TagSpecified is true from
        /// construction onward. CopyFrom does not copy Tag, so an instance filled by CopyFrom keeps
        /// its own GUID.
        /// </summary>
        public PoiDefinition()
        {
			Tag = Guid.NewGuid().ToString();
        }

		/// <summary>
		/// Null here means the Id is unset; the getter then reports 0, and only IdSpecified shows
		/// whether that 0 was assigned.
		/// </summary>
		private int? _id;
		/// <summary>
		/// IsRequired = false together with the nullable backing field lets field 1 be absent from
		/// an encoded message.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		public int Id
		{
			get { return _id ?? default(int); }
			set { _id = value; }
		}

		[XmlIgnore]
		public bool IdSpecified
		{
			get { return _id != null; }
			// Acts only when the requested state differs from the current one. True on an unset
			// field stores the getter's default (0 here), and false on a set field clears it to
			// null. True on a field that is already set keeps its value: Id = 7 then IdSpecified =
			// true leaves 7.
			set { if (value == (_id == null)) _id = value ? this.Id : (int?)null; }
		}
		/// <summary>
		/// ShouldSerializeId and ResetId follow the ShouldSerialize/Reset naming pattern that
		/// serializers find by reflection, so an unset Id is left out of the output; they are
		/// private because only reflection calls them.
		/// </summary>
		private bool ShouldSerializeId() { return IdSpecified; }
		private void ResetId() { IdSpecified = false; }

		private int? _version;
		[ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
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

		private PoiMode? _mode;
		[ProtoMember(3, IsRequired = false, Name = @"mode", DataFormat = DataFormat.TwosComplement)]
		public PoiMode Mode
		{
			// An unset Mode reads as the enum's zero value; use ModeSpecified to tell an absent
			// mode from one set to that value explicitly.
			get { return _mode ?? default(PoiMode); }
			set { _mode = value; }
		}
		
		[XmlIgnore]
		public bool ModeSpecified
		{
			get { return _mode != null; }
			set { if (value == (_mode == null)) _mode = value ? this.Mode : (PoiMode?)null; }
		}
		private bool ShouldSerializeMode() { return ModeSpecified; }
		private void ResetMode() { ModeSpecified = false; }

		private double? _latitude;
		[ProtoMember(4, IsRequired = false, Name = @"latitude", DataFormat = DataFormat.TwosComplement)]
		public double Latitude
		{
			// A latitude of 0 and an unset latitude both read as 0.0; only LatitudeSpecified
			// separates them, and Equals and CopyFrom depend on that flag.
			get { return _latitude ?? default(double); }
			set { _latitude = value; }
		}
		
		[XmlIgnore]
		public bool LatitudeSpecified
		{
			get { return _latitude != null; }
			set { if (value == (_latitude == null)) _latitude = value ? this.Latitude : (double?)null; }
		}
		private bool ShouldSerializeLatitude() { return LatitudeSpecified; }
		private void ResetLatitude() { LatitudeSpecified = false; }


		private double? _longitude;
		[ProtoMember(5, IsRequired = false, Name = @"longitude", DataFormat = DataFormat.TwosComplement)]
        public double Longitude
		{
			get { return _longitude ?? default(double); }
			set { _longitude = value; }
		}
		
		[XmlIgnore]
		public bool LongitudeSpecified
		{
			get { return _longitude != null; }
			set { if (value == (_longitude == null)) _longitude = value ? this.Longitude : (double?)null; }
		}
		private bool ShouldSerializeLongitude() { return LongitudeSpecified; }
		private void ResetLongitude() { LongitudeSpecified = false; }

		private double? _wgs84Altitude;
		[ProtoMember(6, IsRequired = false, Name = @"wgs84Altitude", DataFormat = DataFormat.TwosComplement)]
		public double Wgs84Altitude
		{
			get { return _wgs84Altitude ?? default(double); }
			set { _wgs84Altitude = value; }
		}

		[XmlIgnore]
		public bool Wgs84AltitudeSpecified
		{
			get { return _wgs84Altitude != null; }
			set { if (value == (_wgs84Altitude == null))
					_wgs84Altitude = value ? this.Wgs84Altitude : (double?)null; }
		}
		private bool ShouldSerializeWgs84Altitude() { return Wgs84AltitudeSpecified; }
		private void ResetWgs84Altitude() { Wgs84AltitudeSpecified = false; }


		/// <summary>
		/// The explicit null initialiser matches the implicit default of the other backing fields;
		/// the field starts unset either way.
		/// </summary>
		private double? _aglAltitude = null;
		[ProtoMember(7, IsRequired = false, Name = @"aglAltitude", DataFormat = DataFormat.TwosComplement)]
		public double AglAltitude
		{
			get { return _aglAltitude ?? default(double); }
			set { _aglAltitude = value; }
		}

		[XmlIgnore]
		public bool AglAltitudeSpecified
		{
			get { return _aglAltitude != null; }
			set { if (value == (_aglAltitude == null)) _aglAltitude = value ? this.AglAltitude : (double?)null; }
		}
		private bool ShouldSerializeAglAltitude() { return AglAltitudeSpecified; }
		private void ResetAglAltitude() { AglAltitudeSpecified = false; }

		private AltitudeType? _altitudeType = null;
		[ProtoMember(8, IsRequired = false, Name = @"altitudeType", DataFormat = DataFormat.TwosComplement)]
		public AltitudeType AltitudeType
		{
			get { return _altitudeType ?? default(AltitudeType); }
			set { _altitudeType = value; }
		}

		[XmlIgnore]
		public bool AltitudeTypeSpecified
		{
			get { return _altitudeType != null; }
			set { if (value == (_altitudeType == null)) _altitudeType = value ? this.AltitudeType : (AltitudeType?)null; }
		}
		private bool ShouldSerializeAltitudeType() { return AltitudeTypeSpecified; }
		private void ResetAltitudeType() { AltitudeTypeSpecified = false; }
		
		private string _tag = null;
		[ProtoMember(9, IsRequired = false, Name = @"tag", DataFormat = DataFormat.Default)]
		public string Tag
		{
			// Reading an unset Tag gives an empty string rather than null, so absence cannot be
			// seen from the value; use TagSpecified. Assigning null clears it.
			get { return _tag ?? string.Empty; }
			set { _tag = value; }
		}

		[XmlIgnore]
		public bool TagSpecified
		{
			get { return _tag != null; }
			// Turning the flag on while the tag is null stores the empty string from the getter;
			// turning it off drops the GUID set by the constructor.
			set { if (value == (_tag == null))
					_tag = value ? this.Tag : null; }
		}
		private bool ShouldSerializeTag() { return TagSpecified; }
		private void ResetTag() { TagSpecified = false; }
		
		/// <summary>
		/// Holds fields from the wire that this class has no member for.
		/// Extensible.GetExtensionObject creates it only when createIfMissing is true, so decoding
		/// and re-encoding a message that carries extra fields keeps them.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		/// <summary>
		/// Compares only AglAltitude, AltitudeType, Latitude, Longitude, Mode and Wgs84Altitude, so
		/// instances that differ only in Id, Version or Tag are equal. For each field the Specified
		/// flags must match, and when both are set the values must match too. A null argument or
		/// another action type gives false.
		/// </summary>
		public bool Equals(IActionDefinition other)
		{
			if (ReferenceEquals(this, other))
				return true;
			if (other is PoiDefinition typedSource)
			{
				if(this.AglAltitudeSpecified == typedSource.AglAltitudeSpecified)
				{
					// Example: two unset altitudes pass without their values being read. One
					// altitude set to 0 against an unset one fails the flag check above, even
					// though both getters return 0.
					if (!this.AglAltitudeSpecified || this.AglAltitude == typedSource.AglAltitude)
					{
						if (this.AltitudeTypeSpecified == typedSource.AltitudeTypeSpecified)
						{
							if (!this.AltitudeTypeSpecified || this.AltitudeType == typedSource.AltitudeType)
							{
								if (this.LatitudeSpecified == typedSource.LatitudeSpecified)
								{
									// Doubles are compared with exact ==, so 47.1 and 47.1000001
									// count as different latitudes.
									if (!this.LatitudeSpecified || this.Latitude == typedSource.Latitude)
									{
										if (this.LongitudeSpecified == typedSource.LongitudeSpecified)
										{
											if (!this.LongitudeSpecified || this.Longitude == typedSource.Longitude)
											{
												if (this.ModeSpecified == typedSource.ModeSpecified)
												{
													if (!this.ModeSpecified || this.Mode == typedSource.Mode)
													{
														if (this.Wgs84AltitudeSpecified == typedSource.Wgs84AltitudeSpecified)
														{
															// True is returned only from this innermost test;
															// every failed condition on the way in falls through
															// to the final false.
															if (!this.Wgs84AltitudeSpecified || this.Wgs84Altitude == typedSource.Wgs84Altitude)
																return true;
														}
													}
												}
											}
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
		/// Copies the six fields that Equals compares and nothing else, leaving this instance's Id,
		/// Version, Tag and extension data as they were.
		/// </summary>
		public void CopyFrom(IActionDefinition source)
		{
			if (source is PoiDefinition typedSource)
			{
				
				// Each value is assigned before its flag. The value assignment marks the field as
				// set, then the source's flag clears it again if the source had it unset: an unset
				// source altitude writes 0.0 and then nulls it. Swapping the two lines would leave
				// 0.0 marked as specified.
				this.AglAltitude = typedSource.AglAltitude;
				this.AglAltitudeSpecified = typedSource.AglAltitudeSpecified;
				this.AltitudeType = typedSource.AltitudeType;
				this.AltitudeTypeSpecified = typedSource.AltitudeTypeSpecified;
				this.Latitude = typedSource.Latitude;
				this.LatitudeSpecified = typedSource.LatitudeSpecified;
				this.Longitude = typedSource.Longitude;
				this.LongitudeSpecified = typedSource.LongitudeSpecified;
				this.Mode = typedSource.Mode;
				this.ModeSpecified = typedSource.ModeSpecified;
				this.Wgs84Altitude = typedSource.Wgs84Altitude;
				this.Wgs84AltitudeSpecified = typedSource.Wgs84AltitudeSpecified;

				return;
			}

			// Also reached for a null source, because the type pattern above is false for null.
			throw new ArgumentException("Cannot copy - Action definition types do not match");
		}
	}

	/// <summary>
	/// Field numbers do not follow declaration order here: Tag is field 5 and WaitForInstant is
	/// field 6. The number, not the position in the class, fixes each member on the wire.
	/// </summary>
	[ProtoContract(Name=@"WaitDefinition")]
	public class WaitDefinition : IExtensible, IIdentifiable, IActionDefinition, IEquatable<IActionDefinition>
	{
        /// <summary>
        /// As in the other classes, a fresh GUID makes Tag unique and specified from the start;
        /// CopyFrom leaves it alone.
        /// </summary>
        public WaitDefinition()
        {
			Tag = Guid.NewGuid().ToString();
        }

		private int? _id;
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		public int Id
		{
			get { return _id ?? default(int); }
			set { _id = value; }
		}

		[XmlIgnore]
		public bool IdSpecified
		{
			get { return _id != null; }
			set { if (value == (_id == null))
					_id = value ? this.Id : (int?)null; }
		}
		private bool ShouldSerializeId() { return IdSpecified; }
		private void ResetId() { IdSpecified = false; }

		private int? _version;
		[ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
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

		private double? _interval;
		[ProtoMember(3, IsRequired = false, Name = @"interval", DataFormat = DataFormat.TwosComplement)]
		public double Interval
		{
			get { return _interval ?? default(double); }
			set { _interval = value; }
		}
		
		[XmlIgnore]
		public bool IntervalSpecified
		{
			get { return _interval != null; }
			set { if (value == (_interval == null))
					_interval = value ? this.Interval : (double?)null; }
		}
		private bool ShouldSerializeInterval() { return IntervalSpecified; }
		private void ResetInterval() { IntervalSpecified = false; }
		
		/// <summary>
		/// WaitForOperator has three states: unset (reads false), explicit false and true. Equals
		/// treats explicit false and unset as different.
		/// </summary>
		private bool? _waitForOperator;
		[ProtoMember(4, IsRequired = false, Name = @"waitForOperator", DataFormat = DataFormat.Default)]
		public bool WaitForOperator
		{
			get { return _waitForOperator ?? default(bool); }
			set { _waitForOperator = value; }
		}
		[XmlIgnore]
		public bool WaitForOperatorSpecified
		{
			get { return _waitForOperator != null; }
			set { if (value == (_waitForOperator == null))
					_waitForOperator = value ? this.WaitForOperator : (bool?)null; }
		}
		private bool ShouldSerializeWaitForOperator() { return WaitForOperatorSpecified; }
		private void ResetWaitForOperator() { WaitForOperatorSpecified = false; }
		
		private bool? _waitForInstant;
		[ProtoMember(6, IsRequired = false, Name = @"waitForInstant", DataFormat = DataFormat.Default)]
		public bool WaitForInstant
		{
			get { return _waitForInstant ?? default(bool); }
			set { _waitForInstant = value; }
		}
		[XmlIgnore]
		public bool WaitForInstantSpecified
		{
			get { return _waitForInstant != null; }
			set { if (value == (_waitForInstant == null))
					_waitForInstant = value ? this.WaitForInstant : (bool?)null; }
		}
		private bool ShouldSerializeWaitForInstant() { return WaitForInstantSpecified; }
		private void ResetWaitForInstant() { WaitForInstantSpecified = false; }
		
		private string _tag = null;
		[ProtoMember(5, IsRequired = false, Name = @"tag", DataFormat = DataFormat.Default)]
		public string Tag
		{
			get { return _tag ?? string.Empty; }
			set { _tag = value; }
		}
		[XmlIgnore]
		public bool TagSpecified
		{
			get { return _tag != null; }
			set { if (value == (_tag == null))
					_tag = value ? this.Tag : null; }
		}
		private bool ShouldSerializeTag() { return TagSpecified; }
		private void ResetTag() { TagSpecified = false; }
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		/// <summary>
		/// Compares Interval, WaitForOperator and WaitForInstant only, by the same rule as the
		/// other classes: matching flags and, where set, matching values.
		/// </summary>
		public bool Equals(IActionDefinition other)
		{
			if (ReferenceEquals(this, other))
				return true;
			if (other is WaitDefinition typedSource)
			{
				if (this.IntervalSpecified == typedSource.IntervalSpecified)
				{
					if (!this.IntervalSpecified || this.Interval == typedSource.Interval)
					{
						// The two boolean fields are folded into one condition. Because &&
						// short-circuits and the flags were already found equal, a value is read
						// only when both sides have that field set.
						if (this.WaitForOperatorSpecified == typedSource.WaitForOperatorSpecified && (!this.WaitForOperatorSpecified || this.WaitForOperator == typedSource.WaitForOperator) && this.WaitForInstantSpecified == typedSource.WaitForInstantSpecified && (!this.WaitForInstantSpecified || this.WaitForInstant == typedSource.WaitForInstant))
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// The value-then-flag order matters here as in the other classes: a source with
		/// WaitForOperator unset leaves this instance unset, not explicitly false.
		/// </summary>
		public void CopyFrom(IActionDefinition source)
		{
			if (source is WaitDefinition typedSource)
			{
				this.Interval = typedSource.Interval;
				this.IntervalSpecified = typedSource.IntervalSpecified;
				this.WaitForOperator = typedSource.WaitForOperator;
				this.WaitForOperatorSpecified = typedSource.WaitForOperatorSpecified;
				this.WaitForInstant = typedSource.WaitForInstant;
				this.WaitForInstantSpecified = typedSource.WaitForInstantSpecified;

				return;
			}

			throw new ArgumentException("Cannot copy - Action definition types do not match");
		}
	}

	/// <summary>
	/// Carries six optional panorama fields numbered 3 to 8, between Id and Version (1, 2) and Tag
	/// (9).
	/// </summary>
	[ProtoContract(Name=@"PanoramaDefinition")]
	public class PanoramaDefinition : IExtensible, IIdentifiable, IActionDefinition, IEquatable<IActionDefinition>
	{
        public PanoramaDefinition()
        {
			Tag = Guid.NewGuid().ToString();
        }

		private int? _id;
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		public int Id
		{
			get { return _id ?? default(int); }
			set { _id = value; }
		}

		[XmlIgnore]
		public bool IdSpecified
		{
			get { return _id != null; }
			set { if (value == (_id == null))_id = value ? this.Id : (int?)null; }
		}
		private bool ShouldSerializeId() { return IdSpecified; }
		private void ResetId() { IdSpecified = false; }

		private int? _version;
		[ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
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

		private double? _angle;
		[ProtoMember(3, IsRequired = false, Name = @"angle", DataFormat = DataFormat.TwosComplement)]
		public double Angle
		{
			get { return _angle ?? default(double); }
			set { _angle = value; }
		}
		
		[XmlIgnore]
		public bool AngleSpecified
		{
			get { return _angle != null; }
			set { if (value == (_angle == null)) _angle = value ? this.Angle : (double?)null; }
		}
		private bool ShouldSerializeAngle() { return AngleSpecified; }
		private void ResetAngle() { AngleSpecified = false; }
		
		private double? _stepAngle;
		[ProtoMember(4, IsRequired = false, Name = @"stepAngle", DataFormat = DataFormat.TwosComplement)]
		public double StepAngle
		{
			get { return _stepAngle ?? default(double); }
			set { _stepAngle = value; }
		}
		[XmlIgnore]
		public bool StepAngleSpecified
		{
			get { return _stepAngle != null; }
			set { if (value == (_stepAngle == null)) _stepAngle = value ? this.StepAngle : (double?)null; }
		}
		private bool ShouldSerializeStepAngle() { return StepAngleSpecified; }
		private void ResetStepAngle() { StepAngleSpecified = false; }

		private double? _stepDelay;
		[ProtoMember(5, IsRequired = false, Name = @"stepDelay", DataFormat = DataFormat.TwosComplement)]
		public double StepDelay
		{
			get { return _stepDelay ?? default(double); }
			set { _stepDelay = value; }
		}
		[XmlIgnore]
		public bool StepDelaySpecified
		{
			get { return _stepDelay != null; }
			set { if (value == (_stepDelay == null)) _stepDelay = value ? this.StepDelay : (double?)null; }
		}
		private bool ShouldSerializeStepDelay() { return StepDelaySpecified; }
		private void ResetStepDelay() { StepDelaySpecified = false; }
		
		/// <summary>
		/// An unset RotationDirection reads as the enum's zero value, so RotationDirectionSpecified
		/// is the only way to tell it from an explicit zero-valued direction.
		/// </summary>
		private RotationDirection? _rotationDirection;
		[ProtoMember(6, IsRequired = false, Name = @"rotationDirection", DataFormat = DataFormat.TwosComplement)]
		public RotationDirection RotationDirection
		{
			get { return _rotationDirection ?? default(RotationDirection); }
			set { _rotationDirection = value; }
		}
		[XmlIgnore]
		public bool RotationDirectionSpecified
		{
			get { return _rotationDirection != null; }
			set { if (value == (_rotationDirection == null)) _rotationDirection = value ? this.RotationDirection : (RotationDirection?)null; }
		}
		private bool ShouldSerializeRotationDirection() { return RotationDirectionSpecified; }
		private void ResetRotationDirection() { RotationDirectionSpecified = false; }
		
		private double? _rotationSpeed;
		[ProtoMember(7, IsRequired = false, Name = @"rotationSpeed", DataFormat = DataFormat.TwosComplement)]
		public double RotationSpeed
		{
			get { return _rotationSpeed ?? default(double); }
			set { _rotationSpeed = value; }
		}

		[XmlIgnore]
		public bool RotationSpeedSpecified
		{
			get { return _rotationSpeed != null; }
			set { if (value == (_rotationSpeed == null)) _rotationSpeed = value ? this.RotationSpeed : (double?)null; }
		}
		private bool ShouldSerializeRotationSpeed() { return RotationSpeedSpecified; }
		private void ResetRotationSpeed() { RotationSpeedSpecified = false; }
		
		private PanoramaMode? _panoramaMode;
		[ProtoMember(8, IsRequired = false, Name = @"panoramaMode", DataFormat = DataFormat.TwosComplement)]
		public PanoramaMode PanoramaMode
		{
			get { return _panoramaMode ?? default(PanoramaMode); }
			set { _panoramaMode = value; }
		}

		[XmlIgnore]
		public bool PanoramaModeSpecified
		{
			get { return _panoramaMode != null; }
			set { if (value == (_panoramaMode == null))
					_panoramaMode = value ? this.PanoramaMode : (PanoramaMode?)null; }
		}
		private bool ShouldSerializePanoramaMode() { return PanoramaModeSpecified; }
		private void ResetPanoramaMode() { PanoramaModeSpecified = false; }
		
		/// <summary>
		/// Unlike the other two classes, _tag has no explicit initialiser, but it still starts
		/// null, and the constructor replaces it straight away.
		/// </summary>
		private string _tag;
		[ProtoMember(9, IsRequired = false, Name = @"tag", DataFormat = DataFormat.Default)]
		public string Tag
		{
			get { return _tag ?? string.Empty; }
			set { _tag = value; }
		}
		[XmlIgnore]
		public bool TagSpecified
		{
			get { return _tag != null; }
			// The (string) cast on null changes nothing; it behaves like the plain null in the
			// other classes' TagSpecified.
			set { if (value == (_tag == null))
					_tag = value ? this.Tag : (string)null; }
		}
		private bool ShouldSerializeTag() { return TagSpecified; }
		private void ResetTag() { TagSpecified = false; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		/// <summary>
		/// Compares Angle, PanoramaMode, RotationDirection, RotationSpeed, StepAngle and StepDelay.
		/// Id, Version and Tag are ignored, so two panoramas that differ only in their GUID tags
		/// are equal.
		/// </summary>
		public bool Equals(IActionDefinition other)
		{
			if (ReferenceEquals(this, other))
				return true;
			if (other is PanoramaDefinition typedSource)
			{
				if (this.AngleSpecified == typedSource.AngleSpecified)
				{
					if (!this.AngleSpecified || this.Angle == typedSource.Angle)
					{
						if (this.PanoramaModeSpecified == typedSource.PanoramaModeSpecified)
						{
							if (!this.PanoramaModeSpecified || this.PanoramaMode == typedSource.PanoramaMode)
							{
								if (this.RotationDirectionSpecified == typedSource.RotationDirectionSpecified)
								{
									if (!this.RotationDirectionSpecified || this.RotationDirection == typedSource.RotationDirection)
									{
										if (this.RotationSpeedSpecified == typedSource.RotationSpeedSpecified)
										{
											if (!this.RotationSpeedSpecified || this.RotationSpeed == typedSource.RotationSpeed)
											{
												if (this.StepAngleSpecified == typedSource.StepAngleSpecified)
												{
													if (!this.StepAngleSpecified || this.StepAngle == typedSource.StepAngle)
													{
														if (this.StepDelaySpecified == typedSource.StepDelaySpecified)
														{
															// Example: StepDelay 2.0 against 2.0, with every
															// other field unset on both sides, returns true.
															// StepDelay 2.0 against unset returns false at the
															// flag check above.
															if (!this.StepDelaySpecified || this.StepDelay == typedSource.StepDelay)
																return true;
														}
													}
												}
											}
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
		/// Copies exactly the fields Equals compares, each value before its flag, so source fields
		/// that are unset stay unset here rather than becoming 0.
		/// </summary>
		public void CopyFrom(IActionDefinition source)
		{
			if(source is PanoramaDefinition typedSource)
			{
				this.Angle = typedSource.Angle;
				this.AngleSpecified = typedSource.AngleSpecified;
				this.PanoramaMode = typedSource.PanoramaMode;
				this.PanoramaModeSpecified = typedSource.PanoramaModeSpecified;
				this.RotationDirection = typedSource.RotationDirection;
				this.RotationDirectionSpecified = typedSource.RotationDirectionSpecified;
				this.RotationSpeed = typedSource.RotationSpeed;
				this.RotationSpeedSpecified = typedSource.RotationSpeedSpecified;
				this.StepAngle = typedSource.StepAngle;
				this.StepAngleSpecified = typedSource.StepAngleSpecified;
				this.StepDelay = typedSource.StepDelay;
				this.StepDelaySpecified = typedSource.StepDelaySpecified;
				return;
			}
			// Also thrown for a null source, since the type pattern above fails for null.
			throw new ArgumentException("Cannot copy - Action definition types do not match");
		}
	}
}

/*
 * Carries the settings of a panorama rotation action as a protobuf-net contract with nine optional
 * fields, numbered 1 to 9, plus a store for unrecognized fields. Each number, enum value and the
 * tag is kept in a nullable backing field. The typed property returns the value or its default,
 * and the Specified property reports or toggles whether the field is present. The private
 * ShouldSerialize and Reset methods pass that presence to serializers, so unset fields are left
 * out rather than written as zero. The constructor assigns a GUID tag, making Tag present on every
 * new instance.
 */
namespace QUAMENEX.Sdk.Protocol.Encoding {
    using ProtoBuf;
    using System;
    using System.Xml.Serialization;


    /// <summary>
    /// <para xml:lang="en">Panorama creation action.</para>
    /// </summary>
    [ProtoContract(Name=@"Panorama")]
    public class Panorama : ProtoBuf.IExtensible, IIdentifiable
    {

        /// <summary>
        /// Null marks an absent id. The same convention holds for every backing field in this
        /// class, enums included.
        /// </summary>
        private int? _id;

        private int? _version;

        private double? _angle;

        private double? _stepAngle;

        private double? _stepDelay;

        /// <summary>
        /// Nullable storage lets the enum's zero member be sent explicitly while still differing
        /// from an unset direction.
        /// </summary>
        private RotationDirection? _rotationDirection;

        private double? _rotationSpeed;

        private PanoramaMode? _panoramaMode;

        private string _tag;
        /// <summary>
        /// Unknown wire fields are parked here, created lazily through GetExtensionObject.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        public Panorama()
        {
            // Uses the Tag setter, so TagSpecified is true right away and each new panorama gets
            // its own GUID string.
            this.Tag = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// <para xml:lang="en">ID of the action</para>
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int Id
        {
            get
            {
                // An unset id and an explicit 0 both read 0 here. IdSpecified is what separates
                // them.
                return this._id ?? default(int);
            }
            set
            {
                // Any assignment, 0 included, makes the id present.
                this._id = value;
            }
        }

        [XmlIgnore]
        public bool IdSpecified
        {
            get
            {
                return this._id != null;
            }

            set
            {
                // Changes state only when asked for the opposite of the current state. For
                // example, true on an id holding 3 keeps 3.
                if ((value == (this._id == null)))
                {
                    // Turning presence on reads Id while the field is null, so it stores 0.
                    // Turning it off sets null.
                    this._id = value? this.Id : (int?)null;
                }
            }
        }

        /// <summary>
        /// Lets the serializer omit an id that was never set.
        /// </summary>
        private bool ShouldSerializeId()
        {
            return this.IdSpecified;
        }

        /// <summary>
        /// Clears the id by routing through IdSpecified.
        /// </summary>
        private void ResetId()
        {
            this.IdSpecified = false;
        }

        /// <summary>
        /// <para xml:lang="en">Version of ID. Used to detect race conditions</para>
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = DataFormat.TwosComplement)]
        public int Version
        {
            get
            {
                // An unset version reads 0, with VersionSpecified false.
                return this._version ?? default(int);
            }
            set
            {
                this._version = value;
            }
        }

        [XmlIgnore]
        public bool VersionSpecified
        {
            get
            {
                return this._version != null;
            }

            set
            {
                if ((value == (this._version == null)))
                {
                    this._version = value? this.Version : (int?)null;
                }
            }
        }

        private bool ShouldSerializeVersion()
        {
            return this.VersionSpecified;
        }

        private void ResetVersion()
        {
            this.VersionSpecified = false;
        }

        /// <summary>
        /// <para xml:lang="en">Angle (in degrees) to rotate around the rotation axis, counter clockwise.</para>
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"angle", DataFormat = DataFormat.TwosComplement)]
        public double Angle
        {
            get
            {
                // Stored with no wrap or range check, so 720 stays 720 and a negative angle is
                // kept as given.
                return this._angle ?? default(double);
            }
            set
            {
                this._angle = value;
            }
        }

        [XmlIgnore]
        public bool AngleSpecified
        {
            get
            {
                return this._angle != null;
            }

            set
            {
                if ((value == (this._angle == null)))
                {
                    this._angle = value? this.Angle : (double?)null;
                }
            }
        }

        private bool ShouldSerializeAngle()
        {
            return this.AngleSpecified;
        }

        private void ResetAngle()
        {
            this.AngleSpecified = false;
        }

        /// <summary>
        /// <para xml:lang="en">Incremental rotation step angle in degrees.</para>
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"stepAngle", DataFormat = DataFormat.TwosComplement)]
        public double StepAngle
        {
            get
            {
                // Nothing here relates StepAngle to Angle. A zero step, or one larger than Angle,
                // is stored and sent as is.
                return this._stepAngle ?? default(double);
            }
            set
            {
                this._stepAngle = value;
            }
        }

        [XmlIgnore]
        public bool StepAngleSpecified
        {
            get
            {
                return this._stepAngle != null;
            }

            set
            {
                if ((value == (this._stepAngle == null)))
                {
                    this._stepAngle = value? this.StepAngle : (double?)null;
                }
            }
        }

        private bool ShouldSerializeStepAngle()
        {
            return this.StepAngleSpecified;
        }

        private void ResetStepAngle()
        {
            this.StepAngleSpecified = false;
        }

        /// <summary>
        /// <para xml:lang="en">Drone delay in seconds for every single step before moving to the next step.</para>
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"stepDelay", DataFormat = DataFormat.TwosComplement)]
        public double StepDelay
        {
            get
            {
                // Unset reads 0.0 seconds. Check StepDelaySpecified before treating that as "no
                // delay".
                return this._stepDelay ?? default(double);
            }
            set
            {
                this._stepDelay = value;
            }
        }

        [XmlIgnore]
        public bool StepDelaySpecified
        {
            get
            {
                return this._stepDelay != null;
            }

            set
            {
                if ((value == (this._stepDelay == null)))
                {
                    this._stepDelay = value? this.StepDelay : (double?)null;
                }
            }
        }

        private bool ShouldSerializeStepDelay()
        {
            return this.StepDelaySpecified;
        }

        private void ResetStepDelay()
        {
            this.StepDelaySpecified = false;
        }

        /// <summary>
        /// <para xml:lang="en">Rotation direction.</para>
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name=@"rotationDirection", DataFormat = DataFormat.TwosComplement)]
        public RotationDirection RotationDirection
        {
            get
            {
                // An unset direction returns the enum's zero member, the same as an explicit zero
                // member. RotationDirectionSpecified tells them apart.
                return this._rotationDirection ?? default(RotationDirection);
            }
            set
            {
                this._rotationDirection = value;
            }
        }

        [XmlIgnore]
        public bool RotationDirectionSpecified
        {
            get
            {
                return this._rotationDirection != null;
            }

            set
            {
                if ((value == (this._rotationDirection == null)))
                {
                    // Turning presence on while unset stores default(RotationDirection), the zero
                    // member.
                    this._rotationDirection = value? this.RotationDirection : (RotationDirection?)null;
                }
            }
        }

        private bool ShouldSerializeRotationDirection()
        {
            return this.RotationDirectionSpecified;
        }

        private void ResetRotationDirection()
        {
            this.RotationDirectionSpecified = false;
        }

        /// <summary>
        /// <para xml:lang="en">Speed in degrees/second at which the drone will rotate to the next step angle.</para>
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name=@"rotationSpeed", DataFormat = DataFormat.TwosComplement)]
        public double RotationSpeed
        {
            get
            {
                // An unset speed reads 0.0. Like the other fields, it is not validated on set.
                return this._rotationSpeed ?? default(double);
            }
            set
            {
                this._rotationSpeed = value;
            }
        }

        [XmlIgnore]
        public bool RotationSpeedSpecified
        {
            get
            {
                return this._rotationSpeed != null;
            }

            set
            {
                if ((value == (this._rotationSpeed == null)))
                {
                    this._rotationSpeed = value? this.RotationSpeed : (double?)null;
                }
            }
        }

        private bool ShouldSerializeRotationSpeed()
        {
            return this.RotationSpeedSpecified;
        }

        private void ResetRotationSpeed()
        {
            this.RotationSpeedSpecified = false;
        }

        /// <summary>
        /// <para xml:lang="en">If the STEP mode is selected panorama action will move the drone to the next angle. If the CONTINUOUS mode is selected the drone will rotate at the given speed.</para>
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name=@"panoramaMode", DataFormat = DataFormat.TwosComplement)]
        public PanoramaMode PanoramaMode
        {
            get
            {
                // Unset returns the enum's zero member, so read PanoramaModeSpecified before
                // relying on the mode.
                return this._panoramaMode ?? default(PanoramaMode);
            }
            set
            {
                this._panoramaMode = value;
            }
        }

        [XmlIgnore]
        public bool PanoramaModeSpecified
        {
            get
            {
                return this._panoramaMode != null;
            }

            set
            {
                if ((value == (this._panoramaMode == null)))
                {
                    this._panoramaMode = value? this.PanoramaMode : (PanoramaMode?)null;
                }
            }
        }

        /// <summary>
        /// Lets the serializer leave the mode out when it was never set, rather than write the zero
        /// member.
        /// </summary>
        private bool ShouldSerializePanoramaMode()
        {
            return this.PanoramaModeSpecified;
        }

        private void ResetPanoramaMode()
        {
            this.PanoramaModeSpecified = false;
        }

        /// <summary>
        /// <para xml:lang="en">Textual tag. Used for identification of action purpose.</para>
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name=@"tag", DataFormat = DataFormat.Default)]
        public string Tag
        {
            get
            {
                // Falls back to an empty string, so a cleared tag never reads as null.
                return this._tag ?? @"";
            }
            set
            {
                // Null clears the tag. Any other string makes it present.
                this._tag = value;
            }
        }

        [XmlIgnore]
        public bool TagSpecified
        {
            get
            {
                return this._tag != null;
            }

            set
            {
                if ((value == (this._tag == null)))
                {
                    // Re-enabling a cleared tag stores the getter's empty string. No new GUID is
                    // generated here.
                    this._tag = value? this.Tag : null;
                }
            }
        }

        private bool ShouldSerializeTag()
        {
            return this.TagSpecified;
        }

        private void ResetTag()
        {
            this.TagSpecified = false;
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Hands the field to the protobuf-net helper by reference, so the store can be created
            // on first use and kept on this instance when createIfMissing is true.
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

}

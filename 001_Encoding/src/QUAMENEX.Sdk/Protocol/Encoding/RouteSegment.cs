/*
 * Defines protobuf-net message contracts for a processed route segment, its three action lists,
 * and a set of localized messages, where each message holds text variants for different locales.
 * Every optional scalar or string follows one pattern: a nullable backing field, a property that
 * reads a default value when unset, a Specified flag that separates unset from set-to-default, and
 * ShouldSerialize/Reset methods tied to that flag so only set values are written. Repeated fields
 * are read-only lists created with the object. Each type keeps an extension object so that fields
 * it does not declare survive a round trip, and each constructor stamps Tag with a new GUID
 * string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

#pragma warning disable CS1591

namespace QUAMENEX.Sdk.Protocol.Encoding
{
	/// <summary>
	/// The contract name and the ProtoMember numbers identify fields on the wire, not the C# names,
	/// so renaming a property keeps old data readable while changing or reusing a number does not.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"ProcessedSegment")]
	public class ProcessedSegment : global::ProtoBuf.IExtensible, IIdentifiable, IUniversallyIdentifiable
	{
		/// <summary>
		/// Because Tag is set here, TagSpecified is true on every new instance and a tag is written
		/// unless cleared; when an instance built by this constructor is filled from data carrying
		/// field 12, that value replaces the fresh GUID.
		/// </summary>
		public ProcessedSegment() => Tag = Guid.NewGuid().ToString();
		
		/// <summary>
		/// Null means never set or cleared, which is what IdSpecified reports, kept apart from a
		/// real value of 0.
		/// </summary>
		private int? _id;
		/// <summary>
		/// ZigZag maps signed values to unsigned ones before varint encoding so small negatives
		/// stay short, e.g. -1 becomes 1 and 1 becomes 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int Id
		{
			// An unset Id reads as 0, so callers that must tell 0 from absent have to check
			// IdSpecified.
			get => _id ?? default(int);
			// Any assignment, 0 included, marks the field as specified, so it will be serialized.
			set => _id = value;
		}
		/// <summary>
		/// XmlIgnore keeps the flag from being written as an XML member of its own; on the protobuf
		/// side it takes effect through ShouldSerializeId.
		/// </summary>
		[XmlIgnore]
		public bool IdSpecified
		{
			get => _id != null;
			// The body acts only when the request differs from the current state, since value ==
			// (_id == null) holds for (true, unset) and (false, set). Setting true on an unset
			// field stores the current default, so IdSpecified = true leaves Id reading 0 and 0
			// gets written; setting false clears it to null; setting true on a field already set
			// keeps its value.
			set { if (value == (_id == null)) _id = value ? Id : (int?)null; }
		}
		/// <summary>
		/// Found by the ShouldSerialize-plus-property-name convention, so renaming the property
		/// without renaming this method detaches the rule.
		/// </summary>
		private bool ShouldSerializeId() => IdSpecified;
		/// <summary>
		/// Reset-plus-property-name is the System.ComponentModel convention for restoring a
		/// property; here it returns the field to unset.
		/// </summary>
		private void ResetId() => IdSpecified = false;
		
		/// <summary>
		/// Same optional pattern as Id, on field number 2.
		/// </summary>
		private int? _version;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int Version
		{
			get => _version ?? default(int);
			set => _version = value;
		}
		[XmlIgnore]
		public bool VersionSpecified
		{
			get => _version != null;
			set { if (value == (_version == null)) _version = value ? Version : (int?)null; }
		}
		private bool ShouldSerializeVersion() => VersionSpecified;
		private void ResetVersion() => VersionSpecified = false;
		
		private string _uuid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Uuid
		{
			// An unset Uuid reads as an empty string, never null; only UuidSpecified tells an
			// absent value from an explicit empty one.
			get => _uuid ?? "";
			// Assigning null clears the field, with the same effect as UuidSpecified = false.
			set => _uuid = value;
		}
		[XmlIgnore]
		public bool UuidSpecified
		{
			get => _uuid != null;
			set { if (value == (_uuid == null)) _uuid = value ? Uuid : (string)null; }
		}
		private bool ShouldSerializeUuid() => UuidSpecified;
		private void ResetUuid() => UuidSpecified = false;
		
		/// <summary>
		/// An unset Status reads as the enum's zero value, which StatusSpecified separates from an
		/// explicit zero.
		/// </summary>
		private RouteProcessingStatus? _status;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public RouteProcessingStatus Status
		{
			get => _status ?? default(RouteProcessingStatus);
			set => _status = value;
		}
		[XmlIgnore]
		public bool StatusSpecified
		{
			get => _status != null;
			set { if (value == (_status == null)) _status = value ? Status : (RouteProcessingStatus?)null; }
		}
		private bool ShouldSerializeStatus() => StatusSpecified;
		private void ResetStatus() => StatusSpecified = false;
		
		private double? _estimatedDistance;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"estimatedDistance", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public double EstimatedDistance
		{
			// An unset distance reads 0.0, which looks like a real zero unless
			// EstimatedDistanceSpecified is checked.
			get => _estimatedDistance ?? default(double);
			set => _estimatedDistance = value;
		}
		[XmlIgnore]
		public bool EstimatedDistanceSpecified
		{
			get => _estimatedDistance != null;
			set { if (value == (_estimatedDistance == null)) _estimatedDistance = value ? EstimatedDistance : (double?)null; }
		}
		private bool ShouldSerializeEstimatedDistance() => EstimatedDistanceSpecified;
		private void ResetEstimatedDistance() => EstimatedDistanceSpecified = false;
		
		private double? _estimatedTime;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"estimatedTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public double EstimatedTime
		{
			get => _estimatedTime ?? default(double);
			set => _estimatedTime = value;
		}
		[XmlIgnore]
		public bool EstimatedTimeSpecified
		{
			get => _estimatedTime != null;
			set { if (value == (_estimatedTime == null)) _estimatedTime = value ? EstimatedTime : (double?)null; }
		}
		private bool ShouldSerializeEstimatedTime() => EstimatedTimeSpecified;
		private void ResetEstimatedTime() => EstimatedTimeSpecified = false;
		
		private int? _wrongPointNumber;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"wrongPointNumber", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int WrongPointNumber
		{
			// Unset reads as 0, so a count of zero and an absent count only differ through
			// WrongPointNumberSpecified.
			get => _wrongPointNumber ?? default(int);
			set => _wrongPointNumber = value;
		}
		[XmlIgnore]
		public bool WrongPointNumberSpecified
		{
			get => _wrongPointNumber != null;
			set { if (value == (_wrongPointNumber == null)) _wrongPointNumber = value ? WrongPointNumber : (int?)null; }
		}
		private bool ShouldSerializeWrongPointNumber() => WrongPointNumberSpecified;
		private void ResetWrongPointNumber() => WrongPointNumberSpecified = false;
		
		/// <summary>
		/// No Specified flag here: a null reference is simply not written, and DefaultValue(null)
		/// declares null as the default to ComponentModel-aware tooling.
		/// </summary>
		private MessageSet _messageSet;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"messageSet", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MessageSet MessageSet
		{
			get => _messageSet;
			set => _messageSet = value;
		}
		
		/// <summary>
		/// Read-only and created with the object, so the list is never null and cannot be swapped
		/// out; the serializer adds decoded items into it, and an empty list writes nothing.
		/// </summary>
		private readonly List<Action> _segmentActions = new List<Action>();
		[global::ProtoBuf.ProtoMember(9, Name = @"segmentActions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Action> SegmentActions => _segmentActions;

		/// <summary>
		/// Same ownership as SegmentActions; fields 9, 10 and 11 are separate lists that are
		/// encoded and decoded independently of each other.
		/// </summary>
		private readonly List<Action> _connectionActions = new List<Action>();
		[global::ProtoBuf.ProtoMember(10, Name = @"connectionActions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Action> ConnectionActions => _connectionActions;

		private readonly List<Action> _optimizedActions = new List<Action>();
		[global::ProtoBuf.ProtoMember(11, Name = @"optimizedActions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Action> OptimizedActions => _optimizedActions;

		/// <summary>
		/// Filled by the constructor, so it stays specified unless a caller assigns null or sets
		/// TagSpecified to false.
		/// </summary>
		private string _tag;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Tag
		{
			get => _tag ?? "";
			set => _tag = value;
		}
		[XmlIgnore]
		public bool TagSpecified
		{
			get => _tag != null;
			set { if (value == (_tag == null)) _tag = value ? Tag : (string)null; }
		}
		private bool ShouldSerializeTag() => TagSpecified;
		private void ResetTag() => TagSpecified = false;
		
		private string _modificationUuid;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"modificationUuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ModificationUuid
		{
			// Unset reads as an empty string, like the other string fields.
			get => _modificationUuid ?? "";
			set => _modificationUuid = value;
		}
		[XmlIgnore]
		public bool ModificationUuidSpecified
		{
			get => _modificationUuid != null;
			set { if (value == (_modificationUuid == null)) _modificationUuid = value ? ModificationUuid : (string)null; }
		}
		private bool ShouldSerializeModificationUuid() => ModificationUuidSpecified;
		private void ResetModificationUuid() => ModificationUuidSpecified = false;
		
		private string _algorithmCode;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"algorithmCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AlgorithmCode
		{
			// An unset AlgorithmCode reads as an empty string; AlgorithmCodeSpecified is what
			// separates that from a code deliberately set to empty.
			get => _algorithmCode ?? "";
			set => _algorithmCode = value;
		}
		[XmlIgnore]
		public bool AlgorithmCodeSpecified
		{
			get => _algorithmCode != null;
			set { if (value == (_algorithmCode == null)) _algorithmCode = value ? AlgorithmCode : (string)null; }
		}
		private bool ShouldSerializeAlgorithmCode() => AlgorithmCodeSpecified;
		private void ResetAlgorithmCode() => AlgorithmCodeSpecified = false;
		
		private double? _autoDirectionAngle;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"autoDirectionAngle", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public double AutoDirectionAngle
		{
			get => _autoDirectionAngle ?? default(double);
			set => _autoDirectionAngle = value;
		}
		[XmlIgnore]
		public bool AutoDirectionAngleSpecified
		{
			get => _autoDirectionAngle != null;
			set { if (value == (_autoDirectionAngle == null)) _autoDirectionAngle = value ? AutoDirectionAngle : (double?)null; }
		}
		private bool ShouldSerializeAutoDirectionAngle() => AutoDirectionAngleSpecified;
		private void ResetAutoDirectionAngle() => AutoDirectionAngleSpecified = false;
		
		/// <summary>
		/// Holds fields read from data whose numbers this class does not declare, so they can be
		/// written back out; Extensible creates it only when createIfMissing asks for it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Groups localized messages; besides the protobuf contract it implements only IIdentifiable
	/// and has no Uuid member.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"MessageSet")]
	public class MessageSet : global::ProtoBuf.IExtensible, IIdentifiable
	{
		/// <summary>
		/// Same GUID stamping as the other constructors, so each new set starts with its own tag.
		/// </summary>
		public MessageSet() => Tag = Guid.NewGuid().ToString();
		
		private int? _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int Id
		{
			get => _id ?? default(int);
			set => _id = value;
		}
		[XmlIgnore]
		public bool IdSpecified
		{
			get => _id != null;
			set { if (value == (_id == null)) _id = value ? Id : (int?)null; }
		}
		private bool ShouldSerializeId() => IdSpecified;
		private void ResetId() => IdSpecified = false;
		
		private int? _version;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int Version
		{
			get => _version ?? default(int);
			set => _version = value;
		}
		[XmlIgnore]
		public bool VersionSpecified
		{
			get => _version != null;
			set { if (value == (_version == null)) _version = value ? Version : (int?)null; }
		}
		private bool ShouldSerializeVersion() => VersionSpecified;
		private void ResetVersion() => VersionSpecified = false;

		/// <summary>
		/// Never null and not replaceable; decoded messages are added in wire order, and each
		/// message may also carry its own MessageSet field, encoded separately from this list.
		/// </summary>
		private readonly List<LocalizedMessage> _messages = new List<LocalizedMessage>();
		[global::ProtoBuf.ProtoMember(3, Name=@"messages", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<LocalizedMessage> Messages => _messages;

		private string _tag;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Tag
		{
			get => _tag ?? "";
			set => _tag = value;
		}
		[XmlIgnore]
		public bool TagSpecified
		{
			get => _tag != null;
			set { if (value == (_tag == null)) _tag = value ? Tag : (string)null; }
		}
		private bool ShouldSerializeTag() => TagSpecified;
		private void ResetTag() => TagSpecified = false;
		
		/// <summary>
		/// Keeps undeclared fields of a MessageSet for round trips, created on demand like the
		/// segment's extension object.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Numbers jump from 2 to 4: field 3 is not declared here, so a field 3 in incoming data goes
	/// into the extension object instead of a property.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"LocalizedMessage")]
	public class LocalizedMessage : global::ProtoBuf.IExtensible, IIdentifiable
	{
		public LocalizedMessage() => Tag = Guid.NewGuid().ToString();
		
		private int? _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int Id
		{
			get => _id ?? default(int);
			set => _id = value;
		}
		[XmlIgnore]
		public bool IdSpecified
		{
			get => _id != null;
			set { if (value == (_id == null)) _id = value ? Id : (int?)null; }
		}
		private bool ShouldSerializeId() => IdSpecified;
		private void ResetId() => IdSpecified = false;
		
		private int? _version;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int Version
		{
			get => _version ?? default(int);
			set => _version = value;
		}
		[XmlIgnore]
		public bool VersionSpecified
		{
			get => _version != null;
			set { if (value == (_version == null)) _version = value ? Version : (int?)null; }
		}
		private bool ShouldSerializeVersion() => VersionSpecified;
		private void ResetVersion() => VersionSpecified = false;
		
		/// <summary>
		/// Encoded as a full nested message when non-null, not as a link to an existing set, so
		/// whatever set is assigned here is written out in full.
		/// </summary>
		private MessageSet _messageSet;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"messageSet", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MessageSet MessageSet
		{
			get => _messageSet;
			set => _messageSet = value;
		}
		
		private MessageSeverity? _severity;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"severity", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public MessageSeverity Severity
		{
			// An unset Severity reads as the enum's zero value; SeveritySpecified shows whether it
			// was actually set.
			get => _severity ?? default(MessageSeverity);
			set => _severity = value;
		}
		[XmlIgnore]
		public bool SeveritySpecified
		{
			get => _severity != null;
			set { if (value == (_severity == null)) _severity = value ? Severity : (MessageSeverity?)null; }
		}
		private bool ShouldSerializeSeverity() => SeveritySpecified;
		private void ResetSeverity() => SeveritySpecified = false;
		
		private string _defaultText;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"defaultText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string DefaultText
		{
			// Reads as an empty string when unset; this type holds the text as given and contains
			// no logic that picks between it and a variant.
			get => _defaultText ?? "";
			set => _defaultText = value;
		}
		[XmlIgnore]
		public bool DefaultTextSpecified
		{
			get => _defaultText != null;
			set { if (value == (_defaultText == null)) _defaultText = value ? DefaultText : (string)null; }
		}
		private bool ShouldSerializeDefaultText() => DefaultTextSpecified;
		private void ResetDefaultText() => DefaultTextSpecified = false;

		/// <summary>
		/// Read-only and never null; decoded variants are appended in wire order, and an empty list
		/// writes nothing.
		/// </summary>
		private readonly List<LocalizedMessageVariant> _variants = new List<LocalizedMessageVariant>();
		[global::ProtoBuf.ProtoMember(7, Name=@"variants", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<LocalizedMessageVariant> Variants => _variants;

		private string _tag;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Tag
		{
			get => _tag ?? "";
			set => _tag = value;
		}
		[XmlIgnore]
		public bool TagSpecified
		{
			get => _tag != null;
			set { if (value == (_tag == null)) _tag = value ? Tag : (string)null; }
		}
		private bool ShouldSerializeTag() => TagSpecified;
		private void ResetTag() => TagSpecified = false;
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// One locale's text for a message; like LocalizedMessage it declares no field 3, which
	/// therefore goes to the extension object if present.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"LocalizedMessageVariant")]
	public class LocalizedMessageVariant : global::ProtoBuf.IExtensible, IIdentifiable
	{
		public LocalizedMessageVariant() => Tag = Guid.NewGuid().ToString();
		
		private int? _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int Id
		{
			get => _id ?? default(int);
			set => _id = value;
		}
		[XmlIgnore]
		public bool IdSpecified
		{
			get => _id != null;
			set { if (value == (_id == null)) _id = value ? Id : (int?)null; }
		}
		private bool ShouldSerializeId() => IdSpecified;
		private void ResetId() => IdSpecified = false;
		
		private int? _version;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int Version
		{
			get => _version ?? default(int);
			set => _version = value;
		}
		[XmlIgnore]
		public bool VersionSpecified
		{
			get => _version != null;
			set { if (value == (_version == null)) _version = value ? Version : (int?)null; }
		}
		private bool ShouldSerializeVersion() => VersionSpecified;
		private void ResetVersion() => VersionSpecified = false;
		
		/// <summary>
		/// Encoded as a nested LocalizedMessage when non-null, including that message's own
		/// Variants list and MessageSet.
		/// </summary>
		private LocalizedMessage _message;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public LocalizedMessage Message
		{
			get => _message;
			set => _message = value;
		}
		
		private string _localeId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"localeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string LocaleId
		{
			// An unset locale reads as an empty string; LocaleIdSpecified separates that from a
			// locale deliberately set to empty.
			get => _localeId ?? "";
			set => _localeId = value;
		}
		[XmlIgnore]
		public bool LocaleIdSpecified
		{
			get => _localeId != null;
			set { if (value == (_localeId == null)) _localeId = value ? LocaleId : (string)null; }
		}
		private bool ShouldSerializeLocaleId() => LocaleIdSpecified;
		private void ResetLocaleId() => LocaleIdSpecified = false;
		
		private string _messageText;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"messageText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string MessageText
		{
			// Unset reads as an empty string, while assigning null clears the field and stops it
			// from being written.
			get => _messageText ?? "";
			set => _messageText = value;
		}
		[XmlIgnore]
		public bool MessageTextSpecified
		{
			get => _messageText != null;
			set { if (value == (_messageText == null)) _messageText = value ? MessageText : (string)null; }
		}
		private bool ShouldSerializeMessageText() => MessageTextSpecified;
		private void ResetMessageText() => MessageTextSpecified = false;

		private string _tag;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Tag
		{
			get => _tag ?? "";
			set => _tag = value;
		}
		[XmlIgnore]
		public bool TagSpecified
		{
			get => _tag != null;
			set { if (value == (_tag == null)) _tag = value ? Tag : (string)null; }
		}
		private bool ShouldSerializeTag() => TagSpecified;
		private void ResetTag() => TagSpecified = false;
		
		/// <summary>
		/// Keeps undeclared fields of a variant, including any field 3, so they are not lost when
		/// the variant is written out again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}

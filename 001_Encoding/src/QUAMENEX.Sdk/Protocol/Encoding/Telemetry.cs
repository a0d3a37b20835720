/*
 * Holds one telemetry reading for protobuf-net: a Value message, a long time and the
 * TelemetryField that says what was measured. Validate checks a reading in place. It takes the
 * double or float payload, rejects NaN, then looks up a ValueRange by the field's semantic in the
 * shared Ranges table. A failed check moves the number into RawValue, clears Value and records the
 * reason in TelemetryValidation; neither of those two properties has a ProtoMember attribute, so
 * neither is encoded.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Text;
using System;
namespace QUAMENEX.Sdk.Protocol.Encoding
{
	[global::ProtoBuf.ProtoContract(Name=@"Telemetry")]
	public class Telemetry : global::ProtoBuf.IExtensible
	{
		private Value _value;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Value Value
		{
			get { return _value; }
			set => _value = value;
		}
		private long? _time;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long Time
		{
			get { return _time ?? default(long); }
			set => _time = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		public bool TimeSpecified
		{
			get { return _time != null; }
			set { if (value == (_time == null)) _time = value ? this.Time : (long?)null; }
		}
		private bool ShouldSerializeTime() => TimeSpecified;
		private void ResetTime() => TimeSpecified = false;

		private TelemetryField _telemetryField;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"telemetryField", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public TelemetryField TelemetryField
		{
			get { return _telemetryField; }
			set => _telemetryField = value;
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		public TelemetryValidation TelemetryValidation { get; set; }

		public double? RawValue { get; private set; }

		private static double? _getDoubleOrFloatValue(Value value)
		{
			// A double payload wins over a float one when both are set; a float is widened to
			// double.
			if (value.DoubleValueSpecified)
				return value.DoubleValue;
			if (value.FloatValueSpecified)
				return value.FloatValue;
			return null;
		}

		public static void Validate(Telemetry telem)
		{
			if (telem.Value == null)
				return;

			var value = _getDoubleOrFloatValue(telem.Value);
			// A Value with neither a double nor a float passes unchecked, and TelemetryValidation
			// keeps whatever it held before.
			if (value == null)
			{
				return;
			}
			else if (double.IsNaN(value.Value))
			{
				telem._failValidation(TelemetryValidation.NAN);
				return;
			}

			// With no semantic, or a semantic missing from Ranges, range is null and any non-NaN
			// number passes. For example, an S_LATITUDE reading of 2.0 lies beyond the π/2 ≈ 1.571
			// bound; if ValueRange.Validate rejects it, the reading fails as OUT_OF_RANGE.
			var range = telem.GetValidator();
			if (range != null && !range.Validate(value.Value))
			{
				telem._failValidation(TelemetryValidation.OUT_OF_RANGE);
				return;
			}
		}

		public ValueRange GetValidator()
		{
			ValueRange range = null;
			var field = TelemetryField;
			if (field != null && field.SemanticSpecified)
			{
				var semantic = field.Semantic;
				Ranges.TryGetValue(semantic, out range);
			}

			return range;
		}

		private void _failValidation(TelemetryValidation reason)
		{
			// RawValue has to be read before Value is cleared. Afterwards a second Validate call
			// returns early at the null check, so the first failure reason stays.
			RawValue = _getDoubleOrFloatValue(Value);
			Value = null;
			TelemetryValidation = reason;
		}

		public static ReadOnlyDictionary<Semantic, ValueRange> Ranges = new ReadOnlyDictionary<Semantic, ValueRange>(new Dictionary<Semantic, ValueRange>
		{
			{Semantic.S_LATITUDE, new ValueRange(ValueUnit.RADIANS, new ValueLimit(-Math.PI/2, true), new ValueLimit(Math.PI/2, true))},
			{Semantic.S_LONGITUDE, new ValueRange(ValueUnit.RADIANS, new ValueLimit(-Math.PI, true), new ValueLimit(Math.PI, false))},
			{Semantic.S_PITCH, new ValueRange(ValueUnit.RADIANS, new ValueLimit(-2 * Math.PI, true), new ValueLimit(2 * Math.PI, true))},
			{Semantic.S_ROLL, new ValueRange(ValueUnit.RADIANS, new ValueLimit(-2 * Math.PI, true), new ValueLimit(2 * Math.PI, true))},
			{Semantic.S_HEADING, new ValueRange(ValueUnit.RADIANS, new ValueLimit(-2 * Math.PI, true), new ValueLimit(2 * Math.PI, true))},
			{Semantic.S_CAPACITY_LEVEL, new ValueRange(ValueUnit.NONE, new ValueLimit(0, true), new ValueLimit(1, true))},
			{Semantic.S_DISTANCE, new ValueRange(ValueUnit.NONE, new ValueLimit(0, true), new ValueLimit(double.MaxValue, false))},
		});
	}

}

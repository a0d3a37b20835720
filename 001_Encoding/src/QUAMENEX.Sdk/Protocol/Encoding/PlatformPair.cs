/*
 * Defines three message contracts that pair a Platform value with an int, a double or a bool, one
 * for each value type of IPlatformPair<T>. All three lay out the same two required fields,
 * platform as 1 and value as 2, and both are written even when they hold defaults.
 */
using ProtoBuf;
using System.Text;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"PlatformAndIntegerPairDto")]
    public class PlatformAndIntegerPairDto : IPlatformPair<int>, IExtensible
    {
        /// <summary>
        /// This field starts as the default Platform value and, being required, is written even if
        /// never assigned. An unset platform therefore cannot be told from one set to that default.
        /// </summary>
        private Platform _platform = default(Platform);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Platform Platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        private int _value = default(int);
        /// <summary>
        /// TwosComplement gives the standard int32 varint: small non-negative values take one or
        /// two bytes, while any negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Value
        {
            get { return _value; }
            set { _value = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"PlatformAndDoublePairDto")]
    public class PlatformAndDoublePairDto : IPlatformPair<double>, IExtensible
    {
        private Platform _platform = default(Platform);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Platform Platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        private double _value = default(double);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"PlatformAndBooleanPairDto")]
    public class PlatformAndBooleanPairDto : IPlatformPair<bool>, IExtensible
    {
        private Platform _platform = default(Platform);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Platform Platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        private bool _value = default(bool);
        /// <summary>
        /// A required bool is written even when false, so a reader sees an explicit false rather
        /// than a missing field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Value
        {
            get { return _value; }
            set { _value = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

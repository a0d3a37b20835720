/*
 * Defines protobuf-net message contracts: a list of versions with an optional release text, a
 * statistics report of fixed client fields plus parameter/value records, and a list of command
 * code strings. On the wire only the ProtoMember field numbers identify data, so renumbering or
 * reusing one breaks exchange with peers built on the old layout. Every class keeps unknown fields
 * in an extension object, so fields from a newer schema survive a read followed by a write.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    [ProtoContract(Name = @"VersionsInfoDto")]
    public class VersionsInfoDto : IExtensible
    {
        /// <summary>
        /// The list is read-only and created up front, so Versions is never null. protobuf-net
        /// fills a repeated field by adding to the existing list, so items arrive in wire order.
        /// </summary>
        private readonly List<Version> _versions = new List<Version>();

        [global::ProtoBuf.ProtoMember(1, Name = @"versions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Version> Versions
        {
            get { return _versions; }
        }

        private string _releaseInfo;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"releaseInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        /// <summary>
        /// Human-readable version information for the end user.
        /// Contains version of the software, date of the release and other VCS data.
        /// </summary>
        public string ReleaseInfo
        {
            // Null means the field was absent. The getter hides that by returning an empty string,
            // so only ReleaseInfoSpecified tells an absent value from an explicit empty one.
            get { return _releaseInfo ?? ""; }
            set { _releaseInfo = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the value for "releaseInfo" has been explicitly set.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool ReleaseInfoSpecified
        {
            get { return _releaseInfo != null; }
            // Acts only when the request differs from the current state. Setting true on an unset
            // field stores the getter's empty string, which is then written as an empty value;
            // setting false clears any text back to null. Example: after ReleaseInfo = "x",
            // setting true changes nothing and setting false drops "x".
            set { if (value == (_releaseInfo == null)) _releaseInfo = value ? this.ReleaseInfo : null; }
        }

        /// <summary>
        /// protobuf-net calls ShouldSerializeX to decide whether to write a member, so an unset
        /// ReleaseInfo is left out of the output; Reset returns it to unset.
        /// </summary>
        private bool ShouldSerializeReleaseInfo() => ReleaseInfoSpecified;
        private void ResetReleaseInfo() => ReleaseInfoSpecified = false;

        private IExtension extensionObject;
        /// <summary>
        /// With createIfMissing false this can give null when no unknown fields were read; with
        /// true the store is created on first use.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"StatisticsRecordDto")]
    public class StatisticsRecordDto : IExtensible
    {
        private string _parameter;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"parameter", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Parameter
        {
            get { return _parameter; }
            set { _parameter = value; }
        }
        private string _value;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"StatisticsDto")]
    public class StatisticsDto : IExtensible
    {
        private long _time;
        /// <summary>
        /// TwosComplement is the plain varint encoding, so a negative Time costs ten bytes.
        /// IsRequired makes the field written even when it is zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Time
        {
            get { return _time; }
            set { _time = value; }
        }
        private string _clientUID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"clientUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ClientUID
        {
            get { return _clientUID; }
            set { _clientUID = value; }
        }
        private string _clientMAC;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"clientMAC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ClientMAC
        {
            get { return _clientMAC; }
            set { _clientMAC = value; }
        }
        private string _clientOsType;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"clientOsType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ClientOsType
        {
            get { return _clientOsType; }
            set { _clientOsType = value; }
        }
        private string _clientOsVersion;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"clientOsVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ClientOsVersion
        {
            get { return _clientOsVersion; }
            set { _clientOsVersion = value; }
        }
        private string _unityVersion = default(string);
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"unityVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string UnityVersion
        {
            get { return _unityVersion; }
            set { _unityVersion = value; }
        }
        /// <summary>
        /// Like Versions, this is a read-only list that is never null; records are added to it
        /// rather than assigned.
        /// </summary>
        private readonly List<StatisticsRecordDto> _details = new List<StatisticsRecordDto>();
        [global::ProtoBuf.ProtoMember(7, Name = @"details", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<StatisticsRecordDto> Details
        {
            get { return _details; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"CommandSetDto")]
    public class CommandSetDto : IExtensible
    {
        /// <summary>
        /// An empty list writes nothing for field 1, so an empty command set and one read from an
        /// empty message look the same.
        /// </summary>
        private readonly List<string> _commandCode = new List<string>();

        [global::ProtoBuf.ProtoMember(1, Name = @"commandCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> CommandCode
        {
            get { return _commandCode; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

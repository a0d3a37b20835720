using System;
using System.Buffers.Binary;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using QUAMENEX.Sdk.Protocol.Encoding;

namespace QUAMENEX.Sdk.Protocol
{
    /// <summary>
    /// Frames on the wire: a 4-byte big-endian length, then the protobuf-encoded <see cref="Envelope"/>.
    /// </summary>
    public static class Framing
    {
        /// <summary>
        /// Type holds only the class's short name. Unpack resolves it in Envelope's namespace and
        /// assembly, so every message class must live there and carry the same name on both ends.
        /// </summary>
        public static Envelope Pack(EnvelopeKind kind, int id, object message)
        {
            using var body = new MemoryStream();
            Serializer.NonGeneric.Serialize(body, message);
            return new Envelope { Id = id, Kind = kind, Type = message.GetType().Name, Body = body.ToArray() };
        }

        public static object Unpack(Envelope envelope)
        {
            Type type = typeof(Envelope).Assembly.GetType(typeof(Envelope).Namespace + "." + envelope.Type)
                ?? throw new InvalidDataException("Unknown message type " + envelope.Type);
            // A null Body decodes as an empty message with every field at its default.
            using var body = new MemoryStream(envelope.Body ?? Array.Empty<byte>());
            return RuntimeTypeModel.Default.Deserialize(body, null, type);
        }

        public static void Write(Stream stream, Envelope envelope)
        {
            using var frame = new MemoryStream();
            // Reserves the length prefix and patches it after serialising, so the envelope is
            // serialised only once. A 10-byte envelope gets the prefix 00 00 00 0A.
            frame.Write(new byte[4], 0, 4);
            Serializer.Serialize(frame, envelope);
            byte[] bytes = frame.ToArray();
            BinaryPrimitives.WriteInt32BigEndian(bytes, bytes.Length - 4);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        /// <returns>The next envelope, or null when the stream ends.</returns>
        public static Envelope Read(Stream stream)
        {
            byte[] header = new byte[4];
            // Null both at a clean end and when the stream stops inside a frame. A partial frame
            // is dropped.
            if (!ReadExactly(stream, header))
            {
                return null;
            }

            byte[] body = new byte[BinaryPrimitives.ReadInt32BigEndian(header)];
            if (!ReadExactly(stream, body))
            {
                return null;
            }

            using var frame = new MemoryStream(body);
            return Serializer.Deserialize<Envelope>(frame);
        }

        /// <summary>
        /// A zero-length body reads 0 of 0 bytes and counts as success.
        /// </summary>
        private static bool ReadExactly(Stream stream, byte[] buffer) =>
            stream.ReadAtLeast(buffer, buffer.Length, throwOnEndOfStream: false) == buffer.Length;
    }
}

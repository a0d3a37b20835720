/*
 * Mutable struct with public fields; any copy shares the same rawData array.
 */
namespace CustomPayloadMonitor.Payloads.Trace;
public struct GprChunk
{
    public ushort counter;
    public byte chunkCount;
    public ushort timeRangeNs;
    public byte chunkNumber;
    public byte[] rawData;
}

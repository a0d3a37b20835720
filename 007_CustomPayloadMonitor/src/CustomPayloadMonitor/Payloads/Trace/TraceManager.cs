using System;
using System.Collections.Generic;

namespace CustomPayloadMonitor.Payloads.Trace;

/// <summary>
/// Collects the chunks of GPR traces and reports each trace once all its chunks have arrived.
/// </summary>
public sealed class TraceManager
{
    /// <summary>
    /// Header: counter 0-1, chunk count 2, time range 3-4, chunk number 5. Header ushorts are read
    /// in the host byte order of BitConverter.
    /// </summary>
    private const int HeaderSize = 6;
    private const int MaxPendingTraces = 8;

    private readonly Dictionary<ushort, GprTrace> _pending = new();
    private readonly object _lock = new();

    /// <summary>
    /// A complete trace, with the number of chunks received and needed.
    /// </summary>
    public event Action<GprTrace, int, int>? OnTraceReady;

    /// <summary>
    /// Reads a chunk: counter (ushort), chunk count (byte), time range in ns (ushort), chunk number (byte), then the samples.
    /// </summary>
    /// <returns>The chunk, or one with a chunk count of zero when the content is too short.</returns>
    public static GprChunk ConvertToGprChunk(byte[] content)
    {
        // Content of exactly six bytes has no samples and is rejected too.
        if (content.Length <= HeaderSize)
        {
            return default;
        }

        return new GprChunk
        {
            counter = BitConverter.ToUInt16(content, 0),
            chunkCount = content[2],
            timeRangeNs = BitConverter.ToUInt16(content, 3),
            chunkNumber = content[5],
            rawData = content[HeaderSize..],
        };
    }

    public void AddChunk(GprChunk chunk)
    {
        GprTrace trace;
        // Chunks arrive from concurrent tasks, hence the lock.
        lock (_lock)
        {
            if (!_pending.TryGetValue(chunk.counter, out trace!))
            {
                // When eight traces are pending and a new counter arrives, all of them are
                // dropped, not just the oldest.
                if (_pending.Count >= MaxPendingTraces)
                {
                    _pending.Clear();
                }

                // The first chunk seen fixes the trace's chunk count and time range.
                trace = new GprTrace(chunk.counter, chunk.chunkCount, chunk.timeRangeNs);
                _pending.Add(chunk.counter, trace);
            }

            trace.AddChunk(chunk);
            if (!trace.Ready)
            {
                return;
            }

            _pending.Remove(chunk.counter);
        }

        // Raised outside the lock, on the thread that added the last chunk.
        OnTraceReady?.Invoke(trace, trace.ReceivedChunks, trace.NeededChunks);
    }
}

/*
 * Reassembles one GPR trace from numbered chunks that share a counter, chunk count and time range.
 * AddChunk stores each valid new chunk by its number. The Trace property rebuilds the sample array
 * on demand whenever the chunk count has changed since the last build, zero-filling missing
 * chunks. Samples are 16-bit big-endian signed values widened to int.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CustomPayloadMonitor.Payloads.Trace
{
    public class GprTrace
    {
        private const int MAX_TRACE_CHUNK_SIZE = 64;
        private const int BYTES_PER_SAMPLE = 2;
        private SortedList<byte, GprChunk> chunks = new SortedList<byte, GprChunk>();

        private byte chunkCount;
        private ushort timeRangeNs;
        private int[] trace = null;
        private int calculatedChunksCount = 0;

        public GprTrace(ushort counter, byte chunkCount, ushort timeRangeNs)
        {
            this.Counter = counter;
            this.chunkCount = chunkCount;
            this.timeRangeNs = timeRangeNs;
        }
        
        public ushort Counter { get; }
        
        public int[] Trace
        {
            get
            {
                // Calculate on first request or when it's outdated
                if (trace == null || calculatedChunksCount != chunks.Count)
                {
                    CalculateTrace();
                }
                
                return trace;
            }
        }

        public bool Ready
        {
            get { return chunks.Count == chunkCount; }
        }

        public int ReceivedChunks
        {
            get { return chunks.Count; }
        }

        public int NeededChunks
        {
            get { return chunkCount; }
        }

        public ushort TimeRangeNs
        {
            get { return timeRangeNs; }
        }

        public int TotalSamplesCount
        {
            // Assumes every chunk is full: 3 needed chunks give 3 * 64 / 2 = 96 samples.
            get { return (NeededChunks * MAX_TRACE_CHUNK_SIZE) / BYTES_PER_SAMPLE; }
        }

        private void CalculateTrace()
        {
            calculatedChunksCount = chunks.Count;
            // The buffer size is the bytes received plus 64 for each chunk not yet received; with
            // 3 needed and 64-byte chunks 0 and 2 received, it is 128 + 64 = 192.
            byte[] rawData = new byte[
                chunks.Select(pair => pair.Value.rawData.Length).Aggregate((value, next) => value + next) 
                + (chunkCount - chunks.Count) * MAX_TRACE_CHUNK_SIZE];
            int offset = 0;

            // Starting at -1 makes the gap formula give zero for chunk 0. In the example, chunk 2
            // then lands at offset 64 + 64 = 128, leaving bytes 64 to 127 zero.
            int prevChunkNum = -1;
            foreach (KeyValuePair<byte, GprChunk> pair in chunks)
            {
                // Adjust length if we skipped some chunks
                offset += (pair.Key - prevChunkNum - 1) * MAX_TRACE_CHUNK_SIZE;

                byte[] chunkData = pair.Value.rawData;
                Buffer.BlockCopy(chunkData, 0, rawData, offset, chunkData.Length);
                offset += chunkData.Length;
                prevChunkNum = pair.Key;
            }
            
            int[] result = new int[rawData.Length / BYTES_PER_SAMPLE];
            for (int i = 0; i < rawData.Length / BYTES_PER_SAMPLE; i++)
            {
                // Bytes are combined most significant first, so 0xFF 0xFE gives 0xFFFE, which sign
                // extension turns into -2.
                uint newValue = 0;
                for (int j = 0; j < BYTES_PER_SAMPLE; j++) 
                {
                    newValue <<= 8;
                    newValue |= rawData[i * BYTES_PER_SAMPLE + j];
                }
                //Sign-extend from 16 to 32 bits
                if ((newValue & 0x8000) != 0) 
                {
                    newValue |= 0xFFFF0000;
                }
                result[i] = (int)newValue;
            }

            this.trace = result;
        }
        
        public void AddChunk(GprChunk incomingChunk)
        {
            // Chunks with a different counter, chunk count or time range, an out-of-range number,
            // or a number already stored are silently ignored.
            if (incomingChunk.counter == Counter 
                && incomingChunk.chunkCount == chunkCount && incomingChunk.timeRangeNs == timeRangeNs
                && incomingChunk.chunkNumber < chunkCount && !chunks.ContainsKey(incomingChunk.chunkNumber))
            {
                chunks.Add(incomingChunk.chunkNumber, incomingChunk);
                maxChunksCount = Math.Max(maxChunksCount, chunks.Count);
                if (chunks.Count == chunkCount)
                {
                    // Rebuilding on completion lets Trace return the finished array without
                    // recalculating.
                    CalculateTrace();
                }
            }
        }
        private static int maxChunksCount = 0;
    }
}

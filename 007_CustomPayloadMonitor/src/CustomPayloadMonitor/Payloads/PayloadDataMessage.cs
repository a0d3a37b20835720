/*
 * Splits a raw payload data frame into a leading type byte, a version byte and the remaining bytes
 * as the payload body. Frames shorter than two bytes return null.
 */
using System;

namespace CustomPayloadMonitor.Payloads
{
    class PayloadDataMessage
    {
        public byte type { get; private set; }
        public byte version { get; private set; }
        public byte[] data { get; private set; }
        public static PayloadDataMessage parse(byte[] message)
        {
            if (message.Length < 2)
            {
                return null;
            }

            // parse message
            int pos = 0;

            PayloadDataMessage res = new PayloadDataMessage();

            res.type = message[pos++];
            res.version = message[pos++];
          
            // A two-byte frame gives an empty body.
            res.data = new byte[message.Length - pos];
            Array.Copy(message, pos, res.data, 0, res.data.Length);
            
            return res;
        }
    }
}

/*
 * Decodes a payload status frame laid out as a type byte, a name length byte, a UTF-8 name of that
 * length, a status byte, then UTF-8 status text filling the rest. Any frame too short for these
 * parts yields null.
 */
using System.Text;

namespace CustomPayloadMonitor.Payloads
{
    class PayloadStatusMessage
    {
        public byte payloadType { get; private set; }
        public byte lengthOfName { get; private set; }
        public string payloadName { get; private set; }
        public byte payloadStatus { get; private set; }
        public string statusMessage { get; private set; }

        public static PayloadStatusMessage parse(byte[] message)
        {
            if (message.Length < 3)
            {
                return null;
            }

            // parse message
            int pos = 0;

            PayloadStatusMessage res = new PayloadStatusMessage();

            if (message.Length <= pos)
            {
                return null;
            }
            res.payloadType = message[pos++];

            if (message.Length <= pos)
            {
                return null;
            }
            res.lengthOfName = message[pos++];

            // Rejects a name length that runs past the end; for example, length 5 in a 4-byte
            // frame needs 2 + 5 = 7 bytes.
            if (message.Length < pos + res.lengthOfName)
            {
                return null;
            }

            res.payloadName = Encoding.UTF8.GetString(message, pos, res.lengthOfName);
            pos += res.lengthOfName;

            if (message.Length <= pos)
            {
                return null;
            }
            res.payloadStatus = message[pos++];

            if (message.Length < pos)
            {
                return null;
            }

            // Example: 01 03 'G' 'P' 'R' 01 'o' 'k' gives type 1, name GPR, status 1 and text ok;
            // with no trailing bytes the text is empty.
            res.statusMessage = Encoding.UTF8.GetString(message, pos, message.Length - pos);

            return res;
        }
    }}

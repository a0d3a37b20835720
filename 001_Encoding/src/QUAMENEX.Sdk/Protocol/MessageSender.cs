using QUAMENEX.Sdk.Protocol.Encoding;

namespace QUAMENEX.Sdk.Protocol
{
    public class MessageSender
    {
        private readonly TcpClient _client;
        private readonly object _lock = new object();

        public MessageSender(TcpClient client)
        {
            _client = client;
        }

        public void Send(Envelope envelope)
        {
            // One write at a time, so frames sent from several threads never interleave on the
            // stream.
            lock (_lock)
            {
                Framing.Write(_client.Stream, envelope);
            }
        }
    }
}

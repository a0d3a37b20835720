using System;
using System.Threading;
using QUAMENEX.Sdk.Protocol.Encoding;
using Action = System.Action;

namespace QUAMENEX.Sdk.Protocol
{
    /// <summary>
    /// Reads the server's frames on a background thread, in order, and hands each one on.
    /// </summary>
    public class MessageReceiver
    {
        private readonly TcpClient _client;
        /// <summary>
        /// Volatile so the loop sees a Stop made on another thread. It takes effect only once the
        /// blocked read returns or throws.
        /// </summary>
        private volatile bool _stopped;

        public MessageReceiver(TcpClient client)
        {
            _client = client;
        }

        public event Action<Envelope> Received;

        /// <summary>
        /// Raised when the connection ends without <see cref="Stop"/>.
        /// </summary>
        public event Action Closed;

        public void Start()
        {
            new Thread(Run) { IsBackground = true, Name = nameof(MessageReceiver) }.Start();
        }

        public void Stop()
        {
            _stopped = true;
        }

        private void Run()
        {
            try
            {
                Envelope envelope;
                // A null envelope ends the loop as the end of the connection, so Closed follows
                // unless Stop was called.
                while (!_stopped && (envelope = Framing.Read(_client.Stream)) != null)
                {
                    Received?.Invoke(envelope);
                }
            }
            catch (Exception) when (!_stopped)
            {
                // the connection broke: reported below
            }
            catch (Exception)
            {
                // After Stop a read error is expected, and it is dropped without raising Closed.
                return;
            }

            if (!_stopped)
            {
                Closed?.Invoke();
            }
        }
    }
}

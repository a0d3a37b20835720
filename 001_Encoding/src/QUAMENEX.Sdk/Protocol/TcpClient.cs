using System;
using System.IO;

namespace QUAMENEX.Sdk.Protocol
{
    /// <summary>
    /// The TCP connection to the QuameNex server.
    /// </summary>
    public class TcpClient : IDisposable
    {
        private System.Net.Sockets.TcpClient _client;

        public Stream Stream { get; private set; }

        public void Connect(string host, int port, int millisecondsTimeout)
        {
            _client = new System.Net.Sockets.TcpClient { NoDelay = true };
            // Stream stays null until a connection is made. A refused connection surfaces from
            // Wait as an AggregateException.
            if (!_client.ConnectAsync(host, port).Wait(millisecondsTimeout))
            {
                _client.Dispose();
                throw new TimeoutException($"No answer from {host}:{port}.");
            }

            Stream = _client.GetStream();
        }

        public void Close()
        {
            // Close may be called more than once.
            _client?.Dispose();
            _client = null;
        }

        public void Dispose()
        {
            Close();
            GC.SuppressFinalize(this);
        }
    }
}

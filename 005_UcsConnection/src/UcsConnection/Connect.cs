using System;
using System.Threading.Tasks;
using QUAMENEX.Sdk.Protocol;
using QUAMENEX.Sdk.Protocol.Encoding;

namespace UcsConnection
{
    /// <summary>
    /// The connection to the QuameNex server: authorizes this client, logs in, submits requests and follows subscriptions.
    /// </summary>
    public class Connect
    {
        /// <summary>
        /// Five seconds for the TCP connection itself.
        /// </summary>
        private const int ConnectTimeout = 5 * 1000;

        private readonly object _lock = new object();
        private TcpClient _tcpClient;
        private MessageReceiver _receiver;
        private NotificationListener _listener;

        /// <summary>
        /// Raised when an open connection drops, not when it is closed by <see cref="CloseConnection"/>.
        /// </summary>
        public event EventHandler Disconnected;

        public bool isConnectionSuccessful { get; private set; }

        public AuthorizeHciResponse AuthorizeHciResponse { get; private set; }

        public MessageExecutor Executor { get; private set; }

        public Task ConnectQuamenex(string host, int port, string user, string password, string locale = null)
        {
            return Task.Run(() =>
            {
                // Closing first clears the old receiver, so OnClosed ignores that receiver's
                // Closed.
                CloseConnection();
                try
                {
                    lock (_lock)
                    {
                        _tcpClient = new TcpClient();
                        _tcpClient.Connect(host, port, ConnectTimeout);
                        _receiver = new MessageReceiver(_tcpClient);
                        Executor = new MessageExecutor(new MessageSender(_tcpClient), _receiver);
                        _listener = new NotificationListener(_receiver);
                        // Kept in a local so OnClosed can tell whether the closing receiver is
                        // still the current one.
                        MessageReceiver receiver = _receiver;
                        _receiver.Closed += () => OnClosed(receiver);
                        // Started only after the listener has attached to Received, so no early
                        // frame misses it.
                        _receiver.Start();
                    }

                    // Authorization comes first, because the ClientId it returns goes into every
                    // later request.
                    AuthorizeHciResponse = Execute<AuthorizeHciResponse>(new AuthorizeHciRequest
                    {
                        ClientId = -1,
                        Locale = locale,
                        ClientVersion = new ProtocolVersion
                        {
                            Major = ProtocolVersionMetadata.PROTOCOL_VERSION_MAJOR,
                            Minor = ProtocolVersionMetadata.PROTOCOL_VERSION_MINOR
                        }
                    });
                    _ = Execute<LoginResponse>(new LoginRequest
                    {
                        ClientId = AuthorizeHciResponse.ClientId,
                        UserLogin = user,
                        UserPassword = password
                    });
                    isConnectionSuccessful = true;
                }
                catch (Exception)
                {
                    CloseConnection();
                }
            });
        }

        public void SubscribeTelemetry(Action<Notification> handler)
        {
            Subscribe(new EventSubscriptionWrapper { TelemetrySubscription = new TelemetrySubscription() }, handler, out _);
        }

        public void Subscribe(EventSubscriptionWrapper subscription, Action<Notification> handler, out SubscriptionToken token)
        {
            // Read once, so a CloseConnection on another thread cannot null the listener that the
            // callback uses.
            NotificationListener listener = _listener ?? throw new InvalidOperationException("Not connected.");

            // The handler is added as the response arrives, before any notification that follows it.
            SubscribeEventResponse response = Execute<SubscribeEventResponse>(
                new SubscribeEventRequest { ClientId = AuthorizeHciResponse.ClientId, Subscription = subscription },
                r => listener.Add(r.SubscriptionId, handler));
            token = new SubscriptionToken(response.SubscriptionId);
        }

        public void Unsubscribe(SubscriptionToken token)
        {
            _listener?.Remove(token.SubscriptionId);
            _ = Execute<UnsubscribeEventResponse>(new UnsubscribeEventRequest
            {
                ClientId = AuthorizeHciResponse.ClientId,
                SubscriptionId = token.SubscriptionId
            });
        }

        public void CloseConnection()
        {
            lock (_lock)
            {
                isConnectionSuccessful = false;
                // Stop comes before Close, so the read error that closing causes is taken as
                // intended and Closed is not raised.
                _receiver?.Stop();
                _tcpClient?.Close();
                _tcpClient = null;
                _receiver = null;
                _listener = null;
            }
        }

        internal T Execute<T>(object request, Action<T> callback = null)
        {
            var future = Executor.Submit(request, callback);
            // A request that timed out, was cancelled or failed throws its exception here. So does
            // a callback that threw.
            future.Wait();
            if (future.Exception != null)
            {
                throw future.Exception;
            }

            return future.Value;
        }

        private void OnClosed(MessageReceiver receiver)
        {
            lock (_lock)
            {
                // A Closed from a receiver that has already been replaced or cleared is ignored.
                if (receiver != _receiver)
                {
                    return;
                }
            }

            CloseConnection();
            // Raised after the state is cleared, outside the lock.
            Disconnected?.Invoke(this, EventArgs.Empty);
        }
    }
}

using System;
using System.Collections.Concurrent;
using System.Threading;
using QUAMENEX.Sdk.Protocol.Encoding;
using QUAMENEX.Sdk.Tasks;

namespace QUAMENEX.Sdk.Protocol
{
    /// <summary>
    /// Sends requests and completes each one's future with the response or error that carries its id.
    /// </summary>
    public class MessageExecutor
    {
        private readonly MessageSender _sender;
        private readonly ConcurrentDictionary<int, IMessageFuture> _pending = new ConcurrentDictionary<int, IMessageFuture>();
        /// <summary>
        /// Ids come from Interlocked.Increment, so the first id is 1. Past int.MaxValue they wrap
        /// to negative.
        /// </summary>
        private int _lastId;

        public MessageExecutor(MessageSender sender, MessageReceiver receiver)
        {
            _sender = sender;
            receiver.Received += OnReceived;
            // Every pending future fails. TryRemove ensures a future a response has already
            // claimed is not also failed here.
            receiver.Closed += () =>
            {
                foreach (int id in _pending.Keys)
                {
                    if (_pending.TryRemove(id, out IMessageFuture future))
                    {
                        future.Fail(new InvalidOperationException("The connection to the server is closed."));
                    }
                }
            };
        }

        public ExecutorConfiguration Configuration { get; } = new ExecutorConfiguration();

        public MessageFuture<T> Submit<T>(object request, Action<T> callback = null)
        {
            int id = Interlocked.Increment(ref _lastId);
            var future = new MessageFuture<T>(Configuration.DefaultTimeout, callback, () => _pending.TryRemove(id, out _));
            // Registered before sending, so a response that arrives before Send returns still
            // finds its future.
            _pending[id] = future;

            try
            {
                _sender.Send(Framing.Pack(EnvelopeKind.Request, id, request));
            }
            catch (Exception exception)
            {
                // Removed first so a late reply cannot complete a future that has already failed.
                _ = _pending.TryRemove(id, out _);
                future.Fail(exception);
            }

            return future;
        }

        private void OnReceived(Envelope envelope)
        {
            // Only Response and Error envelopes with a pending id are handled. Removing the id
            // first means a second reply for the same id is ignored.
            if (envelope.Kind is not (EnvelopeKind.Response or EnvelopeKind.Error) || !_pending.TryRemove(envelope.Id, out IMessageFuture future))
            {
                return;
            }

            object message = Framing.Unpack(envelope);
            if (message is Error error)
            {
                future.Fail(new InvalidOperationException(error.ErrorMessage));
            }
            else
            {
                future.Complete(message);
            }
        }

        /// <summary>
        /// Submit reads DefaultTimeout on each call, so a change applies only to later requests.
        /// The default 10 * 1000 ms is 10 s.
        /// </summary>
        public class ExecutorConfiguration
        {
            /// <summary>
            /// Milliseconds a future waits for its response.
            /// </summary>
            public int DefaultTimeout { get; set; } = 10 * 1000;
        }
    }
}

using System;
using System.Collections.Concurrent;
using QUAMENEX.Sdk.Protocol.Encoding;

namespace QUAMENEX.Sdk.Protocol
{
    /// <summary>
    /// Hands each notification to the handler of its subscription.
    /// </summary>
    public class NotificationListener
    {
        private readonly ConcurrentDictionary<int, Action<Notification>> _handlers = new ConcurrentDictionary<int, Action<Notification>>();

        public NotificationListener(MessageReceiver receiver)
        {
            // Handlers run on the receiver's background thread, one notification after another.
            receiver.Received += OnReceived;
        }

        /// <summary>
        /// A second Add for the same id replaces the earlier handler.
        /// </summary>
        public void Add(int subscriptionId, Action<Notification> handler) => _handlers[subscriptionId] = handler;

        public void Remove(int subscriptionId) => _handlers.TryRemove(subscriptionId, out _);

        private void OnReceived(Envelope envelope)
        {
            if (envelope.Kind != EnvelopeKind.Notification)
            {
                return;
            }

            var notification = (Notification)Framing.Unpack(envelope);
            // A notification whose subscription has no handler, before Add or after Remove, is
            // dropped.
            if (_handlers.TryGetValue(notification.SubscriptionId, out Action<Notification> handler))
            {
                try
                {
                    handler(notification);
                }
                catch (Exception)
                {
                    // a failing handler must not stop the other notifications
                }
            }
        }
    }

    /// <summary>
    /// Names a subscription, to unsubscribe it later.
    /// </summary>
    public sealed class SubscriptionToken
    {
        public SubscriptionToken(int subscriptionId)
        {
            SubscriptionId = subscriptionId;
        }

        public int SubscriptionId { get; }
    }
}

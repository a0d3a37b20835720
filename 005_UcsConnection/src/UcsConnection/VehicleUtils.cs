using System;
using System.Collections.Generic;
using System.Threading;
using QUAMENEX.Sdk.Protocol.Encoding;
namespace UcsConnection
{
    public static class VehicleUtils
    {
        public delegate void CommandEventHandler(CommandEvent e);
        /// <summary>
        /// Subscribe to command execution events.
        /// </summary>
        /// <param name="ucs">Connect object instance.</param>
        /// <param name="v">Vehicle object</param>
        /// <param name="handler">Method which will be called when event occurs.</param>
        /// <param name="token">Generated token for possible unsubscribe later.</param>
        public static void SubscribeToVehicleCommands(this Connect ucs, Vehicle v, CommandEventHandler handler, out QUAMENEX.Sdk.Protocol.SubscriptionToken token)
        {
            // All arguments are checked before Subscribe, so a null argument never creates a
            // subscription.
            if (ucs == null)
            {
                throw new ArgumentNullException("ucs");
            }
            if (v == null)
            {
                throw new ArgumentNullException("v");
            }
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }
            ucs.Subscribe(new EventSubscriptionWrapper()
            {
                CommandSubscription = new CommandSubscription() { Vehicle = v }
            },
                    e =>
                    {
                        // Only the CommandEvent part of the received event is passed to the
                        // caller's handler.
                        handler(e.Event.CommandEvent);
                    },
                    out token);
        }
        /// <summary>
        /// Gets the flight commands that are available for the connected client and the specified vehicle.
        /// </summary>
        /// <param name="ucs">The UCS connection object.</param>
        /// <param name="v">The vehicle.</param>
        /// <param name="millisecondsTimeout">Max command wait time.</param>
        /// <returns></returns>
        public static List<CommandDefinition> GetCommands(this Connect ucs, Vehicle v, int millisecondsTimeout = 5 * 1000)
        {
            using (ManualResetEvent syncEvent = new ManualResetEvent(false))
            {
                List<CommandDefinition> supportedCommands = new List<CommandDefinition>();
                SubscribeToVehicleCommands(ucs, v, (e) =>
                {
                    supportedCommands.AddRange(e.Commands);
                    syncEvent.Set();
                }, out QUAMENEX.Sdk.Protocol.SubscriptionToken token);

                // Blocks the calling thread until the first command event arrives or the timeout
                // passes (5000 ms by default).
                bool result = syncEvent.WaitOne(millisecondsTimeout);
                // Unsubscribes on both outcomes, before the timeout check, so that a failed wait
                // does not leave the subscription open.
                ucs.Unsubscribe(token);

                // A timeout throws rather than returning an empty list, so an empty result means
                // the vehicle reported no commands.
                if (!result)
                {
                    throw new TimeoutException("Response timeout for the send command.");
                }

                return supportedCommands;
            }
        }
    }
}

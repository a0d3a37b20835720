/*
 * Simulates a SkyHub payload inside the process over NetMQ in-process endpoints. A response socket
 * receives raw byte messages, answers each with an empty confirmation and puts it on a blocking
 * queue. A separate task takes messages from that queue, decodes the payload type, message type
 * and command, and answers GPR GetSettings and FirmwareVersionRequest commands on the publisher
 * socket; SetSettings updates an in-memory setting list that the constructor seeds with metadata
 * defaults. A third task publishes an empty telemetry message once a second. The reply and
 * telemetry paths share the publisher socket and lock it around each send, and StopAsync closes
 * the queue, cancels the host work and waits briefly for both tasks.
 */
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Internal.Logging;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Metadata;
using CustomPayloadMonitor.Internal.Services.FirmwareUpdater;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Payloads;
using static CustomPayloadMonitor.Payloads.PayloadSubsystem;
using CustomPayloadMonitor.Properties;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using NetMQ;
using NetMQ.Sockets;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.Internal.Services
{
    /// <summary>
    /// The demo SkyHub connection service.
    /// </summary>
    internal sealed class DemoSkyHubService : BackgroundService
    {
        /// <summary>
        /// Interval for handling messages.
        /// </summary>
        private readonly TimeSpan _interval = TimeSpan.FromSeconds(1);

        /// <summary>
        /// The logger.
        /// </summary>
        private readonly ILogger<DemoSkyHubService> _logger;

        /// <summary>
        /// The publisher socket.
        /// </summary>
        private readonly PublisherSocket _publisherSocket;

        /// <summary>
        /// The response socket.
        /// </summary>
        private readonly ResponseSocket _responseSocket;

        /// <summary>
        /// The messages from QuameNex queue.
        /// </summary>
        private readonly BlockingCollection<byte[]> _messageQueue;

        /// <summary>
        /// List of payload settings.
        /// </summary>
        private readonly Collection<SettingValuePair> _settings = new Collection<SettingValuePair>();

        /// <summary>
        /// The service for handling payload command queue task.
        /// </summary>
        private Task? _messagesProcessingTask;

        /// <summary>
        /// The service for telematic empty simulation task.
        /// </summary>
        private Task? _telemetryEmptySimulationTask;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA2000:Dispose objects before losing scope", Justification = "We use separate dispose method")]
        /// <summary>
        /// Inits a new instance of <see cref="DemoSkyHubService"/>.
        /// </summary>
        /// <param name="metadataProviderService">The metadata provider service.</param>
        /// <param name="logger">The demo SkyHub connection logger.</param>
        [Localizable(false)]
        public DemoSkyHubService(IMetadataProviderService metadataProviderService,
            ILogger<DemoSkyHubService> logger)
        {
            _logger = Check.NotNull(logger,
                nameof(logger));

            using IDisposable scopeLogging = _logger.DemoSkyHubServiceCreateCreateScope(GetType().Name);
            _logger.DemoSkyHubServiceCreate(metadataProviderService);

            // Create default payload settings
            foreach (SettingDefinitionBase setting in Check.NotNull(metadataProviderService,
                         nameof(metadataProviderService)).GetAllSettingDefinitions())
            {
                SettingValuePair value;
                // Each definition type maps to the text form of its default value. A bool becomes
                // "true" or "false", a double is formatted with the definition's format string in
                // the invariant culture, and the string and select types use their default value
                // as is. GetSettings later returns this text unchanged.
                switch (setting)
                {
                    case SettingDefinitionBool settingBool:
                        value = new SettingValuePair
                        {
                            CommandGroupName = settingBool.CommandGroupName,
                            CommandSettingName = settingBool.CommandSettingName,
                            Value = settingBool.DefaultValue ? "true" : "false"
                        };
                        break;
                    case SettingDefinitionDouble settingDouble:
                        value = new SettingValuePair
                        {
                            CommandGroupName = settingDouble.CommandGroupName,
                            CommandSettingName = settingDouble.CommandSettingName,
                            Value = settingDouble.DefaultValue.ToString(settingDouble.FormatStringConverter, CultureInfo.InvariantCulture)
                        };
                        break;
                    case SettingDefinitionString settingString:
                        value = new SettingValuePair
                        {
                            CommandGroupName = settingString.CommandGroupName,
                            CommandSettingName = settingString.CommandSettingName,
                            Value = settingString.DefaultValue
                        };
                        break;
                    case SettingDefinitionSelect settingSelect:
                        value = new SettingValuePair
                        {
                            CommandGroupName = settingSelect.CommandGroupName,
                            CommandSettingName = settingSelect.CommandSettingName,
                            Value = settingSelect.DefaultSelectedDataValue
                        };
                        break;
                    case SettingDefinitionCustomSelect settingCustomSelect:
                        value = new SettingValuePair
                        {
                            CommandGroupName = settingCustomSelect.CommandGroupName,
                            CommandSettingName = settingCustomSelect.CommandSettingName,
                            Value = settingCustomSelect.DefaultSelectedDataValue
                        };
                        break;
                    // An unrecognised definition type throws, so the service cannot be constructed
                    // while the metadata holds such a setting.
                    default:
                        throw new ApplicationStateException(Resources.ErrorMetadataSettingDefinitionType(
                            "PayloadMetadata.json",
                            setting.Id));
                }

                // Each group and name pair must appear only once, because the command handlers
                // look it up with SingleOrDefault, which throws on a second match. That exception
                // is then logged by the processing loop.
                _settings.Add(value);
            }

            // The queue separates the socket receive loop from command processing, so the receive
            // side can confirm each message before it is handled.
            _messageQueue = new BlockingCollection<byte[]>();
            // Both sockets use inproc endpoints, which only reach peers in the same process and
            // NetMQ context.
            _publisherSocket = new PublisherSocket("inproc://publish");
            _responseSocket = new ResponseSocket("inproc://response");
        }

        /// <inheritdoc />
        public override void Dispose()
        {
            // The sockets are disposed before NetMQConfig.Cleanup, which tears down the shared
            // NetMQ context they belong to.
            _responseSocket.Dispose();
            _publisherSocket.Dispose();

            NetMQConfig.Cleanup();

            base.Dispose();
        }

        /// <inheritdoc />
        public override async Task StopAsync(CancellationToken cancellationToken)
        {
            using IDisposable scopeLogging = _logger.DemoSkyHubServiceStopAsyncCreateScope(GetType().Name);
            _logger.DemoSkyHubServiceStopAsyncStart(cancellationToken);

            // Closing the queue first makes any further Add from the receive loop throw
            // InvalidOperationException, so no new messages are queued while shutdown proceeds.
            _messageQueue.CompleteAdding();

            // Wait for the worker to complete its job.
            await base.StopAsync(cancellationToken).ConfigureAwait(false);

            // Stopping the queue processing
            if (_messagesProcessingTask != null)
            {
                // Each worker task gets at most one _interval, one second, to finish.
                // SuppressThrowing keeps a timeout, cancellation or fault of that task from
                // escaping StopAsync.
                await _messagesProcessingTask.WaitAsync(_interval, CancellationToken.None).ConfigureAwait(ConfigureAwaitOptions.SuppressThrowing);
            }

            // Stopping the telematic simulation processing
            if (_telemetryEmptySimulationTask != null)
            {
                await _telemetryEmptySimulationTask.WaitAsync(_interval, CancellationToken.None).ConfigureAwait(ConfigureAwaitOptions.SuppressThrowing);
            }

            _logger.DemoSkyHubServiceStopAsyncStopSuccess();
        }

        /// <inheritdoc />
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1849:Call async methods when in an async method", Justification = "NetMQ runtime hasn't Async Run method")]
        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            using IDisposable scopeLogging = _logger.DemoSkyHubServiceExecuteAsyncCreateScope(GetType().Name);

            _logger.DemoSkyHubServiceExecuteAsyncStart(stoppingToken);

            // Handle messages from QuameNex
            _messagesProcessingTask = Task.Run(() => ProcessMessagesQueueAsync(stoppingToken), stoppingToken);

            // Start telemetry empty simulation
            _telemetryEmptySimulationTask = Task.Run(() => TelemetryEmptySimulationAsync(stoppingToken), stoppingToken);
            try
            {
                // NetMQRuntime.Run blocks the calling thread while it drives ReceiveAsync, so it
                // runs on a pool thread and is awaited here until the receive loop ends.
                await Task.Run(() =>
                {
                    try
                    {
                        using (var runtime = new NetMQRuntime())
                        {
                            runtime.Run(stoppingToken, ReceiveAsync(stoppingToken));
                        }
                    }
                    catch (Exception e)
                    {
                        // Runtime errors are logged here, and the outer success log still follows.
                        // The outer catch only sees failures of Task.Run itself, such as a token
                        // that was already cancelled before the work started.
                        _logger.DemoSkyHubServiceExecuteAsyncStopError(e);
                    }
                }, stoppingToken).ConfigureAwait(false);

                _logger.DemoSkyHubServiceExecuteAsyncStopSuccess();
            }
            catch (Exception e)
            {
                _logger.DemoSkyHubServiceExecuteAsyncStopError(e);
            }
        }

        /// <summary>
        /// Receives messages from clients asynchronously.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        private async Task ReceiveAsync(CancellationToken cancellationToken)
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                // TryReceiveFrameBytes waits at most _interval, so the loop checks the token about
                // once a second even with no traffic. The result is packed into a tuple because an
                // out value cannot leave the lambda otherwise.
                var tuple = await Task.Run(() => _responseSocket!.TryReceiveFrameBytes(_interval, out var message) ? (message, true) : (default, false)).ConfigureAwait(false);
                if (tuple.Item2)
                {
                    // The message is queued and then confirmed. A confirmation follows every
                    // received frame because a response socket must reply before it can receive
                    // again.
                    _messageQueue.Add(tuple.Item1!, cancellationToken);

                    // Send a confirmation
                    SendConfirmation();
                }
            }
        }

        /// <summary>
        /// Sends confirmation of receipt of message
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "NetMQ throw System.Exception")]
        private void SendConfirmation()
        {
            var confirmation = new Msg();
            // The confirmation is an empty message and carries no bytes.
            confirmation.InitEmpty();

            _responseSocket!.Send(ref confirmation, false);
        }

        /// <summary>
        /// Process messages from the QuameNex queue.
        /// </summary>
        /// <param name="stoppingToken">The cancellation token.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1031:Do not catch general exception types", Justification = "Log exception")]
        private async Task ProcessMessagesQueueAsync(CancellationToken stoppingToken)
        {
            while (!stoppingToken.IsCancellationRequested)
            {
                // TryTake without a timeout returns at once, so an empty queue falls through to
                // the one-second delay, and a message queued during that delay waits until it
                // ends.
                if (!stoppingToken.IsCancellationRequested && _messageQueue.TryTake(out var message))
                {
                    try
                    {
                        // Byte 0 is the payload type, byte 1 the message type, and the rest is the
                        // body, whose first byte is the command; for example, a message [p, m, c,
                        // x, y] gives body [c, x, y]. A message of two bytes or fewer throws on
                        // indexing, and the catch below logs it.
                        var payloadType = (PayloadType)message[0];
                        var messageType = (PayloadMessageType)message[1];
                        byte[] messageBody = message[2..];
                        // Only GPR command messages are acted on. Other payload types, other
                        // message types and unknown commands are logged as warnings and dropped.
                        switch (payloadType)
                        {
                            case PayloadType.Gpr:
                                if (messageType == PayloadMessageType.Command)
                                {
                                    var command = (Commands.Commands)messageBody[0];
                                    switch (command)
                                    {
                                        case Commands.Commands.GetSettings:
                                            ProcessGetSettingsCommand(messageBody);
                                            break;
                                        case Commands.Commands.SetSettings:
                                            ProcessSetSettingsCommand(messageBody);
                                            break;
                                        case Commands.Commands.FirmwareVersionRequest:
                                            ProcessFirmwareVersionRequestCommand();
                                            break;
                                        default:
                                            _logger.DemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedCommandWarning(command);
                                            break;
                                    }
                                }
                                else
                                {
                                    _logger.DemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadMessageTypeWarning(messageType);
                                }

                                break;
                            default:
                                _logger.DemoSkyHubServiceProcessMessagesQueueAsyncUnsupportedPayloadTypeWarning(payloadType);
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        _logger.DemoSkyHubServiceProcessMessagesQueueAsyncError(e);
                    }
                }
                else
                {
                    // Delay to avoid a massive data stream from QuameNex received from a disposed communication stream
                    await Task.Delay(_interval, stoppingToken).ConfigureAwait(ConfigureAwaitOptions.SuppressThrowing);
                }
            }
        }

        /// <summary>
        /// Processing GetSettings command with body.
        /// </summary>
        /// <param name="body">The command body.</param>
        private void ProcessGetSettingsCommand(byte[] body)
        {
            var command = new GetSettingsCommand(body);

            var setting = _settings.SingleOrDefault(s =>
                s.CommandGroupName == command.Group && s.CommandSettingName == command.Name);
            // A group and name pair that is not in the list gets no reply at all.
            if (setting == null)
            {
                return;
            }

            // Group, name and value are each sent as UTF-8 bytes preceded by a one-byte length.
            var group = System.Text.Encoding.UTF8.GetBytes(command.Group);
            var name = System.Text.Encoding.UTF8.GetBytes(command.Name);
            var value = System.Text.Encoding.UTF8.GetBytes(setting.Value);
            var groupLength = new[] { (byte)group.Length };
            var nameLength = new[] { (byte)name.Length };
            var valueLength = new[] { (byte)value.Length };
            // The reply argument is bytes 1 and 1, then the command code as two BitConverter bytes
            // in host byte order, then the three length-prefixed strings. The high-order byte of
            // the code is always 0, because the code is narrowed to a byte first. For example,
            // group "ab", name "x" and value "1" with code c on a little-endian host give [1, 1,
            // c, 0, 2, 'a', 'b', 1, 'x', 1, '1'].
            var body2 = new byte[] { 1, 1 }
                .Concat(BitConverter.GetBytes((ushort)(byte)command.Command))
                .Concat(groupLength)
                .Concat(group)
                .Concat(nameLength)
                .Concat(name)
                .Concat(valueLength)
                .Concat(value)
                .ToArray();
            // Each published reply is two frames: a function frame, here [1, 1], followed by the
            // argument frame.
            var function = new NetMQFrame(new byte[] { 1, 1 });//0x01
            var argument = new NetMQFrame(body2);
            var reply = new NetMQMessage(new[] { function, argument });
            // The publisher socket is locked because the telemetry task publishes on it at the
            // same time.
            lock (_publisherSocket) _publisherSocket.SendMultipartMessage(reply);
        }

        /// <summary>
        /// Processing SetSettings command with body.
        /// </summary>
        /// <param name="body">The command body.</param>
        private void ProcessSetSettingsCommand(byte[] body)
        {
            var command = new SetSettingsCommand(body);

            var setting = _settings.SingleOrDefault(s =>
                s.CommandGroupName == command.Group && s.CommandSettingName == command.Name);
            // A pair missing from the defaults is added rather than rejected, so a later
            // GetSettings for it is answered. SetSettings itself publishes no reply.
            if (setting == null)
            {
                setting = new SettingValuePair()
                {
                    CommandGroupName = command.Group,
                    CommandSettingName = command.Name,
                    Value = command.Value
                };
                _settings.Add(setting);
            }
            else
            {
                setting.Value = command.Value;
            }
        }

        /// <summary>
        /// Processing FirmwareVersionRequest command.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "NetMQ throw System.Exception")]
        private void ProcessFirmwareVersionRequestCommand()
        {
            var firmwareVersion = FirmwareVersionChecker.GetFirmwareVersion();

            // Can't upload SkyHub firmware version
            if (firmwareVersion == null)
            {
                // Without a firmware version the request is dropped and nothing is published.
                return;
            }

            // The argument is [1, 1], the two-byte value 11, then major, minor and build as two
            // bytes each, then four zero bytes from the int overload of GetBytes, 14 bytes in all.
            // Each version part is cast to ushort so that it takes exactly two bytes.
            var payload = new byte[] { 1, 1 }
                .Concat(BitConverter.GetBytes((ushort)11))
                .Concat(BitConverter.GetBytes((ushort)firmwareVersion.Major))
                .Concat(BitConverter.GetBytes((ushort)firmwareVersion.Minor))
                .Concat(BitConverter.GetBytes((ushort)firmwareVersion.Build))
                .Concat(BitConverter.GetBytes(0))
                .ToArray();
            var function = new NetMQFrame(new byte[] { 1, 1 });//0x01
            var argument = new NetMQFrame(payload);
            var reply = new NetMQMessage(new[] { function, argument });
            lock (_publisherSocket) _publisherSocket.SendMultipartMessage(reply);
        }

        /// <summary>
        /// Processing telemetry.
        /// </summary>
        /// <param name="stoppingToken">The cancellation token.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2201:Do not raise reserved exception types", Justification = "NetMQ throw System.Exception")]
        private async Task TelemetryEmptySimulationAsync(CancellationToken stoppingToken)
        {
            while (!stoppingToken.IsCancellationRequested)
            {
                try
                {
                    // The same fixed three-byte body is published every cycle. Its last byte is
                    // the telemetry length, 0, so no telemetry data follows.
                    byte[] body = new byte[3];
                    body[0] = 128; // Subsystem Id
                    body[1] = 2;
                    body[2] = 0; // Telemetry length

                    // Telemetry uses the function frame [3, 128] rather than the [1, 1] of command
                    // replies.
                    var function = new NetMQFrame([3, 128]);//0x03
                    var argument = new NetMQFrame(body);
                    var reply = new NetMQMessage(new[] { function, argument });

                    lock (_publisherSocket) _publisherSocket.SendMultipartMessage(reply); // the replies and the telemetry task share the socket
                }
                catch (Exception e)
                {
                    // A failed send is logged, and the loop carries on after the usual one-second
                    // delay.
                    _logger.DemoSkyHubServiceTelemetryEmptySimulationAsyncError(e);
                }

                // Delay to avoid a massive data stream
                await Task.Delay(_interval, stoppingToken).ConfigureAwait(ConfigureAwaitOptions.SuppressThrowing);
            }
        }
    }
}

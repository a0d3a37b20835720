/*
 * Routes a payload command to one of three destinations chosen by the link view model's
 * SelectedLink: "Auxiliary" goes to the TCP connection service, "Demo" goes to the demo SkyHub TCP
 * service, and any other value goes to the QuameNex server through the connection on the host's
 * PageStartViewModel. Calls are serialized by a lock, and the shared _success field is reset at
 * the start of each call and returned at the end. On the server path, a lock on the vehicle is
 * acquired first. A SendCommandRequest carrying the command data as a string argument is then
 * submitted and awaited, and the status of the first command result decides success. Outcomes on
 * every path are logged, and exceptions on the server path are caught and logged rather than
 * rethrown.
 */
using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Internal.Logging;
using CustomPayloadMonitor.Internal.Services.FirmwareUpdater;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.ViewModels;
using CustomPayloadMonitor.ViewModels.Pages;
using Microsoft.Extensions.DependencyInjection;
using Stat.Diagnostics;
using Stat.Hosting.Avalonia;
using QUAMENEX.Sdk.Protocol;
using QUAMENEX.Sdk.Protocol.Encoding;
using QUAMENEX.Sdk.Tasks;

namespace CustomPayloadMonitor.Internal.Services
{
    /// <summary>
    /// The command sender service.
    /// </summary>
    internal sealed class CommandSenderService : ICommandSenderService
    {
        /// <summary>
        /// Code placed in Command.Code for every request sent on the server path.
        /// </summary>
        private const string CommandCodePayload = "payload_command";
        /// <summary>
        /// Command timeout in Ms.
        /// </summary>
        private const int SendCommandResponseTimeout = 30000;

        /// <summary>
        /// The tcp connection service.
        /// </summary>
        private readonly ITcpConnectionService _tcpConnectionService;

        /// <summary>
        /// The tcp connection demo SkyHub service.
        /// </summary>
        private readonly ITcpConnectionDemoSkyHubService _tcpConnectionDemoSkyHubService;

        /// <summary>
        /// The link view model.
        /// </summary>
        private readonly LinkViewModel _linkViewModel;

        /// <summary>
        /// Indicates whether sending is success or not.
        /// </summary>
        private bool _success;

        /// <summary>
        /// The command locker.
        /// </summary>
        private readonly object _commandLocker = new object();

        /// <summary>
        /// Inits a new instance of <see cref="CommandSenderService"/>.
        /// </summary>
        /// <param name="tcpConnectionService">The tcp connection service.</param>
        /// <param name="tcpConnectionDemoSkyHubService">The tcp connection demo SkyHub service.</param>
        /// <param name="linkViewModel">The link view model.</param>
        public CommandSenderService(ITcpConnectionService tcpConnectionService, ITcpConnectionDemoSkyHubService tcpConnectionDemoSkyHubService, LinkViewModel linkViewModel)
        {
            _tcpConnectionService = Check.NotNull(tcpConnectionService,
                nameof(tcpConnectionService));
            _tcpConnectionDemoSkyHubService = Check.NotNull(tcpConnectionDemoSkyHubService,
                                             nameof(tcpConnectionDemoSkyHubService));
            _linkViewModel = Check.NotNull(linkViewModel,
                nameof(linkViewModel));
        }

        /// <inheritdoc />
        public bool SendCommand(string loggerCategory, int vehicleId, SkyHubCommand command)
        {
            // Serializes the whole method, including the server wait of up to 30 seconds, so
            // concurrent callers block; the lock also keeps the reset and return of the shared
            // _success field within one call.
            lock (_commandLocker)
            {
                _success = false;

                // This value is only a label for the log line, e.g. "Demo" becomes "Demo SkyHub";
                // any unmatched value, including null, is logged as the server.
                var selectedLink = string.Empty;
                if (_linkViewModel.SelectedLink == "Auxiliary")
                {
                    // connection to SkyHub
                    selectedLink = "SkyHub";
                }
                else if (_linkViewModel.SelectedLink == "Demo")
                {
                    // simulator in TCP
                    selectedLink = "Demo SkyHub";
                }
                else
                {
                    selectedLink = "QuameNex server";
                }

                // Logged before dispatch, so an attempt is recorded even if sending then fails.
                LoggerExtensions.GetLogger(loggerCategory).RadarCommandSenderSendCommand(loggerCategory, command.CommandInfo(), selectedLink);

                // The TCP path has no try/catch, so an exception from the connection service
                // reaches the caller instead of being logged here.
                if (_linkViewModel.SelectedLink == "Auxiliary")
                {
                    // connection to SkyHub
                    _success = _tcpConnectionService.SendCommand(command.Data);

                    if (_success)
                    {
                        LoggerExtensions.GetLogger(loggerCategory).RadarCommandSenderSendCommandSuccess(loggerCategory, command.CommandName());
                    }
                    else
                    {
                        LoggerExtensions.GetLogger(loggerCategory).RadarCommandSenderSendCommandError(loggerCategory, command.CommandName());
                    }

                    return _success;
                }

                // Same pattern as the auxiliary branch, sending the same raw data through the demo
                // simulator service.
                if (_linkViewModel.SelectedLink == "Demo")
                {
                    // connection to the simulator SkyHub
                    _success = _tcpConnectionDemoSkyHubService.SendCommand(command.Data);

                    if (_success)
                    {
                        LoggerExtensions.GetLogger(loggerCategory).RadarCommandSenderSendCommandSuccess(loggerCategory, command.CommandName());
                    }
                    else
                    {
                        LoggerExtensions.GetLogger(loggerCategory).RadarCommandSenderSendCommandError(loggerCategory, command.CommandName());
                    }

                    return _success;
                }
                // Reached for any other SelectedLink value; exceptions from locking, building,
                // submitting or waiting all land in the catch below and leave _success false.
                try
                {
                    // Throws if the lock response carries an exception or is empty, which skips
                    // sending entirely.
                    AcquireLock(vehicleId);
                    // Only the Id is set; it is attached to the request through Vehicles further
                    // down.
                    var vehicle = new Vehicle
                    {
                        Id = vehicleId
                    };

                    // connection to QuameNex server

                    var request = new SendCommandRequest
                    {
                        ClientId = GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().connection.AuthorizeHciResponse.ClientId,
                        Command = new Command
                        {
                            Code = CommandCodePayload,
                            Subsystem = Subsystem.Payload,
                            SubsystemId = 1,
                            Silent = true
                        }
                    };

                    // Without a command, the request is sent with no arguments.
                    if (command != null)
                    {
                        request.Command.Arguments.Add(new CommandArgument()
                        {
                            Code = "command",
                            Value = new Value
                            {
                                StringValue = command.Data
                            }
                        });
                    }

                    request.Vehicles.Add(vehicle);

                    // The callback is empty; the result is obtained by the blocking Wait below
                    // instead.
                    MessageFuture<SendCommandResponse> futureResult = GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().connection.Executor.
                        Submit<SendCommandResponse>(request, obj => { });

                    // Set before Wait so the wait is bounded.
                    futureResult.Timeout = SendCommandResponseTimeout;

                    FutureResult result = futureResult.Wait();
                    // Cancels the pending future, then wraps the error while keeping the original
                    // as the inner exception; the catch below logs only its message.
                    if (result.Exception != null)
                    {
                        futureResult.Cancel();
                        throw new Exception(result.Exception.Message, result.Exception);
                    }

                    var response = (SendCommandResponse)result.Value;

                    // Status text for the failure log; "Empty response" when the response or its
                    // first result is null.
                    var status = response?.CommandResults[0]?.CommandStatus.ToString() ?? "Empty response";

                    // True only when the first result's status equals Success; a null response or
                    // result yields false.
                    _success = ((SendCommandResponse)result.Value)?.CommandResults[0]?.CommandStatus ==
                                CommandStatus.Success;

                    if (_success)
                    {
                        LoggerExtensions.GetLogger(loggerCategory).RadarCommandSenderSendCommandSuccess(loggerCategory, command.CommandName());
                    }
                    else
                    {
                        // The status string is logged so a non-success result can be told apart
                        // from an exception.
                        LoggerExtensions.GetLogger(loggerCategory).RadarCommandSenderSendCommandStatusError(loggerCategory, command.CommandName(), status);
                    }
                }
                catch (Exception e)
                {
                    // Only the message is logged; the method then returns the false set at the
                    // start.
                    LoggerExtensions.GetLogger(loggerCategory).RadarCommandSenderSendCommandExceptionError(loggerCategory, command.CommandName(), e.Message);
                }

                // On the server path, this is false after any exception and otherwise reflects the
                // first result's status.
                return _success;
            }
        }

        /// <summary>
        /// Acquires a LOCK from QUAMENEX.
        /// </summary>
        /// <param name="vehicleId">The vehicle identifier to the LOCK.</param>
        private void AcquireLock(int vehicleId)
        {
            // Requests a lock on the object identified by the Vehicle type's invariant name and
            // the given id, for the same client as the send.
            var request = new AcquireLockRequest
            {
                ClientId = GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().connection.AuthorizeHciResponse.ClientId,
                ObjectType = InvariantNames.GetInvariantName<Vehicle>(),
                ObjectId = vehicleId
            };

            // Unlike the send, this future has no Timeout set.
            var futureResult = GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().connection.Executor.Submit<AcquireLockResponse>(request);

            futureResult.Wait();
            // Rethrown unwrapped; the caller's catch logs it and the command is not sent.
            if (futureResult.Exception != null)
            {
                throw futureResult.Exception;
            }

            // A null lock response is treated as failure.
            if (futureResult.Value == null)
            {
                throw new Exception("response empty");
            }
        }
    }
}

/*
 * Sends commands to a vehicle by one of two routes, chosen by the selected link. On the SkyHub
 * link it writes raw bytes through the TCP connection. Otherwise it acquires a lock on the vehicle
 * and then waits for the server's answer to a SendCommandRequest. One lazily created instance
 * reads its timeout and logging verbosity from settings once, when it is built. SendCommand lets
 * one caller through at a time and logs the attempt and its success to the GUI log or log4net,
 * depending on verbosity; failures always go to the GUI log.
 */
using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Models;
using CustomPayloadMonitor.Settings;
using CustomPayloadMonitor.ViewModels;
using log4net;
using System;
using QUAMENEX.Sdk.Protocol;
using QUAMENEX.Sdk.Protocol.Encoding;

namespace CustomPayloadMonitor
{
    public class RadarCommandSender
    {
        /// <summary>
        /// Singleton instance and its creation lock, used by GetInstance with double-checked
        /// locking.
        /// </summary>
        private static RadarCommandSender instance;
        private static object locker = new object();
        private static readonly ILog log = LogManager.GetLogger(typeof(RadarCommandSender));

        /// <summary>
        /// Makes callers of SendCommand take turns, which keeps the shared success field consistent
        /// for each call.
        /// </summary>
        private object commandLocker = new object();

        /// <summary>
        /// Reset at the start of every call, so a stale result from an earlier command is never
        /// returned.
        /// </summary>
        private bool success = false;

        private const string CommandSendindgText = "Sending command";

        /// <summary>
        /// 30000 ms, that is 30 seconds, used when the settings leave the response timeout null.
        /// </summary>
        private const int DefaultTimeout = 30000;
        private int _sendCommandResponseTimeoutMs;
        private bool _verboseGUILog;

        public const int PAYLOAD_GPR = 1;
        public const int PAYLOAD_GPA = 2;

        private RadarCommandSender()
        {
            // Read only here, so a settings change after the first GetInstance does not affect
            // this instance.
            _sendCommandResponseTimeoutMs = SettingsManager.GetSettings().SendCommandResponseTimeoutMs ?? DefaultTimeout;

            _verboseGUILog = SettingsManager.GetSettings().VerboseGUILog;
        }

        public bool SendCommand(string abbr, string code, Subsystem subsystem, int vehicleId, int? subsystemId, QuameNexSkyhubCommand command)
        {
            lock (commandLocker)
            {
                success = false;
                // Used only to build the log message; the routing decision is made again below.
                var destination = LinkViewModel.GetInstance().SelectedLink == TcpConnect.SKYHUB ? "QuameNex SkyHub" : "QuameNex server";
                var commandInfoMessage = string.Format("{0} {1}, Destination: {2}, subsystemId: {3}", CommandSendindgText, command.CommandInfo(), destination, subsystemId);

                if (_verboseGUILog)
                {
                    LogViewModel.GetLogger().WriteLog(abbr, commandInfoMessage ?? "", LogMessageModel.MessageType.INFO);
                }
                else
                {
                    log.Info("[" + abbr + "] " + commandInfoMessage);
                }


                if (LinkViewModel.GetInstance().SelectedLink == TcpConnect.SKYHUB)
                {
                    // A null subsystemId is sent as 0, and the cast keeps only the low 8 bits.
                    // This path ignores code, subsystem and vehicleId.
                    success = TcpConnect.GetInstance().SendCommand((byte)(subsystemId ?? 0), command?.Data);

                    if (success)
                    {
                        if (_verboseGUILog)
                        {
                            LogViewModel.GetLogger().WriteLog(abbr, "Command " + command.CommandName() + " succeeded", LogMessageModel.MessageType.INFO);
                        }
                        else
                        {
                            log.Info("[" + abbr + "] Command " + command.CommandName() + " succeeded");
                        }
                    }
                    else
                    {
                        LogViewModel.GetLogger().WriteLog(abbr, "Command " + command.CommandName() + " failed.", LogMessageModel.MessageType.ERROR);
                    }

                    // Returns before any vehicle lock is requested or any server request is made.
                    return success;
                }

                try
                {
                    // The return value is ignored; a failed lock throws, so the catch below logs
                    // it and the command is not sent.
                    TryAcquireLock(vehicleId);

                    SendCommandRequest request = new SendCommandRequest
                    {
                        ClientId = StartWindowViewModel.GetWindow().connection.AuthorizeHciResponse.ClientId,
                        Command = new Command
                        {
                            Code = code,
                            Subsystem = subsystem,
                            Silent = true
                        }
                    };
                    // SubsystemId stays unset when none is given.
                    if (subsystemId != null)
                    {
                        request.Command.SubsystemId = (int)subsystemId;
                    }
                    // The command's data travels as a single string argument with code "command".
                    if (command != null)
                    {
                        request.Command.Arguments.Add(new CommandArgument
                        {
                            Code = "command",
                            Value = new Value
                            {
                                StringValue = command.Data
                            }
                        });
                    }
                    request.Vehicles.Add(new Vehicle { Id = vehicleId });

                    // The callback does nothing because the result is awaited synchronously just
                    // below.
                    var future = StartWindowViewModel.GetWindow().connection.Executor.Submit<SendCommandResponse>(request, obj => { });
                    future.Timeout = _sendCommandResponseTimeoutMs;

                    var result = future.Wait();
                    // The future is cancelled and the error rethrown, so the catch logs it and
                    // success stays false.
                    if (result.Exception != null)
                    {
                        future.Cancel();

                        throw new Exception(result.Exception.Message, result.Exception);
                    }

                    var response = (SendCommandResponse)result.Value;

                    // Gives "Empty response" when the response or its first result is null. An
                    // empty result list throws instead, and the catch logs that as a failure.
                    var responseStatusText = response?.CommandResults[0]?.CommandStatus.ToString() ?? "Empty response";

                    // Only the first result's COMPLETED status counts; any other status yields
                    // false.
                    success = ((SendCommandResponse)result.Value)?.CommandResults[0]?.CommandStatus == CommandStatus.COMPLETED;

                    if (success)
                    {
                        if (_verboseGUILog)
                        {
                            LogViewModel.GetLogger().WriteLog(abbr, "Command " + command.CommandName() + " succeeded", LogMessageModel.MessageType.INFO);
                        }
                        else
                        {
                            log.Info("[" + abbr + "] Command " + command.CommandName() + " succeeded");
                        }
                    }
                    else
                    {
                        LogViewModel.GetLogger().WriteLog(abbr, "Command " + command.CommandName() + " failed. Command status: "
                            + responseStatusText, LogMessageModel.MessageType.ERROR);
                    }
                }
                catch (Exception e)
                {
                    // Failures here also include timeouts and lock errors raised in the try block.
                    LogViewModel.GetLogger().WriteLog(abbr, "Command " + command.CommandName() + " failed. " + e.Message, LogMessageModel.MessageType.ERROR);
                }

                return success;
            }
        }

        /// <summary>
        /// Blocks until the server answers the lock request for this vehicle. It throws on an error
        /// or an empty response, so whenever it returns, it returns true.
        /// </summary>
        private bool TryAcquireLock(int vehicleId)
        {
            AcquireLockRequest lockRequest = new AcquireLockRequest
            {
                ClientId = StartWindowViewModel.GetWindow().connection.AuthorizeHciResponse.ClientId,
                ObjectType = InvariantNames.GetInvariantName<Vehicle>(),
                ObjectId = vehicleId
            };

            var lockFuture = StartWindowViewModel.GetWindow().connection.Executor.Submit<AcquireLockResponse>(lockRequest);

            lockFuture.Wait();
            if (lockFuture.Exception != null)
                throw lockFuture.Exception;

            if (lockFuture.Value == null)
                throw new Exception("response empty");

            return true;
        }

        public static RadarCommandSender GetInstance()
        {
            // The unlocked check skips taking the lock once the instance exists; the second check
            // stops two threads from both creating it.
            if (instance == null)
            {
                lock (locker)
                {
                    if (instance == null)
                    {
                        instance = new RadarCommandSender();
                    }
                }
            }
            return instance;
        }
    }
}

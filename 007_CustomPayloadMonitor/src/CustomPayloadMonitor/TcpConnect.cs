/*
 * Keeps the direct NetMQ link to the device. A subscriber loop on port 7001 receives two-frame
 * telemetry and dispatches it to subsystems of a vehicle with id -10. The first message received
 * registers that vehicle through VehicleListChanged, enables reconnect and may auto-start. A
 * receive timeout ends the loop and calls StopSubscription, which on the UI scheduler removes the
 * link and vehicle and then picks another link or leaves the payload window. SendCommand opens its
 * own request socket on port 7002 for each call.
 */
using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Payloads;
using CustomPayloadMonitor.Settings;
using CustomPayloadMonitor.ViewModels;
using log4net;
using NetMQ;
using NetMQ.Sockets;
using ReactiveUI;
using System;
using System.Collections.Generic;
using QUAMENEX.Sdk.Protocol.Encoding;
using System.Linq;
using System.Reactive.Concurrency;
using System.Threading;
using System.Threading.Tasks;

namespace CustomPayloadMonitor
{
    public class TcpConnect
    {
        /// <summary>
        /// The loop runs while this is true; StopSubscription sets it false on the UI thread, so
        /// the loop exits after the next receive or timeout.
        /// </summary>
        public bool SubscriptionStarted { get; set; }
        /// <summary>
        /// Serves as both the vehicle name and the link name, and RadarCommandSender compares the
        /// selected link against it.
        /// </summary>
        public const string SKYHUB = "Auxiliary";
        private static object locker = new object();
        private const int MAX_TIMEOUT = 10000; //ms
        private static TcpConnect instance;
        private static readonly ILog log = LogManager.GetLogger(typeof(TcpConnect));
        /// <summary>
        /// Allows one subscriber loop at a time, so a second AsyncConn blocks until the first loop
        /// exits.
        /// </summary>
        private object subLocker = new object();
        /// <summary>
        /// StopSubscription resets this so that the next connection registers the vehicle again on
        /// its first message.
        /// </summary>
        private bool isSkyHubCreated;
        /// <summary>
        /// Held in a field so that StopSubscription can dispose it; each SendCommand replaces it.
        /// </summary>
        private RequestSocket requestSocket;
        private int skyHubId = -10;
        /// <summary>
        /// Also the subscriber's receive timeout, so silence for this long ends the subscription.
        /// </summary>
        private int _timeout = MAX_TIMEOUT;

        public delegate void VehicleListChangeHandler(List<Vehicle> vehicles);
        /// <summary>
        /// The default is a no-op, so invoking the delegate with no handlers attached does not
        /// throw.
        /// </summary>
        public VehicleListChangeHandler VehicleListChanged = vehicles => { };


        private TcpConnect()
        {
            _timeout = SettingsManager.GetSettings().SendCommandResponseTimeoutMs ?? MAX_TIMEOUT;
        }

        private void Conn()
        {
            lock (subLocker)
            {
                using (var subSocket = new SubscriberSocket())
                {
                    SubscriptionStarted = true;
                    subSocket.Connect(string.Format("tcp://{0}:{1}", SettingsManager.GetSettings().SkyHub.IpAddress, 7001));
                    // An empty prefix subscribes to every message.
                    subSocket.Subscribe("");

                    while (SubscriptionStarted)
                    {
                        NetMQMessage msg1 = null;
                        if (subSocket
                            .TryReceiveMultipartMessage(System.TimeSpan.FromMilliseconds(_timeout), ref msg1))
                        {
                            try
                            {
                                // A message with fewer than two frames throws here, is logged, and
                                // the loop carries on.
                                byte[] headerBytes = msg1[0].ToByteArray();
                                byte[] dataBytes = msg1[1].ToByteArray();

                                if (!isSkyHubCreated)
                                {
                                    RxApp.MainThreadScheduler.Schedule(() =>
                                    {
                                        if (!StartWindowViewModel.GetWindow().isSimulationMode)
                                        {
                                            StartWindowViewModel.GetWindow().IsReconnectButtonEnabled = true;
                                        }
                                    });

                                    if (StartWindowViewModel.GetWindow().IsAutoStart)
                                    {
                                        // After a 2 s delay, auto-start runs only if the start
                                        // window is still showing and auto-start is still set.
                                        Task.Run(() =>
                                        {
                                            Thread.Sleep(2000);
                                            if (MainWindowViewModel.GetWindow().Content is StartWindowViewModel && StartWindowViewModel.GetWindow().IsAutoStart)
                                            {
                                                MainWindowViewModel.GetWindow().Start();
                                            }
                                        });
                                    }

                                    isSkyHubCreated = true;
                                    Vehicle newVehicle = new Vehicle()
                                    {
                                        Id = skyHubId,
                                        Name = SKYHUB
                                    };
                                    List<Vehicle> vehicles = new List<Vehicle>() {
                                            newVehicle
                                    };
                                    VehicleListChanged(vehicles);
                                }

                                var vehicle = StartWindowViewModel.GetWindow().CurrentVehicle;
                                // Messages for any other selected vehicle are received but
                                // dropped.
                                if (vehicle != null && vehicle.Id == skyHubId)
                                {
                                    // Header byte 0 gives the message type and byte 1 the
                                    // subsystem id.
                                    var payloadMessageType = headerBytes[0];
                                    var subsystemId = headerBytes[1];
                                    vehicle.GetOrCreateSubsystem(subsystemId).DispatchTelemetry((PayloadSubsystem.PayloadMessageType)payloadMessageType, dataBytes);
                                }
                            }
                            catch (Exception ex)
                            {
                                log.Error(ex.Message);
                            }
                        }
                        else
                        {
                            RxApp.MainThreadScheduler.Schedule(() =>
                            {
                                if (!StartWindowViewModel.GetWindow().isSimulationMode)
                                {
                                    StartWindowViewModel.GetWindow().IsReconnectButtonEnabled = true;
                                }
                            });
                            // A timeout with no message ends the loop, and the subscription is
                            // then torn down below.
                            break;
                        }

                    }
                    StopSubscription();
                }
            }
        }

        /// <summary>
        /// The frame is the subsystem id, the value 128, then the decoded bytes: id 3 with "AQI="
        /// gives [3, 128, 1, 2].
        /// </summary>
        public bool SendCommand(byte subsystemId, string parameter)
        {
            bool isSent = false;
            try
            {
                requestSocket = new RequestSocket();
                var subscribeURL = string.Format("tcp://{0}:{1}", SettingsManager.GetSettings().SkyHub.IpAddress, 7002);
                requestSocket.Connect(subscribeURL);
                var data = new List<byte>() { subsystemId, 128 };
                // Null or invalid Base64 throws here, and the catch below returns false.
                data.AddRange(System.Convert.FromBase64String(parameter));

                requestSocket.TrySendFrame(data.ToArray());
                NetMQ.Msg receivedMessage = new NetMQ.Msg();
                receivedMessage.InitEmpty();
                // The reply's content is ignored; true means a reply arrived within _timeout.
                isSent = requestSocket.TryReceive(ref receivedMessage, System.TimeSpan.FromMilliseconds((double)_timeout));
                return isSent;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                return isSent;
            }
            finally
            {
                // Closed on every path, so each call uses a fresh socket.
                requestSocket?.Close();
            }
        }

        public async void AsyncConn()
        {
            // The loop blocks, so it runs on the thread pool; this method returns at its first
            // await.
            await Task.Run(() => Conn());
        }

        public void StopSubscription()
        {
            // Runs on the UI scheduler because it changes collections and properties that the view
            // uses.
            RxApp.MainThreadScheduler.Schedule(() =>
            {
                // Failures during removal are swallowed so that link fallback below still runs.
                try
                {
                    SubscriptionStarted = false;
                    isSkyHubCreated = false;
                    requestSocket?.Dispose();
                    LinkViewModel.GetInstance().Links.Remove(SKYHUB);
                    StartWindowViewModel.GetWindow().Vehicles.RemoveAll(v => v.Id == skyHubId);
                    StartWindowViewModel.GetWindow().vehicleIdMap.Remove(skyHubId);
                }
                catch (Exception)
                {
                }

                // With no links left, the link is cleared and the payload window is closed;
                // otherwise the current vehicle's name or the first link is selected.
                if (LinkViewModel.GetInstance().IsLinksEmpty())
                {
                    LinkViewModel.GetInstance().SetNoLink();

                    if (MainWindowViewModel.GetWindow().Content is MainPayloadWindowViewModel)
                    {
                        MainWindowViewModel.GetWindow().Back();
                    }
                }
                else
                {
                    LinkViewModel.GetInstance().SelectedLink = StartWindowViewModel.GetWindow().CurrentVehicle != null ?
                    StartWindowViewModel.GetWindow().CurrentVehicle.Name : LinkViewModel.GetInstance().Links[0];
                }

            });
        }

        /// <summary>
        /// The outer check skips the lock once the instance exists, and the inner check stops two
        /// threads from both creating it.
        /// </summary>
        public static TcpConnect GetInstance()
        {
            if (instance == null)
            {
                lock (locker)
                {
                    if (instance == null)
                    {
                        instance = new TcpConnect();
                    }
                }
            }
            return instance;
        }

    }
}

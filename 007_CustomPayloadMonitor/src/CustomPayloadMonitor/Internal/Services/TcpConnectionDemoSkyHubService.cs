using Avalonia.Threading;

using CustomPayloadMonitor.Payloads;
using static CustomPayloadMonitor.Payloads.PayloadSubsystem;
using CustomPayloadMonitor.ViewModels;
using CustomPayloadMonitor.ViewModels.Pages;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

using NetMQ;
using NetMQ.Sockets;

using Stat.Diagnostics;
using Stat.Hosting.Avalonia;

using QUAMENEX.Sdk.Protocol.Encoding;

using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Internal.Models.Navigation;

namespace CustomPayloadMonitor.Internal.Services;

/// <summary>
///     TCP connection demo skyhub service implementation.
/// </summary>
internal sealed class TcpConnectionDemoSkyHubService : ITcpConnectionDemoSkyHubService
{
    /// <summary>
    /// Milliseconds, so 10 seconds. It limits both the wait for a command reply and the idle gap
    /// the subscriber loop tolerates before it ends.
    /// </summary>
    private const int Timeout = 10000;

    /// <summary>
    /// Name given to the single demo vehicle. StopSubscription also uses it as the key it removes
    /// from LinkViewModel.Links.
    /// </summary>
    public const string SkyHub = "Demo";
    /// <summary>
    /// Id given to the demo vehicle. Conn routes telemetry only when the current vehicle has this
    /// id, and StopSubscription removes vehicles and map entries by it.
    /// </summary>
    private const int SkyHubId = -100;

    private readonly ILogger<TcpConnectionDemoSkyHubService> _logger;
    private readonly INavigationService _navigationService;
    /// <summary>
    /// SendCommand replaces and closes this on every call, and StopSubscription disposes whatever
    /// instance it still holds.
    /// </summary>
    private RequestSocket? _requestSocket;
    /// <summary>
    /// Guards the one-time announcement of the demo vehicle. StopSubscription resets it, so a later
    /// connection announces the vehicle again.
    /// </summary>
    private bool _isSkyHubCreated;

    /// <summary>
    ///     Gets or sets a callback which is executed after the vehicle list got changed.
    /// </summary>
    public ITcpConnectionDemoSkyHubService.VehicleListChangeHandler VehicleListChanged { get; set; } = _ => { };

    /// <summary>
    ///     <see cref="TcpConnectionDemoSkyHubService" /> instance constructor.
    /// </summary>
    /// <param name="navigationService">
    ///     <see cref="INavigationService" /> instance. Cannot be <see langword="null" />.
    /// </param>
    /// <param name="logger">
    ///     <see cref="ILogger{TCategoryName}" /> instance to log with. Cannot be <see langword="null" />.
    /// </param>
    public TcpConnectionDemoSkyHubService(INavigationService navigationService, ILogger<TcpConnectionDemoSkyHubService> logger)
    {
        _logger = Check.NotNull(logger, nameof(logger));
        _navigationService = Check.NotNull(navigationService, nameof(navigationService));
    }

    /// <summary>
    ///     Is subscription to driver data started.
    /// </summary>
    public bool SubscriptionStarted { get; set; }

    /// <summary>
    /// Runs the blocking subscriber loop on a thread-pool thread. The task completes only after the
    /// loop exits and its cleanup has been posted.
    /// </summary>
    public async Task ConnectAsync(CancellationToken cancellationToken = default)
    {
        await Task.Run(Conn);
    }

    /// <summary>
    ///     Validates if the command was sent.
    /// </summary>
    /// <param name="parameter">
    ///     Message content. Cannot be <see langword="null" />.
    /// </param>
    /// <returns>
    ///     <see langword="true" />. If the command was sent.
    /// </returns>
    /// <returns>
    ///     <see langword="false" />. Otherwise.
    /// </returns>
    public bool SendCommand(string parameter)
    {
        bool isSent = false;
        try
        {
            // Each call uses a fresh request socket, because request/reply sockets must strictly
            // alternate send and receive.
            _requestSocket = new RequestSocket();
            const string endpoint = "inproc://response";
            _requestSocket.Connect(endpoint);
            // Frame layout is the Gpr payload type, then a fixed 0x80 byte, then the decoded
            // parameter. For example, "AQI=" decodes to 01 02, giving the frame [Gpr, 0x80, 0x01,
            // 0x02].
            List<byte> bytes =
            [
                (byte)Payloads.PayloadSubsystem.PayloadType.Gpr,
                0x80
            ];
            // Invalid base64 throws a FormatException before anything is sent, so it is logged and
            // the method returns false.
            byte[] buffer = Convert.FromBase64String(parameter);
            bytes.AddRange(buffer);
            _requestSocket.TrySendFrame(bytes.ToArray());

            // Receive
            Msg msg = new();
            msg.InitEmpty();
            // This is true only if some reply arrives within 10 seconds. The reply's content is
            // never inspected.
            isSent = _requestSocket.TryReceive(ref msg, TimeSpan.FromMilliseconds(Timeout));
        }
        catch (Exception ex)
        {
            _logger.LogError(ex.Message);
        }
        finally
        {
            // Runs whether or not sending succeeded, so the socket is closed on every path.
            _requestSocket?.Close();
        }

        return isSent;
    }

    /// <summary>
    ///     Starts subscription to drivers' data.
    /// </summary>
    private void Conn()
    {
        using SubscriberSocket subSocket = new();
        // Set before the loop starts. Clearing it from elsewhere ends the loop once the current
        // receive returns, which takes at most Timeout.
        SubscriptionStarted = true;
        subSocket.Connect("inproc://publish");
        // An empty subscription means every published message is delivered, whatever its first
        // frame holds.
        subSocket.SubscribeToAnyTopic();

        while (SubscriptionStarted)
        {
            NetMQMessage? message = null;
            // Returns false after Timeout with no message, and that path breaks out of the loop.
            if (subSocket.TryReceiveMultipartMessage(TimeSpan.FromMilliseconds(Timeout), ref message))
            {
                try
                {
                    // The first frame holds the message type at index 0 and the subsystem id at
                    // index 1, and the second frame is the telemetry body. A message with fewer
                    // frames throws here; it is logged and the loop continues.
                    byte[] payloadSubsystemMessage = message[0].ToByteArray();
                    byte[] telemetryPayload = message[1].ToByteArray();
                    if (!_isSkyHubCreated)
                    {
                        // Posted because this loop runs off the UI thread while the view model
                        // belongs to it.
                        Dispatcher.UIThread.Post(() =>
                        {
                            if (!GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().DemoMode)
                            {
                                GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().IsReconnectButtonEnabled =
                                    true;
                            }
                        });
                        // Fire-and-forget step that, after 2 seconds, navigates to the start page
                        // again but only if Start is still the current page.
                        Task.Run(() =>
                        {
                            Thread.Sleep(2000);
                            if (_navigationService.CurrentPage == NavigationPage.Start)
                            {
                                _navigationService.NavigateToStartPage();
                            }
                        });
                        // Set before the callback runs, so later messages skip this block even if
                        // the callback throws.
                        _isSkyHubCreated = true;
                        Vehicle skyHub = new()
                        {
                            Id = SkyHubId,
                            Name = SkyHub
                        };
                        List<Vehicle> vehicles = [skyHub];
                        // Subscribers receive a list holding only the demo vehicle.
                        VehicleListChanged(vehicles);
                    }

                    CustomPayloadVehicleModel? currentVehicle =
                        GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().CurrentVehicle;
                    // Telemetry is dropped while no vehicle or a different vehicle is selected.
                    if (currentVehicle is not null && currentVehicle.Id == SkyHubId)
                    {
                        byte messageType = payloadSubsystemMessage[0];
                        byte subsystemId = payloadSubsystemMessage[1];
                        // The type byte is cast to PayloadMessageType, and the subsystem is
                        // created the first time its id appears.
                        currentVehicle.GetOrCreateSubsystem(subsystemId)
                            .DispatchTelemetry((PayloadMessageType)messageType, telemetryPayload);
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex.Message);
                }
            }
            else
            {
                // On timeout, the reconnect button is enabled the same way as on the first
                // message.
                Dispatcher.UIThread.Post(() =>
                {
                    if (!GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().DemoMode)
                    {
                        GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().IsReconnectButtonEnabled = true;
                    }
                });
                break;
            }
        }

        // Reached after a timeout break or after SubscriptionStarted was cleared.
        StopSubscription();
    }

    /// <summary>
    ///     Stops the subscription to drivers' data and removes the corresponding data in UI.
    /// </summary>
    private void StopSubscription()
    {
        // The whole cleanup runs later on the UI thread, so both flags stay set until it executes.
        Dispatcher.UIThread.Post(() =>
        {
            // Exceptions from the removals are swallowed, so the link selection below still runs.
            try
            {
                SubscriptionStarted = false;
                _isSkyHubCreated = false;
                _requestSocket?.Dispose();

                GenericHost.GetHostInstance().Services.GetRequiredService<LinkViewModel>().Links.Remove(SkyHub);

                GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>()
                    .Vehicles.RemoveAll(v => v.Id == SkyHubId);
                GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>()
                    .vehicleIdMap.Remove(SkyHubId);
            }
            catch (Exception)
            {
            }

            // With no links left, shows the no-link state and leaves the Widgets page if it is
            // current.
            if (GenericHost.GetHostInstance().Services.GetRequiredService<LinkViewModel>().IsLinksEmpty())
            {
                GenericHost.GetHostInstance().Services.GetRequiredService<LinkViewModel>().SetNoLink();
                if (GenericHost.GetHostInstance().Services.GetRequiredService<INavigationService>().CurrentPage ==
                    NavigationPage.Widgets)
                {
                    GenericHost.GetHostInstance().Services.GetRequiredService<INavigationService>().NavigateBack();
                }
            }
            else
            {
                // Otherwise selects the current vehicle's name, or the first remaining link when
                // no vehicle is current.
                GenericHost.GetHostInstance().Services.GetRequiredService<LinkViewModel>().SelectedLink =
                    GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().CurrentVehicle != null
                        ? GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().CurrentVehicle!.Name
                        : GenericHost.GetHostInstance().Services.GetRequiredService<LinkViewModel>().Links[0];
            }
        });
    }
}

/*
 * Links the app to a SkyHub unit through NetMQ. A subscriber loop receives telemetry and routes it
 * to subsystems of the selected vehicle, and a short-lived request socket sends single commands.
 * ConnectAsync runs Conn on a pool thread. On the first message, Conn announces one synthetic
 * vehicle (Id -10, named "Auxiliary") through VehicleListChanged, enables the reconnect button and
 * revisits the start page. The loop ends when SubscriptionStarted turns false or no message
 * arrives within 20 seconds. StopSubscription then removes that vehicle and its link on the UI
 * thread and reselects or clears the link.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Properties;
using CustomPayloadMonitor.ViewModels;
using CustomPayloadMonitor.ViewModels.Pages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using NetMQ;
using NetMQ.Sockets;
using Stat.Diagnostics;
using Stat.Hosting.Avalonia;
using Avalonia.Threading;
using QUAMENEX.Sdk.Protocol.Encoding;

using Action = System.Action;

namespace CustomPayloadMonitor.Internal.Services;

internal sealed class TcpConnectionService : ITcpConnectionService
{
    /// <summary>
    /// In milliseconds; used both as the telemetry receive wait and as the command reply wait.
    /// </summary>
    private const int Timeout = 20000;
    public const string SkyHub = "Auxiliary";
    /// <summary>
    /// Negative id, used to pick out the SkyHub vehicle for telemetry and to remove it from the
    /// start page lists.
    /// </summary>
    private const int SkyHubId = -10;

    private readonly ILogger<TcpConnectionService> _logger;
    private readonly ISettingsService              _settingsService;
    private readonly INavigationService            _navigationService;

    private RequestSocket? _requestSocket;
    /// <summary>
    /// Makes the vehicle be announced once per subscription; StopSubscription clears it so a later
    /// connection announces it again.
    /// </summary>
    private bool _isSkyHubCreated;

    /// <summary>
    /// Defaults to a no-op, so Conn can invoke it without a null check.
    /// </summary>
    public ITcpConnectionService.VehicleListChangeHandler VehicleListChanged { get; set; } = _ => { };

    public TcpConnectionService(ISettingsService     settingsService,
                                INavigationService   navigationService,
                                ILogger<TcpConnectionService> logger)
    {
        _logger            = Check.NotNull(logger, nameof(logger));
        _settingsService   = Check.NotNull(settingsService, nameof(settingsService));
        _navigationService = Check.NotNull(navigationService, nameof(navigationService));
    }

    /// <summary>
    /// Setting this false ends the loop only after the current receive returns, which can take up
    /// to the 20-second timeout.
    /// </summary>
    public bool SubscriptionStarted { get; set; }

    public async Task ConnectAsync(CancellationToken cancellationToken = default)
    {
        // Conn blocks in its receive loop, so the returned task completes only when the
        // subscription ends.
        await Task.Run(Conn);
    }

    public bool SendCommand(string parameter)
    {
        bool sendResult = false;

        try
        {
            // A fresh request socket is created for each command and closed in finally.
            _requestSocket = new RequestSocket();

            SkyHubSettings? skyHubSettings = _settingsService.GetSettings<SkyHubSettings>(Resources.LabelSkyHubSettingsName);

            Validate.NotNull(skyHubSettings, "skyHubSettings");

            string endpoint = $"tcp://{skyHubSettings.IpAddress}:{skyHubSettings.CommandsPort}";
            _requestSocket.Connect(endpoint);

            // First byte PayloadOuterClass.CommandMessage.CommandCase.APPLY (1).
            // Second byte Skyhub.CustomPayloadMessage.CommandHeader.Command RECORD_DISK(128).
            var bytesParam = new List<byte> { 1, 128 };
            // The parameter must be Base64. Invalid text throws, is logged by the catch, and the
            // method returns false.
            bytesParam.AddRange(Convert.FromBase64String(parameter));

            _ = _requestSocket.TrySendFrame(bytesParam.ToArray());

            var message = new Msg();
            message.InitEmpty();

            // The reply's content is not inspected: any reply within 20 seconds gives true, and no
            // reply gives false.
            sendResult = _requestSocket.TryReceive(ref message, TimeSpan.FromMilliseconds(Timeout));
                
        }
        catch (Exception exc)
        {
            _logger.LogError(exc.Message);
        }
        finally
        {
            _requestSocket?.Close();
        }

        return sendResult;
    }

    private void Conn()
    {
        using var subscriberSocket = new SubscriberSocket();
        SubscriptionStarted = true;

        var settings = _settingsService.GetSettings<SkyHubSettings>(Resources.LabelSkyHubSettingsName);

        Validate.NotNull(settings, "skyHubSettings");

        subscriberSocket.Connect($"tcp://{settings.IpAddress}:{settings.TelemetryPort}");
        // Receives every published topic rather than a filtered set.
        subscriberSocket.SubscribeToAnyTopic();

        while (SubscriptionStarted)
        {
            NetMQMessage? msg = null;

            // The 4 is only an expected frame count. Frame 0 must hold the message type and source
            // bytes, and frame 1 holds the payload.
            if (subscriberSocket.TryReceiveMultipartMessage(TimeSpan.FromMilliseconds(Timeout), ref msg, 4))
            {
                try
                {
                    byte[] messages = msg[0].ToByteArray();
                    byte[] data     = msg[1].ToByteArray();


                    if (!_isSkyHubCreated)
                    {
                        Dispatcher.UIThread.Post(() =>
                                                 {
                                                     if (!GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().DemoMode)
                                                     {
                                                         GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().IsReconnectButtonEnabled = true;
                                                     }
                                                 });

                        // Waits 2 seconds off the receive thread, then navigates to the start page
                        // again only if it is still the current page.
                        Task.Run(() =>
                                 {
                                     Thread.Sleep(2000);

                                     if (_navigationService.CurrentPage == Internal.Models.Navigation.NavigationPage.Start)
                                     {
                                         _navigationService.NavigateToStartPage();
                                     }
                                 });

                        _isSkyHubCreated = true;

                        var vehicle = new Vehicle
                                      {
                                          Id   = SkyHubId,
                                          Name = SkyHub
                                      };

                        var vehicles = new List<Vehicle> { vehicle };

                        // Announces a list holding only the SkyHub vehicle.
                        VehicleListChanged(vehicles);
                    }

                    var currentVehicle = GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().CurrentVehicle;

                    // Telemetry is dispatched only while the SkyHub vehicle is selected; otherwise
                    // received messages are dropped.
                    if (currentVehicle != null && currentVehicle.Id == SkyHubId)
                    {
                        // The source byte selects the subsystem, creating it if absent. A header
                        // frame shorter than two bytes throws and is logged.
                        byte messageType = messages[0];
                        byte source      = messages[1];

                        var subsystem = currentVehicle.GetOrCreateSubsystem(source);

                        subsystem.DispatchTelemetry((CustomPayloadMonitor.Payloads.PayloadSubsystem.PayloadMessageType)messageType, data);
                    }
                }
                catch (Exception exc)
                {
                    // A failure handling one message is logged and the loop keeps receiving.
                    _logger.LogError(exc.Message);
                }
            }
            else
            {
                // Timeout: the reconnect button is enabled unless in demo mode, and the loop
                // exits.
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

        StopSubscription();
    }

    private void StopSubscription()
    {
        // Cleanup is posted to the UI thread because it edits view-model collections and
        // navigation.
        Dispatcher.UIThread.Post(() =>
                                 {
                                     try
                                     {
                                         // Errors here are swallowed so the link selection below
                                         // still runs.
                                         SubscriptionStarted = false;
                                         _isSkyHubCreated   = false;
                                         _requestSocket?.Dispose();

                                         GenericHost.GetHostInstance().Services.GetRequiredService<LinkViewModel>().Links.Remove(SkyHub);

                                         GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().Vehicles.RemoveAll(v => v.Id == SkyHubId);
                                         GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().vehicleIdMap.Remove(SkyHubId);
                                     }
                                     catch (Exception)
                                     {
                                     }

                                     // With no links left, the view shows no link and leaves the
                                     // widgets page if it is open.
                                     if (GenericHost.GetHostInstance().Services.GetRequiredService<LinkViewModel>().IsLinksEmpty())
                                     {
                                         GenericHost.GetHostInstance().Services.GetRequiredService<LinkViewModel>().SetNoLink();

                                         if (GenericHost.GetHostInstance().Services.GetRequiredService<INavigationService>().CurrentPage == Internal.Models.Navigation.NavigationPage.Widgets)
                                         {
                                             GenericHost.GetHostInstance().Services.GetRequiredService<INavigationService>().NavigateBack();
                                         }
                                     }
                                     else
                                     {
                                         // Selects the current vehicle's name if one is selected,
                                         // else the first remaining link.
                                         GenericHost.GetHostInstance().Services.GetRequiredService<LinkViewModel>().SelectedLink = GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().CurrentVehicle != null ? GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().CurrentVehicle.Name : GenericHost.GetHostInstance().Services.GetRequiredService<LinkViewModel>().Links[0];
                                     }
                                 });
    }
}

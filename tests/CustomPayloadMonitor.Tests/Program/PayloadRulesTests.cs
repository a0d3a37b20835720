using System.Text;

using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;

using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;
using CustomPayloadMonitor.Internal.Models.Plots;
using CustomPayloadMonitor.Internal.Services;
using CustomPayloadMonitor.Payloads;
using CustomPayloadMonitor.Services;
using CustomPayloadMonitor.ViewModels.Pages;
using CustomPayloadMonitor.ViewModels.Settings;

using Microsoft.Extensions.DependencyInjection;

using OxyPlot.Axes;

using QUAMENEX.Sdk.Protocol.Encoding;

using Xunit;

namespace CustomPayloadMonitor.Tests.Program;

public class PayloadRulesTests
{
    /// <summary>
    /// Commands carry their bytes as Base64 text in Data.
    /// </summary>
    private static byte[] Bytes(SkyHubCommand command) => Convert.FromBase64String(command.Data);

    [Fact]
    public void Commands_EncodeTheirCodeAndArguments()
    {
        // Text arguments are written as a one-byte length followed by the bytes: 3 "APP", 4
        // "NAME", 2 "42".
        Assert.Equal([0x91, 0, 3, .. "APP"u8, 4, .. "NAME"u8, 2, .. "42"u8], Bytes(new SetSettingsCommand("APP", "NAME", "42")));
        Assert.Equal([0x90, 0, 3, .. "APP"u8, 4, .. "NAME"u8], Bytes(new GetSettingsCommand("APP", "NAME")));
        Assert.Equal([0x96, 0], Bytes(new SimpleCommand(Commands.Commands.ActivateGrasshopper)));
        Assert.Equal([0x87, 0, 0], Bytes(new BoolCommand(Commands.Commands.PayloadPower, true)));
        // The double follows in BitConverter's byte order.
        Assert.Equal([0x93, 0, .. BitConverter.GetBytes(2.5)], Bytes(new ConfigureObstacleAvoidanceCommand(2.5)));
        // 2 leading bytes, five 4-byte values and 2 trailing bytes make 24 bytes.
        Assert.Equal(2 + 4 + 4 + 4 + 4 + 4 + 2, Bytes(new ConfigureGrasshopperCommand(1, 2, 3, 4, 5, AltitudeSource.Rangefinder)).Length);
        // The byte-array constructor must parse back what the text constructor encoded.
        Assert.Equal("APP", new SetSettingsCommand(Bytes(new SetSettingsCommand("APP", "NAME", "42"))).Group);
    }

    [Fact]
    public void PayloadMessages_ParseTheirFrames_AndRefuseShortOnes()
    {
        // The name is length-prefixed and the status byte follows it. The status message runs to
        // the end of the frame.
        var status = PayloadStatusMessage.parse([4, 3, .. "ALT"u8, 1, .. "ready"u8]);
        var data = PayloadDataMessage.parse([4, 1, 7, 0, 9]);

        Assert.Equal((4, "ALT", 1, "ready"), (status.payloadType, status.payloadName, status.payloadStatus, status.statusMessage));
        Assert.Equal((4, 1), (data.type, data.version));
        Assert.Equal([7, 0, 9], data.data);
        // The name claims 9 bytes but only one follows, so parse returns null instead of throwing.
        Assert.Null(PayloadStatusMessage.parse([4, 9, 65]));
        // One byte cannot hold both type and version, so null is returned.
        Assert.Null(PayloadDataMessage.parse([4]));
    }

    [AvaloniaFact]
    public void TheDataHolder_DispatchesEachDataType()
    {
        _ = ProgramHost.Host;
        var payload = new CustomPayloadVehicleModel(new Vehicle { Id = 5, Name = "Rules" }).GetOrCreateSubsystem(1);
        // Data frames start with 1, 1 and then the data type as two bytes in BitConverter order,
        // followed by the content.
        void Send(ushort type, byte[] content) => payload.DispatchTelemetry(PayloadSubsystem.PayloadMessageType.Data, [1, 1, .. BitConverter.GetBytes(type), .. content]);

        Send(3, [1, 1, .. BitConverter.GetBytes((ushort)512), 0, 1, 2]);
        Send(7, [.. BitConverter.GetBytes(12.5f), (byte)Health.OverMax]);
        Send(12, [.. BitConverter.GetBytes(6f), 1, 0, 2, .. "OK"u8]);
        Send(6, [.. BitConverter.GetBytes(1.0), .. BitConverter.GetBytes(2.0), .. BitConverter.GetBytes(3.0), .. BitConverter.GetBytes(4.0), 2, 1]);

        var holder = payload.DataHolder!;
        Assert.True(holder.IsDaqEnabled!.Value);
        Assert.Equal((ushort)512, holder.FreeSpaceMiB!.Value);
        // 12.5 is exact as a float, so the conversion to decimal compares exactly.
        Assert.Equal((12.5m, Health.OverMax), (holder.ScalarSensors[7].Value.Value, holder.ScalarSensors[7].Value.Health));
        Assert.Equal("OK", holder.ObstacleAvoidance.Value.SafeActionName);
        Assert.Equal(MissionState.Running, holder.TerrainFollowing.Value.State);
    }

    [AvaloniaFact]
    public void SettingsReplies_ReachEverySettingOfTheirGroupAndName()
    {
        var factory = ProgramHost.Services.GetRequiredService<Internal.Services.Interfaces.IFactoryService>();
        // The reply holds three length-prefixed strings: group, name and value.
        SettingsDetector.ParseSettingsMessage([3, .. "APP"u8, 18, .. "MIN_FREE_SPACE_MIB"u8, 3, .. "777"u8], out string group, out string name, out string value);

        SettingsDetector.Update(group, name, value);

        var setting = (SettingDoubleViewModel)factory.GetSettingViewModel("APP:MIN_FREE_SPACE_MIB", (int?)null)!;
        // The setting is updated after Update returns, so the test polls.
        Assert.True(Ui.WaitFor(() => setting.LastReceivedData == 777m && setting.DataReceived));
    }

    [Fact]
    public void ThePlotsOfOnlyNegativeValues_EndTheirRangeBelowZero()
    {
        var scalar = new ScalarPlot();
        scalar.DisplayHistoryPlot(new ScalarSensorStatus(-5m, Health.Good, 0), true, null, -10, -1, false, false, false);
        scalar.DisplayHistoryPlot(new ScalarSensorStatus(-3m, Health.Good, 0), true, null, -10, -1, false, false, false);
        var gpr = new GprPlot();
        gpr.DisplayGprPlot([-5, -3], 10, 2, autoScale: true, invalidatePlot: false);

        // With only negative values, the axis maximum must stay between -3 and 0 instead of rising
        // above zero.
        Assert.InRange(scalar.Plot.Axes.Single(a => a.Position == AxisPosition.Left).Maximum, -3, 0);
        Assert.InRange(gpr.Plot.Axes.Single(a => a.Position == AxisPosition.Top).Maximum, -3, 0);
    }

    [AvaloniaFact]
    public void ADoubleSetting_IsKeptWithinItsRange()
    {
        var setting = (SettingDoubleViewModel)ProgramHost.Services.GetRequiredService<PagePayloadsViewModel>().PayloadsSettingsViewModel.Settings
            .Single(s => s.Id == "APP:MIN_FREE_SPACE_MIB");
        setting.SetData("100");
        var window = new Window { Content = new NavigationPageFactory().Build(setting) };
        // The NumericUpDown only exists once the built view is shown in a window.
        window.Show();
        var editor = window.GetVisualDescendants().OfType<NumericUpDown>().Single();

        // 70000 is above the setting's range, so the value must be clamped to MaxValue.
        editor.Value = 70000;

        Assert.Equal(setting.MaxValue, setting.Data);
        window.Close();
    }
}

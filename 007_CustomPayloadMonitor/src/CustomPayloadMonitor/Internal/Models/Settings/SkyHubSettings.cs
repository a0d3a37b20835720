/*
 * Settings entry for reaching a SkyHub device: user, password, address and three ports (a general
 * Port plus separate telemetry and commands ports), with non-localizable literal defaults. As in
 * the Quamenex entry, Password is excluded from JSON. EncryptedPassword, starting as an empty byte
 * array, is the field that JSON stores.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;
using Resources = CustomPayloadMonitor.Properties.Resources;

namespace CustomPayloadMonitor.Internal.Models.Settings;

[Localizable(false)]
internal sealed class SkyHubSettings : Base
{
    private string _user
        = "root";

    /// <summary>
    /// Starts empty, so a new instance has no password until one is set or restored.
    /// </summary>
    private string _password
        = string.Empty;

    private string _ipAddress
        = "10.1.0.1";

    private ushort _port
        = 22;

    private ushort _telemetryPort
        = 7001;

    private ushort _commandsPort
        = 7002;

    [JsonInclude]
    internal byte[] EncryptedPassword { get; set; } = Array.Empty<byte>();

    public SkyHubSettings()
    {
        // Id and DisplayName both take the resource label, so this entry's key follows that
        // resource text and not the class name.
        Identifier = new Identifier
        {
            DisplayName = Resources.LabelSkyHubSettingsName, Id = Resources.LabelSkyHubSettingsName
        };
    }

    [JsonInclude]
    internal string User
    {
        get => _user;
        set => this.SetProperty(ref _user, value);
    }

    [JsonIgnore]
    internal string Password
    {
        get => _password;
        set => this.SetProperty(ref _password, value);
    }

    [JsonInclude]
    internal string IpAddress
    {
        get => _ipAddress;
        set => this.SetProperty(ref _ipAddress, value);
    }

    [JsonInclude]
    internal ushort Port
    {
        get => _port;
        set => this.SetProperty(ref _port, value);
    }

    [JsonInclude]
    internal ushort TelemetryPort
    {
        get => _telemetryPort;
        set => this.SetProperty(ref _telemetryPort, value);
    }

    [JsonInclude]
    internal ushort CommandsPort
    {
        get => _commandsPort;
        set => this.SetProperty(ref _commandsPort, value);
    }
}

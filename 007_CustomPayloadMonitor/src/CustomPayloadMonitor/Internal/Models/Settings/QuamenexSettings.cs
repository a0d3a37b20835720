/*
 * Settings entry for a Quamenex connection: user, password, host and port, with non-localizable
 * literal defaults. Password is marked JsonIgnore and left out of JSON. EncryptedPassword, an
 * empty byte array by default, is the field that JSON stores instead.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;
using Resources = CustomPayloadMonitor.Properties.Resources;

namespace CustomPayloadMonitor.Internal.Models.Settings;

[Localizable(false)]
internal sealed class QuamenexSettings : Base
{
    private string _user
        = "admin";

    private string _password
        = "admin";

    private string _host
        = "localhost";

    private ushort _port
        = 3334;

    [JsonInclude]
    internal byte[] EncryptedPassword { get; set; } = Array.Empty<byte>();

    public QuamenexSettings()
    {
        // Id and DisplayName both come from the same resource string, so this entry's key follows
        // that resource text and not the class name.
        Identifier = new Identifier
        {
            DisplayName = Resources.LabelQuamenexSettingsName, Id = Resources.LabelQuamenexSettingsName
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
    internal string Host
    {
        get => _host;
        set => this.SetProperty(ref _host, value);
    }

    [JsonInclude]
    internal ushort Port
    {
        get => _port;
        set => this.SetProperty(ref _port, value);
    }
}

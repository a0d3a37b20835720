using System.ComponentModel.DataAnnotations;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Properties;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Settings;

/// <summary>
/// The Sky Hub settings panel: address, SSH login and the NetMQ ports of the SkyHub.
/// </summary>
internal sealed partial class SkyHubSettingsViewModel : BaseSettingsViewModel
{
    private readonly ISettingsService _settingsService;

    /// <summary>
    /// Default <see cref="SkyHubSettings"/> instance.
    /// </summary>
    private readonly SkyHubSettings _defaultSkyHubSettings = new();

    /// <summary>
    /// Current <see cref="SkyHubSettings"/> instance.
    /// </summary>
    private SkyHubSettings _currentSkyHubSettings = new();

    /// <summary>
    /// IP address of the SkyHub.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorIpAddressRequired), AllowEmptyStrings = false)]
    [RegularExpression(@"^(\d{1,3}\.){3}\d{1,3}$|^[0-9A-Fa-f:]*:[0-9A-Fa-f:]*$", ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorIpAddressFormatError))]
    [NotifyDataErrorInfo]
    [NotifyCanExecuteChangedFor(nameof(ApplyCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetCommand))]
    [ObservableProperty]
    private string? _ipAddress;

    /// <summary>
    /// User name for the SkyHub's SSH login.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorUsernameRequired), AllowEmptyStrings = false)]
    [NotifyDataErrorInfo]
    [NotifyCanExecuteChangedFor(nameof(ApplyCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetCommand))]
    [ObservableProperty]
    private string? _username;

    /// <summary>
    /// Text password for the SkyHub's SSH login.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorPasswordRequired), AllowEmptyStrings = true)]
    [NotifyDataErrorInfo]
    [NotifyCanExecuteChangedFor(nameof(ApplyCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetCommand))]
    [ObservableProperty]
    private string? _password;

    /// <summary>
    /// SSH port of the SkyHub.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorPortRequired))]
    [Range(1, 65535, ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorPortRange))]
    [NotifyDataErrorInfo]
    [NotifyCanExecuteChangedFor(nameof(ApplyCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetCommand))]
    [ObservableProperty]
    private decimal? _port;

    /// <summary>
    /// Port the SkyHub publishes its telemetry on.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorPortRequired))]
    [Range(1, 65535, ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorPortRange))]
    [NotifyDataErrorInfo]
    [NotifyCanExecuteChangedFor(nameof(ApplyCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetCommand))]
    [ObservableProperty]
    private decimal? _telemetryPort;

    /// <summary>
    /// Port the SkyHub takes its commands on.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorPortRequired))]
    [Range(1, 65535, ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorPortRange))]
    [NotifyDataErrorInfo]
    [NotifyCanExecuteChangedFor(nameof(ApplyCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetCommand))]
    [ObservableProperty]
    private decimal? _commandsPort;

    /// <summary>
    /// Initializes a new instance of the <see cref="SkyHubSettingsViewModel"/> class.
    /// </summary>
    public SkyHubSettingsViewModel(ISettingsService settingsService)
    {
        _settingsService = Check.NotNull(settingsService, nameof(settingsService));
    }

    /// <summary>
    /// Assigns the <see cref="SkyHubSettings"/> instance that the panel edits.
    /// </summary>
    internal void SetModel(SkyHubSettings settings)
    {
        // Same instance as the caller's. Apply and Reset modify it in place.
        _currentSkyHubSettings = settings;
        // The defaults carry the current Identifier, so Reset restores only the address, login and
        // ports.
        _defaultSkyHubSettings.Identifier = _currentSkyHubSettings.Identifier;
        Identifier = _currentSkyHubSettings.Identifier;
        IpAddress = _currentSkyHubSettings.IpAddress;
        Username = _currentSkyHubSettings.User;
        Password = _currentSkyHubSettings.Password;
        // The port fields are decimal?, and a ushort port widens to decimal without loss.
        Port = _currentSkyHubSettings.Port;
        TelemetryPort = _currentSkyHubSettings.TelemetryPort;
        CommandsPort = _currentSkyHubSettings.CommandsPort;
    }

    /// <returns><c>true</c> if at least one setting has changed and none has a validation error.</returns>
    private bool CanApply()
    {
        // All validators run, so HasErrors includes every field.
        ValidateAllProperties();

        // Apply is enabled only when every field is valid and at least one differs from the saved
        // model.
        return !HasErrors && !Matches(_currentSkyHubSettings);
    }

    /// <summary>
    /// Saves the valid settings.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanApply))]
    private void Apply()
    {
        _currentSkyHubSettings.IpAddress = Validate.NotNull(IpAddress, nameof(IpAddress));
        _currentSkyHubSettings.User = Validate.NotNull(Username, nameof(Username));
        _currentSkyHubSettings.Password = Validate.NotNull(Password, nameof(Password));
        // Apply is enabled only after validation, and Range 1–65535 keeps the value within ushort.
        // An explicit decimal conversion outside that range throws OverflowException.
        _currentSkyHubSettings.Port = (ushort)Validate.NotNull(Port, nameof(Port)).Value;
        _currentSkyHubSettings.TelemetryPort = (ushort)Validate.NotNull(TelemetryPort, nameof(TelemetryPort)).Value;
        _currentSkyHubSettings.CommandsPort = (ushort)Validate.NotNull(CommandsPort, nameof(CommandsPort)).Value;

        // Saved before the notifications so CanApply compares against the stored values and turns
        // false.
        _settingsService.SaveSettings();

        ApplyCommand.NotifyCanExecuteChanged();
        ResetCommand.NotifyCanExecuteChanged();
    }

    /// <returns><c>true</c> if at least one setting differs from its default.</returns>
    private bool CanReset() => !Matches(_defaultSkyHubSettings);

    /// <summary>
    /// Restores and saves the default settings.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanReset))]
    private void Reset()
    {
        // The values come from a freshly constructed SkyHubSettings, so Reset restores whatever
        // that type initializes them to.
        _currentSkyHubSettings.IpAddress = _defaultSkyHubSettings.IpAddress;
        _currentSkyHubSettings.User = _defaultSkyHubSettings.User;
        _currentSkyHubSettings.Password = _defaultSkyHubSettings.Password;
        _currentSkyHubSettings.Port = _defaultSkyHubSettings.Port;
        _currentSkyHubSettings.TelemetryPort = _defaultSkyHubSettings.TelemetryPort;
        _currentSkyHubSettings.CommandsPort = _defaultSkyHubSettings.CommandsPort;

        // Stored first, then SetModel pushes the restored values back into the fields.
        _settingsService.SaveSettings();
        SetModel(_currentSkyHubSettings);

        ApplyCommand.NotifyCanExecuteChanged();
        ResetCommand.NotifyCanExecuteChanged();
    }

    /// <summary>
    /// Field-by-field equality. The decimal ports compare numerically, so 22 matches 22.0. A null
    /// field never matches a model value, so a cleared field counts as changed.
    /// </summary>
    private bool Matches(SkyHubSettings settings)
    {
        return IpAddress == settings.IpAddress
               && Username == settings.User
               && Password == settings.Password
               && Port == settings.Port
               && TelemetryPort == settings.TelemetryPort
               && CommandsPort == settings.CommandsPort;
    }
}

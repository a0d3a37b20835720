using System;
using System.ComponentModel.DataAnnotations;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Properties;
using Stat.Diagnostics;


namespace CustomPayloadMonitor.ViewModels.Settings;

internal sealed partial class QuamenexSettingsViewModel : BaseSettingsViewModel
{
    private readonly ISettingsService _settingsService;
    
    /// <summary>
    /// Default <see cref="QuamenexSettings"/> instance.
    /// </summary>
    private readonly QuamenexSettings _defaultQuamenexSettings = new()
    {
        Identifier = new Identifier 
        { 
            Id          = Resources.LabelQuamenexSettingsName,
            DisplayName = Resources.LabelQuamenexSettingsName
        }
    };
    
    /// <summary>
    /// Current <see cref="QuamenexSettings"/> instance.
    /// </summary>
    private QuamenexSettings _currentQuamenexSettings = new ();
    
    
    /// <summary>
    /// Username for QuameNex server authentication.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorUsernameRequired), AllowEmptyStrings = false)]
    [NotifyDataErrorInfo]
    [NotifyCanExecuteChangedFor(nameof(ApplySettingsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetSettingsCommand))]
    [ObservableProperty]
    private string? _user;

    
    /// <summary>
    /// Text password.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorPasswordRequired), AllowEmptyStrings = true)]
    [NotifyDataErrorInfo]
    [NotifyCanExecuteChangedFor(nameof(ApplySettingsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetSettingsCommand))]
    [ObservableProperty]
    private string? _password;


    /// <summary>
    /// IPv4 address of the active QuameNex server.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorHostRequired), AllowEmptyStrings = false)]
    [RegularExpression(@"^(\d{1,3}\.){3}\d{1,3}$|^localhost$", ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorHostFormatError))]
    [NotifyDataErrorInfo]
    [NotifyCanExecuteChangedFor(nameof(ApplySettingsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetSettingsCommand))]
    [ObservableProperty]
    private string? _host;

    
    /// <summary>
    /// Port for QuameNex server connection.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorPortRequired))]
    [Range(1, 65535, ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorPortRange))]
    [NotifyDataErrorInfo]
    [NotifyCanExecuteChangedFor(nameof(ApplySettingsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetSettingsCommand))]
    [ObservableProperty]
    private ushort? _port;

    
    /// <summary>
    /// Initializes a new instance of the <see cref="QuamenexSettingsViewModel"/> class.
    /// </summary>
    public QuamenexSettingsViewModel(ISettingsService settingsService)
    {
        _settingsService = Check.NotNull(settingsService, nameof(settingsService));
    }


    /// <summary>
    /// Validates the <see cref="QuamenexSettings"/> instance and assigns it to the internal <see cref="_currentQuamenexSettings"/> instance.
    /// </summary>
    /// <param name="settings">The instance to copy and validate new values from.</param>
    internal void SetModel(QuamenexSettings settings)
    {
        // Keeps the caller's instance rather than a copy, so Apply and Reset write straight into
        // it.
        _currentQuamenexSettings = settings;
        
        // Ensure that Default model contains valid identifier to allow "reset settings" on IP part (optional) only 
        _defaultQuamenexSettings.Identifier = _currentQuamenexSettings.Identifier;
        // Each assignment raises change notifications and re-validates the field. Through
        // NotifyCanExecuteChangedFor, Apply and Reset then re-check their CanExecute.
        Identifier = _currentQuamenexSettings.Identifier;
        User = _currentQuamenexSettings.User;
        Password = _currentQuamenexSettings.Password;
        Host = _currentQuamenexSettings.Host;
        Port = _currentQuamenexSettings.Port;
    }

    /// <summary>
    /// Checks if any settings have changed and are valid.
    /// </summary>
    /// <returns>
    ///     <c>true</c> if at least one settings item has changed and has no validation errors, otherwise <c>false</c>.
    /// </returns>
    private bool CanApplySettings()
    {
        // Runs every validator so HasErrors covers all four fields. An empty user or host, a null
        // password, a host not matching the dotted-digits or localhost pattern, or port 0 keeps
        // Apply disabled.
        ValidateAllProperties();
        
        if (HasErrors)
        {
            return !HasErrors;
        }
        
        if (_currentQuamenexSettings == null)
        {
            return false;
        }
        
        // Check if any settings have changed compared to the last saved settings.
        return User != _currentQuamenexSettings.User
               || Password != _currentQuamenexSettings.Password
               || Host != _currentQuamenexSettings.Host
               || Port != _currentQuamenexSettings.Port;
    }
    
    
    /// <summary>
    /// If the settings are valid, it saves them, and resets notify command CanExecute fields.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanApplySettings))]
    private void ApplySettings()
    {
        _currentQuamenexSettings.User = Validate.NotNull(User, nameof(User));
        _currentQuamenexSettings.Password = Validate.NotNull(Password, nameof(Password));
        _currentQuamenexSettings.Host = Validate.NotNull(Host, nameof(Host));
        // On a ushort, Range 1–65535 rejects only 0; Required catches null.
        _currentQuamenexSettings.Port = Validate.NotNull(Port, nameof(Port)).Value;
        
        // Saved before the notifications so CanApplySettings compares against the stored values.
        _settingsService.SaveSettings();
        
        // The fields now equal the model, so Apply turns disabled. Reset still reflects whether
        // they differ from the defaults.
        ApplySettingsCommand.NotifyCanExecuteChanged();
        ResetSettingsCommand.NotifyCanExecuteChanged();
    }
    
    
    /// <summary>
    /// Checks if any settings have changed or are invalid.
    /// </summary>
    /// <returns>
    ///     <c>true</c> if at least one settings item differs from default value and is not invalid, otherwise <c>false</c>.
    /// </returns>
    private bool CanResetSettings()
    {
        // Compared with the defaults, not with the saved values. No validation runs here, so Reset
        // stays available while a field is invalid.
        return User != _defaultQuamenexSettings.User 
               || Password != _defaultQuamenexSettings.Password
               || Host != _defaultQuamenexSettings.Host
               || Port != _defaultQuamenexSettings.Port;
    }
    
    
    /// <summary>
    /// Resets settings to default values, and resets notify command CanExecute fields.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanResetSettings))]
    private void ResetSettings()
    {
        // Update _currentQuamenexSettings instance, rather than update all local members using SetModel()
        _currentQuamenexSettings.User = _defaultQuamenexSettings.User;
        _currentQuamenexSettings.Password = _defaultQuamenexSettings.Password;
        _currentQuamenexSettings.Host = _defaultQuamenexSettings.Host;
        _currentQuamenexSettings.Port = _defaultQuamenexSettings.Port;
        
        // Stored first, then SetModel reloads the fields from the reset model.
        _settingsService.SaveSettings();
        // SetModel copies the current Identifier into the defaults again, so Reset never changes
        // the identifier, only the connection values.
        SetModel(_currentQuamenexSettings);
        
        ApplySettingsCommand.NotifyCanExecuteChanged();
        ResetSettingsCommand.NotifyCanExecuteChanged();
    }
}

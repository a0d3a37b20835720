/*
 * Edits one universal widget's settings through validated form properties. Initialize copies a
 * current settings object and a defaults object into the properties. ApplySettings writes the
 * edited values back into the current object and calls SaveSettings. ResetSettings copies the
 * defaults into the current object, saves, and reloads the form. Every property change re-queries
 * both commands: Apply is enabled only when all values are valid and differ from the current
 * settings, and Reset only when any value differs from the defaults.
 */
using System.ComponentModel.DataAnnotations;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Properties;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Settings;

internal sealed partial class UniversalSettingsViewModel : BaseSettingsViewModel
{
    /// <summary>
    /// SaveSettings is called with no argument, after the current settings object has already been
    /// changed in place.
    /// </summary>
    private readonly ISettingsService _settingsService;

    /// <summary>
    /// Each generated setter validates its new value and re-queries both commands, so the buttons
    /// update on every edit. With AllowEmptyStrings false, Required rejects null, empty and
    /// whitespace-only strings.
    /// </summary>
    [ObservableProperty]
    [NotifyDataErrorInfo]
    [NotifyCanExecuteChangedFor(nameof(ApplySettingsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetSettingsCommand))]
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorNameRequired), AllowEmptyStrings = false)]
    private string? _displayName;

    [ObservableProperty]
    [NotifyDataErrorInfo]
    [NotifyCanExecuteChangedFor(nameof(ApplySettingsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetSettingsCommand))]
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorShortNameRequired), AllowEmptyStrings = false)]
    private string? _displayShortName;

    [ObservableProperty]
    [NotifyDataErrorInfo]
    [NotifyCanExecuteChangedFor(nameof(ApplySettingsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetSettingsCommand))]
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorMeasurementRequired), AllowEmptyStrings = false)]
    private string? _measurement;

    /// <summary>
    /// The numeric fields are nullable so that a cleared value is null, which Required reports as
    /// an error instead of treating it as zero.
    /// </summary>
    [ObservableProperty]
    [NotifyDataErrorInfo]
    [NotifyCanExecuteChangedFor(nameof(ApplySettingsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetSettingsCommand))]
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorMinDataValueRequired))]
    private decimal? _minDataValue;

    [ObservableProperty]
    [NotifyDataErrorInfo]
    [NotifyCanExecuteChangedFor(nameof(ApplySettingsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetSettingsCommand))]
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorMaxDataValueRequired))]
    private decimal? _maxDataValue;

    /// <summary>
    /// The range 0 to 65535 spans the whole ushort range, so any value the field can hold passes
    /// it, and in practice only Required can fail here.
    /// </summary>
    [ObservableProperty]
    [NotifyDataErrorInfo]
    [NotifyCanExecuteChangedFor(nameof(ApplySettingsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ResetSettingsCommand))]
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorPayloadMessageIdRequired))]
    [Range(0, 65535, ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ErrorPayloadMessageIdRange))]
    private ushort? _payloadMessageId;

    /// <summary>
    /// Both fields hold empty objects until Initialize replaces them. The current object is changed
    /// in place by Apply and Reset, while the defaults are only read.
    /// </summary>
    private UniversalWidgetFileSettings _defaultUniversalWidgetFileSettings = new();
    private UniversalWidgetFileSettings _currentUniversalWidgetFileSettings = new();

    public UniversalSettingsViewModel(ISettingsService settingsService)
    {
        _settingsService = Check.NotNull(settingsService);
    }

    /// <summary>
    /// Both arguments must be non-null. Identifier is assigned first because DisplayName is read
    /// from it. Each assignment runs a generated setter, so validation and command notifications
    /// fire once per line.
    /// </summary>
    internal void Initialize(UniversalWidgetFileSettings universalWidgetFileSettings, UniversalWidgetFileSettings defaultUniversalWidgetFileSettings)
    {
        _currentUniversalWidgetFileSettings = Check.NotNull(universalWidgetFileSettings);
        _defaultUniversalWidgetFileSettings = Check.NotNull(defaultUniversalWidgetFileSettings);
        Identifier = _currentUniversalWidgetFileSettings.Identifier;
        DisplayName = Identifier.DisplayName;
        DisplayShortName = _currentUniversalWidgetFileSettings.DisplayShortName;
        Measurement = _currentUniversalWidgetFileSettings.Measurement;
        MinDataValue = _currentUniversalWidgetFileSettings.MinDataValue;
        MaxDataValue = _currentUniversalWidgetFileSettings.MaxDataValue;
        PayloadMessageId = _currentUniversalWidgetFileSettings.PayloadMessageId;
    }

    /// <summary>
    /// Compares against the defaults, not the current settings. For example, a cleared MinDataValue
    /// (null) against a default of 0 counts as a difference and enables Reset.
    /// </summary>
    private bool CanResetSettings()
    {
        return DisplayName != _defaultUniversalWidgetFileSettings.Identifier.DisplayName
            || DisplayShortName != _defaultUniversalWidgetFileSettings.DisplayShortName
            || Measurement != _defaultUniversalWidgetFileSettings.Measurement
            || MinDataValue != _defaultUniversalWidgetFileSettings.MinDataValue
            || MaxDataValue != _defaultUniversalWidgetFileSettings.MaxDataValue
            || PayloadMessageId != _defaultUniversalWidgetFileSettings.PayloadMessageId;
    }

    [RelayCommand(CanExecute = nameof(CanResetSettings))]
    private void ResetSettings()
    {
        // Writes into the existing current object rather than replacing it, so any other holder of
        // the same reference sees the restored values.
        _currentUniversalWidgetFileSettings.Identifier.DisplayName = _defaultUniversalWidgetFileSettings.Identifier.DisplayName;
        _currentUniversalWidgetFileSettings.DisplayShortName = _defaultUniversalWidgetFileSettings.DisplayShortName;
        _currentUniversalWidgetFileSettings.Measurement = _defaultUniversalWidgetFileSettings.Measurement;
        _currentUniversalWidgetFileSettings.MinDataValue = _defaultUniversalWidgetFileSettings.MinDataValue;
        _currentUniversalWidgetFileSettings.MaxDataValue = _defaultUniversalWidgetFileSettings.MaxDataValue;
        _currentUniversalWidgetFileSettings.PayloadMessageId = _defaultUniversalWidgetFileSettings.PayloadMessageId;
        _settingsService.SaveSettings();

        // Copies the restored values back into the form properties; without this call the form
        // would keep showing the edited values.
        Initialize(_currentUniversalWidgetFileSettings, _defaultUniversalWidgetFileSettings);
        // Notified explicitly because the comparison baseline changed without a property change. A
        // field whose form value already matched its default raises no change notification of its
        // own.
        ApplySettingsCommand.NotifyCanExecuteChanged();
        ResetSettingsCommand.NotifyCanExecuteChanged();
    }

    private bool CanApplySettings()
    {
        // Validates every property, so one invalid field disables Apply even if other fields
        // changed. Each CanExecute query also refreshes the error display for all fields.
        ValidateAllProperties();
        if (HasErrors)
        {
            return false;
        }

        // Valid input still enables Apply only when at least one of the six values differs from
        // the current settings.
        return DisplayName != _currentUniversalWidgetFileSettings.Identifier.DisplayName
            || DisplayShortName != _currentUniversalWidgetFileSettings.DisplayShortName
            || Measurement != _currentUniversalWidgetFileSettings.Measurement
            || MinDataValue != _currentUniversalWidgetFileSettings.MinDataValue
            || MaxDataValue != _currentUniversalWidgetFileSettings.MaxDataValue
            || PayloadMessageId != _currentUniversalWidgetFileSettings.PayloadMessageId;
    }

    [RelayCommand(CanExecute = nameof(CanApplySettings))]
    private void ApplySettings()
    {
        // CanApplySettings has already rejected null values through Required, so these NotNull
        // checks and the .Value reads expect non-null input.
        _currentUniversalWidgetFileSettings.Identifier.DisplayName = Validate.NotNull(DisplayName);
        _currentUniversalWidgetFileSettings.DisplayShortName = Validate.NotNull(DisplayShortName);
        _currentUniversalWidgetFileSettings.Measurement = Validate.NotNull(Measurement);
        _currentUniversalWidgetFileSettings.MinDataValue = Validate.NotNull(MinDataValue).Value;
        _currentUniversalWidgetFileSettings.MaxDataValue = Validate.NotNull(MaxDataValue).Value;
        _currentUniversalWidgetFileSettings.PayloadMessageId = Validate.NotNull(PayloadMessageId).Value;
        _settingsService.SaveSettings();

        // The form now matches the current settings, so re-querying disables Apply until the next
        // edit.
        ApplySettingsCommand.NotifyCanExecuteChanged();
        ResetSettingsCommand.NotifyCanExecuteChanged();
    }
}

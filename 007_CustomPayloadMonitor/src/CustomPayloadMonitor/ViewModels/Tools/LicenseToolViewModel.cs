/*
 * Shows the license on a remote device reached over SSH/SFTP, and lets the user upload a new one.
 * Refresh reads the device's license file once per unknown state and checks it as a PEM X.509
 * certificate. UpdateLicenseProperties copies its fields into bindable properties and builds a
 * chain against an optional bundled root certificate. Uploading first requires the device serial
 * number to match the one in the chosen certificate's subject. It then writes the file to the
 * device, keeps a local copy and triggers a new refresh.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Cpm.Licensing.Data;
using CustomPayloadMonitor.Internal;
using CustomPayloadMonitor.Internal.Logging;
using CustomPayloadMonitor.Internal.Models.Logging;
using CustomPayloadMonitor.Internal.Models.Settings;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.Properties;
using Microsoft.Extensions.Logging;
using Renci.SshNet;
using Stat.Common;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Tools;

/// <summary>
///     Implements the <see cref="ViewModelToolBase" /> class.
///     <see cref="IDisposable"/>
/// </summary>
internal sealed partial class LicenseToolViewModel : ViewModelToolBase, IDisposable
{
    #region Fields

    private readonly ILogger _logger;
    private readonly ISettingsService _settingsService;
    /// <summary>
    /// Owned by this instance and disposed in Dispose; when null, chain validation falls back to
    /// accepting an unknown certificate authority.
    /// </summary>
    private X509Certificate2? _rootCertificate;

    #region Bindable properties

    /// <summary>
    /// Null means unknown; GetLicenseFileAsync only contacts the device while this is null, so it
    /// doubles as the fetch gate.
    /// </summary>
    [ObservableProperty] private bool? _licenseExists;

    [ObservableProperty] private bool? _licenseValid;

    [ObservableProperty] private string? _licenseValidationError;

    [ObservableProperty] private string? _licenseAlternativeName;

    [ObservableProperty] private string? _licenseIssuerName;

    [ObservableProperty] private string? _licenseSubjectName;

    [ObservableProperty] private DateTime? _licenseNotBefore;

    [ObservableProperty] private DateTime? _licenseNotAfter;

    [ObservableProperty] private string? _licenseSerialNumberProperty;

    [ObservableProperty] private string? _licenseFeatures;

    /// <summary>
    /// Changes re-query CanUpdateLicenseFile, so picking or clearing a file enables or disables the
    /// update command.
    /// </summary>
    [ObservableProperty] [NotifyCanExecuteChangedFor(nameof(UpdateLicenseFileCommand))]
    private string? _licenseUploadFilePath;

    #endregion

    #endregion

    #region Create and destroy

    public LicenseToolViewModel(ISettingsService settingsService, ILoggerFactory loggerFactory)
    {
        Check.NotNull(loggerFactory);

        _logger = loggerFactory.CreateLogger(LoggerName.SkyHub.GetDescription());

        Name = Resources.ToolLicenseManagement;
        _settingsService = Check.NotNull(settingsService);

        // Loaded once here; a missing file leaves license validation in its permissive mode for
        // the lifetime of the instance.
        LoadRootCertificate();
    }

    #endregion

    #region Private properties

    /// <summary>
    /// Builds a fresh connection description on every access from the current settings, so edited
    /// settings apply to the next call; it carries a five-second timeout.
    /// </summary>
    private ConnectionInfo Connection
    {
        get
        {
            var skyHubSettings =
                _settingsService.GetSettings<SkyHubSettings>(Resources.LabelSkyHubSettingsName);

            Validate.NotNull(skyHubSettings);

            return new(skyHubSettings.IpAddress, skyHubSettings.Port, skyHubSettings.User,
                new PasswordAuthenticationMethod(skyHubSettings.User, skyHubSettings.Password))
            {
                Timeout = Constants.FiveSecondsTimeout
            };
        }
    }

    #endregion

    #region Overrides and methods implementations

    /// <inheritdoc />
    public void Dispose()
    {
        _rootCertificate?.Dispose();
        _rootCertificate = null;
    }

    /// <inheritdoc />
    internal override void Refresh()
    {
        // Fire-and-forget on the thread pool; GetLicenseFileAsync catches and logs its own
        // exceptions.
        _ = Task.Run(GetLicenseFileAsync);
    }

    /// <inheritdoc />
    internal override void SetEnabled(bool value)
    {
        Enabled = value;
    }

    #endregion

    #region Bind methods

    [RelayCommand]
    private async Task OpenLicenseFileAsync()
    {
        Validate.NotNull(App.Current, nameof(App), nameof(App.Current));
        Validate.NotNull(App.Current.DesktopLifetime!, nameof(App.Current), nameof(App.Current.DesktopLifetime));
        Validate.NotNull(App.Current.DesktopLifetime!.MainWindow!, nameof(App.Current.DesktopLifetime),
            nameof(App.Current.DesktopLifetime.MainWindow));

        // The relative "Licenses/" resolves against the current working directory, the same folder
        // UploadFileAsync copies licenses into.
        var suggestedStartLocation = await App.Current.DesktopLifetime!.MainWindow!.StorageProvider
                                              .TryGetFolderFromPathAsync(new Uri(Path.GetFullPath("Licenses/"))).ConfigureAwait(true);
        var picker = App.Current.DesktopLifetime!.MainWindow!.StorageProvider;
        var result = await picker.OpenFilePickerAsync(new()
        {
            Title = "License file",
            SuggestedStartLocation = suggestedStartLocation,
            AllowMultiple = false,
            FileTypeFilter = [new("License file") { Patterns = ["*.lic"] }]
        }).ConfigureAwait(true);

        var file = result.Count >= 1 ? result[0] : null;

        // A cancelled picker clears the path, which disables the update command.
        if (file is null)
        {
            LicenseUploadFilePath = default;
            return;
        }

        LicenseUploadFilePath = file.Path.LocalPath;
    }

    [RelayCommand(CanExecute = nameof(CanUpdateLicenseFile))]
    private async Task UpdateLicenseFileAsync()
    {
        try
        {
            // Runs before anything changes on the device; a mismatch throws and skips the upload.
            await CheckSerialNumbersAsync().ConfigureAwait(false);

            _logger.LicenseToolViewModelUpdateLicenseFileAsyncStart();
            // Resetting to unknown lets the Refresh below re-read the license instead of returning
            // early.
            LicenseExists = default; //Set to Unknown

            await UploadFileAsync().ConfigureAwait(false);

            _logger.LicenseToolViewModelUpdateLicenseFileAsyncStopSuccess();
        }
        catch (Exception e)
        {
            // Failures are only logged; Refresh still runs afterwards.
            _logger.LicenseToolViewModelUpdateLicenseFileAsyncStopError(e);
        }

        Refresh();
    }

    private bool CanUpdateLicenseFile()
    {
        // The file must still exist on disk, not merely have been selected.
        return Enabled && !string.IsNullOrWhiteSpace(LicenseUploadFilePath) && File.Exists(LicenseUploadFilePath);
    }

    #endregion

    #region Private methods

    private async Task GetLicenseFileAsync()
    {
        // Skips the fetch when the tool is disabled or the license state is already known, so
        // repeated refreshes do not reconnect.
        if (!Enabled || LicenseExists.HasValue)
        {
            return;
        }

        try
        {
            var skyHubSettings =
                _settingsService.GetSettings<SkyHubSettings>(Resources.LabelSkyHubSettingsName);

            Validate.NotNull(skyHubSettings);

            // Uses the settings directly rather than Connection, so this connection does not get
            // the five-second timeout.
            using (var sftp = new SftpClient(skyHubSettings.IpAddress, skyHubSettings.Port,
                                             skyHubSettings.User, skyHubSettings.Password))
            {
                _logger.LicenseToolViewModelGetLicenseFileAsyncChecking();
                await sftp.ConnectAsync(CancellationToken.None).ConfigureAwait(false);
                var licenseExists = await sftp.ExistsAsync("/etc/skyhub/skyhub.lic").ConfigureAwait(false);
                LicenseExists = licenseExists;
            }

            if (!LicenseExists.Value)
            {
                // A missing license clears the displayed certificate fields.
                UpdateLicenseProperties(default);
                return;
            }

            using (var ssh = new SshClient(skyHubSettings.IpAddress, skyHubSettings.Port,
                                           skyHubSettings.User, skyHubSettings.Password))
            {
                await ssh.ConnectAsync(CancellationToken.None).ConfigureAwait(false);
                _logger.LicenseToolViewModelGetLicenseFileAsyncGetting();
                using var cmd = ssh.RunCommand("cat /etc/skyhub/skyhub.lic");

                if (cmd.ExitStatus is not 0)
                {
                    // A non-zero exit from reading the file is turned into an exception that the
                    // catch below logs.
                    throw new ApplicationException(cmd.Error);
                }

                // The command output is parsed as a PEM certificate; the certificate is disposed
                // after its values are copied out.
                using var licenseCertificate = X509Certificate2.CreateFromPem(cmd.Result);
                UpdateLicenseProperties(licenseCertificate);
            }
        }
        catch (Exception e)
        {
            _logger.LicenseToolViewModelGetLicenseFileAsyncError(e);
        }
    }

    private void UpdateLicenseProperties(X509Certificate2? certificate)
    {
        if (certificate is null)
        {
            LicenseExists = false;
            LicenseValid = default;
            LicenseIssuerName = null;
            LicenseSubjectName = null;
            LicenseNotBefore = default;
            LicenseNotAfter = default;
            LicenseSerialNumberProperty = null;
            LicenseFeatures = string.Empty;
            return;
        }

        LicenseExists = true;
        // Takes the first DNS name of the single subject-alternative-name extension, or null when
        // there is none.
        LicenseAlternativeName = certificate.Extensions.OfType<X509SubjectAlternativeNameExtension>()
                                            .SingleOrDefault()?.EnumerateDnsNames().FirstOrDefault();
        LicenseIssuerName = certificate.Issuer;
        LicenseSubjectName = certificate.Subject;
        LicenseNotBefore = certificate.NotBefore;
        LicenseNotAfter = certificate.NotAfter;
        LicenseSerialNumberProperty = certificate.SerialNumber;

        // The extension is looked up by its OID string; its absence yields null features rather
        // than an empty string.
        var ext = certificate.Extensions["1.7.7.7"];
        if (ext is null)
        {
            LicenseFeatures = null;
        }
        else
        {
            // The raw extension bytes are treated as UTF-8 text. Enum display names are replaced
            // by their descriptions, and comma separators become line breaks, so "A, B" is shown
            // as two lines.
            var strLicenseFeatures = Encoding.UTF8.GetString(ext.RawData);
            LicenseFeatures = strLicenseFeatures.ReplaceEnumDisplayNamesToDescriptions<LicenseFeature>()
                                                .Replace(", ", Environment.NewLine, StringComparison.InvariantCulture);
        }

        using var chain = new X509Chain();
        // Revocation is not checked, so building the chain needs no network access.
        chain.ChainPolicy = new()
        {
            RevocationMode = X509RevocationMode.NoCheck
        };

        if (_rootCertificate is not null)
        {
            chain.ChainPolicy.CustomTrustStore.Add(_rootCertificate);
            // With the bundled root, only chains ending at that certificate count as valid.
            chain.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
        }
        else
        {
            chain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
        }

        LicenseValid = chain.Build(certificate);
        // On failure, every chain status message is joined with spaces into one error string.
        LicenseValidationError = LicenseValid == false
            ? string.Join(" ", chain.ChainStatus.Select(cs => cs.StatusInformation))
            : null;
    }

    /// <summary>
    /// Releases any earlier certificate before loading so it is not leaked when called again.
    /// </summary>
    private void LoadRootCertificate()
    {
        if (_rootCertificate is not null)
        {
            _rootCertificate.Dispose();
            _rootCertificate = null;
        }

        var path = Assembly.GetEntryAssembly()?.Location;

        if (path is null)
        {
            return;
        }

        var folder = Path.GetDirectoryName(path);

        if (String.IsNullOrEmpty(folder))
        {
            return;
        }

        // Looks for the root certificate in a "firmware" folder beside the entry assembly; any
        // missing piece just leaves it null.
        var rootPath = Path.Combine(folder, "firmware", "SkyHubV3.crt");

        if (!File.Exists(rootPath))
        {
            return;
        }

        _rootCertificate = new X509Certificate2(rootPath);
    }

    private async Task CheckSerialNumbersAsync()
    {
        var skyHubSn = await GetSkyHubSerialNumberAsync().ConfigureAwait(false);
        var licenseSn = GetLicenseSkyHubSerialNumber();

        // Compares the six-character serial prefixes taken from the device and from the
        // certificate subject.
        if (skyHubSn == licenseSn)
        {
            return;
        }

        throw new ApplicationException(Resources.ErrorCheckSerialNumbers(licenseSn, skyHubSn));
    }

    private async Task<string> GetSkyHubSerialNumberAsync()
    {
        using var ssh = new SshClient(Connection);

        // A newly created client is not connected yet, so this always connects.
        if (!ssh.IsConnected)
        {
            await ssh.ConnectAsync(CancellationToken.None).ConfigureAwait(false);
        }

        using var cmd = ssh.RunCommand("cat /etc/skyhub/serial_number");
        if (cmd.ExitStatus != 0 || String.IsNullOrWhiteSpace(cmd.Result))
        {
            throw new ApplicationException(Resources.ErrorGettingSerialNumber);
        }

        // Keeps the first six characters; output shorter than six characters throws an
        // out-of-range exception.
        return cmd.Result[..6];
    }

    private string GetLicenseSkyHubSerialNumber()
    {
        Validate.NotEmpty(LicenseUploadFilePath);

        using var licenseCertificate = new X509Certificate2(LicenseUploadFilePath);
        // Takes the six characters after the first three; for a subject such as "CN=123456-X" this
        // yields "123456".
        var licenceSerialNumber = licenseCertificate.Subject[3..9];

        return licenceSerialNumber;
    }

    private async Task UploadFileAsync()
    {
        Validate.NotEmpty(LicenseUploadFilePath);

        // Path of the local archive copy, keeping the chosen file's name.
        var copyFilePath = Path.Combine("Licenses/", Path.GetFileName(LicenseUploadFilePath));

        await using var uploadFileStream = File.OpenRead(LicenseUploadFilePath);

        using (var sftp = new SftpClient(Connection))
        {
            if (!sftp.IsConnected)
            {
                await sftp.ConnectAsync(CancellationToken.None).ConfigureAwait(false);
            }

            // Overwrites the license file on the device with the selected file's contents.
            sftp.UploadFile(uploadFileStream, "/etc/skyhub/skyhub.lic");
            sftp.Disconnect();
        }

        // Skips the copy when the user picked a file already in the Licenses folder; File.Create
        // would otherwise truncate the source it is reading from.
        if (Path.GetFullPath(copyFilePath) == Path.GetFullPath(LicenseUploadFilePath))
        {
            return;
        }

        // The upload read the stream to its end, so it is rewound before being copied locally.
        uploadFileStream.Seek(0, SeekOrigin.Begin);

        await using var copyFileStream = File.Create(copyFilePath);
        await uploadFileStream.CopyToAsync(copyFileStream).ConfigureAwait(false);
    }

    #endregion
}

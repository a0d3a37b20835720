/*
 * Holds the state behind the license activation window as one shared instance: the entered key, a
 * status message and whether a license is active. Activating or deactivating calls
 * LicenseController, then rereads its activation flag to refresh IsLicenseAvtivated and to pick
 * the message shown to the user.
 */
using CustomPayloadMonitor;
using CustomPayloadMonitor.License;
using CustomPayloadMonitor.ViewModels;
using CustomPayloadMonitor.Views;
using System.Reactive;
using ReactiveUI;

namespace CustomPayloadMonitor.ViewModels
{
    public class LicenseActivationViewModel : Legacy.ReactiveViewModelBase
    {
        private const string ActivatedText = "The key successfully activated";
        private const string DeactivatedText = "The key successfully deactivated";
        private const string WrongKeyText = "The key is incorrect";
        private const string DeactivationErrorText = "Deactivation error";

        private static LicenseActivationViewModel instance;

        private string _licenseKey;
        private string _licenseKeyInfo;
        /// <summary>
        /// Seeded from LicenseController when the instance is built, so the view starts with the
        /// current activation state rather than false.
        /// </summary>
        private bool _isLicenseActivated = LicenseController.IsLicenseAсtivated;

        private ReactiveCommand<Unit, Unit> Activate { get; set; }
        private ReactiveCommand<Unit, Unit> Deactivate { get; set; }

        public bool IsLicenseAvtivated
        {
            get => _isLicenseActivated;
            protected set => this.RaiseAndSetIfChanged(ref _isLicenseActivated, value);
        }

        public string LicenseKey
        {
            get => _licenseKey;
            set => this.RaiseAndSetIfChanged(ref _licenseKey, value);
        }

        public string LicenseKeyInfo
        {
            get => _licenseKeyInfo;
            set => this.RaiseAndSetIfChanged(ref _licenseKeyInfo, value);
        }

        /// <summary>
        /// Private so GetWindow is the only way to get an instance; each command wraps one of the
        /// two handlers below.
        /// </summary>
        private LicenseActivationViewModel()
        {            
            Activate = ReactiveCommand.Create(ActivateLicense);
            Deactivate = ReactiveCommand.Create(DeactivateLicense);
        }

        private void ActivateLicense()
        {
            // Success is not taken from this call; the controller's flag is read back afterwards,
            // and if it is false WrongKeyText is shown.
            LicenseController.ActivateLicense(LicenseKey);
            IsLicenseAvtivated = LicenseController.IsLicenseAсtivated;
            LicenseKeyInfo = IsLicenseAvtivated ? ActivatedText : WrongKeyText;
        }

        private void DeactivateLicense()
        {
            LicenseController.DeactivateLicense();
            IsLicenseAvtivated = LicenseController.IsLicenseAсtivated;
            LicenseKeyInfo = IsLicenseAvtivated ? DeactivatedText : DeactivationErrorText;
        }

        private static object locker = new object();
        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the instance exists, and
        /// the inner test stops two threads that both saw null from each building one.
        /// </summary>
        public static LicenseActivationViewModel GetWindow()
        {
            if (instance == null)
                lock (locker)
                {
                    if (instance == null)
                        instance = new LicenseActivationViewModel();
                }

            return instance;
        }
    }
}

/*
 * Holds one process-wide license flag that starts activated. Deactivation clears it, and
 * activation sets it again only when the key equals the expected text.
 */
namespace CustomPayloadMonitor.License
{
    public static class LicenseController
    {
        public static bool IsLicenseAсtivated { get; private set; } = true;

        public static void DeactivateLicense()
        {
            IsLicenseAсtivated = false;
        }

        public static void ActivateLicense(string key)
        {
            if (key == "Activate me")
                IsLicenseAсtivated = true;
        }
    }
}

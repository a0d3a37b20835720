/*
 * Reads two localized strings from the assembly's embedded resources by property name and returns
 * an empty string when one is missing.
 */
using System.Resources;

namespace Stat.Logging.Properties;

public static class Resources
{
    private static readonly ResourceManager s_resourceManager = new("Stat.Logging.Properties.Resources", typeof(Resources).Assembly);

    public static string Defined => s_resourceManager.GetString(nameof(Defined)) ?? string.Empty;

    public static string NotDefined => s_resourceManager.GetString(nameof(NotDefined)) ?? string.Empty;
}

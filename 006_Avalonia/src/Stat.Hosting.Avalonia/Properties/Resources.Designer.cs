using System.Reflection;
using System.Resources;

namespace Stat.Hosting.Avalonia.Properties;

public static class Resources
{
    private static readonly ResourceManager _resourceManager =
        new("Stat.Hosting.Avalonia.Properties.Resources", typeof(Resources).GetTypeInfo().Assembly);

    public static string LogProgramStopError => GetString(nameof(LogProgramStopError));

    internal static string GetString(string name, params string[] formatterNames)
    {
        string value = _resourceManager.GetString(name) ?? string.Empty;

        for (var i = 0; i < formatterNames.Length; ++i)
        {
            value = value.Replace("{" + formatterNames[i] + "}", $"{{{i}}}");
        }

        return value;
    }
}

using Microsoft.Extensions.Logging;

namespace Stat.Logging;

/// <summary>
/// Receives the messages that the program shows to its user.
/// </summary>
public interface IUserInterfaceLogger
{
    void WriteMessageLog(string category, string message, LogLevel logLevel, Exception? exception = null);
}

public sealed class NullUserInterfaceLogger : IUserInterfaceLogger
{
    public static NullUserInterfaceLogger Instance { get; } = new();

    private NullUserInterfaceLogger()
    {
    }

    public void WriteMessageLog(string category, string message, LogLevel logLevel, Exception? exception = null)
    {
    }
}

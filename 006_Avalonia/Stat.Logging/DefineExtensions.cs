/*
 * Gives LoggerMessage.Define-style logging for seven arguments. The format's named placeholders
 * are read once, and the returned action formats the message only when the logger is enabled,
 * passing each name/value pair as state.
 */
using System.Globalization;
using System.Text.RegularExpressions;

using Microsoft.Extensions.Logging;

namespace Stat.Logging;

/// <summary>
/// <see cref="LoggerMessage.Define"/> for more type arguments than it takes.
/// </summary>
public static class DefineExtensions
{
    private static readonly Regex s_placeholder = new(@"\{([^{}:,]+)");

    public static Action<ILogger, T1, T2, T3, T4, T5, T6, T7, Exception?> Define<T1, T2, T3, T4, T5, T6, T7>(
        LogLevel logLevel, EventId eventId, string formatString)
    {
        string[] names = s_placeholder.Matches(formatString).Select(match => match.Groups[1].Value).ToArray();
        int index = 0;
        // Each placeholder name becomes its index and keeps its format part, so "{Count:N0} in
        // {Path}" becomes "{0:N0} in {1}" for string.Format.
        string format = s_placeholder.Replace(formatString, _ => "{" + index++.ToString(CultureInfo.InvariantCulture));

        return (logger, arg1, arg2, arg3, arg4, arg5, arg6, arg7, exception) =>
        {
            if (!logger.IsEnabled(logLevel))
            {
                return;
            }

            object?[] values = [arg1, arg2, arg3, arg4, arg5, arg6, arg7];
            // Zip pairs names with arguments by position and stops at the shorter list.
            var state = new List<KeyValuePair<string, object?>>(names.Zip(values, (name, value) => new KeyValuePair<string, object?>(name, value)))
            {
                new("{OriginalFormat}", formatString),
            };
            string message = string.Format(CultureInfo.InvariantCulture, format, values);
            // The formatter returns the message built above and ignores the state.
            logger.Log(logLevel, eventId, state, exception, (_, _) => message);
        };
    }
}

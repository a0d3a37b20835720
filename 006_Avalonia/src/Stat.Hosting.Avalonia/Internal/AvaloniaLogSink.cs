/*
 * Adapts Avalonia's log sink interface to a Microsoft ILogger. Events below the configured level
 * or outside the configured areas are dropped. The rest are rendered to plain text and logged with
 * the area as the event name. Rendering fills each brace placeholder with the next value in quotes
 * and appends the source's type name and hash code. Options are read once at construction, so
 * later configuration reloads do not change the filter.
 */
using Avalonia.Logging;
using Avalonia.Utilities;

using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

using Stat.Hosting.Avalonia.Internal.Logging;
using Stat.Hosting.Avalonia.Options;

using System.ComponentModel;

namespace Stat.Hosting.Avalonia.Internal;

internal sealed class AvaloniaLogSink : ILogSink
{
    private readonly ILogger<AvaloniaLogSink> _logger;
    private readonly AvaloniaLogSinkOptions _avaloniaLogSinkOptions;

    public AvaloniaLogSink(IOptionsMonitor<AvaloniaLogSinkOptions> optionsAccessor, ILogger<AvaloniaLogSink> logger)
    {
        _logger = Diagnostics.Check.NotNull(logger);
        _avaloniaLogSinkOptions = Diagnostics.Check.NotNull(optionsAccessor)!.CurrentValue;
    }

    /// <summary>
    /// Example: with level Warning and Areas ["Binding"], a Warning from area Layout is rejected;
    /// with Areas null every area passes once the level is met.
    /// </summary>
    public bool IsEnabled(LogEventLevel level, string area)
    {
        return level >= _avaloniaLogSinkOptions.LogEventLevel
            && (_avaloniaLogSinkOptions.Areas is string[] areas
                ? areas.Contains(area)
                : true);
    }

    public void Log(LogEventLevel level, string area, object? source, string messageTemplate)
    {
        if (IsEnabled(level, area) is false)
        {
            return;
        }

        // The level is cast by numeric value to LogLevel; this overload passes no values, so every
        // placeholder renders as ''.
        _logger.Log((LogLevel)level, new EventId(0, area), Format<object, object, object>(area, messageTemplate, source, values: null)!);
    }

    public void Log(LogEventLevel level, string area, object? source, string messageTemplate, params object?[] propertyValues)
    {
        if (IsEnabled(level, area) is false)
        {
            return;
        }

        _logger.Log((LogLevel)level, new EventId(0, area), Format(area, messageTemplate, source, propertyValues)!);
    }

    [Localizable(false)]
    private static string Format<T0, T1, T2>(string area, string template, object? source, IReadOnlyList<object?>? values)
    {
        // The builder comes from the per-thread cache and is returned through GetStringAndRelease,
        // so it must not be kept after this method returns.
        var sb = StringBuilderCache.Acquire(template.Length);
        var r = new CharacterReader(template.AsSpan());
        var i = 0;
        _ = sb.Append('[').Append(area).Append("] ");

        while (r.End is false)
        {
            char c = r.Take();
            if (c != '{')
            {
                _ = sb.Append(c);
            }
            else
            {
                // Placeholder names are skipped and values are taken by position. A doubled brace
                // emits a single {, while } outside a placeholder is copied as is.
                if (r.Peek != '{')
                {
                    _ = sb.Append('\'').Append(values?[i++]).Append('\'');
                    _ = r.TakeUntil('}');
                    _ = r.Take();
                }
                else
                {
                    _ = sb.Append('{');
                    _ = r.Take();
                }
            }
        }

        if (source is not null)
        {
            _ = sb.Append(" (").Append(source.GetType().Name).Append(" #").Append(source.GetHashCode()).Append(')');
        }

        return StringBuilderCache.GetStringAndRelease(sb);
    }

    [Localizable(false)]
    private static string Format(string area, string template, object? source, IReadOnlyList<object?> values)
    {
        var sb = StringBuilderCache.Acquire(template.Length);
        var r = new CharacterReader(template.AsSpan());
        var i = 0;

        _ = sb.Append('[').Append(area).Append(']');

        while (r.End is false)
        {
            char c = r.Take();
            if (c != '{')
            {
                _ = sb.Append(c);
            }
            else
            {
                if (r.Peek != '{')
                {
                    // Example: template "Set {Name} to {Value}" with values ["x"] and area Binding
                    // gives "[Binding]Set 'x' to ''": placeholders past the value count render as
                    // empty quotes.
                    _ = sb.Append('\'').Append(i < values.Count ? values[i++] : null).Append('\'');
                    _ = r.TakeUntil('}');
                    _ = r.Take();
                }
                else
                {
                    _ = sb.Append('{');
                    _ = r.Take();
                }
            }
        }

        if (source is not null)
        {
            // Unlike the generic overload, no space separates the area bracket or the source part
            // from the text.
            _ = sb.Append('(').Append(source.GetType().Name).Append(" #").Append(source.GetHashCode()).Append(')');
        }

        return StringBuilderCache.GetStringAndRelease(sb);
    }
}

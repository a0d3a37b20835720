/*
 * Minimum level and optional area list for the Avalonia log sink; null Areas accepts every area.
 */
using Avalonia.Logging;

using System.ComponentModel.DataAnnotations;

namespace Stat.Hosting.Avalonia.Options;

public sealed class AvaloniaLogSinkOptions
{
    [Required]
    public LogEventLevel LogEventLevel { get; set; }

    public string[]? Areas { get; set; }
}

/*
 * Copies a StringBuilder's text to the clipboard of the window supplied at construction and
 * returns the pending write task.
 */
using System.Text;
using System.Threading.Tasks;
using Avalonia.Controls;
using CustomPayloadMonitor.Internal.Services.Interfaces;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.Internal.Services;

internal sealed class ClipboardService : IClipboardService
{
    private readonly Window _target;

    internal ClipboardService (Window targetWindow)
    {
        _target = Check.NotNull(targetWindow);
    }

    public Task WriteStringBuilderAsync (StringBuilder stringBuilder)
    {
        // ToString snapshots the text now, so later edits to the builder don't reach the
        // clipboard.
        return Validate.NotNull(_target.Clipboard).SetTextAsync(Check.NotNull(stringBuilder).ToString());
    }
}

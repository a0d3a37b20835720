/*
 * Carries a dialog's window reference and whether the dialog was accepted.
 */
using Avalonia.Controls;

namespace CustomPayloadMonitor.Internal.Models;

internal sealed class DialogCloseResult
{
    internal Window? DialogWindow { get; init; }

    internal bool Accepted { get; init; }
}

/*
 * Backs a simple text dialog. The toolkit generates observable Title and DialogText properties
 * from the fields, and the generated Close command stores the accepted flag from its argument and
 * then closes that argument's window when one is given.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CustomPayloadMonitor.Internal.Models;
using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Dialogs;

internal sealed partial class DialogViewModel : ViewModelBase
{
    [ObservableProperty]
    private string _title = string.Empty;

    [ObservableProperty]
    private string _dialogText = string.Empty;

    internal bool CloseActionAccepted { get; private set; }

    [RelayCommand]
    private void Close(DialogCloseResult dialogCloseResult)
    {
        CloseActionAccepted = dialogCloseResult.Accepted;
        dialogCloseResult.DialogWindow?.Close();
    }
}

/*
 * Shared base for view models that adds property validation from ObservableValidator.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace CustomPayloadMonitor.ViewModels;

internal class ViewModelBase : ObservableValidator
{
    public ViewModelBase()
    {
    }
}

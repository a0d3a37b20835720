/*
 * Avalonia data template that finds a view for a view-model by naming convention. It takes the
 * view-model's full type name and replaces "ViewModel" with "View". The view comes from the host's
 * service container first, or else from its parameterless constructor, and a TextBlock placeholder
 * stands in when no type or instance is found.
 */
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Markup.Xaml.Templates;
using CommunityToolkit.Mvvm.ComponentModel;
using CustomPayloadMonitor.ViewModels;
using Stat.Hosting.Avalonia;

namespace CustomPayloadMonitor.Internal.Services;

internal sealed class NavigationPageFactory : IDataTemplate
{
    public bool Match(object? data) => data is ViewModelBase or ObservableObject;

    [System.ComponentModel.Localizable(false)]
    public Control Build(object? param)
    {
        if (param is null)
        {
            return GetView(null);
        }

        var paramType = param.GetType();

        if (paramType is null || string.IsNullOrWhiteSpace(paramType.FullName))
        {
            return GetView(null);
        }

        // For example, App.ViewModels.MainViewModel becomes App.Views.MainView; every occurrence
        // is replaced. Type.GetType, given a name without an assembly, searches only the calling
        // assembly and the core library.
        var view = GetView(Type.GetType(paramType.FullName.Replace("ViewModel", "View", StringComparison.InvariantCulture)));

        // A view that already has a DataContext keeps it; only a view without one is bound to the
        // view-model.
        if (view.DataContext is null)
        {
            view.DataContext = param;
        }

        return view;
    }

    [System.ComponentModel.Localizable(false)]
    private static Control GetView(Type? viewType)
    {
        if (viewType is null)
        {
            return
                new TextBlock
                {
                    Text = "View not found. View viewType is not defined."
                };
        }

        return GenericHost.GetHostInstance().Services.GetService(viewType) as Control
               ?? Activator.CreateInstance(viewType) as Control
               ?? new TextBlock { Text = $"View not found: {viewType.FullName}" };
    }
}

using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

using Microsoft.Extensions.DependencyInjection;

using CustomPayloadMonitor.Views.Dialogs;
using CustomPayloadMonitor.Views.Pages;
using CustomPayloadMonitor.ViewModels.Dialogs;
using CustomPayloadMonitor.Properties;

using Stat.Diagnostics;
using CustomPayloadMonitor.Internal.Models;

namespace CustomPayloadMonitor.Internal.Services;

/// <summary>
/// Provides services for dialogs management
/// </summary>
internal static class DialogsService
{
    /// <summary>
    /// Show the update dialog for the application
    /// </summary>
    /// <param name="serviceProvider">Service container to use</param>
    /// <param name="changelogs">The changelogs collection</param>
    /// <returns>
    /// True if operation is completed, False if operation was cancelled
    /// </returns>
    /// <exception cref="ArgumentNullException">serviceprovider null reference</exception>
    internal static async Task<Boolean> ShowUpdateDialogAsync(IServiceProvider serviceProvider, Collection<ChangelogModel> changelogs)
    {
        // Both arguments are checked before anything is resolved, so a null argument fails before
        // any window is created.
        _ = Check.NotNull(serviceProvider, "serviceProvider");
        _ = Check.NotNull(changelogs, "changelogs");

        // GetRequiredService throws when the type is not registered, so every dialog type used
        // here must be in the container.
        UpdateDialogViewModel context = serviceProvider.GetRequiredService<UpdateDialogViewModel>();
        // The changelogs are supplied before the view model becomes the DataContext, so the
        // bindings see them when the window first opens.
        context.SetChangelogs(changelogs);

        UpdateDialogView view = serviceProvider.GetRequiredService<UpdateDialogView>();
        // The dialog is owned by the main window and should not appear as a separate taskbar
        // entry.
        view.ShowInTaskbar = false;
        // DataContext is assigned before ShowDialog so the bindings resolve against the configured
        // view model from the first render.
        view.DataContext = context;
        // Shell is the owner passed to ShowDialog, which makes the dialog modal to the main
        // window.
        Shell mainWindow = serviceProvider.GetRequiredService<Shell>();
        // The continuation may resume off the UI thread. Code after this await must therefore not
        // touch the view, and it only reads the view model.
        await view.ShowDialog(mainWindow).ConfigureAwait(false);

        // The result is whatever the bound view model holds once the modal dialog has closed. The
        // view is not consulted.
        return context.CloseActionAccepted;
    }


    /// <summary>
    /// Show the power confirmation dialog to fire or not
    /// </summary>
    /// <param name="serviceProvider">Service container to use</param>
    /// <returns>
    /// True if operation is completed, False if operation was cancelled
    /// </returns>
    /// <exception cref="ArgumentNullException">serviceprovider null reference</exception>
    internal static async Task<Boolean> ShowPowerConfirmationDialogAsync(IServiceProvider serviceProvider)
    {
        _ = Check.NotNull(serviceProvider, "serviceProvider");

        // The remaining confirmation dialogs share DialogView and DialogViewModel and differ only
        // in the resource strings set on the context.
        DialogViewModel context = serviceProvider.GetRequiredService<DialogViewModel>();
        context.DialogText = Resources.PowerConfirmationDialogText;
        context.Title = Resources.PowerConfirmationDialogTitle;

        DialogView view = serviceProvider.GetRequiredService<DialogView>();
        view.ShowInTaskbar = false;
        view.DataContext = context;
        Shell mainWindow = serviceProvider.GetRequiredService<Shell>();
        await view.ShowDialog(mainWindow).ConfigureAwait(false);

        return context.CloseActionAccepted;
    }

    /// <summary>
    /// Show the grasshopper command confirmation dialog to fire or not
    /// </summary>
    /// <param name="serviceProvider">Service container to use</param>
    /// <returns>
    /// True if operation is completed, False if operation was cancelled
    /// </returns>
    /// <exception cref="ArgumentNullException">serviceprovider null reference</exception>
    internal static async Task<Boolean> ShowGrasshopperConfirmationDialogAsync(IServiceProvider serviceProvider)
    {
        _ = Check.NotNull(serviceProvider, "serviceProvider");

        DialogViewModel context = serviceProvider.GetRequiredService<DialogViewModel>();
        context.DialogText = Resources.GrasshopperConfirmationDialogText;
        context.Title = Resources.GrasshopperConfirmationDialogTitle;

        DialogView view = serviceProvider.GetRequiredService<DialogView>();
        view.ShowInTaskbar = false;
        view.DataContext = context;
        Shell mainWindow = serviceProvider.GetRequiredService<Shell>();
        await view.ShowDialog(mainWindow).ConfigureAwait(false);

        return context.CloseActionAccepted;
    }

    /// <summary>
    /// Show the terrain following command confirmation dialog to fire or not
    /// </summary>
    /// <param name="serviceProvider">Service container to use</param>
    /// <returns>
    /// True if operation is completed, False if operation was cancelled
    /// </returns>
    /// <exception cref="ArgumentNullException">serviceprovider null reference</exception>
    internal static async Task<Boolean> ShowTerrainFollowingConfirmationDialogAsync(IServiceProvider serviceProvider)
    {
        _ = Check.NotNull(serviceProvider, "serviceProvider");

        DialogViewModel context = serviceProvider.GetRequiredService<DialogViewModel>();
        context.DialogText = Resources.TerrainFollowingConfirmationDialogText;
        context.Title = Resources.TerrainFollowingConfirmationDialogTitle;

        DialogView view = serviceProvider.GetRequiredService<DialogView>();
        view.ShowInTaskbar = false;
        view.DataContext = context;
        Shell mainWindow = serviceProvider.GetRequiredService<Shell>();
        await view.ShowDialog(mainWindow).ConfigureAwait(false);

        return context.CloseActionAccepted;
    }

    /// <summary>
    /// Show the erase all log files confirmation dialog to fire or not
    /// </summary>
    /// <param name="serviceProvider">Service container to use</param>
    /// <returns>
    /// True if operation is completed, False if operation was cancelled
    /// </returns>
    /// <exception cref="ArgumentNullException">serviceprovider null reference</exception>
    internal static async Task<Boolean> ShowEraseAllLogFilesConfirmationDialogAsync(IServiceProvider serviceProvider)
    {
        _ = Check.NotNull(serviceProvider, "serviceProvider");

        DialogViewModel context = serviceProvider.GetRequiredService<DialogViewModel>();
        context.DialogText = Resources.EraseAllLogFilesConfirmationDialogText;
        context.Title = Resources.EraseAllLogFilesConfirmationDialogTitle;

        DialogView view = serviceProvider.GetRequiredService<DialogView>();
        view.ShowInTaskbar = false;
        view.DataContext = context;
        Shell mainWindow = serviceProvider.GetRequiredService<Shell>();
        await view.ShowDialog(mainWindow).ConfigureAwait(false);

        return context.CloseActionAccepted;
    }

    /// <summary>
    /// Show the erase the files for all dates or the files of today?
    /// </summary>
    /// <param name="serviceProvider">Service container to use</param>
    /// <param name="forAllDates">True erase log files for all dates from the specified extensions</param>
    /// <param name="extensions">A <see cref="ReadOnlyCollection{String}"/> containing the extensions of the log that are going to be delete</param>
    /// <returns>
    ///  True if operation is completed, False if operation was cancelled
    /// </returns>
    /// <exception cref="ArgumentNullException">serviceprovider null reference</exception>
    [Localizable(false)]
    internal static async Task<Boolean> ShowEraseLogFilesConfirmationDialogAsync(
        IServiceProvider serviceProvider,
        Boolean forAllDates,
        ReadOnlyCollection<String> extensions)
    {
        _ = Check.NotNull(serviceProvider, "serviceProvider");
        _ = Check.NotNull(extensions, "extensions");

        DialogViewModel context = serviceProvider.GetRequiredService<DialogViewModel>();
        // Both branches of forAllDates share the erase-all title. Only the body text below depends
        // on the flag.
        context.Title = Resources.EraseAllLogFilesConfirmationDialogTitle;

        String text = forAllDates ? Resources.EraseAllDatesLogFilesConfirmationDialogText : Resources.EraseTodayLogFilesConfirmationDialogText;
        String prependText = String.Empty;

        // This guard is needed because [..^1] on an empty string throws. With no extensions the
        // brackets stay empty and the text ends in " ()?". Trim also strips leading whitespace
        // from the first extension.
        if (extensions.Count > 0)
        {
            // Each extension gets "; " appended, so ["log", "txt"] becomes "log; txt; ". Trim then
            // drops the trailing space and [..^1] drops the last ';', giving "log; txt" and the
            // text "... (log; txt)?".
            prependText = System.Linq.Enumerable.Aggregate(extensions, prependText, (current, ex) => current + ex + "; ");
            prependText = prependText.Trim();
            prependText = prependText[..^1];
        }

        // DialogText is set here, after the title, because it needs the extension list built
        // above.
        context.DialogText = text + " (" + prependText + ")?";

        DialogView view = serviceProvider.GetRequiredService<DialogView>();
        view.ShowInTaskbar = false;
        view.DataContext = context;
        Shell mainWindow = serviceProvider.GetRequiredService<Shell>();
        await view.ShowDialog(mainWindow).ConfigureAwait(false);

        return context.CloseActionAccepted;
    }

    /// <summary>
    /// Show the reset settings confirmation dialog to fire or not
    /// </summary>
    /// <param name="serviceProvider">Service container to use</param>
    /// <returns>
    /// True if operation is completed, False if operation was cancelled
    /// </returns>
    /// <exception cref="ArgumentNullException">serviceprovider null reference</exception>
    internal static async Task<Boolean> ShowResetSettingsConfirmationDialogAsync(IServiceProvider serviceProvider)
    {
        _ = Check.NotNull(serviceProvider, "serviceProvider");

        DialogViewModel context = serviceProvider.GetRequiredService<DialogViewModel>();
        context.DialogText = Resources.ResetSettingsConfirmationDialogText;
        context.Title = Resources.ResetSettingsConfirmationDialogTitle;

        DialogView view = serviceProvider.GetRequiredService<DialogView>();
        view.ShowInTaskbar = false;
        view.DataContext = context;
        Shell mainWindow = serviceProvider.GetRequiredService<Shell>();
        await view.ShowDialog(mainWindow).ConfigureAwait(false);

        return context.CloseActionAccepted;
    }

    /// <summary>
    /// Show the reload confirmation dialog to fire or not
    /// </summary>
    /// <param name="serviceProvider">Service container to use</param>
    /// <returns>
    /// True if operation is completed, False if operation was cancelled
    /// </returns>
    /// <exception cref="ArgumentNullException">serviceprovider null reference</exception>
    internal static async Task<Boolean> ShowReloadConfirmationDialogAsync(IServiceProvider serviceProvider)
    {
        _ = Check.NotNull(serviceProvider, "serviceProvider");

        DialogViewModel context = serviceProvider.GetRequiredService<DialogViewModel>();
        context.DialogText = Resources.ReloadConfirmationDialogText;
        context.Title = Resources.RealoadConfirmationDialogTitle;

        DialogView view = serviceProvider.GetRequiredService<DialogView>();
        view.ShowInTaskbar = false;
        view.DataContext = context;
        Shell mainWindow = serviceProvider.GetRequiredService<Shell>();
        await view.ShowDialog(mainWindow).ConfigureAwait(false);

        return context.CloseActionAccepted;
    }
}

/*
 * Holds what a payloads page binds to: the navigation service it is given, and a settings view
 * model that the factory service builds from the page's localized title.
 */
using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.ViewModels.Settings;

using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Pages;

internal sealed class PagePayloadsViewModel : ViewModelBase
{
	#region Properties

	internal INavigationService NavigationService { get; }

	internal SettingsViewModel PayloadsSettingsViewModel { get; }

	#endregion

	#region Constructors

	public PagePayloadsViewModel(IFactoryService factoryService, INavigationService navigationService)
	{
		Check.NotNull(factoryService, nameof(factoryService));

		NavigationService = Check.NotNull(navigationService, nameof(navigationService));
		// The cast throws InvalidCastException if the factory returns any other settings view
		// model type, so construction fails instead of leaving the property null.
		PayloadsSettingsViewModel = (SettingsViewModel)factoryService.GetSettingsViewModel(Properties.Resources.LabelPagePayloadsTitle);
	}

	#endregion
}

/*
 * Exposes the settings view models held by the factory service, minus the one whose Id equals the
 * payloads-page title resource, and tracks which one is displayed. The constructor picks the entry
 * whose Id matches the SkyHub settings name as the first displayed item. Choosing another entry
 * swaps in the instance the factory returns for that entry's Id and InstanceIndex.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using CommunityToolkit.Mvvm.ComponentModel;

using CustomPayloadMonitor.Internal.Services.Interfaces;
using CustomPayloadMonitor.ViewModels.Settings;

using Stat.Diagnostics;

namespace CustomPayloadMonitor.ViewModels.Pages;

internal sealed partial class PageSettingsViewModel : ViewModelBase
{
	#region Fields

	private readonly IFactoryService _factoryService;

	#endregion

	#region Properties

	[ObservableProperty]
	private BaseSettingsViewModel _displayedSettings = new BaseSettingsViewModel();

	internal INavigationService NavigationService { get; }

	/// <summary>
	/// This is a query over the factory's live collection, so every read filters it again and sees
	/// the current contents.
	/// </summary>
	internal IEnumerable<BaseSettingsViewModel> SettingsViewModels => _factoryService.SettingsViewModels.Where(svm => svm.Identifier.Id != Properties.Resources.LabelPagePayloadsTitle);

	#endregion

	#region Constructors

	public PageSettingsViewModel(IFactoryService factoryService, INavigationService navigationService)
	{
		_factoryService = Check.NotNull(factoryService, nameof(factoryService));
		NavigationService = Check.NotNull(navigationService, nameof(navigationService));

		// Single throws if the filtered list holds no match or more than one.
		DisplayedSettings = SettingsViewModels.Single(svm => svm.Identifier.Id == CustomPayloadMonitor.Properties.Resources.LabelSkyHubSettingsName);

		// Any change to the factory collection reports the whole filtered property as changed, so
		// bindings enumerate it again.
		_factoryService.SettingsViewModels.CollectionChanged += (_, _) => OnPropertyChanged(nameof(SettingsViewModels));        // Don't support collection change property notification
	}

	#endregion

	#region Events handlers

	partial void OnDisplayedSettingsChanged(BaseSettingsViewModel value)
	{
		if (value == null)
		{
			return;
		}

		// The generated setter calls this handler again only when the new value differs. The chain
		// ends once the factory hands back the instance already displayed.
		DisplayedSettings = _factoryService.GetSettingsViewModel(value.Identifier.Id, value.Identifier.InstanceIndex);
	}

	#endregion
}

/*
 * Keeps the list of link names shown for vehicle selection, with a "No Link" placeholder entry.
 * Choosing a link looks up the vehicle of that name in PageStartViewModel's list and resets the
 * connection status view model obtained from the host's services. It then publishes the vehicle id
 * through the messenger and raises the static OnSelectedVehicleChanged event. Other recipients can
 * also request the id through CurrentVehicleIdRequestMessage. Link selection is enabled only while
 * the placeholder is absent from Links.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using CustomPayloadMonitor.Internal.Models;
using CustomPayloadMonitor.Internal.Models.Messages;
using CustomPayloadMonitor.ViewModels.Pages;
using Microsoft.Extensions.DependencyInjection;
using Stat.Common;
using Stat.Hosting.Avalonia;

namespace CustomPayloadMonitor.ViewModels
{
    internal sealed class LinkViewModel : ObservableRecipient
    {
        private const string NoLink = "No Link";
        private bool _isLinksEnabled;
        private string _selectedLink;

        public LinkViewModel()
        {
            _selectedLink = NoLink;
            Links = [NoLink];
            IsActive = true;

            // Recomputed on every add or remove, so the placeholder's presence alone decides
            // whether links can be chosen.
            Links.CollectionChanged += (_, _) => IsLinksEnabled = !Links.Contains(NoLink);
        }

        private int? _currentVehicleId;
        public int? CurrentVehicleId
        {
            get => _currentVehicleId;
            set
            {
                // The message goes out only on real changes: 3 to 3 sends nothing, while null to 5
                // sends a message carrying 5.
                if (_currentVehicleId == value)
                    return;

                _currentVehicleId = value;
                this.Messenger.Send(new CurrentVehicleIdChangedMessage(value));
            }
        }

        /// <summary>
        /// Replies with the current id to anyone who asks; registration follows IsActive, which the
        /// constructor sets.
        /// </summary>
        protected override void OnActivated() =>
            this.Messenger.Register<LinkViewModel, CurrentVehicleIdRequestMessage>(this, static (r, m) => m.Reply(r.CurrentVehicleId)); protected override void OnDeactivated() =>
            this.Messenger.Unregister<CurrentVehicleIdRequestMessage>(this);

        public CustomPayloadVehicleModel CurrentVehicle { get; set; }
        public static event Action? OnSelectedVehicleChanged;
        public SortableObservableCollection<string> Links { get; }

        public string SelectedLink
        {
            get => _selectedLink;
            set
            {
                // Compared before SetProperty writes the field, so re-selecting the same link
                // skips ChangeVehicle and keeps the current statuses.
                var changed = _selectedLink != value;
                SetProperty(ref _selectedLink, value);
                if (changed)
                {
                    ChangeVehicle(value);
                }
            }
        }

        public bool IsLinksEnabled
        {
            get => _isLinksEnabled;
            set => SetProperty(ref _isLinksEnabled, value);
        }

        private void ChangeVehicle(string val)
        {
            // Selecting the placeholder resets statuses to NoDrone and NotConnected, and then
            // still goes through the lookup below.
            if (val == NoLink)
            {
                GenericHost.GetHostInstance().Services.GetRequiredService<ConnectionStatusViewModel>().Drone = DroneStatus.NoDrone;
                GenericHost.GetHostInstance().Services.GetRequiredService<ConnectionStatusViewModel>().SkyHub = SkyHubStatus.NotConnected;
            }
            try
            {
                var vehicleName = val;
                CurrentVehicle = GenericHost.GetHostInstance().Services.GetRequiredService<PageStartViewModel>().Vehicles.Find(v => v?.Name?.Equals(vehicleName) == true);
                OnVehicleChanged(CurrentVehicle);
            }
            catch (NullReferenceException)
            {
                // A NullReferenceException during the lookup is treated as no vehicle: the id is
                // cleared and listeners are still notified.
                CurrentVehicle = null;
                OnVehicleChanged(null);
            }
        }

        private void OnVehicleChanged(CustomPayloadVehicleModel vehicle)
        {
            if (vehicle != null)
            {
                // A newly found vehicle starts as NoData and NotConnected until UpdateData or the
                // watchdog reports otherwise.
                CurrentVehicleId = vehicle.Id;
                GenericHost.GetHostInstance().Services.GetRequiredService<ConnectionStatusViewModel>().Drone = DroneStatus.NoData;
                GenericHost.GetHostInstance().Services.GetRequiredService<ConnectionStatusViewModel>().SkyHub = SkyHubStatus.NotConnected;
            }
            else
            {
                CurrentVehicleId = null;
            }
            OnSelectedVehicleChanged?.Invoke();
        }

        /// <summary>
        /// True only when even the placeholder has been removed.
        /// </summary>
        public bool IsLinksEmpty() => Links.Count == 0;

        public void SetNoLink()
        {
            // Checked so the placeholder is never added twice; adding it disables link selection
            // through the CollectionChanged handler.
            if (!Links.Contains(NoLink))
                Links.Add(NoLink);
            SelectedLink = NoLink;
        }

        internal void RemoveNoLink()
        {
            // Removing the placeholder re-enables link selection through the CollectionChanged
            // handler.
            if (Links.Contains(NoLink))
                Links.Remove(NoLink);
        }
    }
}

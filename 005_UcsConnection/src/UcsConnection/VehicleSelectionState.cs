using System.Collections.Generic;
using System.Linq;
using QUAMENEX.Sdk.Protocol.Encoding;

namespace UcsConnection
{
    /// <summary>
    /// The server's vehicles and the selected one, kept up to date from the server's vehicle modifications.
    /// </summary>
    public class VehicleSelectionState
    {
        public delegate void VehicleListChangeHandler(VehicleSelectionState sender, List<Vehicle> vehicles);

        public delegate void VehicleSelectionChangeHandler(VehicleSelectionState sender, Vehicle selected);

        private readonly Connect _connection;
        private readonly object _lock = new object();
        private readonly List<Vehicle> _vehicles = new List<Vehicle>();
        private Vehicle _selected;

        public VehicleSelectionState(Connect connection)
        {
            _connection = connection;
        }

        public event VehicleListChangeHandler VehicleListChanged;

        public event VehicleSelectionChangeHandler VehicleSelectionChanged;

        public List<Vehicle> Vehicles
        {
            get
            {
                lock (_lock)
                {
                    // A copy, so handlers and callers can enumerate it without the lock.
                    return _vehicles.ToList();
                }
            }
        }

        public void Start()
        {
            string vehicleType = InvariantNames.GetInvariantName<Vehicle>();
            // Subscribed before the list is fetched, so modifications made after the snapshot are
            // not missed.
            _connection.Subscribe(
                new EventSubscriptionWrapper { ObjectModificationSubscription = new ObjectModificationSubscription { ObjectType = vehicleType } },
                notification => OnModification(notification.Event.ObjectModificationEvent),
                out _);

            GetObjectListResponse response = _connection.Execute<GetObjectListResponse>(new GetObjectListRequest
            {
                ClientId = _connection.AuthorizeHciResponse.ClientId,
                ObjectType = vehicleType
            });
            lock (_lock)
            {
                _vehicles.Clear();
                // Wrappers without a Vehicle are skipped.
                _vehicles.AddRange(response.Objects.Select(wrapper => wrapper.Vehicle).Where(vehicle => vehicle != null));
            }

            Changed();
        }

        private void OnModification(ObjectModificationEvent modification)
        {
            if (modification == null)
            {
                return;
            }

            lock (_lock)
            {
                // Removing by Id first means an update replaces the entry, moving it to the end,
                // and never duplicates it.
                _ = _vehicles.RemoveAll(vehicle => vehicle.Id == modification.ObjectId);
                // A delete, or a change that carries no vehicle, only removes.
                if (modification.ModificationType != ModificationType.MT_DELETE && modification.Object?.Vehicle != null)
                {
                    _vehicles.Add(modification.Object.Vehicle);
                }
            }

            Changed();
        }

        /// <summary>
        /// Runs outside the lock. The list event fires every time. The selection changes only when
        /// nothing is selected or the selected Id is gone, and then it becomes the first vehicle,
        /// or null on an empty list.
        /// </summary>
        private void Changed()
        {
            List<Vehicle> vehicles = Vehicles;
            VehicleListChanged?.Invoke(this, vehicles);

            if (_selected == null || vehicles.All(vehicle => vehicle.Id != _selected.Id))
            {
                _selected = vehicles.FirstOrDefault();
                VehicleSelectionChanged?.Invoke(this, _selected);
            }
        }
    }
}

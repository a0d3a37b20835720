// STAND-IN for the QuameNex ground-control server (a server that commands vehicles), which cannot run here.
// It speaks the SDK's framing (QUAMENEX.Sdk.Protocol.Framing) on 127.0.0.1 and serves one user, a few simulated
// vehicles with a scalar payload (an altimeter whose value it computes over time), their telemetry, locks and payload commands.
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using QUAMENEX.Sdk.Protocol;
using QUAMENEX.Sdk.Protocol.Encoding;

namespace QuamenexServerStandIn;

public sealed class QuamenexServer(int port, string user, string password, IReadOnlyList<string> vehicleNames) : IDisposable
{
    private const byte AltimeterPayloadType = 0x04;
    private const ushort AltimeterStatusType = 7;
    private const ushort SettingsType = 144;
    private const byte GetSettings = 0x90;
    private const byte SetSettings = 0x91;

    private readonly TcpListener _listener = new(IPAddress.Loopback, port);
    private readonly ConcurrentDictionary<Session, bool> _sessions = new();
    private readonly ConcurrentDictionary<(int Vehicle, string Group, string Name), string> _settings = new();
    private readonly ConcurrentQueue<(int Vehicle, byte[] Frame)> _replies = new();
    private readonly List<Vehicle> _vehicles = vehicleNames.Select((name, index) => new Vehicle { Id = index + 1, Name = name }).ToList();
    private readonly DateTime _start = DateTime.UtcNow;
    private Timer? _timer;
    private int _lastId;

    public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

    public void Start()
    {
        _listener.Start();
        _ = AcceptAsync();
        _timer = new Timer(_ => SendTelemetry(), null, TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1));
    }

    public void Dispose()
    {
        _timer?.Dispose();
        _listener.Stop();
        foreach (Session session in _sessions.Keys)
        {
            session.Client.Dispose();
        }
    }

    private async Task AcceptAsync()
    {
        while (true)
        {
            System.Net.Sockets.TcpClient client;
            try
            {
                client = await _listener.AcceptTcpClientAsync().ConfigureAwait(false);
            }
            catch (Exception)
            {
                return;
            }

            var session = new Session(client);
            _sessions[session] = true;
            _ = Task.Run(() => Serve(session));
        }
    }

    private void Serve(Session session)
    {
        try
        {
            Envelope? envelope;
            while ((envelope = Framing.Read(session.Client.GetStream())) != null)
            {
                object reply = Answer(session, Framing.Unpack(envelope));
                session.Send(Framing.Pack(reply is Error ? EnvelopeKind.Error : EnvelopeKind.Response, envelope.Id, reply));
                if (reply is SubscribeEventResponse response && session.Subscriptions[response.SubscriptionId].CommandSubscription?.Vehicle is { } vehicle)
                {
                    SendCommands(session, response.SubscriptionId, vehicle.Id);
                }
            }
        }
        catch (Exception)
        {
            // the client went away
        }

        _ = _sessions.TryRemove(session, out _);
        session.Client.Dispose();
    }

    private object Answer(Session session, object request)
    {
        switch (request)
        {
            case AuthorizeHciRequest:
                return new AuthorizeHciResponse { ClientId = Interlocked.Increment(ref _lastId) };
            case LoginRequest login when login.UserLogin == user && login.UserPassword == password:
                session.LoggedIn = true;
                return new LoginResponse { User = new User() };
            case LoginRequest:
                return new Error { ErrorMessage = "Wrong user name or password." };
            case var _ when !session.LoggedIn:
                return new Error { ErrorMessage = "Not logged in." };
            case GetObjectListRequest list:
                var objects = new GetObjectListResponse { ObjectType = list.ObjectType };
                if (list.ObjectType == InvariantNames.GetInvariantName<Vehicle>())
                {
                    objects.Objects.AddRange(_vehicles.Select(vehicle => new DomainObjectWrapper { Vehicle = vehicle }));
                }

                return objects;
            case SubscribeEventRequest subscribe:
                int subscriptionId = Interlocked.Increment(ref _lastId);
                session.Subscriptions[subscriptionId] = subscribe.Subscription;
                return new SubscribeEventResponse { SubscriptionId = subscriptionId };
            case UnsubscribeEventRequest unsubscribe:
                _ = session.Subscriptions.TryRemove(unsubscribe.SubscriptionId, out _);
                return new UnsubscribeEventResponse();
            case AcquireLockRequest:
                return new AcquireLockResponse();
            case ReleaseLockRequest:
                return new ReleaseLockResponse();
            case CheckLockRequest:
                return new CheckLockResponse();
            case SendCommandRequest command:
                var results = new SendCommandResponse();
                foreach (Vehicle vehicle in command.Vehicles)
                {
                    bool known = _vehicles.Any(v => v.Id == vehicle.Id);
                    if (known && command.Command.Code == "payload_command")
                    {
                        ActOnPayloadCommand(vehicle.Id, command.Command.Arguments.FirstOrDefault(a => a.Code == "command")?.Value?.StringValue);
                    }

                    results.CommandResults.Add(new VehicleCommandResultDto
                    {
                        Vehicle = vehicle,
                        CommandStatus = known ? CommandStatus.COMPLETED : CommandStatus.FAILED,
                        ErrorMessage = known ? null : "Unknown vehicle.",
                    });
                }

                return results;
            default:
                return new Error { ErrorMessage = "Unsupported request " + request.GetType().Name + "." };
        }
    }

    /// <summary>
    /// Set-settings stores the value; get-settings answers with a settings frame in the next telemetry, as the SkyHub does.
    /// </summary>
    private void ActOnPayloadCommand(int vehicleId, string? base64)
    {
        byte[] command = Convert.FromBase64String(base64 ?? string.Empty);
        if (command.Length < 3 || command[0] is not (GetSettings or SetSettings))
        {
            return;
        }

        int offset = 2;
        string group = ReadString(command, ref offset);
        string name = ReadString(command, ref offset);
        if (command[0] == SetSettings)
        {
            _settings[(vehicleId, group, name)] = ReadString(command, ref offset);
        }
        else if (_settings.TryGetValue((vehicleId, group, name), out string? value))
        {
            byte[] content = [.. Text(group), .. Text(name), .. Text(value)];
            _replies.Enqueue((vehicleId, DataFrame(SettingsType, content)));
        }
    }

    private void SendTelemetry()
    {
        double seconds = (DateTime.UtcNow - _start).TotalSeconds;
        var replies = new List<(int Vehicle, byte[] Frame)>();
        while (_replies.TryDequeue(out var reply))
        {
            replies.Add(reply);
        }

        foreach (Session session in _sessions.Keys)
        {
            foreach (var (subscriptionId, subscription) in session.Subscriptions.Where(s => s.Value.TelemetrySubscription != null))
            {
                foreach (Vehicle vehicle in _vehicles)
                {
                    float altitude = (float)(50 + (20 * Math.Sin(seconds / 5)) + vehicle.Id);
                    var telemetry = new TelemetryEvent { Vehicle = vehicle };
                    telemetry.Telemetry.Add(Field("payload_status_b64", Subsystem.SUBSYSTEM_PAYLOAD, Convert.ToBase64String(StatusFrame())));
                    telemetry.Telemetry.Add(Field("payload_data_b64", Subsystem.SUBSYSTEM_PAYLOAD,
                        Convert.ToBase64String(DataFrame(AltimeterStatusType, [.. BitConverter.GetBytes(altitude), 0]))));
                    telemetry.Telemetry.AddRange(replies.Where(r => r.Vehicle == vehicle.Id)
                        .Select(r => Field("payload_data_b64", Subsystem.SUBSYSTEM_PAYLOAD, Convert.ToBase64String(r.Frame))));
                    telemetry.Telemetry.Add(Field("is_armed", Subsystem.SUBSYSTEM_CONTROLLER, null, true));
                    telemetry.Telemetry.Add(Field("is_simulator", Subsystem.SUBSYSTEM_CONTROLLER, null, true));
                    session.TrySend(Framing.Pack(EnvelopeKind.Notification, 0,
                        new Notification { SubscriptionId = subscriptionId, Event = new EventWrapper { TelemetryEvent = telemetry } }));
                }
            }
        }
    }

    private void SendCommands(Session session, int subscriptionId, int vehicleId)
    {
        var commands = new CommandEvent { Vehicle = _vehicles.FirstOrDefault(v => v.Id == vehicleId) };
        commands.Commands.Add(new CommandDefinition { Code = "payload_command", Name = "Payload command", Subsystem = Subsystem.SUBSYSTEM_PAYLOAD, SubsystemId = 1 });
        session.TrySend(Framing.Pack(EnvelopeKind.Notification, 0,
            new Notification { SubscriptionId = subscriptionId, Event = new EventWrapper { CommandEvent = commands } }));
    }

    private static Telemetry Field(string code, Subsystem subsystem, string? text, bool? flag = null) => new()
    {
        TelemetryField = new TelemetryField { Code = code, Subsystem = subsystem, SubsystemId = 1 },
        Value = flag is null ? new Value { StringValue = text } : new Value { BoolValue = flag.Value },
    };

    private static byte[] StatusFrame() => [AltimeterPayloadType, .. Text("Altimeter"), 1, .. Encoding.UTF8.GetBytes("OK")];

    private static byte[] DataFrame(ushort type, byte[] content) => [AltimeterPayloadType, 1, .. BitConverter.GetBytes(type), .. content];

    private static byte[] Text(string text) => [(byte)Encoding.UTF8.GetByteCount(text), .. Encoding.UTF8.GetBytes(text)];

    private static string ReadString(byte[] bytes, ref int offset)
    {
        int length = bytes[offset++];
        string text = Encoding.UTF8.GetString(bytes, offset, length);
        offset += length;
        return text;
    }

    private sealed class Session(System.Net.Sockets.TcpClient client)
    {
        public System.Net.Sockets.TcpClient Client { get; } = client;

        public bool LoggedIn { get; set; }

        public ConcurrentDictionary<int, EventSubscriptionWrapper> Subscriptions { get; } = new();

        public void Send(Envelope envelope)
        {
            lock (this)
            {
                Framing.Write(Client.GetStream(), envelope);
            }
        }

        public void TrySend(Envelope envelope)
        {
            try
            {
                Send(envelope);
            }
            catch (Exception)
            {
                // the client went away; its reader ends the session
            }
        }
    }
}

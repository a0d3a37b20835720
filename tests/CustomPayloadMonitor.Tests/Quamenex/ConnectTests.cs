using System.Collections.Concurrent;

using QUAMENEX.Sdk.Protocol;
using QUAMENEX.Sdk.Protocol.Encoding;
using QUAMENEX.Sdk.Tasks;

using QuamenexServerStandIn;

using UcsConnection;

using Xunit;

namespace CustomPayloadMonitor.Tests.Quamenex;

public sealed class ConnectTests : IDisposable
{
    /// <summary>
    /// Port 0 lets the system pick a free port, read back from _server.Port.
    /// </summary>
    private readonly QuamenexServer _server = new(0, "pilot", "secret", ["Hexa", "Quad"]);
    private readonly Connect _connection = new();

    /// <summary>
    /// xUnit makes a new instance per test, so each test gets its own server.
    /// </summary>
    public ConnectTests() => _server.Start();

    public void Dispose()
    {
        // The client is closed before the server it is connected to.
        _connection.CloseConnection();
        _server.Dispose();
    }

    private Task LogIn(string password = "secret") => _connection.ConnectQuamenex("127.0.0.1", _server.Port, "pilot", password, null);

    [Fact]
    public async Task LogIn_ReadsTheVehiclesAndSelectsTheFirst()
    {
        await LogIn();
        var state = new VehicleSelectionState(_connection);
        List<Vehicle>? listed = null;
        Vehicle? selected = null;
        state.VehicleListChanged += (_, vehicles) => listed = vehicles;
        state.VehicleSelectionChanged += (_, vehicle) => selected = vehicle;

        // The events are asserted right after Start, so they must have been raised by the time it
        // returns.
        state.Start();

        Assert.True(_connection.isConnectionSuccessful);
        Assert.Equal(["Hexa", "Quad"], listed!.Select(v => v.Name));
        Assert.Equal("Hexa", selected!.Name);
    }

    [Fact]
    public async Task LogIn_WithWrongPassword_IsNotSuccessful()
    {
        await LogIn("wrong");

        Assert.False(_connection.isConnectionSuccessful);
        _connection.CloseConnection();
    }

    [Fact]
    public async Task Telemetry_ArrivesUntilUnsubscribed()
    {
        await LogIn();
        var received = new BlockingCollection<TelemetryEvent>();
        _connection.Subscribe(new EventSubscriptionWrapper { TelemetrySubscription = new TelemetrySubscription() },
            notification => received.Add(notification.Event.TelemetryEvent), out SubscriptionToken token);

        Assert.True(received.TryTake(out TelemetryEvent? telemetry, 5000));
        Assert.Contains(telemetry!.Telemetry, t => t.TelemetryField.Code == "payload_data_b64" && t.TelemetryField.Subsystem == Subsystem.PAYLOAD);

        _connection.Unsubscribe(token);
        // Drains notifications already sent before the unsubscribe, until 1.5 s pass with none.
        while (received.TryTake(out _, 1500))
        {
        }

        Assert.False(received.TryTake(out _, 1500));
    }

    [Fact]
    public async Task PayloadCommand_WithLock_ReturnsTheResult()
    {
        await LogIn();
        int clientId = _connection.AuthorizeHciResponse.ClientId;
        // The lock on vehicle 2 is taken before the command is sent for it.
        var lockFuture = _connection.Executor.Submit<AcquireLockResponse>(new AcquireLockRequest { ClientId = clientId, ObjectType = "Vehicle", ObjectId = 2 });
        Assert.Null(lockFuture.Wait().Exception);

        var request = new SendCommandRequest { ClientId = clientId, Command = new Command { Code = "payload_command", Subsystem = Subsystem.Payload } };
        request.Vehicles.Add(new Vehicle { Id = 2 });
        FutureResult result = _connection.Executor.Submit<SendCommandResponse>(request, _ => { }).Wait();

        Assert.Equal(CommandStatus.Success, ((SendCommandResponse)result.Value).CommandResults[0].CommandStatus);
    }

    [Fact]
    public async Task GetCommands_ReturnsTheVehiclesCommands()
    {
        await LogIn();

        // Vehicle 1 has exactly one command.
        List<CommandDefinition> commands = _connection.GetCommands(new Vehicle { Id = 1 });

        Assert.Equal("payload_command", Assert.Single(commands).Code);
    }

    [Fact]
    public async Task StoppingTheServer_RaisesDisconnected()
    {
        await LogIn();
        using var disconnected = new ManualResetEventSlim();
        _connection.Disconnected += (_, _) => disconnected.Set();

        _server.Dispose();

        Assert.True(disconnected.Wait(5000));
        Assert.False(_connection.isConnectionSuccessful);
    }

    [Fact]
    public async Task ErrorReply_BecomesTheFuturesException_AndNoReplyTimesOut()
    {
        await LogIn();

        var refused = _connection.Executor.Submit<LogoutResponse>(new LogoutRequest()).Wait();
        Assert.Contains("Unsupported request", refused.Exception!.Message);

        // A listener that accepts but never answers.
        var silent = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        silent.Start();
        using var client = new TcpClient();
        client.Connect("127.0.0.1", ((System.Net.IPEndPoint)silent.LocalEndpoint).Port, 1000);
        var receiver = new MessageReceiver(client);
        var unanswered = new MessageExecutor(new MessageSender(client), receiver).Submit<AuthorizeHciResponse>(new AuthorizeHciRequest());
        // Set before Wait, so Wait ends with a TimeoutException after 100 ms.
        unanswered.Timeout = 100;
        Assert.IsType<TimeoutException>(unanswered.Wait().Exception);
        silent.Stop();
    }

    [Fact]
    public void Framing_RoundTripsAnEnvelope()
    {
        using var stream = new MemoryStream();
        Framing.Write(stream, Framing.Pack(EnvelopeKind.Notification, 7, new Vehicle { Name = "Hexa" }));
        stream.Position = 0;

        Envelope envelope = Framing.Read(stream);

        Assert.Equal((7, EnvelopeKind.Notification), (envelope.Id, envelope.Kind));
        Assert.Equal("Hexa", ((Vehicle)Framing.Unpack(envelope)).Name);
        // Read gives null once the stream is exhausted.
        Assert.Null(Framing.Read(stream));
    }
}

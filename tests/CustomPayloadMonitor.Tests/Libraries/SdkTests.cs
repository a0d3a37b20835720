using ProtoBuf;

using QUAMENEX.Sdk.Protocol.Encoding;
using QUAMENEX.Sdk.Protocol.Merging;

using Xunit;

namespace CustomPayloadMonitor.Tests.Libraries;

public class SdkTests
{
    private static T RoundTrip<T>(T value)
    {
        using var stream = new MemoryStream();
        // Without resetting Position the reader would start at the end and read back an empty
        // message.
        Serializer.Serialize(stream, value);
        stream.Position = 0;
        return Serializer.Deserialize<T>(stream);
    }

    [Fact]
    public void Messages_RoundTripThroughProtobuf()
    {
        var vehicle = RoundTrip(new Vehicle { Id = 3, Name = "Hexa", Source = VehicleSource.VS_VSM });
        var telemetry = RoundTrip(new Telemetry
        {
            TelemetryField = new TelemetryField { Code = "payload_status_b64", Subsystem = Subsystem.SUBSYSTEM_PAYLOAD },
            Value = new Value { StringValue = "AQI=" },
        });
        // Put without a name files the object under its type name, which is how it is fetched as
        // "Vehicle" below.
        var wrapper = RoundTrip(new DomainObjectWrapper().Put(new Vehicle { Id = 4, Name = "Quad" }));

        Assert.Equal((3, "Hexa", VehicleSource.VS_VSM), (vehicle.Id, vehicle.Name, vehicle.Source));
        // SUBSYSTEM_PAYLOAD is written and PAYLOAD is expected, so the two names must share one
        // value.
        Assert.Equal(Subsystem.PAYLOAD, telemetry.TelemetryField.Subsystem);
        Assert.Equal("AQI=", telemetry.Value.StringValue);
        Assert.Equal("Quad", ((Vehicle)wrapper.Get("Vehicle")).Name);
    }

    [Fact]
    public void DomainObjectHelper_PutsAndGetsByName_AndRefusesUnknownNames()
    {
        var route = new Route { Id = 9 };
        var wrapper = new DomainObjectWrapper().Put(route, "Route");

        Assert.Same(route, wrapper.Get("Route"));
        // A name that matches no known member is refused with ArgumentException rather than
        // ignored.
        Assert.Throws<ArgumentException>(() => wrapper.Put(route, "Nothing"));
    }

    [Fact]
    public void Merger_CopiesIdsAndVersionsByTag()
    {
        var saved = new Mission { Id = 5, Version = 2, Tag = "mission" };
        saved.Routes.Add(new Route { Id = 7, Version = 1, Tag = "route" });
        var edited = new Mission { Tag = "mission" };
        edited.Routes.Add(new Route { Tag = "route" });
        edited.Routes.Add(new Route { Tag = "new route" });

        // MergerFor returns a delegate that takes (saved, edited). Id and Version are copied into
        // each edited object whose Tag matches a saved one, nested routes included.
        MergerFactory.MergerFor<Mission>()(saved, edited);

        Assert.Equal((5, 2), (edited.Id, edited.Version));
        Assert.Equal((7, 1), (edited.Routes[0].Id, edited.Routes[0].Version));
        // "new route" has no saved match, so its Id stays unspecified instead of being set to
        // zero.
        Assert.False(edited.Routes[1].IdSpecified);
    }
}

// STAND-IN for the SkyHub on-board computer (a device), NetMQ side. It publishes on tcp://127.0.0.1:<telemetry port>,
// every second, the frames the program parses (payload status, sensor data of the payload types that PayloadMetadata.json
// defines, with values computed over time), and answers on tcp://127.0.0.1:<commands port>: it acknowledges every
// command, stores set-settings values, answers get-settings with a settings frame and the firmware-version request
// with its version (sent only then, as the program's own DemoSkyHubService does), and keeps the power, recording and
// obstacle-avoidance state that the program's commands switch.
// Like the SkyHub, it sends a text message when the free space of its /data/ (the SSH side's, ssh.sh) falls below the
// APP:MIN_FREE_SPACE_MIB setting.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Text.Json;
using NetMQ;
using NetMQ.Sockets;

namespace SkyHubStandIn;

public sealed class SkyHub(int telemetryPort, int commandsPort, Version firmware, string? metadataPath) : IDisposable
{
    private const byte Gpr = 1;
    private const byte StatusMessage = 0;
    private const byte DataMessage = 1;
    private const byte Source = 1;
    private const string DataFolder = "/srv/skyhub-standin/data";

    private readonly ConcurrentDictionary<(string Group, string Name), string> _settings = new(LoadDefaults(metadataPath));
    private readonly ConcurrentQueue<byte[]> _replies = new();
    private readonly CancellationTokenSource _stop = new();
    private readonly DateTime _start = DateTime.UtcNow;
    private bool _poweredOn = true;
    private bool _recording;
    private bool _obstacleAvoidance;
    private bool _lowSpaceReported;
    private ushort _traceCounter;
    private Thread? _thread;

    public void Start()
    {
        var started = new ManualResetEventSlim();
        _thread = new Thread(() => Run(started)) { IsBackground = true, Name = nameof(SkyHub) };
        _thread.Start();
        started.Wait();
    }

    public void Dispose()
    {
        _stop.Cancel();
        _thread?.Join();
    }

    private void Run(ManualResetEventSlim started)
    {
        using var publisher = new PublisherSocket();
        using var responder = new ResponseSocket();
        publisher.Options.Linger = TimeSpan.Zero;
        responder.Options.Linger = TimeSpan.Zero;
        publisher.Bind($"tcp://127.0.0.1:{telemetryPort}");
        responder.Bind($"tcp://127.0.0.1:{commandsPort}");
        started.Set();

        var next = DateTime.UtcNow;
        while (!_stop.IsCancellationRequested)
        {
            if (responder.TryReceiveFrameBytes(TimeSpan.FromMilliseconds(50), out byte[]? command))
            {
                responder.SendFrameEmpty();
                Act(command);
            }

            while (_replies.TryDequeue(out byte[]? reply))
            {
                Publish(publisher, DataMessage, reply);
            }

            if (DateTime.UtcNow >= next)
            {
                next = DateTime.UtcNow.AddSeconds(1);
                PublishTelemetry(publisher);
            }
        }
    }

    /// <summary>A command frame: [1, 128], then the command (ushort) and its body.</summary>
    private void Act(byte[] frame)
    {
        if (frame.Length < 4)
        {
            return;
        }

        byte[] body = frame[2..];
        int offset = 2;
        switch (body[0])
        {
            case 0x90: // get settings
                var key = (ReadString(body, ref offset), ReadString(body, ref offset));
                if (_settings.TryGetValue(key, out string? value))
                {
                    _replies.Enqueue(Data(144, [.. Text(key.Item1), .. Text(key.Item2), .. Text(value)]));
                }

                break;
            case 0x91: // set settings
                _settings[(ReadString(body, ref offset), ReadString(body, ref offset))] = ReadString(body, ref offset);
                break;
            case 0x92: // firmware version request
                _replies.Enqueue(FirmwareFrame());
                break;
            case 0x87: // payload power
                _poweredOn = body.Length > 2 && body[2] == 1;
                break;
            case 0x83: // recording
                _recording = body.Length > 2 && body[2] == 1;
                break;
            case 0x94: // start obstacle avoidance
            case 0x95: // stop obstacle avoidance
                _obstacleAvoidance = body[0] == 0x94;
                break;
        }
    }

    private void PublishTelemetry(PublisherSocket publisher)
    {
        double t = (DateTime.UtcNow - _start).TotalSeconds;
        Publish(publisher, StatusMessage, [Gpr, .. Text("SkyHub"), 1, .. Encoding.UTF8.GetBytes("OK")]);
        Publish(publisher, DataMessage, Data(3, [1, (byte)(_recording ? 1 : 0), .. BitConverter.GetBytes((ushort)20480), 0, (byte)(_poweredOn ? 1 : 0), 2]));
        Publish(publisher, DataMessage, Data(7, [.. BitConverter.GetBytes((float)(50 + (20 * Math.Sin(t / 5)))), 0]));
        Publish(publisher, DataMessage, Data(9, [.. BitConverter.GetBytes((float)(400 + (300 * Math.Sin(t / 7)))), 0]));
        Publish(publisher, DataMessage, Data(192, [.. BitConverter.GetBytes((float)(10 * Math.Cos(t / 3))), 0]));
        Publish(publisher, DataMessage, Data(6, [.. BitConverter.GetBytes(0.1 * Math.Sin(t)), .. BitConverter.GetBytes(0.2),
            .. BitConverter.GetBytes(5.0 + Math.Sin(t)), .. BitConverter.GetBytes(t % 360), 2, 1]));
        Publish(publisher, DataMessage, Data(8, [.. BitConverter.GetBytes((float)(3 + Math.Sin(t))), .. BitConverter.GetBytes((float)(3 + Math.Cos(t))),
            .. BitConverter.GetBytes(0), 2, 1, .. BitConverter.GetBytes((float)(t % 90)), .. BitConverter.GetBytes((float)(10 + Math.Sin(t)))]));
        byte[] state = Encoding.UTF8.GetBytes("Armed");
        Publish(publisher, DataMessage, Data(12, [.. BitConverter.GetBytes((float)(8 + (4 * Math.Sin(t)))), (byte)(_obstacleAvoidance ? 1 : 0), 1, (byte)state.Length, .. state]));
        foreach (byte[] chunk in Trace(t))
        {
            Publish(publisher, DataMessage, Data(4, chunk));
        }

        if (_settings.TryGetValue(("APP", "MIN_FREE_SPACE_MIB"), out string? minimum) && Directory.Exists(DataFolder))
        {
            long free = new DriveInfo(DataFolder).AvailableFreeSpace / (1024 * 1024);
            bool low = free < double.Parse(minimum, CultureInfo.InvariantCulture);
            if (low && !_lowSpaceReported)
            {
                Publish(publisher, DataMessage, Data(254, Encoding.UTF8.GetBytes($"[SH] Free space on /data/ is {free} MiB, below the minimum of {minimum} MiB")));
            }

            _lowSpaceReported = low;
        }
    }

    /// <summary>A GPR trace of two chunks: counter, chunk count, time range (ns), chunk number, then big-endian samples.</summary>
    private IEnumerable<byte[]> Trace(double t)
    {
        ushort counter = _traceCounter++;
        for (byte chunk = 0; chunk < 2; chunk++)
        {
            var samples = new List<byte>();
            for (int i = 0; i < 32; i++)
            {
                short sample = (short)(1000 * Math.Sin((((chunk * 32) + i) / 6.0) + t));
                samples.Add((byte)(sample >> 8));
                samples.Add((byte)sample);
            }

            yield return [.. BitConverter.GetBytes(counter), 2, .. BitConverter.GetBytes((ushort)100), chunk, .. samples];
        }
    }

    private byte[] FirmwareFrame() => Data(11, [.. BitConverter.GetBytes((ushort)firmware.Major), .. BitConverter.GetBytes((ushort)firmware.Minor),
        .. BitConverter.GetBytes((ushort)Math.Max(firmware.Build, 0)), .. BitConverter.GetBytes((ushort)0)]);

    private static byte[] Data(ushort type, byte[] content) => [Gpr, 1, .. BitConverter.GetBytes(type), .. content];

    private static void Publish(PublisherSocket publisher, byte messageType, byte[] data) =>
        publisher.SendMoreFrame([messageType, Source]).SendFrame(data);

    private static byte[] Text(string text) => [(byte)Encoding.UTF8.GetByteCount(text), .. Encoding.UTF8.GetBytes(text)];

    private static string ReadString(byte[] bytes, ref int offset)
    {
        int length = bytes[offset++];
        string text = Encoding.UTF8.GetString(bytes, offset, length);
        offset += length;
        return text;
    }

    /// <summary>The default value of every setting that the program's PayloadMetadata.json defines.</summary>
    private static Dictionary<(string, string), string> LoadDefaults(string? path)
    {
        var defaults = new Dictionary<(string, string), string>();
        if (path is null || !File.Exists(path))
        {
            return defaults;
        }

        using var metadata = JsonDocument.Parse(File.ReadAllText(path));
        foreach (JsonElement setting in metadata.RootElement.GetProperty("SettingDefinitions").EnumerateArray())
        {
            string value = setting.TryGetProperty("DefaultValue", out JsonElement d)
                ? d.ValueKind switch
                {
                    JsonValueKind.True => "true",
                    JsonValueKind.False => "false",
                    JsonValueKind.Number => d.GetDecimal().ToString(setting.GetProperty("FormatStringConverter").GetString(), CultureInfo.InvariantCulture),
                    _ => d.GetString() ?? string.Empty,
                }
                : setting.GetProperty("DefaultSelectedDataValue").GetString() ?? string.Empty;
            defaults[(setting.GetProperty("CommandGroupName").GetString()!, setting.GetProperty("CommandSettingName").GetString()!)] = value;
        }

        return defaults;
    }
}

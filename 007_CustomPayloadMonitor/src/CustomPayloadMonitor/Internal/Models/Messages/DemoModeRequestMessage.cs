using CommunityToolkit.Mvvm.Messaging.Messages;

namespace CustomPayloadMonitor.Internal.Models.Messages;

/// <summary>
///     Request for demo mode indicator: Generated or interpreted CPM stream.
/// </summary>
/// <remarks>
///     If you need demo mode indicator at any time, you may:
///     <code>
///     var provider = Start.Host.Services.GetRequiredService&lt;IMessenger&gt;();
///     bool? responseOrNothing = provider.Send&lt;bool&gt;();
///     </code>
/// </remarks>
internal sealed class DemoModeRequestMessage : RequestMessage<bool> { }

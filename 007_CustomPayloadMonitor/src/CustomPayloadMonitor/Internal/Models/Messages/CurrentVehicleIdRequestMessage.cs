using CommunityToolkit.Mvvm.Messaging.Messages;

namespace CustomPayloadMonitor.Internal.Models.Messages;

/// <summary>
///     Current target vehicle identifier request.
/// </summary>
/// <remarks>
///     Use to "manually" detect vehicle connection state.
///
///     If you need vehicle ID at any time, you may:
///     <code>
///     var provider = Start.Host.Services.GetRequiredService&lt;IMessenger&gt;();
///     int? responseOrNothing = provider.Send&lt;int?&gt;();
///     </code>
/// </remarks>
internal sealed class CurrentVehicleIdRequestMessage : RequestMessage<int?> { }

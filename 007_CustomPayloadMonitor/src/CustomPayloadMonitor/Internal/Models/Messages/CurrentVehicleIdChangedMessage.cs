using CommunityToolkit.Mvvm.Messaging.Messages;

namespace CustomPayloadMonitor.Internal.Models.Messages;

/// <summary>
///     Target current vehicle integer identifier changed by someone (probably connect/disconnect).
/// </summary>
/// <remarks>
///     If you need vehicle ID at any time, you may:
///     <code>
///     var provider = Start.Host.Services.GetRequiredService&lt;IMessenger&gt;();
///     int? responseOrNothing = provider.Send&lt;int?&gt;();
/// </code>
/// </remarks>
internal sealed class CurrentVehicleIdChangedMessage : ValueChangedMessage<int?>
{
    /// <summary>
    ///     Specific constructor.
    /// </summary>
    /// <param name="value">Vehicle integer ID.</param>
    public CurrentVehicleIdChangedMessage(int? value) : base(value) { }
}

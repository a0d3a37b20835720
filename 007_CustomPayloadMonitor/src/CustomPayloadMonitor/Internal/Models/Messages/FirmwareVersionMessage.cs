using System;

using CommunityToolkit.Mvvm.Messaging.Messages;

namespace CustomPayloadMonitor.Internal.Models.Messages;

/// <summary>
///     Current firmware version requested by someone (message added).
/// </summary>
/// <remarks>
///     You can request this version with:
///     <code>
///     var provider = Start.Host.Services.GetRequiredService&lt;IMessenger&gt;();
///     Version responseOrNothing = provider.Send&lt;Version&gt;();
///     </code>
///
///     To receive notification:
///     <code>
///     protected override void Receive(FirmwareVersionMessage message)
///     {
///         CurrentVersion = Check.NotNull(message.Value, nameof(message.Value)); // Throw!!!
///     }
///     </code>
/// </remarks>
internal sealed class FirmwareVersionMessage : ValueChangedMessage<Version>
{
    /// <summary>
    ///     Specific constructor.
    /// </summary>
    /// <param name="value">Version to notify about.</param>
    public FirmwareVersionMessage(Version value) : base(value) { }
}

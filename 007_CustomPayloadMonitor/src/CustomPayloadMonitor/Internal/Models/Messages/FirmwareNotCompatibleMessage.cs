using System;
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace CustomPayloadMonitor.Internal.Models.Messages;

/// <summary>
///     Message about firmware version incompatibility.
/// </summary>
/// <remarks>
///     Use directly:
///     <code>
///     var firmwareCompatibilityMessage = new FirmwareNotCompatibleMessage([versionNumber])
///     Messenger.Send(firmwareCompatibilityMessage);
///     </code>
///     
///     To receive this notification, use the following function in <see cref="CpmPanelViewModel"/>:
///     <code>
///     protected override void Receive(FirmwareNotCompatibleMessage message)
///     {
///         FirmwareNotCompatibilityNotificationLabel = "String containing firmware incompatibility notification";
///     }
///     </code>
///     <see cref="CpmPanelViewModel"/> is at <see cref="CustomPayloadMonitor.Internal.ViewModels.CpmPanelViewModel"/>.
/// </remarks>
internal sealed class FirmwareNotCompatibleMessage : ValueChangedMessage<Version>
{
    /// <summary>
    ///     Specific constructor.
    /// </summary>
    /// <param name="value">Version to notify about.</param>
    public FirmwareNotCompatibleMessage(Version value) : base(value) { }
}

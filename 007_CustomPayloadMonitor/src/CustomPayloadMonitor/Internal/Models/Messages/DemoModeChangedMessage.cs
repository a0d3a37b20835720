using CommunityToolkit.Mvvm.Messaging.Messages;

namespace CustomPayloadMonitor.Internal.Models.Messages;

/// <summary>
///     Someone possibly has changed (or may change) demo mode indicator: <b>source</b>.
/// </summary>
/// <remarks>
///     These sender messages include:
///     <list type="bullet">
///         <item><see cref="CpmPanelViewModel"/>;</item>
///         <item><see cref="HomeScreenViewModel"/>;</item>
///         <item><see cref="EmbeddedSimulator"/>.</item>
///     </list>
///     
///     Any widget or a tab that may need to know "generated" or "interpreted" may:
///     <code>
///     protected override void Receive(DemoModeChangedMessage message)
///     {
///         Source = message.Value;
///     }
///     </code>
///
///     And, in the Class constructor, besides other actions:
///     <code>
///         IsActive = true;
///     </code>
///
///     I refused to use "many-to-many" variation because of uneasy debugging.
/// </remarks>
internal sealed class DemoModeChangedMessage : ValueChangedMessage<bool>
{
    /// <summary>
    ///     Specific constructor.
    /// </summary>
    /// <param name="value">Source switching indicator - true if "demo", false if "interpreted".</param>
    public DemoModeChangedMessage(bool value) : base(value) { }
}

namespace CustomPayloadMonitor.Legacy;

/// <summary>
/// The reactive base of the older-version view models, which the current <c>ViewModelBase</c> replaced.
/// </summary>
public class ReactiveViewModelBase : ReactiveUI.ReactiveObject
{
}

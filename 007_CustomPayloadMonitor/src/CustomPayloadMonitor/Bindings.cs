/*
 * Registers the protocol client, the message sender, receiver and executor, the subscriptions, the
 * mission, the notification listener and the shell with Ninject. Each is bound in singleton scope,
 * so every consumer that resolves one of these types gets the same shared instance.
 */
using CustomPayloadMonitor.Views.Pages;
using Ninject.Modules;
using QUAMENEX.Sdk.Protocol;
using QUAMENEX.Sdk.Protocol.Encoding;

namespace CustomPayloadMonitor;

public class Bindings : NinjectModule
{
    public override void Load()
    {
        Bind<TcpClient>().ToSelf().InSingletonScope();
        Bind<MessageSender>().ToSelf().InSingletonScope();
        Bind<MessageReceiver>().ToSelf().InSingletonScope();
        // The executor's default timeout is set to 10 * 1000 = 10000 once, when the singleton is
        // first activated.
        Bind<MessageExecutor>().ToSelf().InSingletonScope().OnActivation(
            executor => executor.Configuration.DefaultTimeout = 10 * 1000);
        Bind<TelemetrySubscription>().ToSelf().InSingletonScope();
        Bind<ObjectModificationSubscription>().ToSelf().InSingletonScope();
        Bind<EventSubscriptionWrapper>().ToSelf().InSingletonScope();
        Bind<Mission>().ToSelf().InSingletonScope();
        Bind<NotificationListener>().ToSelf().InSingletonScope();
        Bind<Shell>().ToSelf().InSingletonScope();
    }
}

/*
 * Host lifetime whose start and stop complete at once, so the host never waits on it.
 */
using Microsoft.Extensions.Hosting;

using System.Threading.Tasks;

namespace Stat.Hosting.Avalonia.Internal;

internal sealed class NullLifetime : IHostLifetime
{
    public Task WaitForStartAsync(CancellationToken cancellationToken) => Task.CompletedTask;

    public Task StopAsync(CancellationToken cancellationToken) => Task.CompletedTask;
}

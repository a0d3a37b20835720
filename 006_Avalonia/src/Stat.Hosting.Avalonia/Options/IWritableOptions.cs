/*
 * Extends IOptions with the options monitor and an Update method that takes a change callback.
 */
using System;
using Microsoft.Extensions.Options;

namespace Stat.Hosting.Avalonia.Options;

public interface IWritableOptions<out TOptions> : IOptions<TOptions> where TOptions: class, new()
{
    IOptionsMonitor<TOptions> OptionsMonitor { get; }
    void Update(Action<TOptions> applyChanges);
}

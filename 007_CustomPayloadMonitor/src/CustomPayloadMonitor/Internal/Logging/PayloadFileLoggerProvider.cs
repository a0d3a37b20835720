/*
 * A file logger provider that configuration can address by the alias Payload; it passes the
 * monitored PayloadFileLoggerOptions through Check.NotNull to the base FileLoggerProvider.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using CustomPayloadMonitor.Options;
using Stat.Diagnostics;
using Stat.Logging.File.Internal;

namespace CustomPayloadMonitor.Internal.Logging;

[ProviderAlias("Payload")]
internal sealed class PayloadFileLoggerProvider : FileLoggerProvider
{
    public PayloadFileLoggerProvider(IOptionsMonitor<PayloadFileLoggerOptions> options)
        : base(Check.NotNull(options, nameof(options)))
    {
    }
}

/*
 * A sealed exception that carries only a message and an optional inner exception, through three
 * standard constructors.
 */
using System;

namespace CustomPayloadMonitor.Exceptions;

public sealed class SshClientServiceException : Exception
{
    public SshClientServiceException()
    {
    }

    public SshClientServiceException(string message)
        : base(message)
    {
    }

    public SshClientServiceException(string message, Exception? inner)
        : base(message, inner)
    {
    }
}

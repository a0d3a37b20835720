/*
 * A sealed exception type whose three constructors pass an optional message and inner exception
 * straight to the base Exception.
 */
using System;

namespace CustomPayloadMonitor.Exceptions;

public sealed class SkyHubUpdatingException : Exception
{
    public SkyHubUpdatingException()
    {
    }

    public SkyHubUpdatingException(string message)
        : base(message)
    {
    }

    public SkyHubUpdatingException(string message, Exception? inner)
        : base(message, inner)
    {
    }
}

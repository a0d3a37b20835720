using System;
using System.Diagnostics;

namespace CustomPayloadMonitor.Payloads.Implementations;

/// <summary>
/// Data holder which keeps duplicate values equal to previous ones for a defined period of time.
/// When this period is past, holder can store null or default value just to clean data up.
/// </summary>
/// <typeparam name="T">Internal data type.</typeparam>
[DebuggerDisplay("Value: {" + nameof(Value) + "}")]
internal class ExpirableValueHolder<T>
{
    internal ExpirableValueHolder(T value)
    {
        valueUpdateDateTime = DateTime.Now;
        storedValue = value;
        IsValid = true;
    }

    private T storedValue;
    internal T Value => storedValue;
    private DateTime? valueUpdateDateTime;
    internal bool IsValid { get; private set; }

    /// <summary>
    /// Only clears the flag. Value stays readable after a reset.
    /// </summary>
    internal void ResetIsValid()
    {
        IsValid = false;
    }

    /// <summary>
    /// Returns internal data holder value.
    /// </summary>
    /// <returns>Value stored in <see cref="ExpirableValueHolder{T}"/>.</returns>
    public static implicit operator T(ExpirableValueHolder<T> holder)
    {
        // A null holder converts to default(T), so callers cannot tell it apart from a stored
        // default.
        if (holder == null)
        {
            return default;
        }
        return holder.Value;
    }

    /// <summary>
    /// Allows to wrap specific typed value into <see cref="ExpirableValueHolder{T}"/>.
    /// </summary>
    /// <param name="value">Typed value to wrap.</param>
    /// <returns>Instance of <see cref="ExpirableValueHolder{T}"/>.</returns>
    public static implicit operator ExpirableValueHolder<T>(T value)
    {
        // Each conversion creates a new holder with a fresh local timestamp and IsValid set to
        // true.
        return new(value);
    }
}

using System.Text;

namespace Stat.Hosting.Avalonia.Internal;

/// <summary>
/// Provides a cached reusable instance of stringbuilder per thread.
/// </summary>
internal static class StringBuilderCache
{
    /// <summary>
    /// The maximum size of a string builder held by the cache.
    /// </summary>
    private const int MaxBuilderSize = 360;

    /// <summary>
    /// Contains the default string builder capacity.
    /// </summary>
    private const int DefaultCapacity = 16;

    /// <summary>
    /// Contains a cached instance of the string builder.
    /// Note: <see href="https://docs.microsoft.com/en-us/dotnet/standard/threading/thread-local-storage-data-and-thread-static"/>
    /// </summary>
    [ThreadStatic]
    private static StringBuilder? t_cachedInstance;

    /// <summary>
    /// Acquires a instance of the stringbuilder with a specified capacity, or provides a cached instance.
    /// </summary>
    /// <param name="capacity">The initial capacity of string builder.</param>
    /// <returns>The instance of the <see cref="StringBuilder"/>.</returns>
    public static StringBuilder Acquire(int capacity = DefaultCapacity)
    {
        // Requests over 360 characters always get a fresh builder that is never cached.
        if (capacity > MaxBuilderSize)
        {
            return new StringBuilder(capacity);
        }

        StringBuilder? sb = t_cachedInstance;
        if (sb is null)
        {
            return new StringBuilder(capacity);
        }

        // A cached builder that is too small stays cached, and the caller gets a new one.
        if (capacity > sb.Capacity)
        {
            return new StringBuilder(capacity);
        }

        // Clearing the slot first means a nested Acquire on the same thread cannot receive the
        // same builder.
        t_cachedInstance = null; // Take ownership of the instance.
        _ = sb.Clear();
        return sb;
    }

    /// <summary>
    /// Releases the builder and returns the cached instance if possible.
    /// </summary>
    /// <param name="sb">The instance of <see cref="StringBuilder"/> to release.</param>
    /// <returns>The <paramref name="sb"/> content string.</returns>
    public static string GetStringAndRelease(StringBuilder sb)
    {
        string result = Diagnostics.Check.NotNull(sb).ToString();
        // The string is taken before Release because the next Acquire on this thread clears and
        // reuses the builder.
        Release(sb);

        return result;
    }

    /// <summary>
    /// Releases the builder and returns the cached instance if possible.
    /// </summary>
    /// <param name="sb">The instance of <see cref="StringBuilder"/> to release.</param>
    private static void Release(StringBuilder sb)
    {
        // Capacity can grow past 360 while in use, and such builders are dropped. The last builder
        // released replaces the cached one.
        if (sb.Capacity > MaxBuilderSize)
        {
            return; // oversize builders are not cached.
        }

        t_cachedInstance = sb;
    }
}

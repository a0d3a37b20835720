/*
 * Exception type that Validate throws when a value the program produced itself fails a check; it
 * only forwards the message and inner exception to Exception.
 */
using System;
using JetBrains.Annotations;

namespace Stat.Diagnostics {
    [PublicAPI]
    public sealed class ApplicationStateException : Exception {
        public ApplicationStateException () { }

        public ApplicationStateException ([CanBeNull] string message) : base (message) { }

        public ApplicationStateException ([CanBeNull] string message, [CanBeNull] Exception inner) : base (message, inner) { }
    }
}

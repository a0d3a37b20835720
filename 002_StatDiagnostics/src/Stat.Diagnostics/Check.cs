/*
 * Guard methods that check a caller's arguments and return the value unchanged, so a check can
 * wrap an argument inline, as in _name = Check.NotEmpty(name). Failures throw
 * ArgumentNullException or ArgumentException, with text from Resources. Where a name parameter has
 * a default, CallerArgumentExpression fills it with the source text of the checked argument. The
 * name itself is checked with NotEmpty and nameof, which is a non-blank literal, so that nested
 * check stops after one level. Validate reuses these name checks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using JetBrains.Annotations;
using Stat.Diagnostics.Properties;

namespace Stat.Diagnostics {
    [DebuggerStepThrough]
    [PublicAPI]
    public static class Check {
        /// <summary>
        /// Non-nullable value types always pass straight through, because is null is false for
        /// them.
        /// </summary>
        [AssertionMethod]
        [NotNull]
        public static T NotNull<T> (
            [CanBeNull, NoEnumeration, AssertionCondition (AssertionConditionType.IS_NOT_NULL)] T value,
            [NotNull, InvokerParameterName, CallerArgumentExpression ("value")] string parameterName = null) {
            if (value is null) {
                // The name is checked only on the failure path, so a non-null value never reaches
                // it. If the name is blank, the thrown exception names parameterName instead of
                // the argument.
                throw new ArgumentNullException (NotEmpty (parameterName, nameof (parameterName)));
            }

            return value;
        }

        /// <summary>
        /// Reports a null member of an argument, such as options.Path, as an ArgumentException
        /// rather than an ArgumentNullException. The property name goes to the message first and
        /// the argument name second.
        /// </summary>
        [AssertionMethod]
        [NotNull]
        public static T NotNull<T> (
            [CanBeNull, NoEnumeration, AssertionCondition (AssertionConditionType.IS_NOT_NULL)] T value,
            [NotNull, InvokerParameterName] string parameterName,
            [NotNull, InvokerParameterName] string propertyName) {
            if (value is not null) {
                return value;
            }

            NotEmpty (parameterName, nameof (parameterName));
            NotEmpty (propertyName, nameof (propertyName));

            throw new ArgumentException (Resources.ArgumentPropertyNull (propertyName, parameterName));
        }

        [AssertionMethod]
        [NotNull]
        public static string NotEmpty (
            [CanBeNull, AssertionCondition (AssertionConditionType.IS_NOT_NULL)] string value,
            [NotNull, InvokerParameterName, CallerArgumentExpression ("value")] string parameterName = null) {
            if (value is null) {
                throw new ArgumentNullException (NotEmpty (parameterName, nameof (parameterName)));
            }

            // Whitespace-only text counts as empty: "  \t" trims to length 0 and throws
            // ArgumentException, while null throws ArgumentNullException.
            if (value.Trim ().Length == 0) {
                throw new ArgumentException (Resources.ArgumentIsEmpty (NotEmpty (parameterName, nameof (parameterName))));
            }

            return value;
        }

        [AssertionMethod]
        [NotNull]
        public static string NotEmpty (
            [CanBeNull, AssertionCondition (AssertionConditionType.IS_NOT_NULL)] string value,
            [NotNull, InvokerParameterName] string parameterName,
            [NotNull, InvokerParameterName] string propertyName) {
            // Here null and blank text both give the same ArgumentException, and the names are
            // checked only on these failure paths.
            if (value is null) {
                NotEmpty (parameterName, nameof (parameterName));
                NotEmpty (propertyName, nameof (propertyName));

                throw new ArgumentException (Resources.ArgumentPropertyIsEmpty (propertyName, parameterName));
            }

            if (value.Trim ().Length != 0) {
                return value;
            }

            NotEmpty (parameterName, nameof (parameterName));
            NotEmpty (propertyName, nameof (propertyName));

            throw new ArgumentException (Resources.ArgumentPropertyIsEmpty (propertyName, parameterName));
        }

        [AssertionMethod]
        [ContractAnnotation ("value:null => null; value:notnull => notnull")]
        public static string NullButNotEmpty ([CanBeNull] string value, [NotNull, InvokerParameterName, CallerArgumentExpression ("value")] string parameterName = null) {
            // Null passes through unchanged, but non-null text must hold a non-whitespace
            // character. Null returns null, "" and " " throw, and " a " returns " a " untrimmed.
            if (value is not null && (value.Length == 0 || value.Trim ().Length == 0)) {
                throw new ArgumentException (Resources.ArgumentIsEmpty (NotEmpty (parameterName, nameof (parameterName))));
            }

            return value;
        }

        [AssertionMethod]
        [ContractAnnotation ("value:null => null; value:notnull => notnull")]
        public static string NullButNotEmpty (
            [CanBeNull] string value,
            [NotNull, InvokerParameterName] string parameterName,
            [NotNull, InvokerParameterName] string propertyName) {
            // Only blank text goes on to the name checks and the throw; null, or text with any
            // non-whitespace character, returns as is.
            if (value is null || value.Trim ().Length != 0) {
                return value;
            }

            NotEmpty (parameterName, nameof (parameterName));
            NotEmpty (propertyName, nameof (propertyName));

            throw new ArgumentException (Resources.ArgumentPropertyIsEmpty (propertyName, parameterName));
        }

        [AssertionMethod]
        [NotNull]
        public static IReadOnlyList<T> NotEmpty<T> (
            [CanBeNull, AssertionCondition (AssertionConditionType.IS_NOT_NULL)]
            IReadOnlyList<T> value,
            [NotNull, InvokerParameterName, CallerArgumentExpression ("value")] string parameterName = null) {
            // NotNull runs first with the same name, so a null list gives ArgumentNullException
            // and an empty one gives ArgumentException. An argument whose type implements
            // IReadOnlyList<T> binds here rather than to the collection overload, because that
            // interface extends IReadOnlyCollection<T>.
            if (NotNull (value, parameterName).Count == 0) {
                throw new ArgumentException (Resources.CollectionArgumentIsEmpty (NotEmpty (parameterName, nameof (parameterName))));
            }

            return value;
        }

        [AssertionMethod]
        [NotNull]
        public static IReadOnlyCollection<T> NotEmpty<T> (
            [CanBeNull, AssertionCondition (AssertionConditionType.IS_NOT_NULL)]
            IReadOnlyCollection<T> value,
            [NotNull, InvokerParameterName, CallerArgumentExpression ("value")] string parameterName = null) {
            // Collection form for sources without an indexer; it relies only on Count.
            if (NotNull (value, parameterName).Count == 0) {
                throw new ArgumentException (Resources.CollectionArgumentIsEmpty (NotEmpty (parameterName, nameof (parameterName))));
            }

            return value;
        }

        [AssertionMethod]
        [NotNull]
        public static IReadOnlyList<T> HasNoNulls<T> (
            [CanBeNull, AssertionCondition (AssertionConditionType.IS_NOT_NULL)]
            IReadOnlyList<T> value,
            [NotNull, InvokerParameterName, CallerArgumentExpression ("value")] string parameterName = null) where T : class {
            // Any stops at the first null element. An empty list passes, so combine this with
            // NotEmpty when at least one element is required.
            if (NotNull (value, parameterName).Any (e => e is null)) {
                throw new ArgumentException (Resources.CollectionArgumentHasNulls (NotEmpty (parameterName, nameof (parameterName))));
            }

            return value;
        }

        [AssertionMethod]
        [NotNull]
        public static IReadOnlyCollection<T> HasNoNulls<T> (
            [CanBeNull, AssertionCondition (AssertionConditionType.IS_NOT_NULL)]
            IReadOnlyCollection<T> value,
            [NotNull, InvokerParameterName, CallerArgumentExpression ("value")] string parameterName = null) where T : class {
            if (NotNull (value, parameterName).Any (e => e is null)) {
                throw new ArgumentException (Resources.CollectionArgumentHasNulls (NotEmpty (parameterName, nameof (parameterName))));
            }

            return value;
        }

        [AssertionMethod]
        [NotNull]
        public static IReadOnlyList<string> HasNoEmptyElements (
            [CanBeNull, AssertionCondition (AssertionConditionType.IS_NOT_NULL)]
            IReadOnlyList<string> value,
            [NotNull, InvokerParameterName, CallerArgumentExpression ("value")] string parameterName = null) {
            // Each element is tested with string.IsNullOrWhiteSpace, so ["a", null] and ["a", " "]
            // both throw, while an empty list passes.
            if (NotNull (value, parameterName).Any (string.IsNullOrWhiteSpace)) {
                throw new ArgumentException (Resources.CollectionArgumentHasEmptyElements (NotEmpty (parameterName, nameof (parameterName))));
            }

            return value;
        }

        [AssertionMethod]
        [ContractAnnotation ("value:null => halt; value:notnull => notnull")]
        public static string IsMatch (
            [CanBeNull] string value,
            [NotNull] string pattern,
            [NotNull, InvokerParameterName, CallerArgumentExpression ("value")] string parameterName = null) {
            // The value goes through NotEmpty first, so null throws ArgumentNullException and
            // blank text throws ArgumentException before any matching. The pattern must be
            // non-blank too. Regex.IsMatch finds a match anywhere unless the pattern is anchored:
            // "[0-9]" accepts "a1", but "^[0-9]+$" rejects it.
            if (!Regex.IsMatch (NotEmpty (value, parameterName), NotEmpty (pattern, nameof (pattern)))) {
                // The rejected value is placed in the message, together with the argument name and
                // the pattern.
                throw new ArgumentException (Resources.StringDoesNotMatchThePattern (value, parameterName, pattern));
            }

            return value;
        }
    }
}

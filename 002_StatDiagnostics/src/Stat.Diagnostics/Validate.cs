/*
 * Mirrors Check's guards for values the program produced itself rather than for arguments. Each
 * method returns its input when the check holds and otherwise throws ApplicationStateException,
 * with text from Resources. Names default to the checked expression through
 * CallerArgumentExpression and are mostly checked with Check.NotEmpty, so a blank name raises
 * ArgumentException rather than ApplicationStateException. The collection guards call this class's
 * NotNull first, so a null collection reports ObjectNull before any count or element test.
 */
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
    public static class Validate {
        [AssertionMethod]
        [NotNull]
        public static T NotNull<T> (
            [CanBeNull, NoEnumeration, AssertionCondition (AssertionConditionType.IS_NOT_NULL)] T value,
            [NotNull, InvokerParameterName, CallerArgumentExpression ("value")] string objectName = null) {
            // A null object gives the ObjectNull message. Non-nullable value types never fail
            // here, since is null is false for them.
            if (value is null) {
                throw new ApplicationStateException (Resources.ObjectNull (Check.NotEmpty (objectName, nameof (objectName))));
            }

            return value;
        }

        /// <summary>
        /// For a null member such as config.Root, the property name goes first and the object name
        /// second, matching the parameter order of ObjectPropertyNull.
        /// </summary>
        [AssertionMethod]
        [NotNull]
        public static T NotNull<T> (
            [CanBeNull, NoEnumeration, AssertionCondition (AssertionConditionType.IS_NOT_NULL)] T value,
            [NotNull, InvokerParameterName] string objectName,
            [NotNull, InvokerParameterName] string propertyName) {
            if (value is not null) {
                return value;
            }

            Check.NotEmpty (objectName, nameof (objectName));
            Check.NotEmpty (propertyName, nameof (propertyName));

            throw new ApplicationStateException (Resources.ObjectPropertyNull (propertyName, objectName));
        }

        [AssertionMethod]
        [NotNull]
        public static string NotEmpty (
            [CanBeNull, AssertionCondition (AssertionConditionType.IS_NOT_NULL)] string value,
            [NotNull, InvokerParameterName, CallerArgumentExpression ("value")] string objectName = null) {
            // Unlike Check, null and whitespace-only text produce the same StringIsEmpty message,
            // so the exception does not say which case occurred.
            if (value is null) {
                throw new ApplicationStateException (Resources.StringIsEmpty (Check.NotEmpty (objectName, nameof (objectName))));
            }

            if (value.Trim ().Length == 0) {
                throw new ApplicationStateException (Resources.StringIsEmpty (Check.NotEmpty (objectName, nameof (objectName))));
            }

            return value;
        }

        [AssertionMethod]
        [NotNull]
        public static string NotEmpty (
            [CanBeNull, AssertionCondition (AssertionConditionType.IS_NOT_NULL)] string value,
            [NotNull, InvokerParameterName] string objectName,
            [NotNull, InvokerParameterName] string propertyName) {
            // Null and blank text both lead to StringPropertyIsEmpty, and the names are checked
            // only on these failure paths.
            if (value is null) {
                Check.NotEmpty (objectName, nameof (objectName));
                Check.NotEmpty (propertyName, nameof (propertyName));

                throw new ApplicationStateException (Resources.StringPropertyIsEmpty (propertyName, objectName));
            }

            if (value.Trim ().Length != 0) {
                return value;
            }

            Check.NotEmpty (objectName, nameof (objectName));
            Check.NotEmpty (propertyName, nameof (propertyName));

            throw new ApplicationStateException (Resources.StringPropertyIsEmpty (propertyName, objectName));
        }

        [AssertionMethod]
        [ContractAnnotation ("value:null => null; value:notnull => notnull")]
        public static string NullButNotEmpty ([CanBeNull] string value, [NotNull, InvokerParameterName, CallerArgumentExpression ("value")] string objectName = null) {
            // Null returns null; "" or "\t" throws; any text with a non-whitespace character
            // returns untrimmed.
            if (value is not null && (value.Length == 0 || value.Trim ().Length == 0)) {
                throw new ApplicationStateException (Resources.StringIsEmpty (Check.NotEmpty (objectName, nameof (objectName))));
            }

            return value;
        }

        [AssertionMethod]
        [ContractAnnotation ("value:null => null; value:notnull => notnull")]
        public static string NullButNotEmpty (
            [CanBeNull] string value,
            [NotNull, InvokerParameterName] string objectName,
            [NotNull, InvokerParameterName] string propertyName) {
            // Only blank text reaches the name checks and the throw; null or non-blank text
            // returns unchanged.
            if (value is null || value.Trim ().Length != 0) {
                return value;
            }

            Check.NotEmpty (objectName, nameof (objectName));
            Check.NotEmpty (propertyName, nameof (propertyName));

            throw new ApplicationStateException (Resources.StringPropertyIsEmpty (propertyName, objectName));
        }

        [AssertionMethod]
        [NotNull]
        public static IReadOnlyList<T> NotEmpty<T> (
            [CanBeNull, AssertionCondition (AssertionConditionType.IS_NOT_NULL)]
            IReadOnlyList<T> value,
            [NotNull, InvokerParameterName, CallerArgumentExpression ("value")] string objectName = null) {
            // NotNull here is this class's overload taking objectName, so a null list fails with
            // ObjectNull and an empty one with CollectionIsEmpty.
            if (NotNull (value, objectName).Count == 0) {
                throw new ApplicationStateException (Resources.CollectionIsEmpty (Check.NotEmpty (objectName, nameof (objectName))));
            }

            return value;
        }

        [AssertionMethod]
        [NotNull]
        public static IReadOnlyCollection<T> NotEmpty<T> (
            [CanBeNull, AssertionCondition (AssertionConditionType.IS_NOT_NULL)]
            IReadOnlyCollection<T> value,
            [NotNull, InvokerParameterName, CallerArgumentExpression ("value")] string objectName = null) {
            // Collection form for sources without an indexer. An argument whose type implements
            // IReadOnlyList<T> binds to the list overload above instead.
            if (NotNull (value, objectName).Count == 0) {
                throw new ApplicationStateException (Resources.CollectionIsEmpty (Check.NotEmpty (objectName, nameof (objectName))));
            }

            return value;
        }

        [AssertionMethod]
        [NotNull]
        public static IReadOnlyList<T> HasNoNulls<T> (
            [CanBeNull, AssertionCondition (AssertionConditionType.IS_NOT_NULL)]
            IReadOnlyList<T> value,
            [NotNull, InvokerParameterName, CallerArgumentExpression ("value")] string objectName = null) where T : class {
            // Any stops at the first null. An empty list passes, so pair this with NotEmpty when
            // elements are required.
            if (NotNull (value, objectName).Any (e => e is null)) {
                throw new ApplicationStateException (Resources.CollectionHasNulls (Check.NotEmpty (objectName, nameof (objectName))));
            }

            return value;
        }

        [AssertionMethod]
        [NotNull]
        public static IReadOnlyCollection<T> HasNoNulls<T> (
            [CanBeNull, AssertionCondition (AssertionConditionType.IS_NOT_NULL)]
            IReadOnlyCollection<T> value,
            [NotNull, InvokerParameterName, CallerArgumentExpression ("value")] string objectName = null) where T : class {
            if (NotNull (value, objectName).Any (e => e is null)) {
                throw new ApplicationStateException (Resources.CollectionHasNulls (Check.NotEmpty (objectName, nameof (objectName))));
            }

            return value;
        }

        [AssertionMethod]
        [NotNull]
        public static IReadOnlyList<string> HasNoEmptyElements (
            [CanBeNull, AssertionCondition (AssertionConditionType.IS_NOT_NULL)]
            IReadOnlyList<string> value,
            [NotNull, InvokerParameterName, CallerArgumentExpression ("value")] string objectName = null) {
            // Null, empty and whitespace-only elements all fail, and an empty list passes.
            if (NotNull (value, objectName).Any (string.IsNullOrWhiteSpace)) {
                // The name check on this path uses this class's NotEmpty, so a blank objectName
                // here surfaces as ApplicationStateException instead of ArgumentException.
                throw new ApplicationStateException (Resources.CollectionHasEmptyElements (NotEmpty (objectName, nameof (objectName))));
            }

            return value;
        }

        [AssertionMethod]
        [ContractAnnotation ("value:null => halt; value:notnull => notnull")]
        public static string IsMatch (
            [CanBeNull] string value,
            [NotNull] string pattern,
            [NotNull, InvokerParameterName, CallerArgumentExpression ("value")] string objectName = null) {
            // Unlike Check.IsMatch, the value only has to be non-null, so empty text reaches the
            // regex: the pattern "^$" accepts "" and returns it, while "." rejects it. The pattern
            // must still be non-blank, and a pattern that cannot be parsed makes Regex throw
            // ArgumentException.
            if (!Regex.IsMatch (NotNull (value, objectName), Check.NotEmpty (pattern, nameof (pattern)))) {
                // The message includes the value that failed, along with the object name and the
                // pattern.
                throw new ApplicationStateException (Resources.StringDoesNotMatchThePattern (value, objectName, pattern));
            }

            return value;
        }
    }
}

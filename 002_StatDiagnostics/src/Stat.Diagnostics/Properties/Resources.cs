/*
 * Typed accessors for the assembly's localized message templates. Each method fetches a template
 * by key, rewrites its named placeholders into numbered ones and formats it with the current
 * culture. Check and Validate build all their exception messages through these methods. The name
 * array passed to GetString must list the placeholders in the same order as the method's format
 * arguments, because the name at position i becomes {i}.
 */
namespace Stat.Diagnostics.Properties {
    using System.Globalization;
    using System.Resources;
    using System.Reflection;
    using System;

    internal static class Resources {

#pragma warning disable CA1416 // Validate platform compatibility
        /// <summary>
        /// Looks up the Resources base name in the assembly that contains this class. It is created
        /// once and shared by every accessor.
        /// </summary>
        private static readonly ResourceManager _resourceManager
                        = new ResourceManager("Stat.Diagnostics.Properties.Resources", typeof(Resources).GetTypeInfo().Assembly);

        /// <summary>
        /// After GetString maps {argumentName} to {0}, the argument name fills that slot.
        /// </summary>
        public static string ArgumentIsEmpty (object argumentName) => string.Format(CultureInfo.CurrentCulture,GetString("ArgumentIsEmpty", new[] { "argumentName" }), argumentName);

        /// <summary>
        /// Order matters here: property becomes {0} and argument becomes {1}, matching the order of
        /// the values passed to string.Format.
        /// </summary>
        public static string ArgumentPropertyIsEmpty (object property, object argument) => string.Format(CultureInfo.CurrentCulture,GetString("ArgumentPropertyIsEmpty", new[] { "property", "argument" }), property, argument);

        public static string ArgumentPropertyNull (object property, object argument) => string.Format(CultureInfo.CurrentCulture,GetString("ArgumentPropertyNull", new[] { "property", "argument" }), property, argument);

        public static string CollectionArgumentHasEmptyElements (object argumentName) => string.Format(CultureInfo.CurrentCulture,GetString("CollectionArgumentHasEmptyElements", new[] { "argumentName" }), argumentName);

        public static string CollectionArgumentHasNulls (object argumentName) => string.Format(CultureInfo.CurrentCulture,GetString("CollectionArgumentHasNulls", new[] { "argumentName" }), argumentName);

        public static string CollectionArgumentIsEmpty (object argumentName) => string.Format(CultureInfo.CurrentCulture,GetString("CollectionArgumentIsEmpty", new[] { "argumentName" }), argumentName);

        public static string CollectionHasEmptyElements (object elementName) => string.Format(CultureInfo.CurrentCulture,GetString("CollectionHasEmptyElements", new[] { "elementName" }), elementName);

        public static string CollectionHasNulls (object elementName) => string.Format(CultureInfo.CurrentCulture,GetString("CollectionHasNulls", new[] { "elementName" }), elementName);

        public static string CollectionIsEmpty (object elementName) => string.Format(CultureInfo.CurrentCulture,GetString("CollectionIsEmpty", new[] { "elementName" }), elementName);

        public static string ObjectNull (object elementName) => string.Format(CultureInfo.CurrentCulture,GetString("ObjectNull", new[] { "elementName" }), elementName);

        public static string ObjectPropertyNull (object property, object elementName) => string.Format(CultureInfo.CurrentCulture,GetString("ObjectPropertyNull", new[] { "property", "elementName" }), property, elementName);

        /// <summary>
        /// The checked value fills {0}, the argument name {1} and the pattern {2}.
        /// </summary>
        public static string StringDoesNotMatchThePattern (object value, object argument, object pattern) => string.Format(CultureInfo.CurrentCulture,GetString("StringDoesNotMatchThePattern", new[] { "value", "argument", "pattern" }), value, argument, pattern);

        public static string StringIsEmpty (object elementName) => string.Format(CultureInfo.CurrentCulture,GetString("StringIsEmpty", new[] { "elementName" }), elementName);

        public static string StringPropertyIsEmpty (object property, object elementName) => string.Format(CultureInfo.CurrentCulture,GetString("StringPropertyIsEmpty", new[] { "property", "elementName" }), property, elementName);

        internal static string GetString(string name, params string[] formatterNames)
        {
            // A missing key gives an empty template, so the accessor returns an empty message
            // instead of failing.
            string value = _resourceManager.GetString(name) ?? string.Empty;
            for (var i = 0; i < formatterNames.Length; i++)
            {
                // With a template "{property} of {argument}" and names [property, argument], the
                // first pass gives "{0} of {argument}" and the second gives "{0} of {1}". The
                // "{{{i}}}" interpolation writes literal braces around i. A named brace
                // placeholder that is not listed stays as written, and string.Format then throws
                // FormatException.
                value = value.Replace("{" + formatterNames[i] + "}", $"{{{i}}}");
            }
            return value;
        }
#pragma warning restore CA1416
    }
}

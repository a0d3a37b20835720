using System;
using System.Linq;
using System.Text;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    public static class Extensions
    {
        /// <summary>
        /// Builds "Major[.Minor[.Build]]" from the specified parts only. For example, Major 1 with
        /// Minor 14 gives "1.14". Build is dropped unless Minor is set, and no Major gives "".
        /// </summary>
        public static string AsString(this Version version)
        {
            if(!version.MajorSpecified)
            {
                return string.Empty;
            }
            return
                version.Major.ToString()
                + (version.MinorSpecified
                ? "." + version.Minor.ToString()
                    + (version.BuildSpecified ? "." + version.Build.ToString() : string.Empty)
                : string.Empty
                );
        }

        /// <summary>
        /// Assert object equality by ID (if it's specified).
        /// </summary>
        /// <param name="first">First object.</param>
        /// <param name="second">Second object.</param>
        public static bool IsEqualById(this IIdentifiable first, IIdentifiable second)
        {
            // Two nulls count as equal. IdSpecified is not consulted, so the Id values are
            // compared as they are.
            if (first == null && second == null) return true;
            if (first != null && second != null)
            {
                return first.Id == second.Id;
            }

            return false; // only one is null
        }

        /// <summary>
        /// Gets object name for debugging. If object is specified and name is supported returns object name. Otherwise returns MagicString.
        /// </summary>
        /// <param name="obj">Object to get debug name from</param>
        /// <returns>Name of the object if possible.</returns>
        public static string GetDebugName(this INamed obj)
        {
            // The sentinel strings tell a null object apart from one whose field is unset.
            if (obj == null) return "null";
            if (!obj.NameSpecified) return "!NameSpecified";
            return obj.Name;
        }

        /// <summary>
        /// Gets object ID for debugging. If object is specified and ID is supported returns object ID. Otherwise returns MagicString.
        /// </summary>
        public static string GetDebugId(this IIdentifiable obj)
        {
            if (obj == null) return "null";
            if (!obj.IdSpecified) return "!IdSpecified";
            return obj.Id.ToString();
        }

        /// <summary>
        /// Gets object Version for debugging. If object is specified and Version is supported returns object Version. Otherwise returns MagicString.
        /// </summary>
        public static string GetDebugVersion(this IIdentifiable obj)
        {
            if (obj == null) return "null";
            if (!obj.VersionSpecified) return "!VersionSpecified";
            return obj.Version.ToString();
        }

        /// <summary>
        /// Gets object Tag for debugging. If object is specified returns object Tag. Otherwise returns MagicString.
        /// </summary>
        public static string GetDebugTag(this IIdentifiable obj)
        {
            // Returns Tag as stored, with no check for an unset tag.
            if (obj == null) return "null";
            return obj.Tag;
        }

        /// <summary>
        /// Gets object UUID for debugging. If object is specified returns object UUID. Otherwise returns MagicString.
        /// </summary>
        /// <param name="obj">Object to get debug UUID from</param>
        /// <returns>UUID of the object if possible.</returns>
        public static string GetDebugUuid(this IUniversallyIdentifiable obj)
        {
            if (obj == null) return "null";
            return obj.Uuid;
        }
    }
}

/*
 * Maps an IIdentifiable type to its short type name without namespace, so same-named types share a
 * key; the Type overload checks at run time what the generic constraint checks at compile time.
 */
using System;
using System.Linq;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    public static class InvariantNames
    {
        public static string GetInvariantName<T>() where T : IIdentifiable
        {
            return typeof(T).Name;
        }

        public static string GetInvariantName(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type), "Type must not be null.");
            }
            if (!type.GetInterfaces().Contains(typeof(IIdentifiable)))
            {
                throw new ArgumentException("Type must implement the IIdentifiable interface");
            }

            return type.Name;
        }
    }
}

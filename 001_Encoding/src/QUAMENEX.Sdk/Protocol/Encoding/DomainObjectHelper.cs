using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    /// <summary>
    /// Maps invariant entity names to compiled accessors for the matching DomainObjectWrapper
    /// properties, so reads and writes by name avoid reflection on each call.
    /// </summary>
    public static class DomainObjectHelper
    {
        private static Dictionary<string, Func<DomainObjectWrapper, IIdentifiable>> _getters = new Dictionary<string, Func<DomainObjectWrapper, IIdentifiable>>();
        private static Dictionary<string, Action<DomainObjectWrapper, IIdentifiable>> _setters = new Dictionary<string, Action<DomainObjectWrapper, IIdentifiable>>();


        /// <summary>
        /// Only properties whose type implements IIdentifiable are included. A property typed as
        /// the interface itself is skipped, because an interface does not list itself among its own
        /// interfaces.
        /// </summary>
        static DomainObjectHelper()
        {
            var identifiableInterface = typeof(IIdentifiable);
            var wrapperType = typeof(DomainObjectWrapper);
            
            // Generate a pair of getters and setters for each wrapper type property.
            foreach (var property in wrapperType.GetProperties().Where(property => property.PropertyType.GetInterfaces().Contains(identifiableInterface)))
            {
                // Keys are simple type names, so a later property with the same type name replaces
                // the earlier entry.
                string invariantEntityName = InvariantNames.GetInvariantName(property.PropertyType);

                // Getter: returns object from most derived type (e.g. DemoMission).

                var getMethod = property.GetGetMethod();
                var instance = Expression.Parameter(wrapperType, "wrapper");
                var getExpr = Expression.Call(instance, getMethod);
                // The getter returns whatever the property holds, including null.
                var getter = Expression.Lambda<Func<DomainObjectWrapper, IIdentifiable>>(getExpr, instance).Compile();

                _getters[invariantEntityName] = getter;

                // Setter: accepts object of the least derived type (not necessary DemoMission).
                // Setter casts the object to the type of the wrapper property.

                var setMethod = property.GetSetMethod();
                var identifiableInstance = Expression.Parameter(identifiableInterface, "value");
                // TypeAs behaves like "as": a value of another type becomes null, so the property
                // is cleared instead of an exception being thrown.
                var castToType = Expression.TypeAs(identifiableInstance, property.PropertyType);
                var setExpr = Expression.Call(instance, setMethod, castToType);
                var setter = Expression.Lambda<Action<DomainObjectWrapper, IIdentifiable>>(setExpr, instance, identifiableInstance).Compile();

                _setters[invariantEntityName] = setter;
            }
        }

        /// <summary>
        /// Put new value to a wrapper object.
        /// </summary>
        /// <typeparam name="T">Entity type.</typeparam>
        /// <param name="wrapper">Wrapper object.</param>
        /// <param name="value">Entity value.</param>
        public static DomainObjectWrapper Put<T>(this DomainObjectWrapper wrapper, T value) where T : IIdentifiable
        {
            if (wrapper == null) throw new ArgumentNullException(nameof(wrapper), "Object wrapper must not be null.");
            // The setter is chosen by the runtime type of value, not by T. So value must not be
            // null, and a subclass whose name is not a wrapper property type is rejected.
            if (!_setters.TryGetValue(InvariantNames.GetInvariantName(value.GetType()), out Action<DomainObjectWrapper, IIdentifiable> setter))
                throw new ArgumentException($"Entity type {value.GetType()} is unknown.", "invariantEntityName");
            setter(wrapper, value);

            return wrapper;
        }

        /// <summary>
        /// Put new value to a wrapper object.
        /// </summary>
        /// <param name="wrapper">Wrapper object.</param>
        /// <param name="invariantEntityName">Entity name.</param>
        /// <param name="value">Entity value.</param>
        public static DomainObjectWrapper Put(this DomainObjectWrapper wrapper, IIdentifiable value, string invariantEntityName)
        {
            if (wrapper == null) throw new ArgumentNullException(nameof(wrapper), "Object wrapper must not be null.");
            if (invariantEntityName == null) throw new ArgumentNullException(nameof(invariantEntityName), "Entity name must not be null.");
            // The name picks the property, and value's type is not checked against it, so a
            // mismatched value stores null.
            if (!_setters.TryGetValue(invariantEntityName, out Action<DomainObjectWrapper, IIdentifiable> setter))
                throw new ArgumentException($"Entity name {invariantEntityName} is unknown.", nameof(invariantEntityName));
            setter(wrapper, value);

            return wrapper;
        }


        /// <summary>
        /// Get entity from a wrapper object.
        /// </summary>
        /// <param name="wrapper">Wrapper object.</param>
        /// <param name="invariantEntityName">Entity name.</param>
        public static IIdentifiable Get(this DomainObjectWrapper wrapper, string invariantEntityName)
        {
            if (wrapper == null) throw new ArgumentNullException(nameof(wrapper), "Object wrapper must not be null.");
            if (invariantEntityName == null) throw new ArgumentNullException(nameof(invariantEntityName), "Entity name must not be null.");
            // Unknown names throw, while a known but empty property returns null.
            if (!_getters.TryGetValue(invariantEntityName, out Func<DomainObjectWrapper, IIdentifiable> getter))
                throw new ArgumentException($"Entity name {invariantEntityName} is unknown.", nameof(invariantEntityName));
            return getter(wrapper);
        }
    }
}

/*
 * Builds and caches, per type, a walker that visits an object and every object reachable through
 * IIdentifiable-typed properties or collections of IIdentifiable elements. Each node is handed to
 * an aggregator that also serves as the visited set. Walkers sit in a static list, and a
 * type-to-index map points into it. A type's slot is reserved before its property types are
 * resolved, so self-referencing or mutually referencing types reuse that index instead of
 * recursing. The typed walker returned by WalkerFor forwards to the shared untyped one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace QUAMENEX.Sdk.Protocol.Merging
{
    public static class WalkerFactory
    {
        /// <summary>
        /// A type has an entry here from the moment building starts, even while its slot in
        /// _walkers is still null.
        /// </summary>
        private static Dictionary<Type, int> _walkerIndices = new Dictionary<Type, int>();
        private static List<IWalker> _walkers = new List<IWalker>();

        public static IWalker<T> WalkerFor<T>() where T : IIdentifiable
        {
            var type = typeof(T);

            // On a miss the walker is built, and the repeated call then finds it in the cache.
            if (_walkerIndices.TryGetValue(type, out var result))         
                return new WalkerImplementation<T>(_walkers[result]);
            
            _createWalkerFor(type);
            return WalkerFor<T>();
        }

        class WalkerImplementation<T> : IWalker<T> where T : IIdentifiable
        {
            private IWalker _untyped;

            public A Walk<A>(T root, A initialState) where A : IAggregator
            {
                return _untyped.Walk(root, initialState);
            }

            public WalkerImplementation(IWalker untyped)
            {
                _untyped = untyped;
            }
        }

        class Walker : IWalker
        {
            private Action<IIdentifiable, IAggregator> _walk;

            public A Walk<A>(IIdentifiable root, A initialState) where A : IAggregator
            {
                // The aggregator is filled in place; the caller gets back the same instance it
                // passed in.
                _walk(root, initialState);
                return initialState;
            }

            public Walker(Action<IIdentifiable, IAggregator> walk)
            {
                this._walk = walk;
            }
        }

        /// <summary>
        /// During building this returns the reserved index even for a walker still under
        /// construction, which ends recursion on cyclic types.
        /// </summary>
        private static int _getOrCreateWalker(Type type)
        {
            if (_walkerIndices.TryGetValue(type, out var val))
                return val;
            
            _createWalkerFor(type);
            return _getOrCreateWalker(type);
        }

        private static void _createWalkerFor(Type type)
        {
            if (_walkerIndices.ContainsKey(type))
                throw new InvalidOperationException("Such walker already exists.");

            // Reserving the slot before reading properties lets a nested property of the same type
            // find this index; the null is replaced at the end.
            _walkers.Add(null);
            var index = _walkers.Count - 1;
            _walkerIndices[type] = index;
            
            IEnumerable<KeyValuePair<PropertyInfo, Type>> identifiableProps           = _getIdentifiableProperties(type);
            IEnumerable<KeyValuePair<PropertyInfo, Type>> identifiableCollectionProps = _getIdentifiableCollectionProperties(type);
            
            // ToArray builds child walkers now, while this type's slot is reserved, rather than
            // lazily during a walk.
            KeyValuePair<Func<IIdentifiable, IIdentifiable>, int> [] referenceGetters = identifiableProps.Select(prop => {
                var getter = _getFieldGetter(prop.Key);
                var walkerIndex = _getOrCreateWalker(prop.Value);
                return new KeyValuePair<Func<IIdentifiable, IIdentifiable>, int>(getter, walkerIndex);
            }).ToArray();
            
            KeyValuePair<Func<IIdentifiable, IEnumerable<IIdentifiable>>, int> [] collectionGetters = identifiableCollectionProps.Select(prop => {
                var getter = _getCollectionGetter(prop.Key);
                var walkerIndex = _getOrCreateWalker(prop.Value);
                return new KeyValuePair<Func<IIdentifiable, IEnumerable<IIdentifiable>>, int>(getter, walkerIndex);
            }).ToArray();

            // Child walkers are looked up by index at walk time, because a child's slot may still
            // be null when this closure is created.
            _walkers[index] = new Walker((obj, visited) => {
                // Null references are skipped, and Contains stops cycles and repeat visits. With a
                // by-tag aggregator, a second object with a seen tag is skipped along with its
                // subtree.
                if (obj == null || visited.Contains(obj)) return;
                visited.Add(obj);

                foreach (var tuple in referenceGetters)
                {
                    var val = tuple.Key(obj);
                    // The child walker comes from the property's declared type, so properties that
                    // exist only on a runtime subtype are not visited.
                    _walkers[tuple.Value].Walk(val, visited);
                }

                foreach (var tuple in collectionGetters)
                {
                    var val = tuple.Key(obj);
                    // A null collection is skipped; null elements reach the child walker, which
                    // ignores them.
                    if (val != null)
                    {
                        foreach (var el in val)
                        {
                            _walkers[tuple.Value].Walk(el, visited);
                        }                        
                    }
                }
            });
        }

        /// <summary>
        /// Takes the first generic IEnumerable&lt;&gt; among each property type's interfaces and
        /// keeps the property if the element type implements IIdentifiable. For example,
        /// List&lt;Foo&gt; with Foo : IIdentifiable yields (property, Foo). A property typed
        /// exactly IEnumerable&lt;Foo&gt; does not match, since GetInterfaces on an interface type
        /// omits the type itself.
        /// </summary>
        private static IEnumerable<KeyValuePair<PropertyInfo, Type>> _getIdentifiableCollectionProperties(Type type)
        {
            return type.GetProperties()
                .Select(property => new KeyValuePair<PropertyInfo, Type>(
                    property,
                    property.PropertyType.GetInterfaces().FirstOrDefault(
                        iface => 
                            iface.IsGenericType && iface.GetGenericTypeDefinition() == typeof(IEnumerable<>)
                    )
                ))
                .Where(a => a.Value != null)
                .Select(a => new KeyValuePair<PropertyInfo, Type>(
                    a.Key,     
                    a.Value.GetGenericArguments()[0]
                ))
                .Where(a => a.Value.GetInterfaces().Contains(typeof(IIdentifiable)));
        }

        private static IEnumerable<KeyValuePair<PropertyInfo, Type>> _getIdentifiableProperties(Type type)
        {
            // A property typed as IIdentifiable itself does not match, because GetInterfaces does
            // not return the queried type.
            return type.GetProperties()
                .Select(property => new KeyValuePair<PropertyInfo, Type>(
                    property,
                    property.PropertyType
                ))
                .Where(a => a.Value.GetInterfaces().Contains(typeof(IIdentifiable)));
        }

        /// <summary>
        /// Compiles a delegate that casts to the declaring type, calls the getter and casts the
        /// result to IIdentifiable, which avoids a reflection invoke per node.
        /// </summary>
        private static Func<IIdentifiable, IIdentifiable> _getFieldGetter(PropertyInfo property)
        {
            var p = Expression.Parameter(typeof(IIdentifiable), "obj");
            Expression body = Expression.Call(Expression.Convert(p, property.DeclaringType), property.GetGetMethod());
            body = Expression.Convert(body, typeof(IIdentifiable));
            
            var lambda = Expression.Lambda<Func<IIdentifiable, IIdentifiable>>(body, p);
            return lambda.Compile();
        }

        private static Func<IIdentifiable, IEnumerable<IIdentifiable>> _getCollectionGetter(PropertyInfo property)
        {
            var p = Expression.Parameter(typeof(IIdentifiable), "obj");
            Expression body = Expression.Call(Expression.Convert(p, property.DeclaringType), property.GetGetMethod());
            // A non-generic IEnumerable lets one delegate shape serve any element type; Cast then
            // checks each element as it is enumerated.
            body = Expression.Convert(body, typeof(IEnumerable));
            
            var lambda = Expression.Lambda<Func<IIdentifiable, IEnumerable>>(body, p);
            var nonGeneric = lambda.Compile();

            return identifiable =>
            {
                var result = nonGeneric(identifiable);
                // A null collection stays null instead of becoming empty, and the walker checks
                // for that.
                return result?.Cast<IIdentifiable>();
            };
        }
    }
}

/*
 * Collects the objects met during a walk, indexing each by its Tag and also by its runtime type
 * plus Id when both Id and Version are specified. Membership is decided by Tag alone, so when this
 * serves as a walker's visited set, two objects with equal tags count as one node.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace QUAMENEX.Sdk.Protocol.Merging
{
    public class ByIdAndTagAggregator : IAggregator, IEnumerable<IIdentifiable>
    {
        private Dictionary<Tuple<Type, int>, IIdentifiable> _idDictionary = new Dictionary<Tuple<Type, int>, IIdentifiable>();
        private Dictionary<string, IIdentifiable>           _tagDictionary = new Dictionary<string, IIdentifiable>();
        
        public void Add(IIdentifiable obj)
        {
            // Objects lacking Id or Version can be found only by tag; a later object with the same
            // runtime type and Id replaces the earlier entry.
            if (obj.IdSpecified && obj.VersionSpecified)
                _idDictionary[_makeTuple(obj)] = obj;
            _tagDictionary[obj.Tag] = obj;
        }

        public bool Contains(IIdentifiable obj)
        {
            return _tagDictionary.ContainsKey(obj.Tag);
        }

        public IIdentifiable Get(string byTag)
        {
            return _tagDictionary.TryGetValue(byTag, out var val) ? val : null;
        }

        public IIdentifiable Get(Type type, int id)
        {
            return _idDictionary.TryGetValue(Tuple.Create(type, id), out var val) ? val : null;
        }

        public IEnumerator<IIdentifiable> GetEnumerator()
        {
            // Union drops duplicates under default equality, so an object held in both
            // dictionaries is yielded once.
            return _tagDictionary.Values.Union(_idDictionary.Values).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private Tuple<Type, int> _makeTuple(IIdentifiable obj)
        {
            // The key uses the runtime type, so Get(type, id) finds an entry only when given that
            // concrete type.
            return Tuple.Create(obj.GetType(), obj.Id);
        }        
    }
}

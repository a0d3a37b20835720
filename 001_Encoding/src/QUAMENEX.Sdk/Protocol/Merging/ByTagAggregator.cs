/*
 * Indexes walked objects by Tag only, keeping the last object added for each tag. One dictionary
 * serves as both the visited set and the result bucket of a walk.
 */
using System.Collections.Generic;
using System.Linq;

namespace QUAMENEX.Sdk.Protocol.Merging
{
    public class ByTagAggregator : IAggregator
    {
        private Dictionary<string, IIdentifiable> _tagDictionary = new Dictionary<string, IIdentifiable>();
        
        public void Add(IIdentifiable obj)
        {
            // A repeated tag overwrites the earlier object, and a null Tag makes the dictionary
            // throw.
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

        /// <summary>
        /// MergerFactory's foreach iterates the aggregator through this method.
        /// </summary>
        public IEnumerator<IIdentifiable> GetEnumerator()
        {
            return _tagDictionary.Values.GetEnumerator();
        }

        public IIdentifiable[] ToArray()
        {
            return _tagDictionary.Values.ToArray();
        }

    }
}

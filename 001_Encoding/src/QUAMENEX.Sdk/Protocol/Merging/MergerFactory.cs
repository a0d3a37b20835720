/*
 * Builds a Merger whose action walks both object graphs into tag buckets. For each node in the
 * target it copies Id and Version from the source node with the same tag, taking only the values
 * the source has specified.
 */
namespace QUAMENEX.Sdk.Protocol.Merging
{
    public static class MergerFactory
    {
        public static Merger<T> MergerFor<T>() where T : IIdentifiable
        {
            return new Merger<T>((T from, T into) => {
                var walker = WalkerFactory.WalkerFor<T>();
                var fromBucket = walker.Walk(from, new ByTagAggregator());
                
                foreach (var e in walker.Walk(into, new ByTagAggregator()))
                {
                    var fromE = fromBucket.Get(e.Tag);
                    // Target nodes whose tag is missing from the source keep their own values.
                    if (fromE != null)
                    {
                        if (fromE.VersionSpecified)
                            e.Version = fromE.Version;
                        if (fromE.IdSpecified)
                            e.Id = fromE.Id;
                    }
                }
            });
        }
    }
}

namespace QUAMENEX.Sdk.Protocol
{
    /// <summary>
    /// A domain object with a server id, a version and a client tag.
    /// </summary>
    public interface IIdentifiable
    {
        int Id { get; set; }
        bool IdSpecified { get; }
        int Version { get; set; }
        bool VersionSpecified { get; }
        /// <summary>
        /// Read-only here. The action definitions assign it in their constructors.
        /// </summary>
        string Tag { get; }
    }

    public interface INamed
    {
        string Name { get; }
        bool NameSpecified { get; }
    }

    public interface IUniversallyIdentifiable
    {
        string Uuid { get; }
    }
}

namespace QUAMENEX.Sdk.Protocol.Encoding
{
    /// <summary>
    /// Has no members. Each implementing class's Equals and CopyFrom accept only its own concrete
    /// type.
    /// </summary>
    public interface IActionDefinition
    {
    }

    public interface IPlatformPair<T>
    {
        Platform Platform { get; set; }
        T Value { get; set; }
    }
}

namespace QUAMENEX.Sdk.Protocol.Merging
{
    public interface IAggregator
    {
        void Add(IIdentifiable obj);
        bool Contains(IIdentifiable obj);
    }

    public interface IWalker
    {
        A Walk<A>(IIdentifiable root, A initialState) where A : IAggregator;
    }

    public interface IWalker<T> where T : IIdentifiable
    {
        A Walk<A>(T root, A initialState) where A : IAggregator;
    }

    /// <summary>
    /// Fields flow from the first argument into the second.
    /// </summary>
    public delegate void Merger<T>(T from, T into);
}

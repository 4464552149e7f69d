namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Carries both the owning agent and the entry, so the view needs one round trip.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IResolveEntryResult
    {
        /// <summary>
        /// Agent that owns the supplied path.
        /// </summary>
        global::Ixdalor.GraphQL.IResolveEntry_Agent Agent { get; }

        /// <summary>
        /// File/folder details resolved from the supplied path.
        /// </summary>
        global::Ixdalor.GraphQL.IResolveEntry_Entry Entry { get; }
    }
}

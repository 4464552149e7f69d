namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Files namespace wrapper that returns the hash state directly as an enum.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IRequestFileHash_Files
    {
        /// <summary>
        /// Kicks off (or confirms) hashing for the supplied file and
        /// returns the current hash state.
        /// </summary>
        global::Ixdalor.GraphQL.FileHashState RequestFileHash { get; }
    }
}
